using UnityEngine;

public class f : MonoBehaviour
{
	public GameObject[] Balls;

	public void e()
	{
		this.g();
	}

	public void g()
	{
		foreach (GameObject ball in this.Balls)
		{
			ball.SetActive(false);
		}
	}

	public void ac(int index)
	{
		this.Balls[index].SetActive(true);
	}
}
