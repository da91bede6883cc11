/*
 * RefreshStats sets eight labels to localized strings and is called by
 * MainScreenController.RefreshAll. Nothing here reads player data, so the labels change only with
 * the localized text.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerStatsPanel : MonoBehaviour {
	public UnityEngine.UI.Text TitleText;
	public UnityEngine.UI.Text LevelText;
	public UnityEngine.UI.Text ExperienceText;
	public UnityEngine.UI.Text GoldText;
	public UnityEngine.UI.Text GemText;
	public UnityEngine.UI.Text RankText;
	public UnityEngine.UI.Text WinsText;
	public UnityEngine.UI.Text LossesText;

	/// <summary>
	/// Holds no state, so repeated calls simply reassign the same strings.
	/// </summary>
	public void RefreshStats(){
		TitleText.text = LocalizedText.GetLocalizedText85 ();
		LevelText.text = LocalizedText.GetLocalizedText93 ();
		ExperienceText.text = LocalizedText.GetLocalizedText94 ();
		GoldText.text = LocalizedText.GetLocalizedText95 ();
		GemText.text = LocalizedText.GetLocalizedText98();
		RankText.text = LocalizedText.GetLocalizedText97 ();
		WinsText.text = LocalizedText.GetLocalizedText96 ();
		LossesText.text = LocalizedText.GetLocalizedText78 ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
