/*
 * Spawn clones a prefab as a child of this object.
 */
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
	public GameObject Spawn(GameObject prefab)
	{
		return Object.Instantiate<GameObject>(prefab, base.transform);
	}
}
