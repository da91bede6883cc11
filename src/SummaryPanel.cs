/*
 * RefreshSummary is called from MainScreenController.RefreshAll. It sets four labels from
 * localized text and copies the game's three prize names into DetailTexts, which needs at least
 * three entries.
 */
using UnityEngine;
using UnityEngine.UI;


public class SummaryPanel : MonoBehaviour {
	public BingoGame Game;
	public UnityEngine.UI.Text ScoreText, NameText, LevelText;
	public UnityEngine.UI.Text[] DetailTexts;
	public UnityEngine.UI.Text CountText;


	public void RefreshSummary(){
		NameText.text = LocalizedText.GetLocalizedText17();
		LevelText.text = LocalizedText.GetLocalizedText16();
		ScoreText.text = LocalizedText.GetLocalizedText15();
		CountText.text = LocalizedText.GetLocalizedText36();
		DetailTexts [0].text = Game.FirstPrizeName;
		DetailTexts [1].text = Game.SecondPrizeName;
		DetailTexts [2].text = Game.ThirdPrizeName;
	}
}
