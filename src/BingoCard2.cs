/*
 * A card view on its own GameObject. SetNumber stores a number and shows it in the matching cell,
 * and Mark recolors every cell that holds the given number. Reset turns all cells black.
 */
using UnityEngine;
using UnityEngine.UI;

public class BingoCard2 : MonoBehaviour
{
	public string rodada;

	public int CardNumber;

	public Text HeaderText;

	public bool FirstPrizeOpen = true;

	public bool SecondPrizeOpen = true;

	public bool ThirdPrizeOpen = true;

	public Text[] Cells;

	public Color MarkColor = Color.red;

	private int[] numbers = new int[15];

	public void SetNumber(int index, int number)
	{
		this.numbers[index] = number;
		this.Cells[index].text = number.ToString();
	}

	public void Mark(int number)
	{
		for (int i = 0; i < this.numbers.Length; i++)
		{
			if (this.numbers[i] == number)
			{
				this.Cells[i].color = this.MarkColor;
			}
		}
	}

	/// <summary>
	/// Resetting restores colors only; the stored numbers stay.
	/// </summary>
	public void Reset()
	{
		foreach (Text cell in this.Cells)
		{
			cell.color = Color.black;
		}
	}
}
