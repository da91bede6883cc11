/*
 * Activates only the stage object at the given index and deactivates the rest.
 */
using UnityEngine;

public class StageBar : MonoBehaviour
{
	public GameObject[] Stages;

	public void ShowStage(int stage)
	{
		for (int i = 0; i < this.Stages.Length; i++)
		{
			this.Stages[i].SetActive(i == stage);
		}
	}
}
