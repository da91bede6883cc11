/*
 * Lets keypad input fill one of several code fields. OnEnable resets the selection to the first
 * field and registers OnDigitEntered with KeypadInput, SelectInput picks the target field and
 * shows the confirm panel, and onConfirm hides both panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class PinPanel : MonoBehaviour {
	
	public SpriteRenderer QrSprite;
	
	
	public UnityEngine.UI.Button ConfirmButton;
	
	public UnityEngine.UI.Button CancelButton;
	
	public GameObject ConfirmPanel;
	public InputField[] CodeInputs;
	

	// Use this for initialization
	void Start () {
		


	}
	
	public void onConfirm(){
		ConfirmPanel.SetActive(false);
		this.gameObject.SetActive(false);
	}

	int selectedInput = 0;

	void OnEnable(){

		selectedInput = 0;

        KeypadInput.AddListener(OnDigitEntered);


	}
	
	public void SelectInput(int number){
		selectedInput = number;
		
		if(!ConfirmPanel.activeSelf){
			ConfirmPanel.SetActive(true);
		}
	}

	/// <summary>
	/// tipo 1 writes the result into the selected field and any other value clears it;
	/// selectedInput must be a valid index into CodeInputs.
	/// </summary>
	public void OnDigitEntered(string result, int tipo){
		if(tipo == 1){
			CodeInputs[selectedInput].text = result;
		}else{
			CodeInputs[selectedInput].text = string.Empty;
		}
	}

	void Update () {
	
	}
}
