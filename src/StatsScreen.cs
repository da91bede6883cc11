/*
 * Fills twelve stats labels with localized strings on each ShowStats call. The panel has no header
 * field, and Update is empty, so the texts stay until the next call.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsScreen : MonoBehaviour {
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;
    public Text Line4Text;
    public Text Line5Text;
    public Text Line6Text;
    public Text Line7Text;
    public Text Line8Text;
    public Text Line9Text;
    public Text Line10Text;
    public Text Line11Text;
    public Text Line12Text;

    public void ShowStats() {
        Line1Text.text = LocalizedText.GetLocalizedText119();
        Line2Text.text = LocalizedText.GetLocalizedText118();
        // Line3Text reuses the localized text that ProfileScreen puts in Line2Text and
        // TotalsScreen puts in Line5Text.
        Line3Text.text = LocalizedText.GetLocalizedText83();
        Line4Text.text = LocalizedText.GetLocalizedText120();
        Line5Text.text = LocalizedText.GetLocalizedText121();
        Line6Text.text = LocalizedText.GetLocalizedText122();
        Line7Text.text = LocalizedText.GetLocalizedText123();
        Line8Text.text = LocalizedText.GetLocalizedText124();
        Line9Text.text = LocalizedText.GetLocalizedText125();
        Line10Text.text = LocalizedText.GetLocalizedText126();
        Line11Text.text = LocalizedText.GetLocalizedText127();
        Line12Text.text = LocalizedText.GetLocalizedText129();

    }

    void Update () {
    
    }
}
