/*
 * Shows a question and remembers the round and email given with it. Accept or Refuse hides the
 * panel and calls every added listener with the answer and those remembered values.
 */
using UnityEngine;
using UnityEngine.UI;

public class NetworkClient : MonoBehaviour
{
	public delegate void NetworkCallback(bool accepted, string round, string email);

	public Text QuestionText;

	/// <summary>
	/// A multicast delegate: adding the same callback twice calls it twice, and each removal takes
	/// off one copy.
	/// </summary>
	private NetworkCallback listeners;

	private string round;

	private string email;

	public void AddListener(NetworkCallback callback)
	{
		this.listeners += callback;
	}

	public void RemoveListener(NetworkCallback callback)
	{
		this.listeners -= callback;
	}

	public void Ask(string message, string round, string email)
	{
		// A second Ask before a reply overwrites the round and email, so the reply carries the
		// latest pair.
		this.round = round;
		this.email = email;
		this.QuestionText.text = message;
		base.gameObject.SetActive(true);
	}

	public void Accept()
	{
		this.Reply(true);
	}

	public void Refuse()
	{
		this.Reply(false);
	}

	private void Reply(bool accepted)
	{
		base.gameObject.SetActive(false);
		if (this.listeners != null)
		{
			this.listeners(accepted, this.round, this.email);
		}
	}
}
