/*
 * Runs the client side of a networked bingo round as a Unity MonoBehaviour. It logs in over HTTP,
 * polls round status, and splits the server's delimited replies into prize values, times, prize
 * offers and card lists. It then replays the server-supplied draw list one ball per timed call,
 * marking the player's cards and every card in the room, and shows winners as each prize falls.
 * Shared fields carry the round through its life: TurnStage, prizeStage, DrawIndex and the three
 * prize-taken flags drive the draw loop, myCards/cardIds/cardObjects hold the player's cards, and
 * allCards holds the whole room. roundData must be filled by a round reply before LoadRoundCards
 * runs, StartRound must run before drawing begins, and reset returns every piece of round state to
 * its idle values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class BingoGame : MonoBehaviour
{
	/// <summary>
	/// Used only to ask the player whether to join a round and to report the answer back through
	/// OnRoomConfirm.
	/// </summary>
	public NetworkClient Network;

	/// <summary>
	/// Shown or hidden after each login to match AppConfig.IsDebug.
	/// </summary>
	public GameObject StringDecoder;

	/// <summary>
	/// Turned on whenever an HTTP request here returns an error and turned off again by the next
	/// successful reply.
	/// </summary>
	public GameObject ErrorPanel;

	public ProgressBar PrizeProgress;

	public IdleCountdown CountdownDisplay;

	public PrizeHighlighter PrizeBlinker;

	public StageBar StageIndicator;

	public StatsPanel RoundPanel;

	public RewardPanel CardPanel;

	public ScoreTextsPanel MenuPanel;

	public MainScreenController ScorePanel;

	public CharacterPortrait LampIndicator;

	public MessagePopup MessagePopup;

	public DialogPopup DialogPopup;

	public PanelSwitcher SoundController;

	public Button PurchaseButton;

	public Button ReplayButton;

	public Button OptionsButton;

	public Toggle AutoPlayToggle;

	/// <summary>
	/// Toggled as a group by SetActionButtonsInteractable: off at start and on logoff, on after
	/// login or after EnableButtonsLater's delay.
	/// </summary>
	public Button[] ActionButtons;

	public GameObject LoadingPanel;

	public GameObject WaitingPanel;

	public GameObject ReplayView;

	public InputField SearchInput;

	public Text ClockText;

	public Text CountdownText;

	/// <summary>
	/// Receives the ranking rows that MarkBall builds from the best-placed cards after each ball.
	/// </summary>
	public RowList CardDealer;

	public ResultPopup ResultPanel;

	public SelectionPanel PurchasePanel;

	public GameObject FinalPanel;

	public WinnerBoard PlayHistory;

	public GameObject AutoMarkPanel;

	public BattleResultPanel ResultTable;

	public Outline HeaderOutline;

	public Outline FooterOutline;

	public GameObject MainPanel;

	public GameObject OptionsMenu;

	public GameObject PasswordPanel;

	public GameObject MovesPanel;

	public GameObject ResultsPanel;

	public GameObject ClockPanel;

	public GameObject QueryPanel;

	public CardListController PurchaseDialogPanel;

	public CardPurchaseForm CardPurchaseDialog;

	/// <summary>
	/// Assigned each time FormatMoney runs and reused by ShowPrizeWinners to format each winner's
	/// share in the same culture.
	/// </summary>
	private CultureInfo culture;

	/// <summary>
	/// Card views created for the player's cards, at most maxCardViews of them; MarkBall pairs view
	/// j with myCards[j] by position, so this list must never be longer than myCards.
	/// </summary>
	private List<GameObject> cardObjects = new List<GameObject>();

	public NumberBoard NumberBoard;

	public GameObject BallTemplate;

	public Transform BallSpawnPoint;

	public DrawnBallsPanel BallDrawer;

	public AudioPlayer Announcer;

	public GameObject RowTemplate;

	public GameObject LoadingOverlay;

	public RowFactory RowFactory;

	public AudioSource Speaker;

	public Text PrizeTotalText;

	public Text[] PrizeLabels;

	public Text[] CardLabels;

	public Text StakeText;

	public Text TotalText;

	public Text PotText;

	public Text WonText;

	public Text StatusText;

	public Text RoundCounterText;

	public Text PrizeCountText;

	public GameObject LoginNotice;

	public Text NoticeText;

	public Text RoundIdText;

	/// <summary>
	/// Number of the ball most recently drawn, parsed from the current DrawnBalls entry by
	/// sortTimer.
	/// </summary>
	private int currentBall = 0;

	/// <summary>
	/// Filled with 1 through 90 by Init, one slot per ball number.
	/// </summary>
	private int[] ballNumbers = new int[90];

	/// <summary>
	/// Number of balls after which the final panel appears; overwritten from the server's
	/// draw-limit field on each round or status reply.
	/// </summary>
	public int DrawLimit = 40;

	private bool spareFlag;

	private List<GameObject> ballObjects = new List<GameObject>();

	/// <summary>
	/// Kept out of Unity serialization so a stale value is never restored; it mirrors
	/// AppConfig.Balance and is zeroed on Init and logoff.
	/// </summary>
	[NonSerialized]
	public float Balance;

	private float[] speedSettings = new float[]
	{
		0.25f,
		1f,
		150f
	};

	public GameObject ExtraPanel;

	public GameObject[] ExtraPanels;

	public CardSlot[] CardSlots;

	public ButtonStateToggle Counter;

	public string ThirdPrizeName;

	public string SecondPrizeName;

	public string FirstPrizeName;

	public int GameMode = 0;

	public int Reserved;

	public int BaseValue;

	/// <summary>
	/// Prize-taken flags for the three prizes; CheckPrizes sets the first two as soon as any card
	/// qualifies, sortTimer sets all three when it advances the stage, and reset clears them.
	/// </summary>
	private bool firstPrizeTaken = false;

	private bool secondPrizeTaken = false;

	private bool thirdPrizeTaken = false;

	private WinnerEntry winnerEntry;

	/// <summary>
	/// The player's cards for the round being shown; cardIds holds their card numbers in the same
	/// order, and extra cards are appended after every load.
	/// </summary>
	private List<BingoCard> myCards = new List<BingoCard>();

	/// <summary>
	/// Cards appended to myCards after each card load, with positions continuing after the last
	/// loaded card.
	/// </summary>
	private List<BingoCard> extraCards = new List<BingoCard>();

	/// <summary>
	/// Every prize offer parsed by AddPrizeRow; DeferredRows gets the subset whose offer value
	/// differs from the prize value.
	/// </summary>
	public List<RoundOffer> PrizeRows = new List<RoundOffer>();

	public List<RoundOffer> DeferredRows = new List<RoundOffer>();

	/// <summary>
	/// -1 before any prize, 0 after the first, 1 after the second and 2 after the third; it selects
	/// how cards are scored and shown in MarkBall and how long ScheduleDrawTimer waits.
	/// </summary>
	private int prizeStage = -1;

	/// <summary>
	/// Balls already marked this round, replayed onto each card view after MarkBall resets it.
	/// </summary>
	private List<int> markedNumbers = new List<int>();

	/// <summary>
	/// Cap on card views: ShowCards starts its counter at 1 and stops once it passes 30, so at most
	/// 30 views exist.
	/// </summary>
	private int maxCardViews = 30;

	private List<int> cardIds = new List<int>();

	/// <summary>
	/// Filled by ShowPrizeWinners with every card that meets the given stage's condition.
	/// </summary>
	private List<BingoCard> winningCards = new List<BingoCard>();

	/// <summary>
	/// Set by CheckPrizes when any card meets a still-open prize condition; sortTimer reads it in
	/// the same call because CheckPrizes runs up to its first yield synchronously.
	/// </summary>
	private bool prizeFound = false;

	private bool checkingPrizes = true;

	/// <summary>
	/// Guards StartRound: a second call while this is true resets the round instead of starting it
	/// again.
	/// </summary>
	private bool roundStarted = false;

	/// <summary>
	/// While true, each getUserInfo reply triggers a card request; cleared when a card list loads
	/// and set again when a replay is reset.
	/// </summary>
	private bool needCards = true;

	/// <summary>
	/// Counted up by timerMonitor on idle ticks; after more than 59 the auto-mark panel is shown
	/// and the count restarts.
	/// </summary>
	private int idleSeconds;

	private string loginUrl;

	/// <summary>
	/// Tag of the screen in front, compared against literals to decide whether idle handling and
	/// card clearing may run.
	/// </summary>
	public string CurrentScreen;

	public string ServerMessage = string.Empty;

	public string ServerNotice = string.Empty;

	public int DefaultGameType = 1;

	public int MaxCardNumbers = 9;

	public string usuario = string.Empty;

	public string senha = string.Empty;

	private string Clube;

	public string CardPrice = string.Empty;

	public string FirstPrizeText = string.Empty;

	public string SecondPrizeText = string.Empty;

	public string ThirdPrizeText = string.Empty;

	public string ConsolationText = string.Empty;

	public string TotalPrizeText = string.Empty;

	public string DrawLimitText = string.Empty;

	public string ExtraPrizeText = string.Empty;

	private float saldo;

	private float reserveValue;

	private int spareCounter;

	public int GameType = 0;

	public int StreakCount = 0;

	public string SessionKey;

	public string ExtraKey;

	public bool IsLocked;

	public bool IsTrial = false;

	public string ConnectionNote;

	public int MaxRounds;

	public string[] cards;

	public DateTime StartTime;

	public DateTime BreakStart;

	public DateTime ServerTime;

	public int ServerCode;

	public string RoomName = string.Empty;

	private float wonAmount;

	public string RoundStamp = string.Empty;

	public string NoteA = string.Empty;

	public string NoteB = string.Empty;

	public string NoteC = string.Empty;

	public int PurchaseCardId = 0;

	public float PurchasePrice = 0f;

	public int PendingCount;

	public int SpareSlot = 0;

	public int PendingConfirmations;

	/// <summary>
	/// Draw list for the round: each entry holds the ball number before its first separator, read
	/// in order by sortTimer at DrawIndex.
	/// </summary>
	public string[] DrawnBalls;

	public string RoomCode = string.Empty;

	public string ReservedCode = string.Empty;

	public string DeviceCode = LiteralText.bgc("");

	public string[] ExtraStakes;

	public bool IsFinishedLoading = false;

	/// <summary>
	/// Index of the next DrawnBalls entry; sortTimer increments it once per ball, so after N balls
	/// it equals N.
	/// </summary>
	public int DrawIndex = 0;

	public int LastBall = 0;

	public bool RoundRunning = false;

	public int ParkedCount = 0;

	/// <summary>
	/// Draw state: -1 idle, 0 waiting for the first prize, 1 for the second, 2 for the full card, 3
	/// finished; StartRound picks 0 or 1 from GameType.
	/// </summary>
	public int TurnStage = -1;

	/// <summary>
	/// Seconds between drawn balls, read from field 13 of a running-round reply; falls back to 5
	/// when that field does not parse.
	/// </summary>
	private float drawInterval = 5f;

	/// <summary>
	/// Prize amounts parsed from server replies; a value stays unchanged when the reply carries
	/// zero or less for it.
	/// </summary>
	private float thirdPrizeValue;

	private float secondPrizeValue = 0f;

	private float firstPrizeValue = 0f;

	private float accumulatedValue = 0f;

	private bool spareEnabled = true;

	/// <summary>
	/// Fields of the last round reply; field 10 holds the card list that LoadRoundCards parses.
	/// </summary>
	private string[] roundData;

	/// <summary>
	/// countdownNow is advanced one second per timerMonitor tick toward countdownEnd; clockTime is
	/// the displayed server clock.
	/// </summary>
	private DateTime countdownNow = default(DateTime);

	private DateTime countdownEnd = default(DateTime);

	private DateTime clockTime = default(DateTime);

	private int loginStep = 0;

	private bool cardsLoaded;

	public bool IsPurchasing = false;

	public bool IsConnected;

	public int RoomCapacity;

	public string LastRoundId;

	private int spareIndex;

	/// <summary>
	/// Re-entry guard so LoadRoundCards never parses the card list twice at once.
	/// </summary>
	private bool loadingCards = false;

	private bool cardsReady = false;

	private string cardsUrl;

	/// <summary>
	/// When IsOn, the prize labels and winner text show the three prize texts from the server
	/// instead of money amounts.
	/// </summary>
	public FantasyPrizes fantasia = new FantasyPrizes();

	private string roundDateText = string.Empty;

	/// <summary>
	/// Every card in the room, rebuilt by LoadRoundCards and re-sorted best first after every ball.
	/// </summary>
	private List<BingoCard> allCards = new List<BingoCard>();

	private string cardsRound = string.Empty;

	/// <summary>
	/// Balls drawn this round in draw order; used to mark winner copies and extra panels.
	/// </summary>
	private List<int> drawnNumbers = new List<int>();

	private bool blinking;

	/// <summary>
	/// Stage that delayWinner passes to ShowPrizeWinners once its wait ends.
	/// </summary>
	private int winnerStage = 0;

	/// <summary>
	/// True while a past or purchased round is being replayed; it blocks idle handling, the winner
	/// history entry and the winner list refresh.
	/// </summary>
	private bool isReplay;

	private string fetchRound = string.Empty;

	private string spareText = string.Empty;

	private string contactCode = LiteralText.bgc("ozExNjU1NTU3NTY1");

	private string contactName = LiteralText.bgc("");

	/// <summary>
	/// Parameters stored by QueueProgrammedPurchase for the programmed-purchase request.
	/// </summary>
	private int programmedCardId = 0;

	private string programmedRound = string.Empty;

	private float programmedPrice = 0f;

	public bool IsRejected;

	/// <summary>
	/// Each minute mark of the countdown is announced once per round; reset clears these flags for
	/// the next countdown.
	/// </summary>
	private bool announced5Min;

	private bool announced4Min;

	private bool announced3Min;

	private bool announced2Min;

	private bool announced1Min;

	private bool finalCallDone;

	/// <summary>
	/// Counts timerMonitor ticks up to 5 while a session is ready; status text from getUserInfo is
	/// written only after more than 4 ticks.
	/// </summary>
	private int statusTicks = 0;

	/// <summary>
	/// Starts a coroutine by its name string, which comes from LiteralText.
	/// </summary>
	public void StartLanguageLoad()
	{
		base.StartCoroutine(LiteralText.bgd("UmFuZ3VhZ2U="));
	}

	/// <summary>
	/// Fetches client settings from the server. A reply starting with a fixed marker is split on a
	/// separator: field 1 selects the language, field 4 sets GameMode and field 5 sets BaseValue.
	/// Both are also passed to the announcer. GameMode 0, 1 and anything else pick different
	/// prize-name sets, which are then written to the card labels before the dependent panels
	/// refresh.
	/// </summary>
	private IEnumerator language()
	{
		string url = AppConfig.ServerPrefix + LiteralText.bfn("");
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			print(LiteralText.bfn("") + url);
			print(LiteralText.bfn("lXJybzo=") + www.error);
		}
		else
		{
			string text = www.text;
			Debug.Log(text + LiteralText.bfn("8A==") + url);
			// Expects at least two characters in the reply, since Substring(0, 2) needs them.
			if (text.Substring(0, 2) == LiteralText.bfn("n0s="))
			{
				string[] array = text.Split(new char[]
				{
					LiteralText.bfn("rA==")[0]
				});
				LocalizedText.SetLanguage(int.Parse(array[1]));
				this.StatusText.text = LocalizedText.GetLocalizedText52();
				this.GameMode = int.Parse(array[4]);
				this.BaseValue = int.Parse(array[5]);
				this.Announcer.ZoneIndex = this.BaseValue;
				this.Announcer.ClipIndex = this.GameMode;
				if (this.GameMode == 0)
				{
					this.ThirdPrizeName = LiteralText.bfn("m0VOTw==");
					this.SecondPrizeName = LiteralText.bfn("m0lOQQ==");
					this.FirstPrizeName = LiteralText.bfn("");
				}
				else if (this.GameMode == 1)
				{
					this.ThirdPrizeName = LiteralText.bfn("");
					this.SecondPrizeName = LiteralText.bfn("");
					this.FirstPrizeName = LiteralText.bfn("");
				}
				else
				{
					this.ThirdPrizeName = LiteralText.bfn("kmluZ28=");
					this.SecondPrizeName = LiteralText.bfn("nGluaGE=");
					this.FirstPrizeName = LiteralText.bfn("");
				}
				// Label 0 takes the first prize name, label 1 the second and label 2 the third,
				// each with one literal prefix swapped for another.
				this.CardLabels[0].text = this.FirstPrizeName.Replace(LiteralText.bfn("4cK6IFA="), LiteralText.bfn("gA=="));
				this.CardLabels[1].text = this.SecondPrizeName.Replace(LiteralText.bfn("4sK6IFA="), LiteralText.bfn("gA=="));
				this.CardLabels[2].text = this.ThirdPrizeName.Replace(LiteralText.bfn("48K6IFA="), LiteralText.bfn("gA=="));
				this.ScorePanel.RefreshAll();
				this.MenuPanel.RefreshStats();
				this.CardPanel.RefreshValues();
				this.RoundPanel.RefreshDetails();
			}
		}
		yield break;
	}

	/// <summary>
	/// Prepares the scene before login: the screen never sleeps, the app keeps running in the
	/// background, and ballNumbers becomes 1 to 90 (index 0 holds 1, index 89 holds 90). The device
	/// id is cleaned of two characters, the balance is zeroed and the session is marked not ready.
	/// ShowGameButtons(true) then shows only auto play and options, since no session exists yet.
	/// </summary>
	public void Init()
	{
		Screen.sleepTimeout = -1;
		Application.runInBackground = true;
		Screen.fullScreen = true;
		this.LoadingOverlay.SetActive(true);
		this.BallDrawer.Init();
		this.cardObjects.Clear();
		this.NumberBoard.Clear();
		this.ballObjects.Clear();
		for (int i = 0; i < this.ballNumbers.Length; i++)
		{
			this.ballNumbers[i] = i + 1;
		}
		DeviceIdProvider provider = new DeviceIdProvider();
		AppConfig.DeviceUniqueId = provider.GetDeviceId().Replace(LiteralText.bge("+A=="), string.Empty).Replace(LiteralText.bge("7w=="), string.Empty);
		Debug.Log(LiteralText.bge("") + AppConfig.DeviceUniqueId);
		AppConfig.IsSessionReady = false;
		AppConfig.Balance = 0f;
		this.Balance = 0f;
		this.StartLanguageLoad();
		this.ShowGameButtons(true);
		this.SetActionButtonsInteractable(false);
	}

	private void SetActionButtonsInteractable(bool interactable)
	{
		Button[] array = this.ActionButtons;
		for (int i = 0; i < array.Length; i++)
		{
			array[i].interactable = interactable;
		}
	}

	/// <summary>
	/// Destroys every card view, empties the list and shows the first card slot again; Unity
	/// removes the destroyed objects at the end of the frame.
	/// </summary>
	private void ClearCardObjects()
	{
		for (int i = 0; i < this.cardObjects.Count; i++)
		{
			UnityEngine.Object.Destroy(this.cardObjects[i]);
		}
		this.cardObjects.Clear();
		this.CardSlots[0].Show(true);
	}

	/// <summary>
	/// Creates a view for each player card that belongs to the round named in RoundIdText, copying
	/// its 15 numbers, and stops at maxCardViews. The total stake is CardPrice times all of
	/// myCards, so with a price of 2 and 4 cards the total shown is 8. Any parse failure is
	/// swallowed and leaves the previous total and colors as they were.
	/// </summary>
	private void ShowCards()
	{
		int shown = 1;
		foreach (BingoCard card in this.myCards)
		{
			if (card.rodada == this.RoundIdText.text)
			{
				GameObject gameObject = this.RowFactory.Create(this.RowTemplate);
				this.cardObjects.Add(gameObject);
				gameObject.SetActive(true);
				gameObject.GetComponent<BingoCard2>().rodada = card.rodada;
				gameObject.GetComponent<BingoCard2>().CardNumber = card.CardNumber;
				gameObject.GetComponent<BingoCard2>().HeaderText.text = LiteralText.bgf("fg==") + card.Position.ToString() + LiteralText.bgf("") + card.CardNumber.ToString() + LiteralText.bgf("") + card.rodada;
				for (int i = 0; i < 15; i++)
				{
					gameObject.GetComponent<BingoCard2>().SetNumber(i, card.Numbers[i]);
				}
				shown++;
				if (shown > this.maxCardViews)
				{
					break;
				}
			}
		}
		try
		{
			float total = float.Parse(this.CardPrice) * this.myCards.Count;
			this.PrizeTotalText.text = this.FormatMoney(total);
			this.PrizeTotalText.color = Color.yellow;
			this.WonText.color = Color.yellow;
			this.HeaderOutline.enabled = true;
			this.FooterOutline.enabled = true;
		}
		catch
		{
		}
	}

	/// <summary>
	/// Adds amount to wonAmount only when cardId is one of the player's card numbers, stopping at
	/// the first match. The stage picks the sound panel, with any stage above 2 shown as panel 2.
	/// The won text changes only once the running total is positive.
	/// </summary>
	private void AddWinnings(int cardId, int stage, float amount)
	{
		bool ownCard = false;
		Debug.Log(LiteralText.bgg("") + cardId.ToString());
		for (int i = 0; i < this.cardIds.Count; i++)
		{
			Debug.Log(LiteralText.bgg("6GVyaWVzOiA=") + cardId.ToString() + LiteralText.bgg("uw==") + this.cardIds[i].ToString());
			if (this.cardIds[i] == cardId)
			{
				Debug.Log(LiteralText.bgg(""));
				ownCard = true;
				this.wonAmount += amount;
				break;
			}
		}
		if (ownCard)
		{
			if (stage > 2)
			{
				this.SoundController.ShowPanel(2);
			}
			else
			{
				this.SoundController.ShowPanel(stage);
			}
		}
		if (this.wonAmount > 0f)
		{
			this.WonText.text = this.FormatMoney(this.wonAmount);
		}
	}

	/// <summary>
	/// Applies one drawn ball everywhere. It records the number and marks the views, the player's
	/// cards and all room cards. It then re-sorts myCards by score and allCards by score and then
	/// Prize, both descending. Each view is rebuilt from the card now at its index and re-marked
	/// with every recorded ball, since Reset clears the marks. Finally it builds up to 15 ranking
	/// rows from the top of allCards and starts CheckPrizes.
	/// </summary>
	private void MarkBall(int number)
	{
		this.markedNumbers.Add(number);
		for (int i = 0; i < this.cardObjects.Count; i++)
		{
			this.cardObjects[i].GetComponent<BingoCard2>().Mark(number);
		}
		foreach (BingoCard card in this.myCards)
		{
			card.MarkNumber(number);
		}
		foreach (BingoCard card2 in this.allCards)
		{
			card2.MarkNumber(number);
		}
		// Sorting changes which card sits at each index, so the loop below rewrites every view's
		// number and header to follow the new order.
		this.myCards.Sort(this.CompareCards);
		this.allCards = (from card in this.allCards
		orderby card.GetScore(this.prizeStage) descending, card.Prize descending
		select card).ToList<BingoCard>();
		for (int j = 0; j < this.cardObjects.Count; j++)
		{
			BingoCard2 component = this.cardObjects[j].GetComponent<BingoCard2>();
			component.Reset();
			component.CardNumber = this.myCards[j].CardNumber;
			component.HeaderText.text = LiteralText.bgh("Bw==") + this.myCards[j].Position.ToString() + LiteralText.bgh("") + component.CardNumber.ToString() + LiteralText.bgh("") + component.rodada;
			component.FirstPrizeOpen = (!this.firstPrizeTaken);
			component.SecondPrizeOpen = (!this.secondPrizeTaken);
			component.ThirdPrizeOpen = (!this.thirdPrizeTaken);
			for (int k = 0; k < 15; k++)
			{
				component.SetNumber(k, this.myCards[j].Numbers[k]);
			}
			if (this.markedNumbers.Count > 0)
			{
				for (int l = 0; l < this.markedNumbers.Count; l++)
				{
					component.Mark(this.markedNumbers[l]);
				}
			}
		}
		// Limits the ranking to 15 rows, or fewer when the room has fewer cards: a room of 9 cards
		// gives 9 rows.
		int rowCount = 15;
		if (this.allCards.Count < rowCount)
		{
			rowCount = this.allCards.Count;
		}
		RowData[] rows = new RowData[rowCount];
		for (int m = 0; m < rowCount; m++)
		{
			rows[m] = new RowData();
			rows[m].Title = this.allCards[m].PlayerName.ToUpper() + LiteralText.bgh("aQ==") + this.allCards[m].CardNumber.ToString();
			// Stages -1 and 0 show a row-based view: the card's missing numbers in its best group,
			// or a single marker with badge 255 once the card already meets the current prize
			// (four in a row at -1, a full row at 0).
			if (this.prizeStage < 1)
			{
				rows[m].Values = this.allCards[m].GetRow1Numbers();
				rows[m].Badge = 1;
				if (this.allCards[m].GetBestGroup(this.prizeStage) > -1)
				{
					int bestGroup = this.allCards[m].GetBestGroup(this.prizeStage);
					string[] missing = this.allCards[m].GetUnmarkedInGroup(bestGroup);
					if ((this.prizeStage == -1 && (this.allCards[m].Row0HasFour || this.allCards[m].Row1HasFour || this.allCards[m].Row2HasFour)) || (this.prizeStage == 0 && (this.allCards[m].Row0Complete || this.allCards[m].Row1Complete || this.allCards[m].Row2Complete)))
					{
						rows[m].Values = new string[]
						{
							LiteralText.bgh("Dw==")
						};
						rows[m].Badge = 255;
					}
					else
					{
						rows[m].Values = missing;
						rows[m].Badge = bestGroup;
					}
				}
			}
			else
			{
				// From the second prize on, up to five still-unmarked numbers are shown: a card
				// with 8 left shows its first 5, and a card with none left shows the single
				// marker.
				string[] unmarked = this.allCards[m].GetUnmarkedNumbers();
				if (unmarked.Length <= 5)
				{
					rows[m].Values = unmarked;
				}
				else
				{
					rows[m].Values = new string[5];
					for (int n = 0; n < 5; n++)
					{
						rows[m].Values[n] = unmarked[n];
					}
				}
				if (unmarked.Length == 0)
				{
					rows[m].Values = new string[]
					{
						LiteralText.bgh("Dw==")
					};
				}
			}
		}
		this.CardDealer.ShowItems(rows, this.prizeStage);
		base.StartCoroutine(this.CheckPrizes());
	}

	/// <summary>
	/// Scans every room card after a ball. The first card found with four in a row closes the first
	/// prize and the first with a full row closes the second, each setting prizeFound. A full card
	/// only sets prizeFound, because sortTimer closes the third prize. checkingPrizes stays true
	/// until the end of the frame.
	/// </summary>
	private IEnumerator CheckPrizes()
	{
		this.prizeFound = false;
		this.checkingPrizes = true;
		foreach (BingoCard card in this.allCards)
		{
			if (!this.firstPrizeTaken && (card.Row0HasFour || card.Row1HasFour || card.Row2HasFour))
			{
				this.firstPrizeTaken = true;
				card.EnableSound = false;
				this.prizeFound = true;
				this.Announcer.PlayTapClip();
			}
			if (!this.secondPrizeTaken && (card.Row0Complete || card.Row1Complete || card.Row2Complete))
			{
				this.secondPrizeTaken = true;
				card.EnableAutoMark = false;
				this.prizeFound = true;
			}
			if (!this.thirdPrizeTaken && card.CardFull)
			{
				this.prizeFound = true;
			}
		}
		yield return new WaitForEndOfFrame();
		this.checkingPrizes = false;
		yield break;
	}

	/// <summary>
	/// Collects the cards that meet the given stage's condition; stages 2 and 3 both need a full
	/// card. It splits the prize evenly, and stage 3 adds the accumulated value: a third prize of
	/// 100 with 50 accumulated and 3 winners gives 50 each. It copies each winner with marks from
	/// drawnNumbers, records winners in the round's history entry and shows the result.
	/// </summary>
	private void ShowPrizeWinners(int stage)
	{
		this.winningCards.Clear();
		foreach (BingoCard card in this.allCards)
		{
			if (stage == 0 && (card.Row0HasFour || card.Row1HasFour || card.Row2HasFour))
			{
				this.winningCards.Add(card);
			}
			if (stage == 1 && (card.Row0Complete || card.Row1Complete || card.Row2Complete))
			{
				this.winningCards.Add(card);
			}
			if ((stage == 2 || stage == 3) && card.CardFull)
			{
				this.winningCards.Add(card);
			}
		}
		float share = 0f;
		string text = string.Empty;
		int count = this.winningCards.Count;
		if (stage == 0)
		{
			share = this.firstPrizeValue / count;
			this.Announcer.PlayTapClip();
			if (this.fantasia.IsOn)
			{
				text = this.fantasia.FirstPrize;
			}
			else
			{
				text = share.ToString(LiteralText.bgi("/Q=="), this.culture).Replace(LiteralText.bgi("zCQ="), string.Empty);
			}
		}
		if (stage == 1)
		{
			share = this.secondPrizeValue / count;
			this.Announcer.PlaySwipeClip();
			if (this.fantasia.IsOn)
			{
				text = this.fantasia.SecondPrize;
			}
			else
			{
				text = share.ToString(LiteralText.bgi("/Q=="), this.culture).Replace(LiteralText.bgi("zCQ="), string.Empty);
			}
		}
		if (stage == 2)
		{
			share = this.thirdPrizeValue / count;
			this.Announcer.PlayFeedbackClip();
			if (this.fantasia.IsOn)
			{
				text = this.fantasia.ThirdPrize;
			}
			else
			{
				text = share.ToString(LiteralText.bgi("/Q=="), this.culture).Replace(LiteralText.bgi("zCQ="), string.Empty);
			}
		}
		if (stage == 3)
		{
			share = (this.thirdPrizeValue + this.accumulatedValue) / count;
			this.Announcer.PlayBonusClip();
			if (this.fantasia.IsOn)
			{
				text = this.fantasia.ThirdPrize;
			}
			else
			{
				text = share.ToString(LiteralText.bgi("/Q=="), this.culture).Replace(LiteralText.bgi("zCQ="), string.Empty);
			}
		}
		// With text prizes a count suffix is appended when more than one card won, since the text
		// cannot be divided.
		if (this.fantasia.IsOn)
		{
			if (count > 1)
			{
				text += LiteralText.bgi("tsO3") + count.ToString() + LiteralText.bgi("tw==");
			}
			this.ResultTable.SelectedName = text;
		}
		else
		{
			this.ResultTable.SelectedName = text;
		}
		BingoCard[] winners = new BingoCard[count];
		for (int i = 0; i < count; i++)
		{
			winners[i] = new BingoCard();
			winners[i].PlayerName = this.winningCards[i].PlayerName;
			winners[i].CardNumber = this.winningCards[i].CardNumber;
			if (stage == 0)
			{
				this.winnerEntry.GetFirstRows().Add(new string[]
				{
					winners[i].PlayerName,
					winners[i].CardNumber.ToString()
				});
			}
			if (stage == 1)
			{
				this.winnerEntry.GetSecondRows().Add(new string[]
				{
					winners[i].PlayerName,
					winners[i].CardNumber.ToString()
				});
			}
			if (stage == 2 || stage == 3)
			{
				this.winnerEntry.GetThirdRows().Add(new string[]
				{
					winners[i].PlayerName,
					winners[i].CardNumber.ToString()
				});
			}
			for (int j = 0; j < 15; j++)
			{
				int number = this.winningCards[i].Numbers[j];
				winners[i].Numbers[j] = number;
				for (int k = 0; k < this.drawnNumbers.Count; k++)
				{
					if (this.drawnNumbers[k] == number)
					{
						winners[i].Marked[j] = true;
						break;
					}
				}
			}
		}
		Debug.Log(LiteralText.bgi("ymV2ZTog") + count.ToString() + LiteralText.bgi(""));
		// The history entry is added once per round and never during a replay, so repeated stages
		// do not duplicate it.
		if (!this.PlayHistory.entries.Contains(this.winnerEntry) && !this.isReplay)
		{
			this.PlayHistory.entries.Add(this.winnerEntry);
		}
		// The result shows for 23 seconds, growing by 3 seconds per winner only past 9 winners: 10
		// winners give 23 + 30 = 53 seconds.
		float duration = 23f;
		if (winners.Length > 9)
		{
			duration += 3f * winners.Length;
		}
		this.ShowWinnerResult(winners, stage, duration);
	}

	private void ResetCardViews()
	{
		for (int i = 0; i < this.cardObjects.Count; i++)
		{
			this.cardObjects[i].GetComponent<BingoCard2>().Reset();
		}
	}

	/// <summary>
	/// Shuffles in place by swapping each index with a random index from itself to the end;
	/// Random.Range with ints excludes the upper bound, so every swap stays inside the array.
	/// </summary>
	private void Shuffle(int[] values)
	{
		for (int i = 0; i < values.Length; i++)
		{
			int value = values[i];
			int other = UnityEngine.Random.Range(i, values.Length);
			values[i] = values[other];
			values[other] = value;
		}
	}

	/// <summary>
	/// Asks every ball on screen to move back, going from the newest to the oldest.
	/// </summary>
	private void PushBallsBack()
	{
		for (int i = 0; i < this.ballObjects.Count; i++)
		{
			this.ballObjects[this.ballObjects.Count - 1 - i].GetComponent<BallView>().MoveBack();
		}
	}

	/// <summary>
	/// Shows one ball. Existing balls move back first, except for the first ball of the round. The
	/// new ball is spawned at the spawn point under the template's parent and takes the template's
	/// scale. The number board, the cards (through MarkBall) and the drawer are then marked, the
	/// drawer with the 0-based index number - 1.
	/// </summary>
	private void DrawBall(int number)
	{
		if (this.DrawIndex > 0)
		{
			this.PushBallsBack();
		}
		GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.BallTemplate, this.BallSpawnPoint.position, this.BallSpawnPoint.rotation);
		gameObject.transform.SetParent(this.BallTemplate.transform.parent);
		gameObject.transform.localScale = this.BallTemplate.transform.localScale;
		this.ballObjects.Add(gameObject);
		BallView component = gameObject.GetComponent<BallView>();
		component.SetNumber(number);
		this.NumberBoard.Mark(number);
		this.MarkBall(number);
		this.BallDrawer.ShowBall(number - 1);
		gameObject.SetActive(true);
		component.IsNew = false;
	}

	/// <summary>
	/// Three layouts: with a session all four buttons show, without one only auto play and options
	/// show, and when hidden all four go away.
	/// </summary>
	private void ShowGameButtons(bool visible)
	{
		if (visible && AppConfig.IsSessionReady)
		{
			this.AutoPlayToggle.gameObject.SetActive(true);
			this.PurchaseButton.gameObject.SetActive(true);
			this.OptionsButton.gameObject.SetActive(true);
			this.ReplayButton.gameObject.SetActive(true);
		}
		else if (visible && !AppConfig.IsSessionReady)
		{
			this.AutoPlayToggle.gameObject.SetActive(true);
			this.PurchaseButton.gameObject.SetActive(false);
			this.OptionsButton.gameObject.SetActive(true);
			this.ReplayButton.gameObject.SetActive(false);
		}
		else
		{
			this.AutoPlayToggle.gameObject.SetActive(false);
			this.PurchaseButton.gameObject.SetActive(false);
			this.OptionsButton.gameObject.SetActive(false);
			this.ReplayButton.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Returns every piece of round state to idle. It destroys cards, card views and balls, sets
	/// prizeStage to -1, clears the prize flags and minute announcements, and clears the boards and
	/// panels. It refreshes user info when logged in and resets won money. A replay also restores
	/// TurnStage -1 and needCards so live cards are requested again. FinishRound and logOff both
	/// end here.
	/// </summary>
	private void reset()
	{
		this.idleSeconds = 0;
		this.PrizeTotalText.text = string.Empty;
		this.cardsLoaded = false;
		this.markedNumbers.Clear();
		this.LampIndicator.SetPortraitSprite(0);
		this.StageIndicator.ShowStage(0);
		foreach (BingoCard obj in this.myCards)
		{
			UnityEngine.Object.Destroy(obj);
		}
		this.myCards.Clear();
		this.cardIds.Clear();
		foreach (GameObject obj2 in this.cardObjects)
		{
			UnityEngine.Object.Destroy(obj2);
		}
		this.cardObjects.Clear();
		this.ResultPanel.gameObject.SetActive(false);
		foreach (GameObject obj3 in this.ballObjects)
		{
			UnityEngine.Object.Destroy(obj3);
		}
		this.ResetCardViews();
		this.ballObjects.Clear();
		this.BallDrawer.Clear();
		this.currentBall = 0;
		this.prizeStage = -1;
		this.firstPrizeTaken = false;
		this.secondPrizeTaken = false;
		this.thirdPrizeTaken = false;
		this.markedNumbers.Clear();
		this.announced1Min = false;
		this.announced2Min = false;
		this.announced3Min = false;
		this.announced4Min = false;
		this.announced5Min = false;
		this.finalCallDone = false;
		this.ShowGameButtons(true);
		this.LampIndicator.SetSkinSprite(0);
		this.NumberBoard.Clear();
		this.FinalPanel.SetActive(false);
		this.RoundCounterText.text = LiteralText.bgj("LQ==");
		this.blinking = false;
		this.CardDealer.HideAll();
		Debug.Log(LiteralText.bgj("c29yZXA="));
		this.LoadingPanel.SetActive(false);
		this.WaitingPanel.SetActive(false);
		this.roundStarted = false;
		if (AppConfig.IsSessionReady)
		{
			base.StartCoroutine(this.getUserInfo());
		}
		this.IsConnected = false;
		this.wonAmount = 0f;
		this.WonText.text = string.Empty;
		this.SoundController.HideAllPanels();
		base.CancelInvoke(LiteralText.bgj(""));
		this.PrizeBlinker.reset();
		if (this.isReplay)
		{
			this.isReplay = false;
			this.TurnStage = -1;
			this.needCards = true;
		}
		this.RoundRunning = false;
	}

	public void OnEnd()
	{
		Application.Quit();
	}

	/// <summary>
	/// Each frame it closes the auto-mark panel while any menu is open, quits on Escape and logs
	/// off on F2.
	/// </summary>
	private void Update()
	{
		if (this.IsMenuOpen() && this.AutoMarkPanel.activeSelf)
		{
			if (this.CountdownDisplay)
			{
				this.CountdownDisplay.deInit();
			}
			this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
			this.idleSeconds = 0;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
		if (Input.GetKeyDown(KeyCode.F2))
		{
			this.logOff();
		}
	}

	/// <summary>
	/// Rebuilds the common request query. The password hash is recomputed first as SHA-1 of the
	/// password plus the base URL, so a changed password takes effect at once. The query carries
	/// version, user, hash and device id, and the stored reseller value is added only when it is
	/// not empty.
	/// </summary>
	public string BuildRequestQuery()
	{
		AppConfig.PasswordHash = AppConfig.HashSha1(AppConfig.Password + AppConfig.BaseUrl);
		string reseller = PlayerPrefs.GetString(LiteralText.bgk("ZGV2ZW5kYQ=="), string.Empty);
		string result = LiteralText.bgk("YD0=") + AppConfig.ApiVersion + LiteralText.bgk("MHVuPQ==") + AppConfig.User + LiteralText.bgk("MHB3PQ==") + AppConfig.PasswordHash + LiteralText.bgk("MGRpZD0=") + AppConfig.DeviceUniqueId + LiteralText.bgk("MHJ2PQ==") + reseller;
		if (reseller.Length < 1)
		{
			result = LiteralText.bgk("YD0=") + AppConfig.ApiVersion + LiteralText.bgk("MHVuPQ==") + AppConfig.User + LiteralText.bgk("MHB3PQ==") + AppConfig.PasswordHash + LiteralText.bgk("MGRpZD0=") + AppConfig.DeviceUniqueId;
		}
		return result;
	}

	/// <summary>
	/// Stores the login details, recomputes the device id and password hash and builds the login
	/// URL from server prefix, user, hash, version, device id and reseller before doLogin sends it.
	/// </summary>
	public void Login(string user, string password, string club, string reseller)
	{
		this.Clube = club;
		DeviceIdProvider provider = new DeviceIdProvider();
		AppConfig.DeviceUniqueId = provider.GetDeviceId().Replace(LiteralText.bgl("vQ=="), string.Empty).Replace(LiteralText.bgl("qg=="), string.Empty);
		AppConfig.Password = password;
		AppConfig.User = user;
		AppConfig.PasswordHash = AppConfig.HashSha1(password + AppConfig.BaseUrl);
		this.loginUrl = string.Concat(new string[]
		{
			AppConfig.ServerPrefix,
			LiteralText.bgl(""),
			user,
			LiteralText.bgl(""),
			AppConfig.PasswordHash,
			LiteralText.bgl("tnY9"),
			AppConfig.ApiVersion,
			LiteralText.bgl(""),
			AppConfig.DeviceUniqueId,
			LiteralText.bgl("tnJ2PQ=="),
			reseller
		});
		base.StartCoroutine(this.doLogin());
	}

	/// <summary>
	/// Polls the server for the current round and branches on the reply's two-character marker. A
	/// waiting reply sets up the next round's times, prizes and offers. A running-round reply
	/// stores roundData and draws, and may start the round or load purchased cards. A finished
	/// reply lists prize rows and offers replay. Whatever the branch, cards are requested
	/// afterwards while needCards is true and a session exists.
	/// </summary>
	private IEnumerator getUserInfo()
	{
		bool roundOver = false;
		bool hasPrizes = false;
		string url = AppConfig.ServerPrefix + LiteralText.bfp("") + this.BuildRequestQuery();
		Debug.Log(LiteralText.bfp(""));
		WWW www = new WWW(url);
		yield return www;
		Debug.Log(LiteralText.bfp("lWVpbzog") + www.text);
		if (www.error != null)
		{
			print(LiteralText.bfp(""));
			print(LiteralText.bfp("pnJybzo=") + www.error);
			this.ErrorPanel.SetActive(true);
		}
		else
		{
			this.ErrorPanel.SetActive(false);
			string text = www.text.Trim();
			string[] array = text.Split(new char[]
			{
				LiteralText.bfp("nw==")[0]
			});
			this.RoomName = string.Empty;
			this.PrizeProgress.setValue(0f, string.Empty);
			// The waiting reply uses fields 1 start time, 2 card price, 3 second prize, 4 third
			// prize, 5 accumulated value, 6 draw limit, 7 extra value, 9 room name, 10 break
			// start, 11 server time, 12 prize rows, 13 first prize, 14 game type, 15 progress and
			// 16 prize texts.
			if (text.Substring(0, 2) == LiteralText.bfp("rEs=") && !text.Contains(LiteralText.bfp("")))
			{
				// Field 15 holds a value and a label joined by an asterisk; the bar is set only
				// when both parts exist and the value parses.
				if (array.Length > 15 && array[15].Split(new char[]
				{
					'*'
				}).Length > 1)
				{
					float progress = 0f;
					if (float.TryParse(array[15].Split(new char[]
					{
						'*'
					})[0], out progress))
					{
						this.PrizeProgress.setValue(progress, LocalizedText.GetLocalizedText19().Replace(LiteralText.bfp("xmM="), array[15].Split(new char[]
						{
							'*'
						})[1]));
					}
				}
				if (array.Length >= 17)
				{
					// Field 16 holds three prize texts and an on flag joined by percent signs, in
					// the order first, second, third, flag.
					string[] array2 = array[16].Split(new char[]
					{
						'%'
					});
					this.fantasia.IsOn = array2[3] == LiteralText.bfp("0g==");
					this.fantasia.FirstPrize = array2[0];
					this.fantasia.SecondPrize = array2[1];
					this.fantasia.ThirdPrize = array2[2];
				}
				this.loginStep = 0;
				this.ShowGameButtons(true);
				this.LampIndicator.SetSkinSprite(0);
				if (this.CurrentScreen != LiteralText.bfp(""))
				{
					this.CurrentScreen = LiteralText.bfp("");
				}
				array = text.Split(new char[]
				{
					LiteralText.bfp("nw==")[0]
				});
				// Timestamps are read at fixed positions: year 0-3, month 5-6, day 8-9, hour
				// 11-12, minute 14-15 and seconds 17-18. A 16-character start time has no seconds
				// and counts as zero.
				if (array[11] != null && array[10] != null && array[1] != null)
				{
					int year = int.Parse(array[1].Substring(0, 4));
					int month = int.Parse(array[1].Substring(5, 2));
					int day = int.Parse(array[1].Substring(8, 2));
					int hour = int.Parse(array[1].Substring(11, 2));
					int minute = int.Parse(array[1].Substring(14, 2));
					int second;
					if (array[1].Length == 16)
					{
						second = 0;
					}
					else
					{
						second = int.Parse(array[1].Substring(17, 2));
					}
					this.StartTime = new DateTime(year, month, day, hour, minute, second);
					year = int.Parse(array[10].Substring(0, 4));
					month = int.Parse(array[10].Substring(5, 2));
					day = int.Parse(array[10].Substring(8, 2));
					hour = int.Parse(array[10].Substring(11, 2));
					minute = int.Parse(array[10].Substring(14, 2));
					second = int.Parse(array[10].Substring(17, 2));
					this.BreakStart = new DateTime(year, month, day, hour, minute, second);
					year = int.Parse(array[11].Substring(0, 4));
					month = int.Parse(array[11].Substring(5, 2));
					day = int.Parse(array[11].Substring(8, 2));
					hour = int.Parse(array[11].Substring(11, 2));
					minute = int.Parse(array[11].Substring(14, 2));
					second = int.Parse(array[11].Substring(17, 2));
					this.ServerTime = new DateTime(year, month, day, hour, minute, second);
					// The countdown runs from server time toward the start time, so the server's
					// clock, not the device's, decides when the round begins.
					this.countdownNow = this.ServerTime;
					this.countdownEnd = this.StartTime;
					this.clockTime = this.ServerTime;
					this.Invoke(LiteralText.bfp(""), 1f);
					this.roundDateText = string.Concat(new object[]
					{
						day,
						LiteralText.bfp("zA=="),
						month,
						LiteralText.bfp("zA=="),
						year,
						LiteralText.bfp("ww=="),
						hour,
						LiteralText.bfp("2Q=="),
						minute
					});
					// Early ticks still call FormatTimeLeft for its sound and button effects but
					// do not overwrite the status text.
					if (this.statusTicks > 4)
					{
						this.StatusText.text = this.FormatTimeLeft(this.StartTime, this.BreakStart, this.ServerTime, 0);
					}
					else
					{
						this.FormatTimeLeft(this.StartTime, this.BreakStart, this.ServerTime, 0);
					}
					// Cancelling before invoking at zero delay restarts that named call
					// immediately without leaving a second copy queued.
					base.CancelInvoke(LiteralText.bfp(""));
					base.Invoke(LiteralText.bfp(""), 0f);
				}
				if (array.Length >= 15)
				{
					this.GameType = int.Parse(array[14]);
				}
				this.RoundStamp = array[1];
				this.CardPrice = array[2];
				if (array[3].Length <= 1)
				{
					this.SecondPrizeText = string.Empty;
					this.FirstPrizeText = string.Empty;
					this.ThirdPrizeText = string.Empty;
				}
				else
				{
					if (float.Parse(array[3]) > 0f)
					{
						this.secondPrizeValue = float.Parse(array[3]);
						this.SecondPrizeText = this.FormatMoney(this.secondPrizeValue);
					}
					else
					{
						this.SecondPrizeText = string.Empty;
					}
					// The first prize exists only for GameType 1; any other type clears its text.
					if (this.GameType == 1 && float.Parse(array[13]) > 0f)
					{
						this.firstPrizeValue = float.Parse(array[13]);
						this.FirstPrizeText = this.FormatMoney(this.firstPrizeValue);
					}
					else
					{
						this.FirstPrizeText = string.Empty;
					}
				}
				this.UpdatePrizes();
				// One character is stripped from field 4 before it is parsed as the third prize.
				array[4] = array[4].Replace(LiteralText.bfp("xg=="), string.Empty);
				if (float.Parse(array[4]) > 0f)
				{
					this.thirdPrizeValue = float.Parse(array[4]);
					this.ThirdPrizeText = this.FormatMoney(this.thirdPrizeValue);
				}
				else
				{
					this.ThirdPrizeText = string.Empty;
				}
				this.accumulatedValue = float.Parse(array[5]);
				this.TotalPrizeText = this.FormatMoney(this.accumulatedValue);
				this.DrawLimitText = array[6];
				// A positive extra value is shown as its integer: 3 shows 3, while 0 or a negative
				// value shows nothing.
				this.ExtraPrizeText = ((int.Parse(array[7]) <= 0) ? string.Empty : int.Parse(array[7]).ToString());
				this.RoomName = array[9];
				this.RoundIdText.text = this.RoomName;
				this.TotalText.text = this.TotalPrizeText;
				this.StakeText.text = this.FormatMoney(float.Parse(this.CardPrice));
				if (this.fantasia.IsOn)
				{
					this.PrizeLabels[0].text = this.fantasia.FirstPrize;
					this.PrizeLabels[1].text = this.fantasia.SecondPrize;
					this.PrizeLabels[2].text = this.fantasia.ThirdPrize;
				}
				else
				{
					this.PrizeLabels[0].text = this.FirstPrizeText;
					this.PrizeLabels[1].text = this.SecondPrizeText;
					this.PrizeLabels[2].text = this.ThirdPrizeText;
				}
				this.PrizeCountText.text = this.DrawLimitText;
				this.DrawLimit = int.Parse(this.DrawLimitText);
				Debug.Log(this.RoomName);
				this.TurnStage = -1;
				this.PrizeRows.Clear();
				this.DeferredRows.Clear();
				// Field 12 holds prize rows joined by one separator, and each row's fields by
				// another, in the layout AddPrizeRow expects.
				if (array[12].Length > 0)
				{
					string[] array3 = array[12].Split(new char[]
					{
						LiteralText.bfp("ow==")[0]
					});
					foreach (string row in array3)
					{
						this.AddPrizeRow(row.Split(new char[]
						{
							LiteralText.bfp("wA==")[0]
						}));
					}
				}
			}
			else if (text.Substring(0, 2) == LiteralText.bfp("sUQ="))
			{
				// A running-round reply immediately starts another poll, so getUserInfo keeps
				// polling while a round is in progress.
				if (AppConfig.IsSessionReady)
				{
					base.StartCoroutine(this.getUserInfo());
				}
				array = text.Split(new char[]
				{
					LiteralText.bfp("ow==")[0]
				});
				this.roundData = array;
				// Timing and round start are handled only when no round is running locally: break
				// start comes from field 1 and server time from field 12.
				if (!this.RoundRunning)
				{
					int year = int.Parse(array[1].Substring(0, 4));
					int month = int.Parse(array[1].Substring(5, 2));
					int day = int.Parse(array[1].Substring(8, 2));
					int hour = int.Parse(array[1].Substring(11, 2));
					int minute = int.Parse(array[1].Substring(14, 2));
					int second = int.Parse(array[1].Substring(17, 2));
					this.BreakStart = new DateTime(year, month, day, hour, minute, second);
					year = int.Parse(array[12].Substring(0, 4));
					month = int.Parse(array[12].Substring(5, 2));
					day = int.Parse(array[12].Substring(8, 2));
					hour = int.Parse(array[12].Substring(11, 2));
					minute = int.Parse(array[12].Substring(14, 2));
					second = int.Parse(array[12].Substring(17, 2));
					this.ServerTime = new DateTime(year, month, day, hour, minute, second);
					this.clockTime = this.ServerTime;
					this.Invoke(LiteralText.bfp(""), 1f);
					if (this.roundDateText == string.Empty)
					{
						this.roundDateText = string.Concat(new object[]
						{
							day,
							LiteralText.bfp("zA=="),
							month,
							LiteralText.bfp("zA=="),
							year,
							LiteralText.bfp("ww=="),
							hour,
							LiteralText.bfp("2Q=="),
							minute
						});
					}
					int secondsSinceBreak = this.SecondsBetween(this.BreakStart, this.ServerTime);
					// drawInterval takes field 13 when it parses and 5 seconds otherwise.
					if (float.TryParse(array[13], out this.drawInterval))
					{
						this.drawInterval = float.Parse(array[13]);
					}
					else
					{
						this.drawInterval = 5f;
					}
					Debug.Log(LiteralText.bfp("") + secondsSinceBreak);
					// With the round's cards already loaded, the round starts at once; otherwise
					// the purchased round is fetched for the room shown in RoundIdText.
					if (this.TurnStage == -1 && this.cardsLoaded)
					{
						this.LoadRoundCards();
						if (this.CountdownDisplay)
						{
							this.CountdownDisplay.deInit();
						}
						this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
						this.ResultPanel.gameObject.SetActive(false);
						this.StartRound();
						this.LoginNotice.SetActive(false);
						this.NoticeText.text = string.Empty;
						this.MainPanel.SetActive(true);
					}
					else if (this.TurnStage == -1 && !this.cardsLoaded)
					{
						this.LastRoundId = this.RoundIdText.text;
						base.StartCoroutine(this.LoadPurchasedRound());
						this.contagemTempo();
						this.StatusText.text = LiteralText.bfp("");
						Debug.Log(LiteralText.bfp(""));
					}
				}
				if (array.Length >= 17)
				{
					string[] array4 = array[16].Split(new char[]
					{
						'%'
					});
					this.fantasia.IsOn = array4[3] == LiteralText.bfp("0g==");
					this.fantasia.FirstPrize = array4[0];
					this.fantasia.SecondPrize = array4[1];
					this.fantasia.ThirdPrize = array4[2];
				}
				this.RoundStamp = array[1];
				if (array[11] != null && array[12] != null && array[1] != null)
				{
					int year = int.Parse(array[1].Substring(0, 4));
					int month = int.Parse(array[1].Substring(5, 2));
					int day = int.Parse(array[1].Substring(8, 2));
					int hour = int.Parse(array[1].Substring(11, 2));
					int minute = int.Parse(array[1].Substring(14, 2));
					int second = int.Parse(array[1].Substring(17, 2));
					this.StartTime = new DateTime(year, month, day, hour, minute, second);
					year = int.Parse(array[11].Substring(0, 4));
					month = int.Parse(array[11].Substring(5, 2));
					day = int.Parse(array[11].Substring(8, 2));
					hour = int.Parse(array[11].Substring(11, 2));
					minute = int.Parse(array[11].Substring(14, 2));
					second = int.Parse(array[11].Substring(17, 2));
					this.BreakStart = new DateTime(year, month, day, hour, minute, second);
					year = int.Parse(array[12].Substring(0, 4));
					month = int.Parse(array[12].Substring(5, 2));
					day = int.Parse(array[12].Substring(8, 2));
					hour = int.Parse(array[12].Substring(11, 2));
					minute = int.Parse(array[12].Substring(14, 2));
					second = int.Parse(array[12].Substring(17, 2));
					this.ServerTime = new DateTime(year, month, day, hour, minute, second);
					this.clockTime = this.ServerTime;
					this.Invoke(LiteralText.bfp(""), 1f);
					if (this.statusTicks > 4)
					{
						this.StatusText.text = this.FormatTimeLeft(this.StartTime, this.BreakStart, this.ServerTime, 1);
					}
					else
					{
						this.FormatTimeLeft(this.StartTime, this.BreakStart, this.ServerTime, 1);
					}
				}
				this.GameType = int.Parse(array[15]);
				this.UpdatePrizes();
				this.CardPrice = array[2];
				if (array[3].Length <= 1)
				{
					this.SecondPrizeText = string.Empty;
					this.FirstPrizeText = string.Empty;
					this.ThirdPrizeText = string.Empty;
				}
				else
				{
					if (float.Parse(array[3]) > 0f)
					{
						this.secondPrizeValue = float.Parse(array[3]);
						this.SecondPrizeText = this.FormatMoney(this.secondPrizeValue);
					}
					else
					{
						this.SecondPrizeText = string.Empty;
					}
					if (this.GameType == 1 && float.Parse(array[14]) > 0f)
					{
						this.firstPrizeValue = float.Parse(array[14]);
						this.FirstPrizeText = this.FormatMoney(this.firstPrizeValue);
					}
					else
					{
						this.FirstPrizeText = string.Empty;
					}
				}
				array[4] = array[4].Replace(LiteralText.bfp("xg=="), string.Empty);
				if (float.Parse(array[4]) > 0f)
				{
					this.thirdPrizeValue = float.Parse(array[4]);
					this.ThirdPrizeText = this.FormatMoney(this.thirdPrizeValue);
				}
				else
				{
					this.ThirdPrizeText = string.Empty;
				}
				this.accumulatedValue = float.Parse(array[5]);
				this.TotalPrizeText = this.FormatMoney(this.accumulatedValue);
				this.DrawLimitText = array[6];
				this.ExtraPrizeText = ((int.Parse(array[7]) <= 0) ? string.Empty : int.Parse(array[7]).ToString());
				// Field 8 holds several values joined by a separator, and the room name is its
				// third part.
				string[] array5 = array[8].Split(new char[]
				{
					LiteralText.bfp("ww==")[0]
				});
				this.RoomName = array5[2];
				this.DrawnBalls = array[9].Split(new char[]
				{
					LiteralText.bfp("zw==")[0]
				});
				this.cards = array[10].Split(new char[]
				{
					LiteralText.bfp("xw==")[0]
				});
				if (this.fantasia.IsOn)
				{
					this.PrizeLabels[0].text = this.fantasia.FirstPrize;
					this.PrizeLabels[1].text = this.fantasia.SecondPrize;
					this.PrizeLabels[2].text = this.fantasia.ThirdPrize;
				}
				else
				{
					this.PrizeLabels[0].text = this.FirstPrizeText;
					this.PrizeLabels[1].text = this.SecondPrizeText;
					this.PrizeLabels[2].text = this.ThirdPrizeText;
				}
				this.TotalText.text = this.TotalPrizeText;
				this.RoundIdText.text = this.RoomName;
				this.PrizeCountText.text = this.DrawLimitText;
				this.DrawLimit = int.Parse(this.DrawLimitText);
			}
			else if (text.Substring(0, 2) == LiteralText.bfp("rU8="))
			{
				// A finished reply lists prize rows in field 2; having at least one row lets the
				// replay button appear when logged in.
				if (array[2].Length > 0)
				{
					Debug.Log(LiteralText.bfp(""));
					string[] array6 = array[2].Split(new char[]
					{
						LiteralText.bfp("ow==")[0]
					});
					int rowCount = 0;
					foreach (string row2 in array6)
					{
						this.AddPrizeRow(row2.Split(new char[]
						{
							LiteralText.bfp("wA==")[0]
						}));
						rowCount++;
					}
					hasPrizes = (rowCount > 0);
					if (hasPrizes && AppConfig.IsSessionReady)
					{
						Debug.Log(LiteralText.bfp(""));
						this.ReplayButton.gameObject.SetActive(true);
					}
					if (!this.AutoMarkPanel.activeSelf)
					{
						this.AutoMarkPanel.GetComponent<AutoMarker>().Show(true);
					}
				}
				if (array.Length > 5)
				{
					float value = 0f;
					if (float.TryParse(array[5], out value))
					{
						Debug.LogError(LiteralText.bfp("") + array[5]);
					}
				}
				// The finished and closed replies set roundOver so the shared prize label update
				// below is skipped.
				roundOver = true;
				this.StatusText.text = LiteralText.bfp("sEVNIFJPREFEQVM=");
				if (this.CurrentScreen == LiteralText.bfp(""))
				{
					this.CurrentScreen = LiteralText.bfp("");
					this.myCards.Clear();
					this.cardIds.Clear();
				}
			}
			else if (text.Substring(0, 2) == LiteralText.bfp("rEs=") && text.Contains(LiteralText.bfp("")))
			{
				this.StatusText.text = LiteralText.bfp("");
				roundOver = true;
			}
			// Field 14 is read as a money value for ConsolationText; any index or parse error is
			// swallowed and the rest of the block is skipped.
			if (!roundOver)
			{
				try
				{
					this.firstPrizeValue = float.Parse(array[14]);
					this.ConsolationText = this.FormatMoney(this.firstPrizeValue);
					this.StakeText.text = this.FormatMoney(float.Parse(this.CardPrice));
					if (this.fantasia.IsOn)
					{
						this.PrizeLabels[0].text = this.fantasia.FirstPrize;
						this.PrizeLabels[1].text = this.fantasia.SecondPrize;
						this.PrizeLabels[2].text = this.fantasia.ThirdPrize;
					}
					else
					{
						this.PrizeLabels[0].text = this.FirstPrizeText;
						this.PrizeLabels[1].text = this.SecondPrizeText;
						this.PrizeLabels[2].text = this.ThirdPrizeText;
					}
				}
				catch
				{
				}
			}
		}
		if (this.needCards && AppConfig.IsSessionReady)
		{
			this.RequestCards(this.RoundIdText.text);
		}
		yield break;
	}

	/// <summary>
	/// Clears cards, card views, balls and marks for a freshly loaded round, without touching prize
	/// flags, stages or panels the way reset does.
	/// </summary>
	private void ClearRound()
	{
		this.PrizeTotalText.text = string.Empty;
		this.markedNumbers.Clear();
		this.cardsLoaded = false;
		foreach (BingoCard obj in this.myCards)
		{
			UnityEngine.Object.Destroy(obj);
		}
		this.myCards.Clear();
		this.cardIds.Clear();
		foreach (GameObject obj2 in this.cardObjects)
		{
			UnityEngine.Object.Destroy(obj2);
		}
		this.cardObjects.Clear();
		foreach (GameObject obj3 in this.ballObjects)
		{
			UnityEngine.Object.Destroy(obj3);
		}
		this.ResetCardViews();
		this.ballObjects.Clear();
		this.BallDrawer.Clear();
	}

	/// <summary>
	/// Re-enables the action buttons after 1.5 seconds of scaled time.
	/// </summary>
	private IEnumerator EnableButtonsLater()
	{
		yield return new WaitForSeconds(1.5f);
		this.SetActionButtonsInteractable(true);
		yield break;
	}

	/// <summary>
	/// Advances the shown clock by one second and redraws it as hours, minutes and seconds.
	/// Cancelling before re-invoking keeps a single pending call, so the clock keeps one-second
	/// steps.
	/// </summary>
	private void pulsaHoraCerta()
	{
		base.CancelInvoke(LiteralText.bgm(""));
		this.clockTime = this.clockTime.AddSeconds(1.0);
		this.ClockText.text = this.clockTime.Hour.ToString() + LiteralText.bgm("Bg==") + this.clockTime.Minute.ToString(LiteralText.bgm("DDA=")) + LiteralText.bgm("Bg==") + this.clockTime.Second.ToString(LiteralText.bgm("DDA="));
		base.Invoke(LiteralText.bgm(""), 1f);
	}

	/// <summary>
	/// Loads the purchased round only when no purchase is in progress.
	/// </summary>
	public void comprou()
	{
		if (!this.IsPurchasing)
		{
			base.StartCoroutine(this.LoadPurchasedRound());
		}
	}

	/// <summary>
	/// Fetches round data for LastRoundId and, on the round marker, loads it the same way replay
	/// does. The prize fields use the same layout as a running-round reply. IsPurchasing is cleared
	/// when the first prize or accumulated value fails to parse or the card list is empty. The
	/// round is shown only while it is still true. After parsing, every reply ends with the loading
	/// panel off and the idle timer restarted.
	/// </summary>
	private IEnumerator LoadPurchasedRound()
	{
		string url = string.Concat(new string[]
		{
			AppConfig.ServerPrefix,
			LiteralText.bgn(""),
			AppConfig.SessionToken,
			LiteralText.bgn("4HJvZD0="),
			this.LastRoundId,
			LiteralText.bgn("4A=="),
			this.BuildRequestQuery()
		});
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			print(LiteralText.bgn(""));
			print(LiteralText.bgn("yXJybzo=") + www.error);
			this.ErrorPanel.SetActive(true);
		}
		else
		{
			this.ErrorPanel.SetActive(false);
			string text = www.text.Trim();
			this.RoomName = string.Empty;
			this.PrizeProgress.setValue(0f, string.Empty);
			if (text.Substring(0, 2) == LiteralText.bgn("XEQ="))
			{
				this.ClearRound();
				this.LoadingPanel.SetActive(true);
				this.WaitingPanel.SetActive(false);
				string[] array3 = text.Split(new char[]
				{
					LiteralText.bgn("Sg==")[0]
				});
				this.roundData = array3;
				this.GameType = int.Parse(array3[15]);
				this.CardPrice = array3[2];
				string[] array4 = array3[3].Split(new char[]
				{
					LiteralText.bgn("yKg=")[0]
				});
				this.DrawLimitText = array3[6];
				this.DrawLimit = int.Parse(this.DrawLimitText);
				if (float.Parse(array4[0]) > 0f)
				{
					this.secondPrizeValue = float.Parse(array4[0]);
				}
				try
				{
					if (float.Parse(array3[14]) > 0f)
					{
						this.firstPrizeValue = float.Parse(array3[14]);
					}
				}
				catch
				{
					this.firstPrizeValue = 0f;
					this.IsPurchasing = false;
				}
				if (float.Parse(array3[4]) > 0f)
				{
					this.thirdPrizeValue = float.Parse(array3[4]);
				}
				if (float.TryParse(array3[5].Trim(), out this.accumulatedValue))
				{
					this.accumulatedValue = float.Parse(array3[5].Trim());
				}
				else
				{
					Debug.Log(LiteralText.bgn("ZGFvICA=") + array3[5]);
					this.IsPurchasing = false;
				}
				string[] array5 = this.roundData[10].Split(new char[]
				{
					LiteralText.bgn("Lg==")[0]
				});
				// An empty card field splits into a single empty string, which marks the round as
				// having no cards.
				if (array5.Length < 2 && array5[0] == string.Empty)
				{
					this.IsPurchasing = false;
				}
				if (this.IsPurchasing)
				{
					this.RoomName = this.LastRoundId;
					this.TotalPrizeText = this.FormatMoney(this.accumulatedValue);
					this.SecondPrizeText = this.FormatMoney(this.secondPrizeValue);
					this.FirstPrizeText = this.FormatMoney(this.firstPrizeValue);
					this.ThirdPrizeText = this.FormatMoney(this.thirdPrizeValue);
					this.StakeText.text = this.FormatMoney(float.Parse(this.CardPrice));
					if (array3.Length >= 17)
					{
						string[] array6 = array3[16].Split(new char[]
						{
							'%'
						});
						this.fantasia.IsOn = array6[3] == LiteralText.bgn("Ow==");
						this.fantasia.FirstPrize = array6[0];
						this.fantasia.SecondPrize = array6[1];
						this.fantasia.ThirdPrize = array6[2];
					}
					if (this.fantasia.IsOn)
					{
						this.PrizeLabels[0].text = this.fantasia.FirstPrize;
						this.PrizeLabels[1].text = this.fantasia.SecondPrize;
						this.PrizeLabels[2].text = this.fantasia.ThirdPrize;
					}
					else
					{
						this.PrizeLabels[0].text = this.FirstPrizeText;
						this.PrizeLabels[1].text = this.SecondPrizeText;
						this.PrizeLabels[2].text = this.ThirdPrizeText;
					}
					this.TotalText.text = this.TotalPrizeText;
					this.RoundIdText.text = this.RoomName;
					this.PrizeCountText.text = this.DrawLimitText;
					this.isReplay = true;
					this.LoadRoundCards();
					this.DrawnBalls = array3[9].Split(new char[]
					{
						LiteralText.bgn("Jg==")[0]
					});
					this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
					if (this.CountdownDisplay)
					{
						this.CountdownDisplay.deInit();
					}
					this.ResultPanel.gameObject.SetActive(false);
					this.FetchRoundCards(this.LastRoundId);
					this.LoginNotice.SetActive(false);
					this.NoticeText.text = string.Empty;
					this.MainPanel.SetActive(true);
				}
				else
				{
					// text is overwritten so the Contains checks below see this literal instead of
					// the reply.
					text = LiteralText.bgn("\u0010");
					this.DialogPopup.Show(LiteralText.bgn(""));
					this.StatusText.text = LiteralText.bgn("");
					this.LoadingPanel.SetActive(false);
					this.WaitingPanel.SetActive(false);
					this.isReplay = false;
					Debug.Log(LiteralText.bgn("ZG9yZXA="));
					this.contagemTempo();
				}
			}
			else if (text.Contains(LiteralText.bgn("WUVNIFJFR0lTVFJPUw==")))
			{
				Debug.Log(LiteralText.bgn(""));
				this.isReplay = false;
				Debug.Log(LiteralText.bgn("ZG9yZXA="));
				this.LoadingPanel.SetActive(false);
				this.WaitingPanel.SetActive(false);
				this.StatusText.text = LiteralText.bgn("");
			}
			// The final else catches every other reply, so each successful response ends with the
			// loading panel hidden and contagemTempo restarted.
			if (text.Contains(LiteralText.bgn("")))
			{
				this.LoadingPanel.SetActive(false);
				this.DialogPopup.Show(LiteralText.bgn(""));
				this.isReplay = false;
				this.contagemTempo();
			}
			else if (text.Contains(LiteralText.bgn("")))
			{
				this.DialogPopup.Show(LiteralText.bgn(""));
				this.StatusText.text = LiteralText.bgn("");
				this.LoadingPanel.SetActive(false);
				this.WaitingPanel.SetActive(false);
				this.isReplay = false;
				Debug.Log(LiteralText.bgn("ZG9yZXA="));
				this.contagemTempo();
			}
			else
			{
				this.LoadingPanel.SetActive(false);
				this.contagemTempo();
			}
		}
		yield break;
	}

	/// <summary>
	/// Loads the round whose id is typed into SearchInput and replays it. The local ok flag falls
	/// to false when the first prize or accumulated value fails to parse, or when the card list is
	/// empty. Only then does it show a dialog instead of replaying.
	/// </summary>
	private IEnumerator replay()
	{
		string url = AppConfig.ServerPrefix + LiteralText.bfr("") + this.SearchInput.text;
		bool ok = true;
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			print(LiteralText.bfr("") + url);
			print(LiteralText.bfr("T3Jybzo=") + www.error);
			this.ErrorPanel.SetActive(true);
		}
		else
		{
			this.ErrorPanel.SetActive(false);
			string text = www.text.Trim();
			this.RoomName = string.Empty;
			this.PrizeProgress.setValue(0f, string.Empty);
			if (text.Substring(0, 2) == LiteralText.bfr("WEQ="))
			{
				this.ClearRound();
				this.LoadingPanel.SetActive(true);
				this.WaitingPanel.SetActive(false);
				string[] array = text.Split(new char[]
				{
					LiteralText.bfr("Sg==")[0]
				});
				this.roundData = array;
				this.GameType = int.Parse(array[15]);
				this.CardPrice = array[2];
				string[] array2 = array[3].Split(new char[]
				{
					LiteralText.bfr("yKg=")[0]
				});
				this.DrawLimitText = array[6];
				this.DrawLimit = int.Parse(this.DrawLimitText);
				if (float.Parse(array2[0]) > 0f)
				{
					this.secondPrizeValue = float.Parse(array2[0]);
				}
				try
				{
					if (float.Parse(array[14]) > 0f)
					{
						this.firstPrizeValue = float.Parse(array[14]);
					}
				}
				catch
				{
					this.firstPrizeValue = 0f;
					ok = false;
				}
				if (float.Parse(array[4]) > 0f)
				{
					this.thirdPrizeValue = float.Parse(array[4]);
				}
				if (float.TryParse(array[5].Trim(), out this.accumulatedValue))
				{
					this.accumulatedValue = float.Parse(array[5].Trim());
				}
				else
				{
					Debug.Log(LiteralText.bfr("ZGFvICA=") + array[5]);
					ok = false;
				}
				string[] array3 = this.roundData[10].Split(new char[]
				{
					LiteralText.bfr("Lg==")[0]
				});
				if (array3.Length < 2 && array3[0] == string.Empty)
				{
					ok = false;
				}
				if (ok)
				{
					this.RoomName = this.SearchInput.text;
					this.TotalPrizeText = this.FormatMoney(this.accumulatedValue);
					this.SecondPrizeText = this.FormatMoney(this.secondPrizeValue);
					this.FirstPrizeText = this.FormatMoney(this.firstPrizeValue);
					this.ThirdPrizeText = this.FormatMoney(this.thirdPrizeValue);
					this.StakeText.text = this.FormatMoney(float.Parse(this.CardPrice));
					if (array.Length >= 17)
					{
						string[] array4 = array[16].Split(new char[]
						{
							'%'
						});
						this.fantasia.IsOn = array4[3] == LiteralText.bfr("Ow==");
						this.fantasia.FirstPrize = array4[0];
						this.fantasia.SecondPrize = array4[1];
						this.fantasia.ThirdPrize = array4[2];
					}
					if (this.fantasia.IsOn)
					{
						this.PrizeLabels[0].text = this.fantasia.FirstPrize;
						this.PrizeLabels[1].text = this.fantasia.SecondPrize;
						this.PrizeLabels[2].text = this.fantasia.ThirdPrize;
					}
					else
					{
						this.PrizeLabels[0].text = this.FirstPrizeText;
						this.PrizeLabels[1].text = this.SecondPrizeText;
						this.PrizeLabels[2].text = this.ThirdPrizeText;
					}
					this.TotalText.text = this.TotalPrizeText;
					this.RoundIdText.text = this.RoomName;
					this.PrizeCountText.text = this.DrawLimitText;
					this.isReplay = true;
					this.LoadRoundCards();
					this.DrawnBalls = array[9].Split(new char[]
					{
						LiteralText.bfr("Jg==")[0]
					});
					this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
					if (this.CountdownDisplay)
					{
						this.CountdownDisplay.deInit();
					}
					this.ResultPanel.gameObject.SetActive(false);
					this.FetchRoundCards(this.SearchInput.text);
					this.LoginNotice.SetActive(false);
					this.NoticeText.text = string.Empty;
					this.MainPanel.SetActive(true);
				}
				else
				{
					text = LiteralText.bfr("ĀL\a");
					this.DialogPopup.Show(LiteralText.bfr(""));
					this.StatusText.text = LiteralText.bfr("");
					this.LoadingPanel.SetActive(false);
					this.WaitingPanel.SetActive(false);
					this.isReplay = false;
					Debug.Log(LiteralText.bfr("ZG9yZXA="));
					this.contagemTempo();
				}
			}
			else if (text.Contains(LiteralText.bfr("WUVNIFJFR0lTVFJPUw==")))
			{
				Debug.Log(LiteralText.bfr(""));
				this.isReplay = false;
				Debug.Log(LiteralText.bfr("ZG9yZXA="));
				this.LoadingPanel.SetActive(false);
				this.WaitingPanel.SetActive(false);
				this.StatusText.text = LiteralText.bfr("");
			}
			if (text.Contains(LiteralText.bfr("")))
			{
				this.LoadingPanel.SetActive(false);
				this.DialogPopup.Show(LiteralText.bfr(""));
				this.isReplay = false;
				this.contagemTempo();
			}
			else if (text.Contains(LiteralText.bfr("")))
			{
				this.DialogPopup.Show(LiteralText.bfr(""));
				this.StatusText.text = LiteralText.bfr("");
				this.LoadingPanel.SetActive(false);
				this.WaitingPanel.SetActive(false);
				this.isReplay = false;
				Debug.Log(LiteralText.bfr("ZG9yZXA="));
				this.contagemTempo();
			}
			else
			{
				this.LoadingPanel.SetActive(false);
				this.contagemTempo();
			}
		}
		yield break;
	}

	/// <summary>
	/// Freezing timeScale also stops WaitForSeconds waits and Invoke timers, so draws and
	/// countdowns pause while the app is in the background.
	/// </summary>
	private void OnApplicationPause(bool paused)
	{
		Debug.Log(LiteralText.bgn("emF1c291IA=="));
		if (paused)
		{
			Time.timeScale = 0f;
			return;
		}
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Adds one prize offer, needing at least 7 fields. Fields 1, 2, 3 and 5 are amounts, field 4
	/// is the round and field 0 is the title. Field 7, when present, is the offer value, otherwise
	/// the prize value is used. Fields 8 and 9 make a note when field 8 is positive. An offer of 80
	/// on a prize of 100 also goes into DeferredRows.
	/// </summary>
	private void AddPrizeRow(string[] values)
	{
		if (values.Length >= 7)
		{
			string rodada = values[0];
			float prizeValue = float.Parse(values[1]);
			float secondValue = float.Parse(values[2]);
			float thirdValue = float.Parse(values[3]);
			rodada = values[4];
			float firstValue = float.Parse(values[5]);
			float offerValue = prizeValue;
			if (values.Length >= 8)
			{
				offerValue = float.Parse(values[7]);
			}
			RoundOffer row = new RoundOffer();
			row.rodada = rodada;
			row.PrizeValue = this.FormatMoney(prizeValue);
			row.FirstValue = this.FormatMoney(firstValue);
			row.SecondValue = this.FormatMoney(secondValue);
			row.ThirdValue = this.FormatMoney(thirdValue);
			row.RoundTitle = values[0];
			row.OfferValue = this.FormatMoney(offerValue);
			row.Note = string.Empty;
			if (values.Length >= 10 && int.Parse(values[8]) > 0)
			{
				row.Note = LocalizedText.FormatTemplate(values[8], values[9]);
			}
			this.PrizeRows.Add(row);
			if (offerValue != prizeValue)
			{
				this.DeferredRows.Add(row);
			}
		}
	}

	/// <summary>
	/// Parses roundData field 10 into allCards. Fields 0-14 of each card are its numbers, 15 its
	/// card number, 17 the player name, and 18 decides Prize (0 on a literal match, else 1);
	/// positions start at 1. A room with fewer cards than RoomCapacity marks cards as not loaded
	/// and restarts the idle timer.
	/// </summary>
	private void LoadRoundCards()
	{
		if (this.loadingCards)
		{
			return;
		}
		this.loadingCards = true;
		string[] array = this.roundData[10].Split(new char[]
		{
			LiteralText.bgo("gg==")[0]
		});
		this.allCards.Clear();
		for (int i = 0; i < array.Length; i++)
		{
			string[] array2 = array[i].Split(new char[]
			{
				LiteralText.bgo("hQ==")[0]
			});
			int cardNumber = int.Parse(array2[15]);
			string playerName = array2[17];
			BingoCard card = new BingoCard();
			card.Numbers = new int[15];
			int prize = 1;
			if (array2[18] == LiteralText.bgo("lw=="))
			{
				prize = 0;
			}
			card.Position = i + 1;
			for (int j = 0; j < 15; j++)
			{
				card.Numbers[j] = int.Parse(array2[j]);
			}
			card.Prize = prize;
			card.CardNumber = cardNumber;
			card.PlayerName = playerName;
			this.allCards.Add(card);
		}
		if (this.allCards.Count < this.RoomCapacity)
		{
			Debug.Log(LiteralText.bgo(""));
			this.cardsLoaded = false;
			this.contagemTempo();
		}
		this.loadingCards = false;
		this.cardsReady = true;
		Debug.Log(LiteralText.bgo(""));
	}

	/// <summary>
	/// Builds the card request URL for a round and remembers that round in cardsRound, which
	/// LoadCards and FetchRoundCardsRoutine use to filter cards.
	/// </summary>
	private void RequestCards(string round)
	{
		this.cardsUrl = AppConfig.ServerPrefix + LiteralText.bgp("") + AppConfig.SessionToken + LiteralText.bgp("4HJvZD0=") + round + LiteralText.bgp("4A==") + this.BuildRequestQuery();
		this.cardsRound = round;
		base.StartCoroutine(this.LoadCards());
	}

	/// <summary>
	/// Reads a winner notice of at least 8 pipe-separated fields: 0 server, 4 email, 6 round and 7
	/// a day-month-year time with optional seconds. The server is prefixed with a literal when it
	/// lacks it. The current session is logged off before signing in to that server.
	/// </summary>
	public void ParseWinnerMessage(string message)
	{
		string[] array = message.Split(new char[]
		{
			'|'
		});
		string server = string.Empty;
		string email = string.Empty;
		string round = string.Empty;
		if (array.Length >= 8)
		{
			round = array[6];
			email = array[4];
			server = array[0];
		}
		else
		{
			return;
		}
		if (!server.Contains(LiteralText.bgq("")))
		{
			server = LiteralText.bgq("") + server;
		}
		string[] array2 = array[7].Replace(LiteralText.bgq("1A=="), LiteralText.bgq("1g==")).Split(new char[]
		{
			' '
		})[0].Split(new char[]
		{
			'-'
		});
		// The time part is the text after the first space in field 7, split on colons; seconds
		// default to 0 when only hour and minute are present.
		string[] array3 = array[7].Split(new char[]
		{
			' '
		})[1].Split(new char[]
		{
			':'
		});
		int second = 0;
		int day = 0;
		int month = 0;
		int year = 0;
		int hour = 0;
		int minute = 0;
		if (array3.Length > 2)
		{
			second = int.Parse(array3[2]);
		}
		day = int.Parse(array2[0]);
		month = int.Parse(array2[1]);
		year = int.Parse(array2[2]);
		hour = int.Parse(array3[0]);
		minute = int.Parse(array3[1]);
		this.logOff();
		base.StartCoroutine(this.LoginFromNotification(server, round, email, new DateTime(year, month, day, hour, minute, second)));
	}

	/// <summary>
	/// Signs in again with the stored user and password against the notice's server, then fetches
	/// its status to find the current round and server clock. When that round equals the notice's
	/// round the join is confirmed. When the notice time is already past, the player is asked.
	/// Otherwise a message is shown and the idle state resumes.
	/// </summary>
	private IEnumerator LoginFromNotification(string server, string round, string email, DateTime ticketTime)
	{
		string reseller = PlayerPrefs.GetString(LiteralText.bfs("bWV2ZW5kYQ=="), string.Empty);
		if (reseller.Length > 0)
		{
			reseller = LiteralText.bfs("OXJ2PQ==") + reseller;
		}
		AppConfig.Password = PlayerPrefs.GetString(LiteralText.bfs("bGVuaGE="), LiteralText.bfs("cW9wYXNzeHg="));
		AppConfig.PasswordHash = AppConfig.HashSha1(AppConfig.Password + AppConfig.BaseUrl);
		string url = string.Concat(new string[]
		{
			server,
			LiteralText.bfs(""),
			PlayerPrefs.GetString(LiteralText.bfs("c29naW4="), LiteralText.bfs("")),
			LiteralText.bfs("OXNpPQ=="),
			AppConfig.PasswordHash,
			LiteralText.bfs("OXY9"),
			AppConfig.ApiVersion,
			LiteralText.bfs("OWRpZD0="),
			AppConfig.DeviceUniqueId,
			reseller
		});
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			print(LiteralText.bfs(""));
			print(LiteralText.bfs("WnJybzo=") + www.error);
			yield break;
		}
		string[] fields = www.text.Split(new char[]
		{
			LiteralText.bfs("Yw==")[0]
		});
		string status = fields[0].Trim();
		print(LiteralText.bfs("") + LiteralText.bfs("Pw==") + www.text);
		if (status == LiteralText.bfs("UEtTSQ=="))
		{
			// A version mismatch blocks the session and asks the player to update; the status
			// request below still runs.
			if (fields[4] != AppConfig.ApiVersion)
			{
				this.CurrentScreen = LiteralText.bfs("aWVyc2Fv");
				this.NoticeText.text = LiteralText.bfs("WWF2b3IgQXR1YWxpemFyIG8gQXBsaWNhdGl2bw==");
				this.StatusText.text = LiteralText.bfs("WWF2b3IgQXR1YWxpemFyIG8gQXBsaWNhdGl2bw==");
				Debug.Log(LiteralText.bfs("SWVyc2FvIGRpZmVyZW50ZSA=") + fields[4]);
			}
			else
			{
				this.SetActionButtonsInteractable(true);
				if (fields.Length >= 13)
				{
					AppConfig.IsDebug = (fields[12] == LiteralText.bfs("Lg=="));
				}
				this.StringDecoder.SetActive(AppConfig.IsDebug);
				AppConfig.SessionToken = fields[1];
				this.LoginNotice.SetActive(false);
				this.NoticeText.text = string.Empty;
				this.MainPanel.SetActive(true);
				this.CurrentScreen = LiteralText.bfs("");
				this.RoomCode = fields[5];
				this.ExtraStakes = fields[6].Split(new char[]
				{
					LiteralText.bfs("QA==")[0]
				});
				AppConfig.Level = int.Parse(fields[7]);
				AppConfig.DeviceId = fields[8];
				AppConfig.Lives = int.Parse(fields[9]);
				AppConfig.Balance = float.Parse(fields[3]);
				this.Balance = AppConfig.Balance;
				this.PotText.text = this.FormatMoney(this.Balance);
				AppConfig.IsSessionReady = true;
				AppConfig.User = PlayerPrefs.GetString(LiteralText.bfs("c29naW4="), string.Empty);
				base.StartCoroutine(this.getUserInfo());
				this.StatusText.text = LocalizedText.GetLocalizedText117() + AppConfig.User;
			}
		}
		string statusUrl = server + LiteralText.bfs("") + this.BuildRequestQuery();
		WWW statusWww = new WWW(statusUrl);
		yield return statusWww;
		Debug.Log(LiteralText.bfs("aWVpbzog") + statusWww.text);
		if (statusWww.error != null)
		{
			print(LiteralText.bfs(""));
			print(LiteralText.bfs("WnJybzo=") + statusWww.error);
			this.ErrorPanel.SetActive(true);
		}
		else
		{
			// The notice's server becomes the default prefix only after its status reply arrives
			// without error.
			AppConfig.ServerPrefix = server;
			string currentRound = string.Empty;
			string text = statusWww.text.Trim();
			string[] array = text.Split(new char[]
			{
				LiteralText.bfs("Yw==")[0]
			});
			if (text.Substring(0, 2) == LiteralText.bfs("UEs=") && !text.Contains(LiteralText.bfs("")))
			{
				currentRound = array[9];
				string[] array2 = array[11].Split(new char[]
				{
					' '
				})[0].Split(new char[]
				{
					'-'
				});
				string[] array3 = array[11].Split(new char[]
				{
					' '
				})[1].Split(new char[]
				{
					':'
				});
				// A time with an empty seconds part gets a literal value so int.Parse does not
				// fail.
				if (array3[2] == string.Empty)
				{
					array3[2] = LiteralText.bfs("Lw==");
				}
				this.clockTime = new DateTime(int.Parse(array2[0]), int.Parse(array2[1]), int.Parse(array2[2]), int.Parse(array3[0]), int.Parse(array3[1]), int.Parse(array3[2]));
			}
			else if (text.Substring(0, 2) == LiteralText.bfs("TUQ="))
			{
				array = text.Split(new char[]
				{
					LiteralText.bfs("Xw==")[0]
				});
				currentRound = array[8].Replace(LiteralText.bfs("VU9HQU5ETyBST0RBREE6IA=="), string.Empty);
				string[] array4 = array[12].Split(new char[]
				{
					' '
				})[0].Split(new char[]
				{
					'-'
				});
				string[] array5 = array[12].Split(new char[]
				{
					' '
				})[1].Split(new char[]
				{
					':'
				});
				if (array5[2] == string.Empty)
				{
					array5[2] = LiteralText.bfs("Lw==");
				}
				this.clockTime = new DateTime(int.Parse(array4[0]), int.Parse(array4[1]), int.Parse(array4[2]), int.Parse(array5[0]), int.Parse(array5[1]), int.Parse(array5[2]));
			}
			if (currentRound == round)
			{
				base.StartCoroutine(this.ConfirmRoundJoin(email, round));
				this.MessagePopup.AutoCloseSeconds = 5;
				this.MessagePopup.Show(LocalizedText.GetLocalizedText06());
			}
			else
			{
				// A negative span means the notice time is earlier than the server clock.
				TimeSpan timeSpan = ticketTime - this.clockTime;
				if (timeSpan.TotalSeconds < 0.0)
				{
					// Removing the listener first keeps exactly one registration, so a repeated
					// notice cannot fire OnRoomConfirm twice.
					this.Network.RemoveListener(this.OnRoomConfirm);
					this.Network.AddListener(this.OnRoomConfirm);
					this.Network.Ask(LocalizedText.GetLocalizedText59().Replace(LiteralText.bfs("OnI="), round), round, email);
				}
				else
				{
					Debug.LogError(string.Concat(new object[]
					{
						this.clockTime,
						LiteralText.bfs("Pw=="),
						ticketTime,
						LiteralText.bfs("Pw=="),
						timeSpan.TotalSeconds
					}));
					this.MessagePopup.AutoCloseSeconds = 5;
					this.MessagePopup.Show(LocalizedText.GetLocalizedText07());
					this.contagemTempo();
					base.StartCoroutine(this.EnableButtonsLater());
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// A refusal returns to the idle state; an acceptance loads the round and reports the join.
	/// </summary>
	private void OnRoomConfirm(bool accepted, string round, string email)
	{
		if (!accepted)
		{
			this.contagemTempo();
			base.StartCoroutine(this.EnableButtonsLater());
			return;
		}
		base.StartCoroutine(this.JoinRoundLater(email, round));
	}

	/// <summary>
	/// Loads a round by id for display, with the same parsing and ok checks as replay. With a
	/// session, the player's cards are fetched. Without one, only the extra cards are shown and the
	/// round starts after a one-second wait.
	/// </summary>
	private IEnumerator LoadRound(string round)
	{
		string url = AppConfig.ServerPrefix + LiteralText.bft("") + round;
		bool ok = true;
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			print(LiteralText.bft("") + url);
			print(LiteralText.bft("xXJybzo=") + www.error);
			this.ErrorPanel.SetActive(true);
		}
		else
		{
			this.ErrorPanel.SetActive(false);
			string text = www.text.Trim();
			this.RoomName = string.Empty;
			this.PrizeProgress.setValue(0f, string.Empty);
			if (text.Substring(0, 2) == LiteralText.bft("0kQ="))
			{
				this.ClearRound();
				this.LoadingPanel.SetActive(true);
				this.WaitingPanel.SetActive(false);
				string[] array = text.Split(new char[]
				{
					LiteralText.bft("wA==")[0]
				});
				this.roundData = array;
				this.GameType = int.Parse(array[15]);
				this.CardPrice = array[2];
				string[] array2 = array[3].Split(new char[]
				{
					LiteralText.bft("Qqg=")[0]
				});
				this.DrawLimitText = array[6];
				this.DrawLimit = int.Parse(this.DrawLimitText);
				if (float.Parse(array2[0]) > 0f)
				{
					this.secondPrizeValue = float.Parse(array2[0]);
				}
				try
				{
					if (float.Parse(array[14]) > 0f)
					{
						this.firstPrizeValue = float.Parse(array[14]);
					}
				}
				catch
				{
					this.firstPrizeValue = 0f;
					ok = false;
				}
				if (float.Parse(array[4]) > 0f)
				{
					this.thirdPrizeValue = float.Parse(array[4]);
				}
				if (float.TryParse(array[5].Trim(), out this.accumulatedValue))
				{
					this.accumulatedValue = float.Parse(array[5].Trim());
				}
				else
				{
					Debug.Log(LiteralText.bft("7mFvICA=") + array[5]);
					ok = false;
				}
				string[] array3 = this.roundData[10].Split(new char[]
				{
					LiteralText.bft("pA==")[0]
				});
				if (array3.Length < 2 && array3[0] == string.Empty)
				{
					ok = false;
				}
				if (ok)
				{
					this.RoomName = round;
					this.TotalPrizeText = this.FormatMoney(this.accumulatedValue);
					this.SecondPrizeText = this.FormatMoney(this.secondPrizeValue);
					this.FirstPrizeText = this.FormatMoney(this.firstPrizeValue);
					this.ThirdPrizeText = this.FormatMoney(this.thirdPrizeValue);
					if (array.Length >= 17)
					{
						string[] array4 = array[16].Split(new char[]
						{
							'%'
						});
						this.fantasia.IsOn = array4[3] == LiteralText.bft("sQ==");
						this.fantasia.FirstPrize = array4[0];
						this.fantasia.SecondPrize = array4[1];
						this.fantasia.ThirdPrize = array4[2];
					}
					if (this.fantasia.IsOn)
					{
						this.PrizeLabels[0].text = this.fantasia.FirstPrize;
						this.PrizeLabels[1].text = this.fantasia.SecondPrize;
						this.PrizeLabels[2].text = this.fantasia.ThirdPrize;
					}
					else
					{
						this.PrizeLabels[0].text = this.FirstPrizeText;
						this.PrizeLabels[1].text = this.SecondPrizeText;
						this.PrizeLabels[2].text = this.ThirdPrizeText;
					}
					this.RoundIdText.text = this.RoomName;
					this.PrizeCountText.text = this.DrawLimitText;
					this.isReplay = true;
					this.LoadRoundCards();
					this.DrawnBalls = array[9].Split(new char[]
					{
						LiteralText.bft("rA==")[0]
					});
					this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
					if (this.CountdownDisplay)
					{
						this.CountdownDisplay.deInit();
					}
					this.ResultPanel.gameObject.SetActive(false);
					if (AppConfig.IsSessionReady)
					{
						this.FetchRoundCards(round);
					}
					else
					{
						int num = this.myCards.Count + 1;
						foreach (BingoCard card in this.extraCards)
						{
							card.Position = num;
							this.myCards.Add(card);
							this.cardIds.Add(card.CardNumber);
							num++;
						}
						this.ClearCardObjects();
						this.ShowCards();
						yield return new WaitForSeconds(1f);
						this.StartRound();
					}
					this.LoginNotice.SetActive(false);
					this.NoticeText.text = string.Empty;
					this.MainPanel.SetActive(true);
				}
				else
				{
					text = LiteralText.bft("\0");
					this.DialogPopup.Show(LiteralText.bft(""));
					this.StatusText.text = LiteralText.bft("");
					this.LoadingPanel.SetActive(false);
					this.WaitingPanel.SetActive(false);
					this.isReplay = false;
					Debug.Log(LiteralText.bft("7m9yZXA="));
					this.contagemTempo();
				}
			}
			else if (text.Contains(LiteralText.bft("00VNIFJFR0lTVFJPUw==")))
			{
				Debug.Log(LiteralText.bft(""));
				this.isReplay = false;
				Debug.Log(LiteralText.bft("7m9yZXA="));
				this.LoadingPanel.SetActive(false);
				this.WaitingPanel.SetActive(false);
				this.StatusText.text = LiteralText.bft("");
			}
			if (text.Contains(LiteralText.bft("")))
			{
				this.LoadingPanel.SetActive(false);
				this.DialogPopup.Show(LiteralText.bft(""));
				this.isReplay = false;
				this.contagemTempo();
			}
			else if (text.Contains(LiteralText.bft("")))
			{
				this.DialogPopup.Show(LiteralText.bft(""));
				this.StatusText.text = LiteralText.bft("");
				this.LoadingPanel.SetActive(false);
				this.WaitingPanel.SetActive(false);
				this.isReplay = false;
				Debug.Log(LiteralText.bft("7m9yZXA="));
				this.contagemTempo();
			}
			else
			{
				this.LoadingPanel.SetActive(false);
				this.contagemTempo();
			}
		}
		yield break;
	}

	/// <summary>
	/// Loads the round in parallel while it sends a join report for the email; the reply is not
	/// read. ConfirmRoundJoin differs only in the request's final suffix.
	/// </summary>
	private IEnumerator JoinRoundLater(string email, string round)
	{
		base.StartCoroutine(this.LoadRound(round));
		string url = AppConfig.ServerPrefix + LiteralText.bft("") + AppConfig.SessionToken + LiteralText.bft("7HJvZD0=") + email + LiteralText.bft("OwQ=");
		WWW www = new WWW(url);
		yield return www;
		Debug.LogError(url);
		yield break;
	}

	private IEnumerator ConfirmRoundJoin(string email, string round)
	{
		base.StartCoroutine(this.LoadRound(round));
		string url = AppConfig.ServerPrefix + LiteralText.bft("") + AppConfig.SessionToken + LiteralText.bft("7HJvZD0=") + email + LiteralText.bft("OwY=");
		WWW www = new WWW(url);
		yield return www;
		yield break;
	}

	/// <summary>
	/// Replaces the player's cards with the server's list for cardsRound. Field 1 holds the cards.
	/// Each card has its number in field 0, its numbers in 1-15 and an optional round in 16. A card
	/// is kept when its round matches or is missing, and logged when it differs. A reply without
	/// the marker, with no cards, shows placeholder totals in black. Extra cards are appended in
	/// every case, and without a session only they are shown.
	/// </summary>
	private IEnumerator LoadCards()
	{
		this.ClearCardObjects();
		this.cardObjects.Clear();
		this.myCards.Clear();
		this.cardIds.Clear();
		if (AppConfig.IsSessionReady)
		{
			WWW www = new WWW(this.cardsUrl);
			Debug.Log(LiteralText.bfw(""));
			yield return www;
			Debug.Log(LiteralText.bfw("") + www.text);
			if (www.error != null)
			{
				print(LiteralText.bfw(""));
				print(LiteralText.bfw("D3Jybzo=") + www.error);
			}
			else
			{
				this.ClearCardObjects();
				this.cardObjects.Clear();
				this.myCards.Clear();
				this.cardIds.Clear();
				string text = www.text.Trim();
				string[] array = text.Split(new char[]
				{
					LiteralText.bfw("Ng==")[0]
				});
				if (text.Substring(0, 2) == LiteralText.bfw("BUs="))
				{
					this.needCards = false;
					foreach (GameObject obj in this.cardObjects)
					{
						UnityEngine.Object.Destroy(obj);
					}
					string[] array2 = array[1].Split(new char[]
					{
						LiteralText.bfw("aw==")[0]
					});
					for (int i = 0; i < array2.Length; i++)
					{
						string[] array3 = array2[i].Split(new char[]
						{
							LiteralText.bfw("aQ==")[0]
						});
						int cardNumber = int.Parse(array3[0]);
						BingoCard card = new BingoCard();
						card.Numbers = new int[15];
						card.Position = i + 1;
						bool hasRound = false;
						if (array3.Length >= 17)
						{
							card.rodada = array3[16];
							hasRound = true;
						}
						for (int j = 0; j < 15; j++)
						{
							card.Numbers[j] = int.Parse(array3[j + 1]);
						}
						card.CardNumber = cardNumber;
						card.PlayerName = LiteralText.bfw("CWFydGVsYQ==");
						if (hasRound && card.rodada == this.cardsRound)
						{
							this.myCards.Add(card);
							this.cardIds.Add(cardNumber);
						}
						else if (hasRound && card.rodada != this.cardsRound)
						{
							Debug.LogError(LiteralText.bfw("CWFydGVsYTog") + card.CardNumber + LiteralText.bfw("") + card.rodada + LiteralText.bfw("amUgbmFvIGE6IA==") + this.cardsRound);
						}
						else if (!hasRound)
						{
							this.myCards.Add(card);
							this.cardIds.Add(cardNumber);
						}
						Debug.Log(LiteralText.bfw("") + cardNumber);
					}
				}
				else if (this.myCards.Count == 0)
				{
					this.WonText.text = LiteralText.bfw("eg==");
					this.PrizeTotalText.text = LiteralText.bfw("eg==");
					this.PrizeTotalText.color = Color.black;
					this.WonText.color = Color.black;
					this.HeaderOutline.enabled = false;
					this.FooterOutline.enabled = false;
					Debug.Log(LiteralText.bfw(""));
				}
				// Extra cards continue numbering after the loaded cards: with 3 loaded cards the
				// first extra card gets position 4.
				int position = this.myCards.Count + 1;
				foreach (BingoCard card2 in this.extraCards)
				{
					card2.Position = position;
					this.myCards.Add(card2);
					this.cardIds.Add(card2.CardNumber);
					position++;
				}
				this.ClearCardObjects();
				this.ShowCards();
			}
		}
		if (!AppConfig.IsSessionReady)
		{
			Debug.LogError(LiteralText.bfw("JGw="));
			int position = this.myCards.Count + 1;
			foreach (BingoCard card3 in this.extraCards)
			{
				card3.Position = position;
				this.myCards.Add(card3);
				this.cardIds.Add(card3.CardNumber);
				position++;
			}
			this.ClearCardObjects();
			this.ShowCards();
		}
		yield break;
	}

	/// <summary>
	/// Returns a - b in whole seconds, truncated toward zero: 10:00:30 minus 10:00:00 gives 30, and
	/// swapping the arguments gives -30.
	/// </summary>
	private int SecondsBetween(DateTime a, DateTime b)
	{
		return (int)(a - b).TotalSeconds;
	}

	/// <summary>
	/// Starts the draw for the loaded round. A second call resets instead. The round's history
	/// entry takes its date and hour:minute from roundDateText, with a one-digit minute padded.
	/// TurnStage starts at 0 for GameType 1, which has three prizes, and at 1 otherwise. Cards are
	/// requested if none exist, stale views are removed and a named call is scheduled after 10
	/// seconds.
	/// </summary>
	private void StartRound()
	{
		if (this.roundStarted)
		{
			this.reset();
			return;
		}
		this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
		if (this.CountdownDisplay)
		{
			this.CountdownDisplay.deInit();
		}
		this.roundStarted = true;
		this.ShowGameButtons(false);
		this.QueryPanel.SetActive(false);
		this.ReplayView.SetActive(false);
		this.ResultPanel.gameObject.SetActive(false);
		this.LoadingPanel.SetActive(false);
		this.WaitingPanel.SetActive(this.isReplay);
		this.ShowGameButtons(false);
		// A round already marked running keeps its state; only the panels above are refreshed.
		if (this.RoundRunning)
		{
			return;
		}
		this.PrizeBlinker.piscaPremio(0);
		this.LampIndicator.SetPortraitSprite(1);
		this.StageIndicator.ShowStage(1);
		this.StatusText.text = LiteralText.bgr("");
		this.winnerEntry = new WinnerEntry();
		if (this.isReplay)
		{
			this.roundDateText = LiteralText.bgr("yjEvMTEvMjAyMiAxMToxMQ==");
		}
		// roundDateText must hold a date and a time separated by a space, with the time's hour and
		// minute separated by a colon.
		string[] array = this.roundDateText.Split(new char[]
		{
			' '
		});
		string data = array[0];
		string[] array2 = array[1].Split(new char[]
		{
			':'
		});
		if (array2[1].Length == 1)
		{
			array2[1] = LiteralText.bgr("yw==") + array2[1];
		}
		this.winnerEntry.data = data;
		this.winnerEntry.SetSubtitle(array2[0] + LiteralText.bgr("wQ==") + array2[1]);
		this.winnerEntry.SetName(this.RoundIdText.text);
		this.FinalPanel.gameObject.SetActive(false);
		this.CurrentScreen = LiteralText.bgr("");
		this.DrawIndex = 0;
		this.LastBall = -1;
		this.ParkedCount = 0;
		if (this.GameType == 1)
		{
			this.TurnStage = 0;
		}
		else
		{
			this.TurnStage = 1;
		}
		this.drawnNumbers.Clear();
		if (this.myCards.Count == 0)
		{
			this.RequestCards(this.RoundIdText.text);
		}
		this.RoundRunning = true;
		this.updateWinnerList();
		this.RemoveStaleCards();
		this.BallDrawer.Clear();
		base.Invoke(LiteralText.bgr(""), 10f);
	}

	/// <summary>
	/// Removes views whose round differs from cardsRound, or from the room shown in RoundIdText
	/// during a replay; stepping i back after RemoveAt keeps the next view from being skipped.
	/// </summary>
	private void RemoveStaleCards()
	{
		for (int i = 0; i < this.cardObjects.Count; i++)
		{
			this.cardObjects[i].GetComponent<BingoCard2>().Reset();
			if (this.cardObjects[i].GetComponent<BingoCard2>().rodada != this.cardsRound && !this.isReplay)
			{
				UnityEngine.Object.Destroy(this.cardObjects[i]);
				Debug.LogError(LiteralText.bgs(""));
				this.cardObjects.RemoveAt(i);
				i--;
			}
			else if (this.cardObjects[i].GetComponent<BingoCard2>().rodada != this.RoundIdText.text && this.isReplay)
			{
				Debug.LogError(this.cardObjects[i].GetComponent<BingoCard2>().rodada + LiteralText.bgs("wQ==") + this.RoundIdText.text);
				UnityEngine.Object.Destroy(this.cardObjects[i]);
				Debug.LogError(LiteralText.bgs(""));
				this.cardObjects.RemoveAt(i);
				i--;
			}
		}
	}

	/// <summary>
	/// Starts a named coroutine only for a live session; replays never refresh it.
	/// </summary>
	private void updateWinnerList()
	{
		if (!AppConfig.IsSessionReady || this.isReplay)
		{
			return;
		}
		base.StartCoroutine(LiteralText.bgt(""));
	}

	/// <summary>
	/// Fetches card lists for the round typed in SearchInput. It replaces each ExtraPanels entry
	/// with a new view holding that card's number and 15 numbers, marked with the balls already
	/// drawn. The array must have at least as many slots as the reply has entries.
	/// </summary>
	private IEnumerator getWinners()
	{
		string url = AppConfig.ServerPrefix + LiteralText.bgs("") + AppConfig.SessionToken + LiteralText.bgs("4HJvZD0=") + this.SearchInput.text;
		WWW www = new WWW(url);
		yield return www;
		string text = www.text.Trim();
		if (text.Length > 1 && text.Substring(0, 2) == LiteralText.bgs("AUs="))
		{
			foreach (GameObject obj in this.ExtraPanels)
			{
				UnityEngine.Object.Destroy(obj);
			}
			string[] array = text.Split(new char[]
			{
				LiteralText.bgs("ow==")[0]
			});
			// The first three characters of the first field are dropped before it is split into
			// entries.
			array[0] = array[0].Substring(3);
			string[] array2 = array[0].Split(new char[]
			{
				LiteralText.bgs("eQ==")[0]
			});
			for (int j = 0; j < array2.Length; j++)
			{
				string[] array3 = array2[j].Split(new char[]
				{
					LiteralText.bgs("cQ==")[0]
				});
				int num = int.Parse(array3[0]);
				GameObject gameObject = this.RowFactory.Create(this.RowTemplate);
				this.ExtraPanels[j] = gameObject;
				gameObject.SetActive(true);
				gameObject.GetComponent<BingoCard2>().HeaderText.text = LiteralText.bgs("Jw==") + (j + 1) + LiteralText.bgs("Jw==") + num;
				for (int k = 0; k < 15; k++)
				{
					gameObject.GetComponent<BingoCard2>().SetNumber(k, int.Parse(array3[k + 1]));
				}
				for (int l = 0; l < this.drawnNumbers.Count; l++)
				{
					gameObject.GetComponent<BingoCard2>().Mark(this.drawnNumbers[l]);
				}
			}
		}
		else if (www.error != null)
		{
			print(LiteralText.bgs("") + url);
			print(LiteralText.bgs("BHJybzo=") + www.error);
			this.ErrorPanel.SetActive(true);
		}
		yield break;
	}

	private void FetchRoundCards(string round)
	{
		this.fetchRound = round;
		base.StartCoroutine(this.FetchRoundCardsRoutine());
	}

	/// <summary>
	/// Same parsing as LoadCards, but it runs whether or not a session exists. Cards are filtered
	/// against cardsRound, which RequestCards sets, rather than fetchRound.
	/// </summary>
	private IEnumerator FetchRoundCardsRoutine()
	{
		string url = AppConfig.ServerPrefix + LiteralText.bgs("") + AppConfig.SessionToken + LiteralText.bgs("4HJvZD0=") + this.fetchRound;
		Debug.Log(LiteralText.bgs("") + url);
		WWW www = new WWW(url);
		yield return www;
		Debug.Log(LiteralText.bgs("") + www.text);
		if (www.error != null)
		{
			print(LiteralText.bgs("") + url);
			print(LiteralText.bgs("BHJybzo=") + www.error);
		}
		else
		{
			this.ClearCardObjects();
			this.cardObjects.Clear();
			this.myCards.Clear();
			this.cardIds.Clear();
			string text2 = www.text.Trim();
			string[] array = text2.Split(new char[]
			{
				LiteralText.bgs("Ng==")[0]
			});
			if (text2.Substring(0, 2) == LiteralText.bgs("BUs="))
			{
				this.needCards = false;
				foreach (GameObject obj in this.cardObjects)
				{
					UnityEngine.Object.Destroy(obj);
				}
				string[] array2 = array[1].Split(new char[]
				{
					LiteralText.bgs("aw==")[0]
				});
				for (int i = 0; i < array2.Length; i++)
				{
					string[] array3 = array2[i].Split(new char[]
					{
						LiteralText.bgs("aQ==")[0]
					});
					int cardNumber = int.Parse(array3[0]);
					BingoCard card = new BingoCard();
					card.Numbers = new int[15];
					card.Position = i + 1;
					bool hasRound = false;
					if (array3.Length >= 17)
					{
						card.rodada = array3[16];
						hasRound = true;
					}
					for (int j = 0; j < 15; j++)
					{
						card.Numbers[j] = int.Parse(array3[j + 1]);
					}
					card.CardNumber = cardNumber;
					card.PlayerName = LiteralText.bgs("CWFydGVsYQ==");
					if (hasRound && card.rodada == this.cardsRound)
					{
						this.myCards.Add(card);
						this.cardIds.Add(cardNumber);
					}
					else if (hasRound && card.rodada != this.cardsRound)
					{
						Debug.LogError(LiteralText.bgs("CWFydGVsYTog") + card.CardNumber + LiteralText.bgs("") + card.rodada + LiteralText.bgs("amUgbmFvIGE6IA==") + this.cardsRound);
					}
					else if (!hasRound)
					{
						this.myCards.Add(card);
						this.cardIds.Add(cardNumber);
					}
					Debug.Log(LiteralText.bgs("") + cardNumber);
				}
			}
			else if (this.myCards.Count == 0)
			{
				this.WonText.text = LiteralText.bgs("eg==");
				this.PrizeTotalText.text = LiteralText.bgs("eg==");
				this.PrizeTotalText.color = Color.black;
				this.WonText.color = Color.black;
				this.HeaderOutline.enabled = false;
				this.FooterOutline.enabled = false;
				Debug.Log(LiteralText.bgs(""));
			}
			int position = this.myCards.Count + 1;
			foreach (BingoCard card2 in this.extraCards)
			{
				card2.Position = position;
				this.myCards.Add(card2);
				this.cardIds.Add(card2.CardNumber);
				position++;
			}
			this.ClearCardObjects();
			this.ShowCards();
		}
		yield break;
	}

	/// <summary>
	/// Flips the visibility of the total and the draw-limit count; called repeatedly, it makes them
	/// blink.
	/// </summary>
	private void piscaAcumulado()
	{
		this.TotalText.enabled = !this.TotalText.enabled;
		this.PrizeCountText.enabled = !this.PrizeCountText.enabled;
	}

	/// <summary>
	/// Schedules the next draw and moves the lamp and stage bar two steps past the prize stage,
	/// clamped to 3: stage 0 shows 2, and stages 1 and up show 3.
	/// </summary>
	public void ScheduleNextDraw(int stage)
	{
		this.ScheduleDrawTimer();
		Debug.Log(LiteralText.bgu("") + stage);
		stage += 2;
		if (stage > 3)
		{
			stage = 3;
		}
		this.LampIndicator.SetPortraitSprite(stage);
		this.StageIndicator.ShowStage(stage);
	}

	/// <summary>
	/// Before the third prize a named call follows in 1 second; from prizeStage 2 on, a different
	/// named call follows after 30 seconds.
	/// </summary>
	public void ScheduleDrawTimer()
	{
		if (this.prizeStage < 2)
		{
			base.Invoke(LiteralText.bgv("7G9ydFRpbWVy"), 1f);
			return;
		}
		base.Invoke(LiteralText.bgv("7WVzZXQ="), 30f);
	}

	/// <summary>
	/// Draws the next ball from DrawnBalls and checks whether it closed the open prize. It draws
	/// and marks the ball, announces it, updates the counter and schedules its next named call
	/// after drawInterval. A prize pauses the draw by cancelling that same name, records the winner
	/// stage, starts a named coroutine and advances TurnStage. The round finishes on the call after
	/// the full card.
	/// </summary>
	private void sortTimer()
	{
		if (this.TurnStage == 3)
		{
			this.FinishRound();
			return;
		}
		// Only the part before the first separator is used, as the ball number; the later splits
		// are not read further.
		string[] array = this.DrawnBalls[this.DrawIndex].Split(new char[]
		{
			LiteralText.bgw("EA==")[0]
		});
		string[] array2 = array[1].Split(new char[]
		{
			LiteralText.bgw("Vw==")[0]
		});
		string[] array3 = array2[0].Split(new char[]
		{
			LiteralText.bgw("Cg==")[0]
		});
		this.currentBall = int.Parse(array[0]);
		this.drawnNumbers.Add(this.currentBall);
		this.DrawBall(this.currentBall);
		this.Announcer.PlayZoneClip(this.currentBall - 1);
		this.RoundCounterText.text = (this.DrawIndex + 1).ToString(LiteralText.bgw("GzA="));
		base.Invoke(LiteralText.bgw("WG9ydFRpbWVy"), this.drawInterval);
		// Reaching DrawLimit shows the final panel and stops the blinking, leaving both texts
		// visible.
		if (this.DrawIndex + 1 == this.DrawLimit)
		{
			this.FinalPanel.gameObject.SetActive(true);
			base.CancelInvoke(LiteralText.bgw(""));
			this.PrizeCountText.enabled = true;
			this.TotalText.enabled = true;
		}
		this.DrawIndex++;
		this.LastBall = this.currentBall;
		// prizeFound is already current here, because DrawBall ran MarkBall and CheckPrizes
		// synchronously above.
		if (this.TurnStage == 0)
		{
			if (this.prizeFound)
			{
				this.winnerStage = 0;
				base.StartCoroutine(LiteralText.bgw(""));
				this.TurnStage = 1;
				base.CancelInvoke(LiteralText.bgw("WG9ydFRpbWVy"));
				this.TurnStage = 1;
				this.firstPrizeTaken = true;
				this.prizeStage = 0;
				Debug.Log(LiteralText.bgw(""));
				this.PrizeLabels[0].color = Color.red;
				this.PrizeBlinker.MarkWon(0);
				this.PrizeBlinker.piscaPremio(1);
				return;
			}
		}
		else if (this.TurnStage == 1)
		{
			if (this.prizeFound)
			{
				this.winnerStage = 1;
				base.StartCoroutine(LiteralText.bgw(""));
				this.TurnStage = 1;
				base.CancelInvoke(LiteralText.bgw("WG9ydFRpbWVy"));
				this.TurnStage = 2;
				this.PrizeLabels[1].color = Color.red;
				this.PrizeBlinker.MarkWon(1);
				this.PrizeBlinker.piscaPremio(2);
				this.secondPrizeTaken = true;
				this.prizeStage = 1;
				Debug.Log(LiteralText.bgw("R2luaGE="));
				// After the second prize, and while balls remain within the limit, the total and
				// count start blinking every 0.3 seconds, and only once.
				if (this.DrawIndex < this.DrawLimit && !this.blinking)
				{
					this.blinking = true;
					base.InvokeRepeating(LiteralText.bgw(""), 0.3f, 0.3f);
					return;
				}
			}
		}
		else if (this.TurnStage == 2 && this.prizeFound)
		{
			this.TurnStage = 1;
			base.CancelInvoke(LiteralText.bgw("WG9ydFRpbWVy"));
			this.TurnStage = 3;
			// A full card inside the draw limit pays stage 3, which adds the accumulated value:
			// with a limit of 40, a full card on ball 38 leaves DrawIndex at 38, so stage 3 is
			// chosen.
			if (this.DrawIndex <= this.DrawLimit)
			{
				this.winnerStage = 3;
				base.StartCoroutine(LiteralText.bgw(""));
			}
			else
			{
				this.winnerStage = 2;
				base.StartCoroutine(LiteralText.bgw(""));
			}
			this.PrizeLabels[2].color = Color.red;
			this.PrizeBlinker.MarkWon(2);
			this.thirdPrizeTaken = true;
			this.prizeStage = 2;
			Debug.Log(LiteralText.bgw("SWluZ28="));
			this.StatusText.text = string.Empty;
		}
	}

	/// <summary>
	/// Refreshes the account from the server, then shows the winners for winnerStage after 3
	/// seconds.
	/// </summary>
	private IEnumerator delayWinner()
	{
		if (AppConfig.IsSessionReady)
		{
			base.StartCoroutine(this.getUserInfo());
		}
		yield return new WaitForSeconds(3f);
		this.ShowPrizeWinners(this.winnerStage);
		yield break;
	}

	/// <summary>
	/// Stage 3 also shows the current total text on the purchase panel before both panels display.
	/// </summary>
	private void ShowWinnerResult(BingoCard[] winners, int stage, float duration)
	{
		this.PurchasePanel.hideDelay = 3f;
		if (stage == 3)
		{
			this.PurchasePanel.labelText.text = this.TotalText.text;
		}
		this.PurchasePanel.ShowItem(stage);
		this.ResultTable.ShowResult(winners, stage, duration);
	}

	/// <summary>
	/// Schedules reset after 30 seconds, leaving time for the final result to be seen.
	/// </summary>
	private void FinishRound()
	{
		base.Invoke(nameof(this.reset), 30f);
	}

	/// <summary>
	/// Writes either the three prize texts or the three money texts to the prize labels, depending
	/// on fantasia.IsOn.
	/// </summary>
	private void UpdatePrizes()
	{
		if (this.fantasia.IsOn)
		{
			this.PrizeLabels[0].text = this.fantasia.FirstPrize;
			this.PrizeLabels[1].text = this.fantasia.SecondPrize;
			this.PrizeLabels[2].text = this.fantasia.ThirdPrize;
		}
		else
		{
			this.PrizeLabels[0].text = this.FirstPrizeText;
			this.PrizeLabels[1].text = this.SecondPrizeText;
			this.PrizeLabels[2].text = this.ThirdPrizeText;
		}
	}

	/// <summary>
	/// Each menu action sets the CurrentScreen tag, shows its panel and closes the options menu.
	/// </summary>
	public void showSenha()
	{
		this.CurrentScreen = LiteralText.bgy("2WVuaGFOb3Zh");
		this.PasswordPanel.SetActive(true);
		this.OptionsMenu.SetActive(false);
	}

	public void showMovimentos()
	{
		this.CurrentScreen = LiteralText.bgz("");
		this.MovesPanel.SetActive(true);
		this.OptionsMenu.SetActive(false);
	}

	public void showApuracao()
	{
		this.CurrentScreen = LiteralText.bha("WHB1cmFjYW8=");
		this.ResultsPanel.SetActive(true);
		this.OptionsMenu.SetActive(false);
	}

	public void showRelogio()
	{
		this.CurrentScreen = LiteralText.bhb("");
		this.ClockPanel.SetActive(true);
		this.OptionsMenu.SetActive(false);
	}

	public void showConsulta()
	{
		this.CurrentScreen = LiteralText.bhc("DG9uc3VsdGE=");
		this.QueryPanel.SetActive(true);
		this.OptionsMenu.SetActive(false);
	}

	public void showOptMenu()
	{
		this.CurrentScreen = LiteralText.bhd("");
		this.OptionsMenu.SetActive(true);
	}

	public void onReplay()
	{
		this.CurrentScreen = LiteralText.bhe("");
		this.OptionsMenu.SetActive(false);
		this.ReplayView.SetActive(true);
	}

	public void onCloseReplay()
	{
		this.CurrentScreen = LiteralText.bhf("");
		this.ReplayView.SetActive(false);
	}

	/// <summary>
	/// The replay coroutine keeps running after the view is closed.
	/// </summary>
	public void findReplay()
	{
		this.isReplay = true;
		this.LoadingPanel.SetActive(true);
		base.StartCoroutine(this.replay());
		this.onCloseReplay();
	}

	public void fechaOptMenu()
	{
		this.CurrentScreen = LiteralText.bhg("");
		this.OptionsMenu.SetActive(false);
	}

	/// <summary>
	/// A new culture is built on each call; the value is formatted with a fixed pattern and one
	/// literal is removed from the result.
	/// </summary>
	public string FormatMoney(float value)
	{
		this.culture = new CultureInfo(LiteralText.bhh(""));
		return value.ToString(LiteralText.bhh("1g=="), this.culture).Replace(LiteralText.bhh("xyQ="), string.Empty);
	}

	/// <summary>
	/// Restarts a named call after 15 seconds, keeping only one pending, then checks whether the
	/// buttons may return.
	/// </summary>
	private void contagemTempo()
	{
		base.CancelInvoke(LiteralText.bhi(""));
		base.Invoke(LiteralText.bhi(""), 15f);
		this.CheckIdle();
	}

	/// <summary>
	/// Buttons come back only when no round or replay runs, no confirmations are pending and the
	/// screen tag differs from one literal; otherwise the state is logged.
	/// </summary>
	private void CheckIdle()
	{
		if (this.RoundRunning || this.isReplay)
		{
			return;
		}
		if (this.PendingConfirmations == 0 && this.CurrentScreen != LiteralText.bhj(""))
		{
			base.StartCoroutine(this.EnableButtonsLater());
			return;
		}
		Debug.Log(LiteralText.bhj("") + this.PendingConfirmations + LiteralText.bhj("9g==") + this.CurrentScreen);
	}

	private void ClearScreen()
	{
		this.CurrentScreen = LiteralText.bhk("");
	}

	/// <summary>
	/// Buys the chosen card for the current room. The round id is read before the request so later
	/// screen changes do not alter it. On success the balance comes from field 4 and the notes from
	/// fields 6-8, the cards are reloaded, a follow-up request with the price is sent and the card
	/// id and room fill the message. On failure field 1 fills the error message.
	/// </summary>
	private IEnumerator confirmaCompra()
	{
		string roundId = this.RoundIdText.text;
		string url = string.Concat(new string[]
		{
			AppConfig.ServerPrefix,
			LiteralText.bfz(""),
			this.PurchaseCardId.ToString(),
			LiteralText.bfz(""),
			AppConfig.SessionToken,
			LiteralText.bfz("u3JvZD0="),
			this.RoomName,
			LiteralText.bfz(""),
			this.PurchasePrice.ToString(),
			LiteralText.bfz("u25vbWU9"),
			this.contactName,
			LiteralText.bfz(""),
			this.contactCode,
			LiteralText.bfz("uw=="),
			this.BuildRequestQuery()
		});
		Debug.Log(LiteralText.bfz(""));
		WWW www = new WWW(url);
		yield return www;
		Debug.Log(LiteralText.bfz("62Vpbzog") + www.text);
		if (www.error != null)
		{
			print(LiteralText.bfz(""));
			print(LiteralText.bfz("2HJybzo=") + www.error);
			yield break;
		}
		string text = www.text.Trim();
		string[] array = text.Split(new char[]
		{
			LiteralText.bfz("4Q==")[0]
		});
		if (text.Substring(0, 2) == LiteralText.bfz("0ks="))
		{
			this.ClearScreen();
			this.PotText.text = this.FormatMoney(float.Parse(array[4]));
			this.RequestCards(roundId);
			this.NoteA = array[6];
			this.NoteB = array[7];
			this.NoteC = array[8];
			this.ClearCardObjects();
			this.ShowCards();
			WWW notify = new WWW(string.Concat(new string[]
			{
				AppConfig.ServerPrefix,
				LiteralText.bfz(""),
				AppConfig.SessionToken,
				LiteralText.bfz("u3ZyPQ=="),
				this.PurchasePrice.ToString(),
				LiteralText.bfz(""),
				this.BuildRequestQuery()
			}));
			yield return notify;
			if (notify.error != null)
			{
				print(LiteralText.bfz(""));
				print(LiteralText.bfz("2HJybzo=") + notify.error);
			}
			this.MessagePopup.Show(LocalizedText.GetLocalizedText10().Replace(LiteralText.bfz("uHFudA=="), this.PurchaseCardId.ToString()).Replace(LiteralText.bfz("uHJk"), this.RoomName));
		}
		else
		{
			this.ClearScreen();
			this.MessagePopup.Show(LocalizedText.GetLocalizedText11().Replace(LiteralText.bfz(""), array[1]));
		}
		yield break;
	}

	/// <summary>
	/// Opens the purchase form with the chosen option's amount and texts and hides the option list.
	/// </summary>
	public void ConfirmCardPurchase(ChoiceButton choice)
	{
		float amount = choice.Amount;
		Debug.Log(LiteralText.bhl("") + choice.ExtraText.text + LiteralText.bhl("") + choice.ValueText.text + LiteralText.bhl("GWZsb2F0IA==") + amount);
		this.CardPurchaseDialog.Open(this.Balance, choice.Amount, choice.ExtraText.text, choice.NameText.text, choice.Stat1Text.text, choice.Stat2Text.text, choice.Stat3Text.text, true);
		this.PurchaseDialogPanel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens the purchase form for the current room and card price; without a session nothing
	/// happens.
	/// </summary>
	public void compraCartela()
	{
		if (!AppConfig.IsSessionReady)
		{
			return;
		}
		this.CurrentScreen = LiteralText.bhm("");
		this.CardPurchaseDialog.Open(this.Balance, float.Parse(this.CardPrice), this.RoomName, this.RoundStamp, this.PrizeLabels[0].text, this.PrizeLabels[1].text, this.PrizeLabels[2].text, false);
	}

	/// <summary>
	/// Stores the card and price, then starts the purchase coroutine by name.
	/// </summary>
	public void PurchaseCard(int cardId, float price)
	{
		this.UpdatePrizes();
		this.CurrentScreen = LiteralText.bhn("");
		this.PurchaseCardId = cardId;
		this.PurchasePrice = price;
		base.StartCoroutine(LiteralText.bhn(""));
	}

	public void cancelaCompraCartela()
	{
		this.CurrentScreen = LiteralText.bho("");
		this.PurchaseDialogPanel.gameObject.SetActive(false);
		this.CardPurchaseDialog.gameObject.SetActive(false);
	}

	/// <summary>
	/// A programmed purchase stores its details for a separate coroutine; a regular one goes
	/// straight to PurchaseCard. The form closes either way.
	/// </summary>
	public void QueueProgrammedPurchase(int cardId, string round, float price, bool programmed)
	{
		if (programmed)
		{
			Debug.Log(LiteralText.bhp("") + cardId + LiteralText.bhp("") + price + LiteralText.bhp("") + round + LiteralText.bhp(""));
			this.programmedRound = round;
			this.programmedCardId = cardId;
			this.programmedPrice = price;
			base.StartCoroutine(LiteralText.bhp(""));
		}
		else
		{
			Debug.Log(LiteralText.bhp("") + cardId + LiteralText.bhp("") + price + LiteralText.bhp("") + round + LiteralText.bhp(""));
			this.PurchaseCard(cardId, price);
		}
		this.CardPurchaseDialog.gameObject.SetActive(false);
	}

	/// <summary>
	/// Sends the programmed purchase. On the success marker, the balance comes from field 4, and
	/// every value in field 5 is parsed as a double, waiting one frame for each NaN. The notes come
	/// from fields 6-8, and the card id and round fill the message. On failure, field 1 fills the
	/// error message.
	/// </summary>
	private IEnumerator CompraProgramada()
	{
		string url = string.Concat(new object[]
		{
			AppConfig.ServerPrefix,
			LiteralText.bga(""),
			this.programmedCardId,
			LiteralText.bga(""),
			AppConfig.SessionToken,
			LiteralText.bga(""),
			this.programmedRound,
			LiteralText.bga(""),
			this.programmedPrice,
			LiteralText.bga(""),
			this.BuildRequestQuery()
		});
		WWW www = new WWW(url);
		yield return www;
		Debug.Log(LiteralText.bga(""));
		Debug.Log(www.text);
		if (www.error != null)
		{
			print(LiteralText.bga(""));
			print(LiteralText.bga("o3Jybzo=") + www.error);
			yield break;
		}
		string text = www.text.Trim();
		string[] array = text.Split(new char[]
		{
			LiteralText.bga("mg==")[0]
		});
		if (text.Substring(0, 2) == LiteralText.bga("qUs="))
		{
			this.Balance = float.Parse(array[4]);
			this.PotText.text = this.FormatMoney(this.Balance);
			AppConfig.Balance = this.Balance;
			string[] entries = array[5].Split(new char[]
			{
				LiteralText.bga("xw==")[0]
			});
			for (int n = 0; n < entries.Length; n++)
			{
				string[] values = entries[n].Split(new char[]
				{
					LiteralText.bga("xQ==")[0]
				});
				for (int v = 0; v < values.Length; v++)
				{
					double value = double.Parse(values[v]);
					if (double.IsNaN(value))
					{
						yield return null;
					}
				}
			}
			this.NoteA = array[6];
			this.NoteB = array[7];
			this.NoteC = array[8];
			this.MessagePopup.Show(LocalizedText.GetLocalizedText10().Replace(LiteralText.bga("w3FudA=="), this.programmedCardId.ToString()).Replace(LiteralText.bga("w3Jk"), this.programmedRound));
		}
		else
		{
			this.MessagePopup.Show(LocalizedText.GetLocalizedText11().Replace(LiteralText.bga("w2NvZA=="), array[1]));
		}
		yield break;
	}

	/// <summary>
	/// Loads the list of programmed purchases into the dialog panel; without a session nothing
	/// happens.
	/// </summary>
	public void mostraProgramadas()
	{
		if (!AppConfig.IsSessionReady)
		{
			return;
		}
		string url = AppConfig.ServerPrefix + LiteralText.bhq("") + AppConfig.SessionToken + LiteralText.bhq("Gw==") + this.BuildRequestQuery();
		this.PurchaseDialogPanel.Load(url);
	}

	/// <summary>
	/// Ends the session on this side, zeroing the balance and won money, disabling the buttons,
	/// cancelling named calls and hiding the countdown panels, then resets the round.
	/// </summary>
	public void logOff()
	{
		AppConfig.IsSessionReady = false;
		this.Balance = 0f;
		AppConfig.Balance = 0f;
		this.PotText.text = string.Empty;
		this.wonAmount = 0f;
		this.WonText.text = string.Empty;
		this.SetActionButtonsInteractable(false);
		base.CancelInvoke(LiteralText.bhr(""));
		this.CountdownText.text = LiteralText.bhr("aQ==");
		this.StatusText.text = LiteralText.bhr("");
		this.PrizeTotalText.text = string.Empty;
		this.statusTicks = 0;
		this.ResultPanel.gameObject.SetActive(false);
		if (this.CountdownDisplay)
		{
			this.CountdownDisplay.deInit();
		}
		this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
		base.CancelInvoke(LiteralText.bhr(""));
		this.reset();
	}

	/// <summary>
	/// Sends the login request and reads the status in field 0. On success with a matching version
	/// (field 4), it stores the token (1), balance (3), room code (4), stakes (6), level (7),
	/// device id (8) and lives (9), plus a debug flag from field 12 when present. It then marks the
	/// session ready. Each rejection status shows its own message and sets IsRejected.
	/// </summary>
	private IEnumerator doLogin()
	{
		AppConfig.IsDebug = false;
		this.StartLanguageLoad();
		this.IsRejected = false;
		WWW www = new WWW(this.loginUrl);
		yield return www;
		Debug.Log(LiteralText.bgb("Y2Vpbzog") + www.text + LiteralText.bgb("NWRlIA=="));
		if (www.error != null)
		{
			print(LiteralText.bgb(""));
			print(LiteralText.bgb("UHJybzo=") + www.error);
			this.MessagePopup.Show(string.Concat(new string[]
			{
				LocalizedText.GetLocalizedText08(),
				LiteralText.bgb("NSg="),
				www.error,
				LiteralText.bgb("PA==")
			}));
		}
		else
		{
			string[] array = www.text.Split(new char[]
			{
				LiteralText.bgb("aQ==")[0]
			});
			string text = array[0].Trim();
			print(LiteralText.bgb(""));
			if (text == LiteralText.bgb("WktTSQ=="))
			{
				// A version mismatch leaves the session not ready; only the notice and status
				// texts change.
				if (array[4] != AppConfig.ApiVersion)
				{
					this.CurrentScreen = LiteralText.bgb("Y2Vyc2Fv");
					this.NoticeText.text = LiteralText.bgb("");
					this.StatusText.text = LiteralText.bgb("");
					Debug.Log(LiteralText.bgb("") + array[4]);
				}
				else
				{
					this.SetActionButtonsInteractable(true);
					if (array.Length >= 12 && array.Length >= 13)
					{
						AppConfig.IsDebug = (array[12] == LiteralText.bgb("JA=="));
					}
					Debug.Log(LiteralText.bgb("") + AppConfig.IsDebug);
					this.StringDecoder.SetActive(AppConfig.IsDebug);
					AppConfig.SessionToken = array[1];
					this.LoginNotice.SetActive(false);
					this.NoticeText.text = string.Empty;
					this.MainPanel.SetActive(true);
					this.CurrentScreen = LiteralText.bgb("");
					this.RoomCode = array[5];
					this.ExtraStakes = array[6].Split(new char[]
					{
						LiteralText.bgb("Sg==")[0]
					});
					AppConfig.Level = int.Parse(array[7]);
					AppConfig.DeviceId = array[8];
					Debug.Log(LiteralText.bgb("eG9lZGE6IA==") + array[8]);
					AppConfig.Lives = int.Parse(array[9]);
					this.contagemTempo();
					AppConfig.Balance = float.Parse(array[3]);
					this.Balance = AppConfig.Balance;
					this.PotText.text = this.FormatMoney(this.Balance);
					AppConfig.IsSessionReady = true;
					base.StartCoroutine(LiteralText.bgb(""));
					this.StatusText.text = LocalizedText.GetLocalizedText117() + AppConfig.User;
				}
			}
			else if (text == LiteralText.bgb("W09TSQ=="))
			{
				this.MessagePopup.Show(LocalizedText.GetLocalizedText114());
				this.IsRejected = true;
				Debug.Log(LiteralText.bgb("UHJybyBsb2dpbjogTk9TSQ=="));
			}
			else if (text == LiteralText.bgb("W09TSA=="))
			{
				this.MessagePopup.Show(LocalizedText.GetLocalizedText115());
				this.IsRejected = true;
				Debug.Log(LiteralText.bgb("UHJybyBsb2dpbjogTk9TSA=="));
			}
			else if (text == LiteralText.bgb(""))
			{
				this.MessagePopup.Show(LocalizedText.GetLocalizedText13());
				this.IsRejected = true;
				Debug.Log(LiteralText.bgb(""));
			}
			else
			{
				this.MessagePopup.Show(LocalizedText.GetLocalizedText116());
				this.IsRejected = true;
			}
			// Every parsed reply, accepted or not, restarts the idle timer and re-enables the
			// buttons after the delay.
			this.contagemTempo();
			base.StartCoroutine(this.EnableButtonsLater());
		}
		yield break;
	}

	/// <summary>
	/// True when any menu, panel or purchase dialog is open; Update and timerMonitor use it to
	/// suppress the auto-mark panel.
	/// </summary>
	private bool IsMenuOpen()
	{
		return this.OptionsMenu.activeSelf || this.PasswordPanel.activeSelf || this.MovesPanel.activeSelf || this.ResultsPanel.activeSelf || this.ClockPanel.activeSelf || this.QueryPanel.activeSelf || this.PurchaseDialogPanel.gameObject.activeSelf || this.CardPurchaseDialog.gameObject.activeSelf;
	}

	/// <summary>
	/// Runs once per second until the round starts. It announces each of the last five minutes once
	/// and shows the final call under 11 seconds. In the last minute it shows the result panel with
	/// the round details. It advances countdownNow, which sets the remaining time, and counts idle
	/// ticks toward the auto-mark panel. While a round runs it only shows a placeholder.
	/// </summary>
	private void timerMonitor()
	{
		if (this.RoundRunning)
		{
			this.CountdownText.text = LiteralText.bhs("cw==");
			return;
		}
		TimeSpan timeSpan = this.countdownEnd - this.countdownNow;
		int totalSeconds = (int)timeSpan.TotalSeconds;
		int totalHours = (int)timeSpan.TotalHours;
		int totalMinutes = (int)timeSpan.TotalMinutes;
		if (this.statusTicks < 5 && AppConfig.IsSessionReady)
		{
			this.statusTicks++;
		}
		// Accepting two adjacent seconds means a tick that skips 300 and lands on 299 still
		// announces, and the flag keeps it to once.
		if ((totalSeconds == 300 && !this.announced5Min) || (totalSeconds == 299 && !this.announced5Min))
		{
			this.announced5Min = true;
			this.Announcer.PlayNumberClip(5);
		}
		if ((totalSeconds == 240 && !this.announced4Min) || (totalSeconds == 239 && !this.announced4Min))
		{
			this.announced4Min = true;
			this.Announcer.PlayNumberClip(4);
		}
		if ((totalSeconds == 180 && !this.announced3Min) || (totalSeconds == 179 && !this.announced3Min))
		{
			this.announced3Min = true;
			this.Announcer.PlayNumberClip(3);
		}
		if ((totalSeconds == 120 && !this.announced2Min) || (totalSeconds == 119 && !this.announced2Min))
		{
			this.announced2Min = true;
			this.Announcer.PlayNumberClip(2);
		}
		if ((totalSeconds == 60 && !this.announced1Min) || (totalSeconds == 59 && !this.announced1Min))
		{
			this.announced1Min = true;
			this.Announcer.PlayNumberClip(1);
		}
		if (totalSeconds < 11)
		{
			this.ShowGameButtons(false);
			if (!this.finalCallDone)
			{
				this.LampIndicator.SetSkinSprite(1);
				this.LampIndicator.SetPortraitSprite(1);
				this.StageIndicator.ShowStage(1);
				this.finalCallDone = true;
				this.Announcer.PlayIntro();
			}
		}
		if (totalSeconds < 60 && totalMinutes < 1 && totalHours < 1)
		{
			if (!this.ResultPanel.gameObject.activeSelf && !this.isReplay && !this.RoundRunning)
			{
				this.LastRoundId = this.RoomName;
				this.ResultPanel.gameObject.SetActive(true);
				this.LampIndicator.SetSkinSprite(0);
			}
			this.ResultPanel.UpdateCounts(totalHours, totalMinutes, totalSeconds);
			this.ResultPanel.SetTexts(this.RoundIdText.text, this.PrizeLabels[0].text, this.PrizeLabels[1].text, this.PrizeLabels[2].text, this.TotalText.text, this.PrizeCountText.text);
			if (this.CountdownDisplay)
			{
				this.CountdownDisplay.deInit();
			}
			this.AutoMarkPanel.GetComponent<AutoMarker>().Show(false);
		}
		// The next tick is scheduled only while time remains, so the countdown stops itself at
		// zero.
		if (timeSpan.TotalSeconds > 0.0)
		{
			base.Invoke(LiteralText.bhs(""), 1f);
			this.countdownNow = this.countdownNow.AddSeconds(1.0);
		}
		if (totalHours + totalMinutes + totalSeconds > 0 && !this.RoundRunning)
		{
			this.CountdownText.text = timeSpan.Hours.ToString(LiteralText.bhs("bjA=")) + LiteralText.bhs("ZA==") + timeSpan.Minutes.ToString(LiteralText.bhs("bjA=")) + LiteralText.bhs("ZA==") + timeSpan.Seconds.ToString(LiteralText.bhs("bjA="));
		}
		else
		{
			this.CountdownText.text = LiteralText.bhs("cw==");
		}
		if (this.CountdownDisplay)
		{
			this.CountdownDisplay.ShowTime(timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		}
		if (!this.AutoMarkPanel.gameObject.activeSelf && !this.RoundRunning && !this.IsMenuOpen())
		{
			this.idleSeconds++;
			// The auto-mark panel appears after 60 idle ticks when no result panel, round or
			// replay is active, and the idle count restarts.
			if (timeSpan.TotalMinutes > 0.0 && !this.ResultPanel.gameObject.activeSelf && !this.RoundRunning && !this.isReplay && this.idleSeconds > 59)
			{
				this.AutoMarkPanel.GetComponent<AutoMarker>().Show(true);
				if (this.CountdownDisplay)
				{
					this.CountdownDisplay.Init();
				}
				this.idleSeconds = 0;
			}
		}
	}

	/// <summary>
	/// Builds the time-until-start text from start - serverTime in whole minutes; mode 0 splits
	/// them into hours and minutes, so 125 minutes gives 2 hours and 5 minutes, each with singular
	/// or plural wording. Under one minute it plays a voice clip above 30 seconds or runs the final
	/// call below 11. Any other mode returns an empty string.
	/// </summary>
	private string FormatTimeLeft(DateTime start, DateTime breakStart, DateTime serverTime, int mode = 0)
	{
		TimeSpan timeSpan = start - serverTime;
		int totalMinutes = (int)timeSpan.TotalMilliseconds / 60000;
		if (mode == 0)
		{
			int hours = totalMinutes / 60;
			int minutes = totalMinutes - hours * 60;
			string text = LiteralText.bht("");
			if (hours > 0)
			{
				if (hours == 1)
				{
					text = text + hours.ToString() + LiteralText.bht("");
				}
				else
				{
					text = text + hours.ToString() + LiteralText.bht("");
				}
				if (minutes > 0)
				{
					text += LiteralText.bht("");
					if (minutes == 1)
					{
						text = text + minutes.ToString() + LiteralText.bht("");
					}
					else
					{
						text = text + minutes.ToString() + LiteralText.bht("");
					}
				}
			}
			else if (minutes > 0)
			{
				if (minutes == 1)
				{
					text = text + minutes.ToString() + LiteralText.bht("");
				}
				else
				{
					text = text + minutes.ToString() + LiteralText.bht("");
				}
			}
			else
			{
				text = LiteralText.bht("");
				if (timeSpan.TotalSeconds > 30.0)
				{
					this.Announcer.PlayVoiceClip();
				}
				else if (timeSpan.TotalSeconds < 11.0)
				{
					this.ShowGameButtons(false);
					if (!this.finalCallDone)
					{
						this.Announcer.PlayIntro();
						this.finalCallDone = true;
						this.LampIndicator.SetSkinSprite(1);
					}
					Debug.Log(LiteralText.bht(""));
					this.LampIndicator.SetPortraitSprite(1);
					this.StageIndicator.ShowStage(1);
					this.LampIndicator.SetSkinSprite(1);
				}
			}
			return text;
		}
		return string.Empty;
	}

	/// <summary>
	/// Formats a date: 1 gives day, month, year, 2 gives year, month, day and 3 gives hour and
	/// minute after a prefix. Day and month use a padded format, and any other format returns an
	/// empty string.
	/// </summary>
	public string FormatDate(int format, DateTime date)
	{
		string day = date.Day.ToString(LiteralText.bhu("XjA="));
		string month = date.Month.ToString(LiteralText.bhu("XjA="));
		string year = date.Year.ToString();
		string hour = date.Hour.ToString();
		string minute = date.Minute.ToString();
		string result = string.Empty;
		if (format == 1)
		{
			result = day + LiteralText.bhu("QQ==") + month + LiteralText.bhu("QQ==") + year;
		}
		if (format == 2)
		{
			result = year + LiteralText.bhu("Qw==") + month + LiteralText.bhu("Qw==") + day;
		}
		if (format == 3)
		{
			result = LiteralText.bhu("Tg==") + hour + LiteralText.bhu("VA==") + minute;
		}
		return result;
	}

	/// <summary>
	/// Compares b to a so List.Sort puts the highest score for the current prizeStage first.
	/// </summary>
	private int CompareCards(BingoCard a, BingoCard b)
	{
		return b.GetScore(this.prizeStage).CompareTo(a.GetScore(this.prizeStage));
	}
}
