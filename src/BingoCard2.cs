using UnityEngine;
using UnityEngine.UI;

public class BingoCard2 : MonoBehaviour
{
	public string rodada;

	public int ny;

	public Text bh;

	public bool oc = true;

	public bool od = true;

	public bool oe = true;

	public Text[] Cells;

	public Color MarkColor = Color.red;

	private int[] numbers = new int[15];

	public void gf(int index, int number)
	{
		this.numbers[index] = number;
		this.Cells[index].text = number.ToString();
	}

	public void gi(int number)
	{
		for (int i = 0; i < this.numbers.Length; i++)
		{
			if (this.numbers[i] == number)
			{
				this.Cells[i].color = this.MarkColor;
			}
		}
	}

	public void Reset()
	{
		foreach (Text cell in this.Cells)
		{
			cell.color = Color.black;
		}
	}
}
