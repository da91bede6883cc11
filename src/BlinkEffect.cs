using UnityEngine;

public class BlinkEffect : MonoBehaviour {
	public GameObject BlinkTarget;

	void OnEnable(){
		CancelInvoke(LiteralText.Decode07( "AmlzY2FTcHI="));
		InvokeRepeating (LiteralText.Decode07( "AmlzY2FTcHI="), 0.2f, 0.2f);
	}

	void OnDisable(){
		CancelInvoke (LiteralText.Decode08("LCxmLCxzLCxsLA==IGdpc3AsP3BDaXNjYVNwcg=="));
	}

	void piscaSpr(){
		BlinkTarget.SetActive (!BlinkTarget.activeSelf);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
