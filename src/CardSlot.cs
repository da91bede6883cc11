using UnityEngine;

public class CardSlot : MonoBehaviour
{
	public void fd(bool value)
	{
		base.gameObject.SetActive(value);
	}
}
