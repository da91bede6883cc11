using UnityEngine;
using UnityEngine.UI;

public class e : MonoBehaviour
{
	public Text MessageText;

	public int bs;

	public void d(string message)
	{
		this.MessageText.text = message;
		base.gameObject.SetActive(true);
		if (this.bs > 0)
		{
			base.CancelInvoke(nameof(Close));
			base.Invoke(nameof(Close), this.bs);
		}
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
	}
}
