/*
 * Copies a BingoCard's numbers, marks, player and card number into the view, colors marked cells
 * with MarkColor, and shows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardView : MonoBehaviour
{
	public Text[] Cells;

	public Text PlayerText;

	public Text NumberText;

	public Text LabelText;

	public Color MarkColor = Color.red;

	public void Show(BingoCard card, string label, float duration)
	{
		// Cells must have at least 15 entries.
		for (int i = 0; i < 15; i++)
		{
			this.Cells[i].text = card.Numbers[i].ToString();
			this.Cells[i].color = card.Marked[i] ? this.MarkColor : Color.black;
		}
		this.PlayerText.text = card.PlayerName;
		this.NumberText.text = card.CardNumber.ToString();
		this.LabelText.text = label;
		base.gameObject.SetActive(true);
	}
}
