using UnityEngine;
using UnityEngine.UI;

public class BallView : MonoBehaviour
{
	public Text NumberText;

	public float SlotWidth = 60f;

	public bool dx = true;

	public void bk(int number)
	{
		this.NumberText.text = number.ToString();
	}

	public void bm()
	{
		RectTransform rect = (RectTransform)base.transform;
		rect.anchoredPosition = rect.anchoredPosition - new Vector2(this.SlotWidth, 0f);
	}
}
