/*
 * Maps an array of RowData onto the pooled ScoreRow objects in order, hiding every row first so
 * that rows left over from an earlier call disappear.
 */
using UnityEngine;
using UnityEngine.UI;

public class RowList : MonoBehaviour {

    public ScoreRow[] Rows;

    public void HideAll() {
        for (int i = 0; i < Rows.Length; i++) {
            Rows[i].gameObject.SetActive(false);
        }
    }

    public void ShowItems(RowData[] items, int stage) {
        int index = 0;

        for (int i = 0; i < Rows.Length; i++) {
            Rows[i].gameObject.SetActive(false);
        }

        // SetBadge runs after SetCells, and only when stage is below 1, so the badge lands in the
        // cell after the last value.
        foreach (RowData item in items) {
            // ToUpper follows the current culture's casing rules.
            Rows[index].TitleText.text = item.Title.ToUpper();

            Rows[index].SetCells(item.Values, stage);


            if (stage < 1) {
                Rows[index].SetBadge(item.Badge);
            }

            Rows[index].gameObject.SetActive(true);

            index++;
        }
    }

    void Start () {
    
    }

    void Update () {
    
    }
}
