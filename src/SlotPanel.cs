/*
 * Fills its labels once in Start: six from localized strings and the first three SlotTexts entries
 * from the game's prize names. SlotTexts needs at least three entries, and later changes to the
 * names are not shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotPanel : MonoBehaviour {
	public BingoGame Game;
	public UnityEngine.UI.Text[] SlotTexts;
	public UnityEngine.UI.Text TitleText, InfoText, StatusText, ValueOneText, ValueTwoText, ValueThreeText;


	// Use this for initialization
	void Start () {
		InfoText.text = LocalizedText.GetLocalizedText27 ();
		StatusText.text = LocalizedText.GetLocalizedText45 ();
		TitleText.text = LocalizedText.GetLocalizedText49 ();
		ValueOneText.text = LocalizedText.GetLocalizedText46 ();
		ValueTwoText.text = LocalizedText.GetLocalizedText47 ();
		ValueThreeText.text = LocalizedText.GetLocalizedText48 ();
		SlotTexts [0].text = Game.FirstPrizeName;
		SlotTexts [1].text = Game.SecondPrizeName;
		SlotTexts [2].text = Game.ThirdPrizeName;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
