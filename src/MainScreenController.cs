/*
 * Fills the main screen's labels with localized strings and then asks each linked panel to refresh
 * itself. RefreshAll runs from Start and is public, so it can be called again to refill everything
 * in one pass.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainScreenController : MonoBehaviour {
	public UnityEngine.UI.Text[] MiscTexts;
	public UnityEngine.UI.Text HeaderText, NameText, RankText, ClassText, IdText, InfoText, ItemOneText, ItemTwoText, ItemThreeText, SkillOneText, SkillTwoText, SkillThreeText, BonusOneText, BonusTwoText, BonusThreeText, ResistText, LevelText, PowerText, SpeedText, HealthText, DefenseText, MagicText, SpiritText, LuckText, AgilityText, StaminaText;
	public UnityEngine.UI.Text[] StatTexts;
	public ProgressScreen HudController;
	public PlayerStatsPanel PlayerStatsPanel;
	public TotalsScreen RankingPanel;
	public SummaryScreen QuestPanel;
	public ProfileScreen consulta;
	public ResultsScreen ProgressPanel;
	public DetailScreen ItemPanel;
	public ReportScreen ShopPanel;
	public StatsScreen MapPanel;
	public SummaryPanel SummaryPanel;

	/// <summary>
	/// Labels are set first, then each child screen's show or refresh method is called in a fixed
	/// order. Every field used here must be assigned in the inspector; an empty one throws at that
	/// point, and the later panels are not refreshed.
	/// </summary>
	public void RefreshAll(){
		
		HeaderText.text = LocalizedText.GetLocalizedText05 ();
		NameText.text = LocalizedText.GetLocalizedText22 ();
		RankText.text = LocalizedText.GetLocalizedText26 ();
		ClassText.text = LocalizedText.GetLocalizedText28 ();
		IdText.text = LocalizedText.GetLocalizedText27 ();
		InfoText.text = LocalizedText.GetLocalizedText30 ();
		ItemOneText.text = LocalizedText.GetLocalizedText29 ();
		ItemTwoText.text = LocalizedText.GetLocalizedText32 ();
		ItemThreeText.text = LocalizedText.GetLocalizedText24 ();
		SkillOneText.text = LocalizedText.GetLocalizedText25 ();
		SkillTwoText.text = LocalizedText.GetLocalizedText33 ();
		SkillThreeText.text = LocalizedText.GetLocalizedText68 ();
		BonusOneText.text = LocalizedText.GetLocalizedText69 ();
		BonusTwoText.text = LocalizedText.GetLocalizedText72 ();
		BonusThreeText.text = LocalizedText.GetLocalizedText67 ();
		ResistText.text = LocalizedText.GetLocalizedText77 ();
		LevelText.text = LocalizedText.GetLocalizedText80 ();
		PowerText.text = LocalizedText.GetLocalizedText81 ();
		SpeedText.text = LocalizedText.GetLocalizedText79 ();
		HealthText.text = LocalizedText.GetLocalizedText77 ();
		DefenseText.text = LocalizedText.GetLocalizedText84 ();
		MagicText.text = LocalizedText.GetLocalizedText85 ();
		SpiritText.text = LocalizedText.GetLocalizedText86 ();
		LuckText.text = LocalizedText.GetLocalizedText87 ();
		AgilityText.text = LocalizedText.GetLocalizedText88 ();
		StaminaText.text = LocalizedText.GetLocalizedText83 ();
		// StatTexts needs at least three entries and MiscTexts at least two; StatTexts gets the
		// count words for 1, 2 and 3.
		StatTexts [0].text = LocalizedText.GetCountWord (1);
		StatTexts [1].text = LocalizedText.GetCountWord(2);
		StatTexts [2].text = LocalizedText.GetCountWord(3);
		MiscTexts [0].text = LocalizedText.GetLocalizedText18 ();
		MiscTexts [1].text = LocalizedText.GetLocalizedText21 ();
		// Each panel call below fills its own labels. PlayerStatsPanel.RefreshStats sets only
		// localized strings, and SummaryPanel.RefreshSummary also copies the game's three prize
		// names.
		HudController.ShowProgress ();
		PlayerStatsPanel.RefreshStats ();
		RankingPanel.ShowTotals ();
		QuestPanel.ShowSummary ();
		consulta.ShowProfile ();
		ProgressPanel.ShowResults ();
		ItemPanel.ShowDetails ();
		ShopPanel.ShowReport ();
		MapPanel.ShowStats ();
		SummaryPanel.RefreshSummary ();
	}

	// Use this for initialization
	void Start () {
		RefreshAll ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
