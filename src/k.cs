using UnityEngine;

public class k : MonoBehaviour
{
	public GameObject y(GameObject template)
	{
		return Object.Instantiate<GameObject>(template, template.transform.parent);
	}
}
