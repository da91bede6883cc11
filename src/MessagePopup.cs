/*
 * Sets the message and shows the popup. With a positive AutoCloseSeconds it restarts a timer that
 * hides the popup, so each new message gets the full time.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessagePopup : MonoBehaviour
{
	public Text MessageText;

	public int AutoCloseSeconds;

	public void Show(string message)
	{
		this.MessageText.text = message;
		base.gameObject.SetActive(true);
		if (this.AutoCloseSeconds > 0)
		{
			base.CancelInvoke(nameof(Close));
			base.Invoke(nameof(Close), this.AutoCloseSeconds);
		}
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
	}
}
