/*
 * Open fills the purchase form, shows money through the game's FormatMoney, sets the count to 1
 * and shows the form. Confirm passes the typed count, the round, the price and programmed flag
 * kept from Open to the game; Cancel calls the game's cancel.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardPurchaseForm : MonoBehaviour
{
	public BingoGame Game;

	public Text BalanceText;

	public Text PriceText;

	public Text RoundText;

	public Text StampText;

	public Text[] PrizeTexts;

	public InputField CountInput;

	private float price;

	private bool programmed;

	public void Open(float balance, float price, string round, string stamp, string prize1, string prize2, string prize3, bool programmed)
	{
		this.price = price;
		this.programmed = programmed;
		this.BalanceText.text = this.Game.FormatMoney(balance);
		this.PriceText.text = this.Game.FormatMoney(price);
		this.RoundText.text = round;
		this.StampText.text = stamp;
		this.PrizeTexts[0].text = prize1;
		this.PrizeTexts[1].text = prize2;
		this.PrizeTexts[2].text = prize3;
		this.CountInput.text = "1";
		base.gameObject.SetActive(true);
	}

	public void Confirm()
	{
		// int.Parse throws on an empty or non-numeric count, such as "two". The round is read back
		// from the label that Open set.
		this.Game.QueueProgrammedPurchase(int.Parse(this.CountInput.text), this.RoundText.text, this.price, this.programmed);
	}

	public void Cancel()
	{
		this.Game.cancelaCompraCartela();
	}
}
