/*
 * Shows or hides its own GameObject on request.
 */
using UnityEngine;

public class CardSlot : MonoBehaviour
{
	public void Show(bool value)
	{
		base.gameObject.SetActive(value);
	}
}
