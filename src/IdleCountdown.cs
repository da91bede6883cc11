/*
 * Shows or hides itself, and writes a time as two-digit fields; for example, 1, 5, 9 gives
 * 01:05:09.
 */
using UnityEngine;
using UnityEngine.UI;

public class IdleCountdown : MonoBehaviour
{
	public Text TimeText;

	public void Init()
	{
		base.gameObject.SetActive(true);
	}

	public void deInit()
	{
		base.gameObject.SetActive(false);
	}

	public void ShowTime(int hours, int minutes, int seconds)
	{
		this.TimeText.text = hours.ToString("00") + ":" + minutes.ToString("00") + ":" + seconds.ToString("00");
	}
}
