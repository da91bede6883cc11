/*
 * Spins its transform about Z at Speed degrees per second, independent of frame rate.
 */
using UnityEngine;

public class SpinningIcon : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		base.transform.Rotate(new Vector3(0f, 0f, Time.deltaTime * this.Speed));
	}

	public float Speed;
}
