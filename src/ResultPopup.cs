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

    int cur;
    bool viewError = false;
    int MaxWait = 60;

    public void SetTexts(string p1, string p2, string p3, string p4, string p5, string p6) {
        IdText.text = p1;
        PriceText.text = p2;
        DetailText.text = p3;
        NoteText.text = p4;
        StatusText.text = p5;
        ExtraText.text = p6;
    }

    public void UpdateCounts(int finFirst, int fin2nd, int esperar) {
        int finMoney = finFirst + fin2nd + esperar;
        cur = esperar;

        if (finMoney > 0) {
            CounterText.text = finFirst.ToString(LiteralText.bkk("hDA=")) + LiteralText.bkk("jg==") + fin2nd.ToString(LiteralText.bkk("hDA=")) + LiteralText.bkk("jg==") + esperar.ToString(LiteralText.bkk("hDA="));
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

        somWait();
    }

    public void onEnd() {
        gameObject.SetActive(false);
    }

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

        if (gameObject.activeInHierarchy)
            Invoke(LiteralText.bko(""), 1f);
    }

    void pisca() {
        CounterText.enabled = !CounterText.enabled;
    }

    void somWait() {
        float fill = (float)cur / (float)MaxWait;

        TimerFill.fillAmount = fill;
    }

    void Start () {
	}

    void Update () {
    
    }
}
