/*
 * Fills the welcome labels once in Start from localized strings and the game's three prize names,
 * so later changes to the names are not shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class WelcomePanel : MonoBehaviour {
	public BingoGame Game;
	public UnityEngine.UI.Text GreetingText, InfoText, SlotOneText, SlotTwoText, SlotThreeText, HeaderText, SubtitleText, FooterText;


	// Use this for initialization
	void Start () {
		GreetingText.text = LocalizedText.GetLocalizedText34();
		InfoText.text = LocalizedText.GetLocalizedText40();
		SlotOneText.text = Game.FirstPrizeName;
		SlotTwoText.text = Game.SecondPrizeName;
		SlotThreeText.text = Game.ThirdPrizeName;
		HeaderText.text = LocalizedText.GetLocalizedText05();
		// The subtitle joins two localized strings with a decoded separator between them.
		SubtitleText.text = LocalizedText.GetLocalizedText24() + LiteralText.Decode09("qw==") + LocalizedText.GetLocalizedText25();
		FooterText.text = LocalizedText.GetLocalizedText73 ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
