/*
 * Shows the panel with only the banner at the stage index active, and hides it after hideDelay
 * seconds. Each call restarts the delay, and a stage out of range shows no banner.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionPanel : MonoBehaviour
{
	public float hideDelay;

	public Text labelText;

	public GameObject[] Banners;

	public void ShowItem(int stage)
	{
		base.gameObject.SetActive(true);
		for (int i = 0; i < this.Banners.Length; i++)
		{
			this.Banners[i].SetActive(i == stage);
		}
		base.CancelInvoke(nameof(Hide));
		base.Invoke(nameof(Hide), this.hideDelay);
	}

	private void Hide()
	{
		base.gameObject.SetActive(false);
	}
}
