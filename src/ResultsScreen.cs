/*
 * Fills a results panel's header, title and eight lines with localized strings on each ShowResults
 * call. Line2Text to Line4Text join the count words for 1, 2 and 3 with a decoded separator and
 * one shared localized suffix, so they differ only in the count word. Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResultsScreen : MonoBehaviour {
    public Text HeaderText;
    public Text TitleText;
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;
    public Text Line4Text;
    public Text Line5Text;
    public Text Line6Text;
    public Text Line7Text;
    public Text Line8Text;
    

    public void ShowResults() {
        HeaderText.text = LocalizedText.GetLocalizedText108();
        TitleText.text = LocalizedText.GetLocalizedText41();
        Line1Text.text = LocalizedText.GetLocalizedText97();
        Line2Text.text = LocalizedText.GetCountWord(1) + LiteralText.bks("ow==") + LocalizedText.GetLocalizedText36();
        Line3Text.text = LocalizedText.GetCountWord(2) + LiteralText.bks("ow==") + LocalizedText.GetLocalizedText36();
        Line4Text.text = LocalizedText.GetCountWord(3) + LiteralText.bks("ow==") + LocalizedText.GetLocalizedText36();
        Line5Text.text = LocalizedText.GetLocalizedText45();
        Line6Text.text = LocalizedText.GetLocalizedText71();
        Line7Text.text = LocalizedText.GetLocalizedText78();
        this.Line8Text.text = LocalizedText.GetLocalizedText109();
    }

    void Update () {
    
    }
}
