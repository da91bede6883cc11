/*
 * Component exposing a RawImage field; its Start and Update do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageSlot : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public RawImage Image;
}
