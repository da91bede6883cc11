/*
 * Holds one offer's amount and the texts that CardListController fills from a reply line.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoiceButton : MonoBehaviour
{
	public float Amount;

	public Text ExtraText;

	public Text ValueText;

	public Text NameText;

	public Text Stat1Text;

	public Text Stat2Text;

	public Text Stat3Text;
}
