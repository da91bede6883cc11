using UnityEngine;

public class PanelSwitcher : MonoBehaviour {
	public GameObject[] PanelObjects;

	public void ShowPanel(int index){
		PanelObjects [index].SetActive (true);
	}

	public void HideAllPanels(){
		foreach (GameObject panel in PanelObjects) {
			panel.SetActive (false);
		}
	}

	// Use this for initialization
	void Start () {
		foreach (GameObject panel in PanelObjects) {
			panel.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
