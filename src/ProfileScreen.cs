/*
 * Fills a profile panel's header, id, name and four line labels with localized strings on each
 * ShowProfile call. Update is empty, so the labels keep their text until ShowProfile runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileScreen : MonoBehaviour {
    public Text HeaderText;
    public Text IdText;
    public Text NameText;
    public Text Line1Text;
    public Text Line2Text;
    public Text Line3Text;
    public Text Line4Text;

    public void ShowProfile() {
        HeaderText.text = LocalizedText.GetLocalizedText88();
        IdText.text = LocalizedText.GetLocalizedText41();
        NameText.text = LocalizedText.GetLocalizedText103();
        Line1Text.text = LocalizedText.GetLocalizedText89();
        Line2Text.text = LocalizedText.GetLocalizedText83();
        Line3Text.text = LocalizedText.GetLocalizedText33();
        Line4Text.text = LocalizedText.GetLocalizedText36();
    }

    void Update () {
    
    }
}
