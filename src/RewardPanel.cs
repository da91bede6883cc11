/*
 * RefreshValues sets a header, four value labels from one localized string and four count labels.
 * Start does nothing, so the labels keep their scene text until another component calls
 * RefreshValues.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardPanel : MonoBehaviour {
	public UnityEngine.UI.Text HeaderText, ValueText, SlotOneText, SlotTwoText, SlotThreeText, ValueOneText, ValueTwoText, ValueThreeText, ValueFourText;

	public void RefreshValues(){
		HeaderText.text = LocalizedText.GetLocalizedText05 ();
		ValueText.text = LocalizedText.GetLocalizedText36 ();
		SlotOneText.text = LocalizedText.GetLocalizedText36 ();
		SlotTwoText.text = LocalizedText.GetLocalizedText36 ();
		SlotThreeText.text = LocalizedText.GetLocalizedText36 ();
		// The four count labels receive the count words for 1, 2, 3 and 3.
		ValueOneText.text = LocalizedText.GetCountWord(1);
		ValueTwoText.text = LocalizedText.GetCountWord(2);
		ValueThreeText.text = LocalizedText.GetCountWord(3);
		ValueFourText.text = LocalizedText.GetCountWord(3);
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
