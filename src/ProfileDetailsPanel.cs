/*
 * Refills its labels on every enable: four come from localized text and three from the game's
 * first, second and third prize names, so reopening the panel shows the current names.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProfileDetailsPanel : MonoBehaviour {
	public BingoGame Game;
	public UnityEngine.UI.Text ProfileNameText, ProfileLevelText, ClassText, PlayerOneText, PlayerTwoText, PlayerThreeText, StatusText;


	void OnEnable(){
		ProfileNameText.text = LocalizedText.GetLocalizedText44 ();
		ProfileLevelText.text = LocalizedText.GetLocalizedText30 ();
		ClassText.text = LocalizedText.GetLocalizedText41 ();
		PlayerOneText.text = Game.FirstPrizeName;
		PlayerTwoText.text = Game.SecondPrizeName;
		PlayerThreeText.text = Game.ThirdPrizeName;
		StatusText.text = LocalizedText.GetLocalizedText45 ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
