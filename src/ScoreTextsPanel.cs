using UnityEngine;
using UnityEngine.UI;

public class ScoreTextsPanel : MonoBehaviour {
	public UnityEngine.UI.Text ClassText, AttackText, DefenseText;


	public void RefreshStats(){
		ClassText.text = LocalizedText.GetLocalizedText82();
		AttackText.text = LocalizedText.GetLocalizedText76();
		DefenseText.text = LocalizedText.GetLocalizedText78();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
