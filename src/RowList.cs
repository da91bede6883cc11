using UnityEngine;
using UnityEngine.UI;

public class RowList : MonoBehaviour {

    public ScoreRow[] Rows;

    public void HideAll() {
        for (int i = 0; i < Rows.Length; i++) {
            Rows[i].gameObject.SetActive(false);
        }
    }

    public void ShowItems(RowData[] jsonFeli, int payStep) {
        int cont = 0;

        for (int i = 0; i < Rows.Length; i++) {
            Rows[i].gameObject.SetActive(false);
        }

        foreach (RowData ob in jsonFeli) {
            Rows[cont].TitleText.text = ob.Title.ToUpper();

            Rows[cont].SetCells(ob.Values, payStep);


            if (payStep < 1) {
                Rows[cont].SetBadge(ob.Badge);
            }

            Rows[cont].gameObject.SetActive(true);

            cont++;
        }
    }

    void Start () {
    
    }

    void Update () {
    
    }
}
