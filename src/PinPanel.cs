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

	int numberCal = 0;

	void OnEnable(){

		numberCal = 0;

        KeypadInput.AddListener(new KeypadInput.ConfirmHandler(OnDigitEntered));


	}
	
	public void SelectInput(int number){
		numberCal = number;
		
		if(!ConfirmPanel.activeSelf){
			ConfirmPanel.SetActive(true);
		}
	}

	public void OnDigitEntered(string result, int tipo){
		if(tipo == 1){
			CodeInputs[numberCal].text = result;
		}else{
			CodeInputs[numberCal].text = string.Empty;
		}
	}

	void Update () {
	
	}
}
