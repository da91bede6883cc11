/*
 * Collects key presses in Display. Confirm passes code 1 and Clear passes code 0: each empties the
 * display and hands the typed text and code to every registered listener.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class KeypadInput : MonoBehaviour
{
	public delegate void ConfirmHandler(string result, int tipo);

	/// <summary>
	/// The list is static, so it is shared by all keypads, and AddListener skips a delegate that is
	/// already present.
	/// </summary>
	private static List<ConfirmHandler> listeners = new List<ConfirmHandler>();

	public Text Display;

	public static void AddListener(ConfirmHandler listener)
	{
		if (!KeypadInput.listeners.Contains(listener))
		{
			KeypadInput.listeners.Add(listener);
		}
	}

	public void PressKey(string key)
	{
		this.Display.text += key;
	}

	public void Confirm()
	{
		this.Send(1);
	}

	public void Clear()
	{
		this.Send(0);
	}

	private void Send(int tipo)
	{
		string text = this.Display.text;
		this.Display.text = string.Empty;
		// Iterating over a copy lets a listener register others during the call without breaking
		// the loop.
		foreach (ConfirmHandler listener in KeypadInput.listeners.ToArray())
		{
			listener(text, tipo);
		}
	}
}
