/*
 * Fetches a list of rounds from a URL and builds one ChoiceButton per valid reply line, each
 * cloned from Template next to it. Choose passes the chosen button on to the game's purchase
 * confirmation.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class CardListController : MonoBehaviour
{
	public BingoGame Game;

	public ChoiceButton Template;

	private List<ChoiceButton> choices = new List<ChoiceButton>();

	public void Load(string url)
	{
		base.gameObject.SetActive(true);
		base.StartCoroutine(this.Fetch(url));
	}

	// The reply holds one entry a line: round|stamp|price|prize 1|prize 2|prize 3
	private IEnumerator Fetch(string url)
	{
		WWW www = new WWW(url);
		yield return www;
		// Old buttons are destroyed only once the reply arrives, so the previous list stays while
		// loading. The list is cleared even when the request fails.
		foreach (ChoiceButton old in this.choices)
		{
			Object.Destroy(old.gameObject);
		}
		this.choices.Clear();
		if (www.error != null)
		{
			Debug.LogError(www.error + " " + url);
			yield break;
		}
		foreach (string line in www.text.Trim().Split('\n'))
		{
			string[] values = line.Trim().Split('|');
			// Lines with fewer than six fields are skipped, and extra fields are ignored.
			if (values.Length < 6)
			{
				continue;
			}
			ChoiceButton choice = Object.Instantiate<GameObject>(this.Template.gameObject, this.Template.transform.parent).GetComponent<ChoiceButton>();
			choice.gameObject.SetActive(true);
			choice.ExtraText.text = values[0];
			choice.NameText.text = values[1];
			// The price is read in invariant form, so "2.50" is 2.5. A malformed price throws and
			// ends the fetch, but buttons made before it stay.
			choice.Amount = float.Parse(values[2], CultureInfo.InvariantCulture);
			choice.ValueText.text = this.Game.FormatMoney(choice.Amount);
			choice.Stat1Text.text = values[3];
			choice.Stat2Text.text = values[4];
			choice.Stat3Text.text = values[5];
			this.choices.Add(choice);
		}
	}

	public void Choose(int index)
	{
		// The index follows reply order; an index out of range throws.
		this.Game.ConfirmCardPurchase(this.choices[index]);
	}
}
