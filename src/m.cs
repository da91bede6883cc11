using UnityEngine;
using UnityEngine.UI;

public class m : MonoBehaviour
{
	public Text[] Numbers;

	public Color MarkColor = Color.red;

	public void bb()
	{
		foreach (Text number in this.Numbers)
		{
			number.color = Color.black;
		}
	}

	public void ba(int number)
	{
		this.Numbers[number - 1].color = this.MarkColor;
	}
}
