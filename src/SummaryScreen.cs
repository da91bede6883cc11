/*
 * Fills a summary panel's header and nine lines with localized strings on each ShowSummary call.
 * Nothing is updated per frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SummaryScreen : MonoBehaviour {
    public Text HeaderText;
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;
    public Text Line4Text;
    public Text Line5Text;
    public Text Line6Text;
    public Text Line7Text;
    public Text Line8Text;
    public Text Line9Text;

    public void ShowSummary() {
        HeaderText.text = LocalizedText.GetLocalizedText86();
        Line1Text.text = LocalizedText.GetLocalizedText93();
        Line2Text.text = LocalizedText.GetLocalizedText94();
        Line3Text.text = LocalizedText.GetLocalizedText96();
        Line4Text.text = LocalizedText.GetLocalizedText78();
        // Line9Text is set before Line5Text to Line8Text. Each assignment is independent, so the
        // order has no effect on the result.
        Line9Text.text = LocalizedText.GetLocalizedText102();
        Line5Text.text = LocalizedText.GetLocalizedText104();
        Line6Text.text = LocalizedText.GetLocalizedText105();
        Line7Text.text = LocalizedText.GetLocalizedText106();
        Line8Text.text = LocalizedText.GetLocalizedText107();
    }

    void Update () {
    
    }
}
