/*
 * Sets a progress panel's header and four lines from localized strings on each ShowProgress call.
 * Update does nothing, so the text stays fixed between calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressScreen : MonoBehaviour {
    public Text HeaderText;
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;
    public Text Line4Text;

    public void ShowProgress() {
        HeaderText.text = LocalizedText.GetLocalizedText84();
        Line1Text.text = LocalizedText.GetLocalizedText90();
        Line2Text.text = LocalizedText.GetLocalizedText91();
        Line3Text.text = LocalizedText.GetLocalizedText92();
        Line4Text.text = LocalizedText.GetLocalizedText78();
    }

    void Update () {
    
    }
}
