/*
 * Fills a detail panel's header and eight lines with localized strings on each ShowDetails call.
 * Update is empty, so nothing changes between calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetailScreen : MonoBehaviour {
    public Text HeaderText;
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;
    public Text Line4Text;
    public Text Line5Text;
    public Text Line6Text;
    public Text Line7Text;
    public Text Line8Text;

    public void ShowDetails() {
        HeaderText.text = LocalizedText.GetLocalizedText70();

        Line1Text.text = LocalizedText.GetLocalizedText97();
        // Line2Text to Line4Text join the count words for 1, 2 and 3 with a decoded separator and
        // one shared localized suffix, so the three lines differ only in the count word.
        Line2Text.text = LocalizedText.GetCountWord(1) + LiteralText.bkr("xg==")  + LocalizedText.GetLocalizedText36();
        Line3Text.text = LocalizedText.GetCountWord(2) + LiteralText.bkr("xg==") + LocalizedText.GetLocalizedText36();
        Line4Text.text = LocalizedText.GetCountWord(3) + LiteralText.bkr("xg==") + LocalizedText.GetLocalizedText36();
        Line5Text.text = LocalizedText.GetLocalizedText81();
        Line6Text.text = LocalizedText.GetLocalizedText31();
        Line7Text.text = LocalizedText.GetLocalizedText71();
        Line8Text.text = LocalizedText.GetLocalizedText78();
    }

    void Update () {
    
    }
}
