/*
 * Clones a template as a sibling under the template's parent.
 */
using UnityEngine;

public class RowFactory : MonoBehaviour
{
	public GameObject Create(GameObject template)
	{
		return Object.Instantiate<GameObject>(template, template.transform.parent);
	}
}
