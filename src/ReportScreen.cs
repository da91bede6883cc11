using UnityEngine;
using UnityEngine.UI;

public class ReportScreen : MonoBehaviour {
    public Text HeaderText;
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;

    public Text Line4Text;
    public Text Line5Text;

    public void ShowReport() {
        HeaderText.text = LocalizedText.GetLocalizedText110();
        Line1Text.text = LocalizedText.GetLocalizedText111();
        Line2Text.text = LocalizedText.GetLocalizedText112();
        Line3Text.text = LocalizedText.GetLocalizedText113();
        Line4Text.text = LocalizedText.GetLocalizedText78();
        Line5Text.text = LocalizedText.GetLocalizedText96();
    }

    void Update () {
    
    }
}
