/*
 * Shows one scoreboard row of up to five label cells and can blink the first one or two cells.
 * SetCells hides all cells, fills one cell per value and records valueCount and blinkCount, which
 * SetBadge and piscar read later. It also cancels or starts a 0.3 s repeating invoke by a decoded
 * name, and piscar toggles one or two cells depending on blinkCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreRow : MonoBehaviour {
    public Text TitleText;
    public LabelColorizer[] Cells;

    public void SetCells(string[] values, int stage) {
        // This assumes Cells holds at least five entries.
        for (int i = 0; i < 5; i++) {
            Cells[i].gameObject.SetActive(false);
        }

        // A first value that matches a decoded marker shows one empty cell with a green marker. It
        // then returns without updating valueCount or touching the repeating invoke.
        if (values[0] == LiteralText.bkq("")) {
            Cells[0].Label.text = "";
            Cells[0].Marker.color = Color.green;
            Cells[0].gameObject.SetActive(true);
            blinkCount = 1;
            return;
        }

        for (int i = 0; i < values.Length; i++) {
            Cells[i].gameObject.SetActive(true);
            Cells[i].Label.text = values[i];
            Cells[i].Label.color = Color.black;
            Cells[i].Marker.color = Color.white;
        }

        valueCount = values.Length;
        // With stage above -1 only a one-value row blinks; otherwise only a two-value row does.
        // Any other length cancels the invoke and leaves Cells[0] visible.
        if (stage > -1) {
            if (values.Length == 1) {
                CancelInvoke(LiteralText.bkq(""));
                blinkCount = 1;
                InvokeRepeating(LiteralText.bkq(""), 0.3f, 0.3f);
            } else {
                CancelInvoke(LiteralText.bkq(""));
                Cells[0].gameObject.SetActive(true);
            }

        } else {
            if (values.Length == 2) {
                CancelInvoke(LiteralText.bkq(""));
                blinkCount = 2;
                InvokeRepeating(LiteralText.bkq(""), 0.3f, 0.3f);
            } else {
                CancelInvoke(LiteralText.bkq(""));
                Cells[0].gameObject.SetActive(true);
            }
        }
        
    }

    void piscar() {
        if (blinkCount == 1) {
            Cells[0].gameObject.SetActive(!Cells[0].gameObject.activeSelf);
        } else {
            Cells[0].gameObject.SetActive(!Cells[0].gameObject.activeSelf);
            Cells[1].gameObject.SetActive(!Cells[1].gameObject.activeSelf);
        }
    }

    string[] badgeLabels = new string[]{ LiteralText.bkp("oFU="), LiteralText.bkp("sEU="), LiteralText.bkp("uk4=") };
    /// <summary>
    /// These defaults apply until SetCells runs: the badge cell index and the two-cell blink mode.
    /// </summary>
    int valueCount = 4;
    int blinkCount = 2;

    /// <summary>
    /// Badge 255 hides the badge cell, and any other value indexes badgeLabels, so only 0 to 2 are
    /// valid. Capping valueCount at 4 keeps the badge within five cells; for example, five values
    /// put the badge over the fifth value.
    /// </summary>
    public void SetBadge(int badge) {
        if (valueCount>4)
            valueCount = 4;
        if (badge == 255) {
            Cells[valueCount].gameObject.SetActive(false);
            return;
        }
        Cells[valueCount].Label.text = badgeLabels[badge];
        Cells[valueCount].gameObject.SetActive(true);
    }

    void Start () {
    
    }

    void Update () {
    
    }
}
