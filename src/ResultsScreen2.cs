/*
 * Fills a results screen each time it is enabled. It sets captions from LocalizedText, spells out
 * three prize names from Config with a separator after each character, and sets the prize, winner
 * and code labels.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class ResultsScreen2 : MonoBehaviour
{
	public BingoGame Config;
	public Text[] Lines;
	public Text Title;
	public Text Caption;
	public Text Time;
	public Text Location;
	public Text FirstWinner;
	public Text SecondWinner;
	public Text ThirdWinner;
	public Text FirstPrize;
	public Text SecondPrize;
	public Text ThirdPrize;
	public Text FirstCode;
	public Text SecondCode;
	public Text ThirdCode;

	private void OnEnable()
	{
		this.Caption.text = LocalizedText.GetLocalizedText27();
		this.Time.text = LocalizedText.GetLocalizedText95();
		this.Location.text = LocalizedText.GetLocalizedText02();
		this.Title.text = LocalizedText.GetLocalizedText49();
		// Replace strips every occurrence of the given text, not just a leading one, and the names
		// must be non-null.
		string firstName = this.Config.FirstPrizeName.Replace(LiteralText.brl("EcK6IA=="), string.Empty);
		string secondName = this.Config.SecondPrizeName.Replace(LiteralText.brl("EsK6IA=="), string.Empty);
		string thirdName = this.Config.ThirdPrizeName.Replace(LiteralText.brl("E8K6IA=="), string.Empty);
		this.Lines[0].text = string.Empty;
		foreach (char c in firstName)
		{
			// char + string concatenates, so "AB" becomes A, separator, B, separator.
			this.Lines[0].text += c + LiteralText.brl("Kg==");
		}
		this.Lines[1].text = string.Empty;
		foreach (char c2 in secondName)
		{
			this.Lines[1].text += c2 + LiteralText.brl("Kg==");
		}
		this.Lines[2].text = string.Empty;
		foreach (char c3 in thirdName)
		{
			this.Lines[2].text += c3 + LiteralText.brl("Kg==");
		}
		this.FirstPrize.text = LocalizedText.GetCountWord(1);
		this.SecondPrize.text = LocalizedText.GetCountWord(2);
		this.ThirdPrize.text = LocalizedText.GetCountWord(3);
		// All three winner labels get the same text, and each code label takes element 0 of the
		// same array.
		this.FirstWinner.text = LocalizedText.GetWinnersText();
		this.SecondWinner.text = LocalizedText.GetWinnersText();
		this.ThirdWinner.text = LocalizedText.GetWinnersText();
		this.FirstCode.text = LocalizedText.GetLocalizedText03()[0];
		this.SecondCode.text = LocalizedText.GetLocalizedText03()[0];
		this.ThirdCode.text = LocalizedText.GetLocalizedText03()[0];
	}

	private void Update()
	{
	}
}
