/*
 * RefreshDetails sets the title and three labels from localized strings. Start does nothing, so
 * the text changes only when another component calls RefreshDetails.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatsPanel : MonoBehaviour {
	public UnityEngine.UI.Text TitleText;
	public UnityEngine.UI.Text SecondText;
	public UnityEngine.UI.Text FirstText;
	public UnityEngine.UI.Text ThirdText;

	public void RefreshDetails(){ 
		TitleText.text = LocalizedText.GetLocalizedText12();
		FirstText.text = LocalizedText.GetLocalizedText23();
		SecondText.text = LocalizedText.GetLocalizedText24();
		ThirdText.text = LocalizedText.GetLocalizedText25();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
