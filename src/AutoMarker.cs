/*
 * Shows or hides its panel. Hiding first de-initializes Offers, and showing loads the game's
 * PrizeRows into Offers only when there are any.
 */
using UnityEngine;

public class AutoMarker : MonoBehaviour
{
	public BingoGame Game;

	public OfferRotator Offers;

	public void Show(bool show)
	{
		if (!show)
		{
			this.Offers.deInit();
		}
		base.gameObject.SetActive(show);
		if (show && this.Game.PrizeRows.Count > 0)
		{
			this.Offers.LoadOffers(this.Game.PrizeRows);
		}
	}
}
