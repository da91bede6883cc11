/*
 * Each enable resets the rotation and starts a coroutine that grows the scale by 0.1 per step
 * while turning the object by -1.5 times SpinSpeed. At the end it snaps the scale to 1 and the
 * rotation to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpinEffect : MonoBehaviour {
	public float SpinSpeed;

	void OnEnable(){
		transform.eulerAngles = new Vector3 (0f, 0f, 0f);
		StartCoroutine(SpinIn ());
	}

	IEnumerator SpinIn(){
		float z = 0;
		// z goes 0.1, 0.2 and so on until it reaches about 1.1, which takes roughly eleven steps a
		// sixtieth of a second apart.
		while (z < 1.1f) {
			z += 0.1f;
			transform.localScale = new Vector3 (z, z, z);
			transform.Rotate (0f, 0f, -1.5f * SpinSpeed);
			yield return new WaitForSeconds (0.016666668f);
		}
		transform.localScale = new Vector3 (1f, 1f, 1f);
		transform.eulerAngles = new Vector3 (0f, 0f, 0f);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
