/*
 * Clear turns every number black, and Mark colors number n at index n - 1, so 90 is Numbers[89].
 */
using UnityEngine;
using UnityEngine.UI;

public class NumberBoard : MonoBehaviour
{
	public Text[] Numbers;

	public Color MarkColor = Color.red;

	public void Clear()
	{
		foreach (Text number in this.Numbers)
		{
			number.color = Color.black;
		}
	}

	public void Mark(int number)
	{
		this.Numbers[number - 1].color = this.MarkColor;
	}
}
