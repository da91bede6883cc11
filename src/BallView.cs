/*
 * Shows a drawn ball's number. MoveBack shifts the ball left by SlotWidth, so with the default of
 * 60, an x of 120 becomes 60.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallView : MonoBehaviour
{
	public Text NumberText;

	public float SlotWidth = 60f;

	public bool IsNew = true;

	public void SetNumber(int number)
	{
		this.NumberText.text = number.ToString();
	}

	public void MoveBack()
	{
		RectTransform rect = (RectTransform)base.transform;
		rect.anchoredPosition = rect.anchoredPosition - new Vector2(this.SlotWidth, 0f);
	}
}
