/*
 * Fetches a report over HTTP with the WWW class and shows three fields of the reply in labels.
 * Start calls onUpdate, which builds the URL from AppConfig parts and the game's query string,
 * then starts a coroutine by a decoded name. The download coroutine logs the reply, and on success
 * it splits the trimmed text on one character and fills the labels from fields 1 to 3, skipping
 * field 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RemoteDataLoader : MonoBehaviour {
    public Text FirstLabel;
    public Text ThirdLabel;
    public Text SecondLabel;
    public BingoGame GameState;

    private string url = string.Empty;

    /// <summary>
    /// Sets the game's current screen name and hides this object.
    /// </summary>
    public void onEnd() {
        GameState.CurrentScreen = LiteralText.bkf("");
        gameObject.SetActive(false);
    }

    public void onUpdate() {
        url = AppConfig.ReportBaseUrl + LiteralText.bkg("")  + AppConfig.ReportSuffix + LiteralText.bkg("PQ==") + GameState.BuildRequestQuery();
        StartCoroutine(LiteralText.bkg("d2VpdHVyYQ=="));
    }

    IEnumerator leitura() {
        WWW www = new WWW(url);

        yield return www;

        Debug.Log(LiteralText.bke("rGVpbzog") + www.text + LiteralText.bke("+mRlICA=") + url);

        if (www.error != null) {
            print(LiteralText.bke("") + url);
            print(LiteralText.bke("n3Jybzo=") + www.error);
        } else {
            string text = www.text.Trim();
            // Only the first character of the decoded string is used as the separator. The
            // indexing below needs at least four fields.
            string[] Separa = text.Split(LiteralText.bke("pg==")[0]);
            FirstLabel.text = Separa[1];
            SecondLabel.text = Separa[2];
            ThirdLabel.text = Separa[3];

        }
    }


    void Start() {
        onUpdate();
    }

    void Update() {

    }
}
