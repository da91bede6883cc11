/*
 * Shows offers from a list in a UI panel, one per showOferta call, and tints the header and round
 * text with the next entry of Colors. showOferta fills the labels, resets two face objects,
 * schedules delayed calls and then advances both indices, wrapping to 0. troca swaps which face is
 * visible. Blink starts, and troca schedules its follow-up call, only while the panel is active in
 * the hierarchy; deInit stops coroutines, cancels invokes and hides the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OfferRotator : MonoBehaviour
{
	/// <summary>
	/// Needs a non-empty offer list, at least three Values, two Faces and one color, since it
	/// indexes them directly.
	/// </summary>
	private void showOferta()
	{
		this.Header.enabled = true;
		this.RoundText.enabled = true;
		this.Header.color = this.Colors[this.colorIndex];
		this.RoundText.color = this.Colors[this.colorIndex];
		this.Header.text = LocalizedText.GetLocalizedText14() + this.offers[this.offerIndex].RoundTitle;
		this.Subtitle.text = this.offers[this.offerIndex].PrizeValue;
		this.Detail.text = this.offers[this.offerIndex].OfferValue;
		this.RoundText.text = LocalizedText.GetLocalizedText82() + LiteralText.brn("5g==") + this.offers[this.offerIndex].rodada;
		this.Values[0].text = this.offers[this.offerIndex].FirstValue;
		this.Values[1].text = this.offers[this.offerIndex].SecondValue;
		this.Values[2].text = this.offers[this.offerIndex].ThirdValue;
		this.OfferPanel.SetActive(true);
		this.Faces[0].transform.eulerAngles = new Vector3(0f, 0f, 0f);
		this.Faces[1].transform.eulerAngles = new Vector3(0f, 0f, 0f);
		this.Faces[0].SetActive(true);
		this.Faces[1].SetActive(false);
		base.CancelInvoke(LiteralText.brn(""));
		base.Invoke(LiteralText.brn(""), this.Interval);
		base.Invoke(LiteralText.brn(""), this.Interval * 2f);
		// The index advances after display and wraps: with 3 offers it goes 0, 1, 2, 0.
		if (this.offerIndex + 1 < this.offers.Count)
		{
			this.offerIndex++;
		}
		else
		{
			this.offerIndex = 0;
		}
		if (this.colorIndex + 1 < this.Colors.Length)
		{
			this.colorIndex++;
		}
		else
		{
			this.colorIndex = 0;
		}
		if (this.OfferPanel.activeInHierarchy)
		{
			base.StartCoroutine(this.Blink());
		}
	}

	/// <summary>
	/// Toggles Header and RoundText three times, 0.2 s apart, and then leaves both enabled whatever
	/// the toggles left.
	/// </summary>
	private IEnumerator Blink()
	{
		for (int step = 0; step < 3; step++)
		{
			this.Header.enabled = !this.Header.enabled;
			this.RoundText.enabled = !this.RoundText.enabled;
			yield return new WaitForSeconds(0.2f);
		}
		this.Header.enabled = true;
		this.RoundText.enabled = true;
	}

	public void LoadOffers(List<RoundOffer> offerList)
	{
		// offerIndex is not reset, so the new list is read from the index the previous list left
		// off at.
		this.offers = offerList;
		this.showOferta();
	}

	public void deInit()
	{
		base.StopAllCoroutines();
		base.CancelInvoke(LiteralText.bro(""));
		base.CancelInvoke(LiteralText.bro(""));
		this.OfferPanel.SetActive(false);
	}

	/// <summary>
	/// Swaps which face is shown and, while the panel is active, schedules another delayed call
	/// after Interval.
	/// </summary>
	private void troca()
	{
		this.Faces[0].SetActive(!this.Faces[0].activeSelf);
		this.Faces[1].SetActive(!this.Faces[1].activeSelf);
		if (this.OfferPanel.activeInHierarchy)
		{
			base.Invoke(LiteralText.brp(""), this.Interval);
		}
	}

	private void Update()
	{
	}

	public float Interval;

	public GameObject OfferPanel;

	public GameObject[] Faces;

	public Text Header;

	public Text Subtitle;

	public Text Detail;

	public Text[] Values;

	public Text RoundText;

	private int offerIndex;

	private int colorIndex;

	private List<RoundOffer> offers;

	public Color[] Colors;
}
