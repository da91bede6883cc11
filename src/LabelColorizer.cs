/*
 * Holds a label and a marker graphic, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class LabelColorizer : MonoBehaviour
{
	public Text Label;

	public Graphic Marker;
}
