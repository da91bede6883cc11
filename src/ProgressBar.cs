/*
 * Sets the bar's fill amount and its caption text together.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
	public Image Bar;

	public Text Caption;

	public void setValue(float progress, string label)
	{
		this.Bar.fillAmount = progress;
		this.Caption.text = label;
	}
}
