/*
 * Sets a totals panel's header and five lines from localized strings on each ShowTotals call.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalsScreen : MonoBehaviour {
    public Text HeaderText;
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;
    public Text Line4Text;
    public Text Line5Text;

    public void ShowTotals() {
        HeaderText.text = LocalizedText.GetLocalizedText87();
        Line1Text.text = LocalizedText.GetLocalizedText45();
        Line2Text.text = LocalizedText.GetLocalizedText100();
        Line3Text.text = LocalizedText.GetLocalizedText99();
        Line5Text.text = LocalizedText.GetLocalizedText83();
        // Line4Text is set after Line5Text. The assignments are independent, so the order does not
        // matter.
        Line4Text.text = LocalizedText.GetLocalizedText101();

    }

    void Update () {
    
    }
}
