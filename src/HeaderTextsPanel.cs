using UnityEngine;
using UnityEngine.UI;

public class HeaderTextsPanel : MonoBehaviour {
	public UnityEngine.UI.Text FirstLabel, SecondLabel;


	// Use this for initialization
	void Start () {
		FirstLabel.text = LocalizedText.GetLocalizedText42 ();
		SecondLabel.text = LocalizedText.GetLocalizedText43 ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
