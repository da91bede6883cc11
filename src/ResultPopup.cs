/*
 * Drives a popup that shows round and prize texts, a countdown and a result sprite. Callers push
 * values in through SetTexts and UpdateCounts, and UpdateCounts formats the time and fills
 * TimerFill against a 60-second maximum. When the time sum is not positive, it switches to the
 * waiting panel and result sprite once and schedules a named call. OnEnable resets the panels and
 * starts repeating and delayed name-based invokes, and OnDisable cancels named invokes. netMon
 * closes the popup when the game's error panel is visible.
 */
using UnityEngine;
using UnityEngine.UI;


public class ResultPopup : MonoBehaviour {
    public BingoGame GameState;
    public SpriteRenderer ResultRenderer;
    public Sprite[] ResultSprites;
    public Image TimerFill;
    public Image SecondaryImage;
    public GameObject WaitingPanel;
    public Text IdText;
    public Text PriceText;
    public Text DetailText;
    public Text NoteText;
    public Text StatusText;
    public Text ExtraText;
    public Text CounterText;

    [System.NonSerialized]
    public bool IsPurchased;
    [System.NonSerialized]
    public int Score = 0;

    /// <summary>
    /// Holds only the seconds part from the last UpdateCounts call, which is the only value the
    /// fill uses.
    /// </summary>
    int secondsLeft;
    /// <summary>
    /// Makes the zero-time setup run once, until a positive count or OnEnable clears it.
    /// </summary>
    bool viewError = false;
    int MaxWait = 60;

    public void SetTexts(string round, string firstPrize, string secondPrize, string thirdPrize, string total, string drawLimit) {
        IdText.text = round;
        PriceText.text = firstPrize;
        DetailText.text = secondPrize;
        NoteText.text = thirdPrize;
        StatusText.text = total;
        ExtraText.text = drawLimit;
    }

    public void UpdateCounts(int hours, int minutes, int seconds) {
        // The sum serves only as a zero test, and for non-negative inputs it is positive when any
        // part is positive.
        int total = hours + minutes + seconds;
        secondsLeft = seconds;

        if (total > 0) {
            // Each part uses the same decoded format string, and the parts are joined by a decoded
            // separator.
            CounterText.text = hours.ToString(LiteralText.bkk("hDA=")) + LiteralText.bkk("jg==") + minutes.ToString(LiteralText.bkk("hDA=")) + LiteralText.bkk("jg==") + seconds.ToString(LiteralText.bkk("hDA="));
            viewError = false;
        } else {
            CounterText.text = LocalizedText.GetLocalizedText74();
            if (!viewError) {
                viewError = true;
                ResultRenderer.gameObject.SetActive(true);
                TimerFill.gameObject.SetActive(false);
                SecondaryImage.gameObject.SetActive(false);
                WaitingPanel.SetActive(true);
                ResultRenderer.sprite = ResultSprites[0];
                Invoke(LiteralText.bkk(""), 1f);

            }
        }

        // This runs on both branches. For example, 45 seconds gives a fill of 45/60 = 0.75, and
        // the hours and minutes do not affect it.
        UpdateTimerFill();
    }

    public void onEnd() {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// When the game is not connected, this defers to GameState.comprou and schedules a named call
    /// after 1 s. When connected, a RoomCapacity above zero picks the first sprite; otherwise it
    /// shows the second sprite and a localized message and schedules a call after 5 s.
    /// </summary>
    void comprou() {
        if (!GameState.IsConnected) {
            GameState.comprou();
            Invoke(LiteralText.bkl(""), 1f);
        } else {
            if (GameState.RoomCapacity > 0) {
                ResultRenderer.sprite = ResultSprites[0];
                Debug.Log(LiteralText.bkl("gm9zdHJhciBGZWxpeg=="));

            } else {
                ResultRenderer.sprite = ResultSprites[1];
                Debug.Log(LiteralText.bkl(""));
                CounterText.text = LocalizedText.GetLocalizedText75();
                Invoke(LiteralText.bkl(""), 5f);
            }
        }
    }

    void OnDisable() {
        ResultRenderer.gameObject.SetActive(false);
        CancelInvoke(LiteralText.bkm(""));
        CancelInvoke(LiteralText.bkm(""));
    }

    /// <summary>
    /// Resets the popup each time it is shown. Cancelling the named call before InvokeRepeating
    /// stops the 0.2 s repeats from stacking across enables.
    /// </summary>
    void OnEnable() {
        ResultRenderer.gameObject.SetActive(false);
        CancelInvoke(LiteralText.bkn(""));
        InvokeRepeating(LiteralText.bkn(""), 0.2f, 0.2f);
        viewError = false;
        TimerFill.gameObject.SetActive(true);
        SecondaryImage.gameObject.SetActive(true);
        WaitingPanel.SetActive(false);
        Invoke(LiteralText.bkn("TWV0TW9u"), 1f);
    }

    void netMon() {
        if (GameState.ErrorPanel.activeInHierarchy) {
            ResultRenderer.gameObject.SetActive(false);
            CancelInvoke(LiteralText.bko(""));
            CancelInvoke(LiteralText.bko(""));
            gameObject.SetActive(false);
        }

        // The active check stops the next delayed call from being scheduled once the popup has
        // closed.
        if (gameObject.activeInHierarchy)
            Invoke(LiteralText.bko(""), 1f);
    }

    /// <summary>
    /// Flipping enabled on each call makes the counter blink when it is called repeatedly.
    /// </summary>
    void pisca() {
        CounterText.enabled = !CounterText.enabled;
    }

    void UpdateTimerFill() {
        // The float cast avoids integer division, which would give 0 for any value below MaxWait.
        TimerFill.fillAmount = (float)secondsLeft / MaxWait;
    }

    void Start () {
	}

    void Update () {
    
    }
}
