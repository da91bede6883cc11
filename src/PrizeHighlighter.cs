/*
 * Blinks one prize label by toggling it every 0.3 seconds through a repeating invoke. Winning that
 * prize, or reset, stops the blink and enables all labels again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrizeHighlighter : MonoBehaviour
{
	public Text[] Labels;

	private int blinking = -1;

	public void piscaPremio(int prize)
	{
		// Resetting first keeps only one blink running and leaves no label hidden from an earlier
		// blink.
		this.reset();
		this.blinking = prize;
		base.InvokeRepeating(nameof(Blink), 0.3f, 0.3f);
	}

	public void MarkWon(int prize)
	{
		if (this.blinking == prize)
		{
			this.reset();
		}
	}

	public void reset()
	{
		base.CancelInvoke(nameof(Blink));
		this.blinking = -1;
		foreach (Text label in this.Labels)
		{
			label.enabled = true;
		}
	}

	private void Blink()
	{
		this.Labels[this.blinking].enabled = !this.Labels[this.blinking].enabled;
	}
}
