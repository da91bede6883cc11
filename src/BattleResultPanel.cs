/*
 * Shows the outcome of a draw for one, two or many cards. ShowResult clamps the prize level to
 * pick a portrait, starts a countdown text that ticks once a second, and fills card views. One
 * card uses the primary view, two use the two fixed views, and more are spawned from the pool into
 * a list that Update scrolls. ShowResult also schedules a named method after the duration. endThis
 * clears the list, passes the prize level to Game.ScheduleNextDraw and hides the panel.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public class BattleResultPanel : MonoBehaviour {
	public BingoGame Game;
	public SpriteRenderer PortraitRenderer;
	public Sprite[] PortraitSprites;
	public UnityEngine.UI.Text DescriptionText, TitleText;
	/// <summary>
	/// PrimaryEnemyView serves a single card, EnemyViews[0] and [1] serve two cards, and
	/// EnemyViewTemplate is what EnemyPool spawns for three or more.
	/// </summary>
	public CardView PrimaryEnemyView, EnemyViewTemplate;
	public CardView[] EnemyViews;
	public GameObject ListContainer;
	public ObjectPool EnemyPool;
	public Scrollbar ScrollBar;

	private List<GameObject> spawnedViews = new List<GameObject>();

	/// <summary>
	/// scrollingUp picks the direction Update moves the scrollbar; listReset is set true each time
	/// a list is shown.
	/// </summary>
	private bool scrollingUp, listReset = true;
	private float remainingSeconds;
	[System.NonSerialized]
	public string SelectedName;
	private CultureInfo culture;

	private int prizeLevel;


	public void SetPortraitSprite(int index){
		PortraitRenderer.sprite = PortraitSprites [index];
	}
	/// <summary>
	/// Decrements before formatting, so a duration of 10 first shows 0 minutes and 9 seconds.
	/// Another named call is scheduled one second later only while time remains.
	/// </summary>
	void countDown(){
		remainingSeconds--;
		System.TimeSpan t = System.TimeSpan.FromSeconds (remainingSeconds);
		DescriptionText.text = t.Minutes.ToString(LiteralText.Decode05("IjA=")) + LiteralText.Decode05("KA==") + t.Seconds.ToString(LiteralText.Decode05("IjA="));
		if (remainingSeconds > 0) {
			Invoke (LiteralText.Decode05("cW91bnREb3du"), 1.0f);
		}
	}

	public void ShowResult(BingoCard[] cards, int level, float duration){
		culture = new System.Globalization.CultureInfo (LiteralText.Decode06(""));
		// Clamped to 0..2 so it can index PortraitSprites; for example, level 5 becomes 2 and -1
		// becomes 0.
		prizeLevel = level;
		if (prizeLevel > 2)
			prizeLevel = 2;
		if (prizeLevel < 0)
			prizeLevel = 0;
		SetPortraitSprite (prizeLevel);
		gameObject.SetActive (true);
		remainingSeconds = duration;
		// Called once right away so the countdown text appears without waiting a second.
		countDown ();
		string text=SelectedName;
		if (cards.Length == 1) {
			TitleText.text = LiteralText.Decode06("GyA=")+LocalizedText.GetLocalizedText50();
			PrimaryEnemyView.Show (cards[0], text, duration);

		} else if (cards.Length == 2) {
			TitleText.text = LiteralText.Decode06("GCA=")+LocalizedText.GetLocalizedText51();
			EnemyViews [0].Show (cards[0], text, duration);
			EnemyViews [1].Show (cards[1], text, duration);
		} else {
			// Three or more cards, and also zero cards, land here; the title starts with the card
			// count.
			TitleText.text = cards.Length.ToString () + LiteralText.Decode06("Cg==")+LocalizedText.GetLocalizedText51();
			// Views left from an earlier many-card result are destroyed first, so the list holds
			// only this call's cards.
			if (spawnedViews.Count > 0) {
				foreach (GameObject go in spawnedViews) {
					Destroy (go);
				}
				spawnedViews.Clear ();
			}
			ListContainer.SetActive (true);
			foreach (BingoCard card in cards) {
				GameObject temp = EnemyPool.Spawn (EnemyViewTemplate.gameObject);
				temp.SetActive (true);
				temp.GetComponent<CardView> ().Show (card, text, duration);
				spawnedViews.Add (temp);
			}
			// Starts the bar at 0 so the auto-scroll in Update begins from that end.
			ScrollBar.value = 0;
			listReset = true;
		}
		Invoke(LiteralText.Decode06("MDg8OjM="), duration);
	}

	/// <summary>
	/// The prize level handed to ScheduleNextDraw is the clamped value saved by ShowResult.
	/// </summary>
	void endThis(){
		if (spawnedViews.Count > 0) {
			foreach (GameObject go in spawnedViews) {
				Destroy (go);
			}
			spawnedViews.Clear ();
		}
		ListContainer.SetActive (false);
		if (spawnedViews.Count > 0) {
			foreach (GameObject go in spawnedViews) {
				Destroy (go);
			}
		}
		Game.ScheduleNextDraw (prizeLevel);
		gameObject.SetActive (false);
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (ListContainer.activeInHierarchy) {
			// Auto-scroll runs only with more than six spawned views. It moves the bar 0.0001 per
			// frame toward 0, then flips toward 1, bouncing between the two ends.
			if (spawnedViews.Count > 6) {
				if (!scrollingUp) {
					if (ScrollBar.value > 0) {
						ScrollBar.value -= 0.0001f;
					} else {
						scrollingUp = true;
					}
				} else {
					if (ScrollBar.value < 1) {
						ScrollBar.value += 0.0001f;
					} else {
						scrollingUp = false;

					}
				}
			}
		}
	}
}
