/*
 * Init and Clear hide every ball object, and ShowBall shows one by zero-based index.
 */
using UnityEngine;

public class DrawnBallsPanel : MonoBehaviour
{
	public GameObject[] Balls;

	public void Init()
	{
		this.Clear();
	}

	public void Clear()
	{
		foreach (GameObject ball in this.Balls)
		{
			ball.SetActive(false);
		}
	}

	public void ShowBall(int index)
	{
		this.Balls[index].SetActive(true);
	}
}
