/*
 * Drives the login screen: it validates the typed club, fetches that club's server prefix and
 * display name with WWW, hands the credentials to the BingoGame session and then polls until the
 * session reports ready or rejected. doLogin logs off and starts LoginRoutine. On success that
 * routine stores the new prefix in AppConfig and starts a repeating invoke every 0.3 s, and
 * esperaLogin ends its repetition through CancelInvoke. On a ready session, esperaLogin either
 * writes the credentials and club data to PlayerPrefs or clears them, depending on the remember
 * toggle, and Start reads the same keys back on the next run. A QR scanner can fill the club
 * field, and two dropdowns list clubs and resellers saved from earlier successful logins.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class LoginPanel : MonoBehaviour {
	
	public GameObject QrReaderObject;
	
	public Dropdown ResellerDropdown;
	
	public Dropdown ClubDropdown;
	
	public GameObject ResellerPanel;
	public GameObject ClubPanel;
	
	public AutoMarker ScanController;
	
	public Button[] LoginButtons;
	
	public InputField ClubInput;
	public InputField UserInput;
	public InputField PasswordInput;
	public InputField ResellerInput;
	
	public Text StatusLabel;
	public Text ServerLabel;
	
	public BingoGame Session;
	
	public GameObject QrPanel;
	
	public Toggle RememberToggle;
	
	public Toggle AutoCloseToggle;
	/// <summary>
	/// Written by Salvar and by Start when saved credentials are restored.
	/// </summary>
	bool lembrarSenhaBool = false;
	
	/// <summary>
	/// True once a club id has been saved, either restored in Start or stored after a remembered
	/// login; LoginRoutine then reuses clubeIdSalvo instead of parsing the input.
	/// </summary>
	bool assocLogado = false;
	
	string nomeFantasia;
	/// <summary>
	/// While true, esperaLogin returns without checking the session and Update keeps the QR panel
	/// open; LoginRoutine resets it to false before polling starts.
	/// </summary>
	bool trataEnter = false;
	string shownDeviceId;
	/// <summary>
	/// In-memory copies of the dropdown entries. salvaOpcoes checks these lists for duplicates, so
	/// they must be loaded by preencheDropdown, which OnEnable calls, before a login completes.
	/// </summary>
	private List<string> opcoesClube = new List<string>();
	private List<string> opcoesRevenda = new List<string>();
	string servidorAnterior = string.Empty;
	string clubeIdSalvo = string.Empty;



    public void Salvar(bool flag)
    {
        lembrarSenhaBool = flag;

    }

    public string BuildLoginUrl()
    {
        // Millisecond is only the 0 to 999 part of the current time, so at 12:00:00.042 this gives
        // "42", not a full timestamp.
        string timestamp = DateTime.Now.Millisecond.ToString();
        print(LiteralText.bin("D2FzaCBzaGExPj4+Pj4+Pj4+Pj4+Pj4+Pj4+Pj4=") + AppConfig.HashWithSalt(LiteralText.bin("djEyMjMz")));
        // Joins the current ServerPrefix, the user name, the salted password hash, ApiVersion,
        // Separator, the timestamp and DeviceUniqueId, each after its own literal.
        string url = AppConfig.ServerPrefix + LiteralText.bin("aGmbE0sif0Vyw0HmnsriQO0coQQ/Tb8bu3dfpeK2br6=") + UserInput.text + LiteralText.bin("YXB3PQ==") + AppConfig.HashWithSalt(PasswordInput.text) + LiteralText.bin("YXY9") + AppConfig.ApiVersion + LiteralText.bin("YXNpPQ==") + AppConfig.Separator + LiteralText.bin("YXRzPQ==") + timestamp + LiteralText.bin("YWRpZD0=") + AppConfig.DeviceUniqueId;
        return url;
    }

    // Method response on login click
    public void doLogin(){
		// The previous session is logged off before a new attempt starts.
		this.Session.logOff();
		StartCoroutine(LoginRoutine());
	}
	
	/// <summary>
	/// Both callbacks are removed first so exactly one stays registered after the call: tipo 0
	/// registers ParseQrCode and any other value registers ApplyScannedCode.
	/// </summary>
	public void showQrReader(int tipo){
		
		
		this.QrReaderObject.GetComponent<ScanController>().RemoveScanCallback(ParseQrCode);
		this.QrReaderObject.GetComponent<ScanController>().RemoveScanCallback(ApplyScannedCode);
		
		if(tipo==0){
			this.QrReaderObject.GetComponent<ScanController>().AddScanCallback(ParseQrCode);
		}else{
			this.QrReaderObject.GetComponent<ScanController>().AddScanCallback(ApplyScannedCode);
		}
		
		this.QrReaderObject.SetActive(true);
		
	}
	
	/// <summary>
	/// Passes the scan to the session's winner parsing and closes the QR panel.
	/// </summary>
	public void ApplyScannedCode(String result){
		this.Session.ParseWinnerMessage(result);
		this.QrPanel.SetActive(false);
	}

	public void ParseQrCode(string result)
	{	
		// The text is split once on '\r' and once on '\n'. The '\r' split wins when it gives more
		// than two lines; the third line must contain a literal, and the second line becomes the
		// club input. With "\r\n" endings the '\r' pieces after the first keep a leading '\n'.
		if(result != null){
			Debug.Log(LiteralText.bio("YVIg")+result);

			string[] stringquebrada = result.Split('\r');
			string[] stringquebrada2 = result.Split('\n');
			
			if(stringquebrada.Length > 2){
				if(stringquebrada[2].Contains(LiteralText.bio("Y01JTiBHQU1FUw=="))){
					this.ClubInput.text = stringquebrada[1];
				}else{
					this.StatusLabel.text = LiteralText.bio("");
				}
			}else if(stringquebrada2.Length > 2){
				
				if(stringquebrada2[2].Contains(LiteralText.bio("Y01JTiBHQU1FUw=="))){
				this.ClubInput.text = stringquebrada2[1];
				}else{
					this.StatusLabel.text = LiteralText.bio("");
				}
				
			}else{
				this.StatusLabel.text = LiteralText.bio("");
			}
		}else{
			this.StatusLabel.text = LiteralText.bio("");	
		}
	}


	IEnumerator LoginRoutine(){
		// An empty club field stops the routine before any request is made.
		if(this.ClubInput.text.Length < 1){
			this.StatusLabel.text = LiteralText.bil("Associado não informado");
			yield break;
		}
		string requestUrl = string.Empty;
		// The saved id is reused only when the field still shows the exact saved display text. Any
		// edit makes the routine parse the field again.
		if(assocLogado && this.ClubInput.text == AppConfig.SavedLogin)
		{
			requestUrl = AppConfig.BaseLink + clubeIdSalvo;
			Debug.Log(LiteralText.bil(""));
		}else{
			Debug.Log(LiteralText.bil(""));
			string digitado = this.ClubInput.text;
			// Contains guarantees that the separator's first character occurs, so Split yields at
			// least two parts. For text like name, separator, id, only the trimmed part after the
			// first separator character is kept.
			if(digitado.Length > 5 && digitado.Contains(LiteralText.bil("HA=="))){
				this.ClubInput.text = digitado.Split(LiteralText.bil("HA==")[0])[1].Trim();
			}
			clubeIdSalvo = this.ClubInput.text;
			requestUrl = AppConfig.BaseLink + this.ClubInput.text;
		}
		Debug.Log(requestUrl);
		WWW response = new WWW(requestUrl);
		
		// Suspends the coroutine until the WWW request completes; error and text are read only
		// after this.
		yield return response;
		
		Debug.Log(LiteralText.bil("FmVpbzog")+response.text);
		if(response.error != null){
				
			print(LiteralText.bil("")+requestUrl);
			print(LiteralText.bil("JXJybzo=")+response.error);
			this.Session.MessagePopup.Show(LocalizedText.GetLocalizedText09()+LiteralText.bil("SA==")+response.error+LiteralText.bil("SQ=="));
			
		}else{
			
			string retorno = response.text.Trim();
			
			// Any response without the error literal counts as success. It must contain the
			// separator, or dados[1] throws IndexOutOfRangeException.
			if(!retorno.Contains(LiteralText.bil("BXJybw=="))){
				
				string[] dados = retorno.Split(LiteralText.bil("HA==")[0]);
				string servidor = dados[0];
				nomeFantasia = dados[1];
				servidorAnterior = AppConfig.ServerPrefix;
				// Every later request built from AppConfig.ServerPrefix now targets the server the
				// club lookup returned.
				AppConfig.ServerPrefix = servidor;
				
				this.Session.Login(UserInput.text,PasswordInput.text,nomeFantasia,this.ResellerInput.text);
				
				// The login controls stay locked until esperaLogin sees a rejected session, or
				// until OnEnable runs again.
				this.LoginButtons[0].interactable = false;
				this.LoginButtons[1].interactable = false;
				RememberToggle.interactable = false;
				
				// Puts the field into the display form that Start rebuilds into
				// AppConfig.SavedLogin on later runs.
				ClubInput.text = nomeFantasia+LiteralText.bil("QHwg")+clubeIdSalvo;
				
				trataEnter = false;
				
				InvokeRepeating(LiteralText.bil(""), 0.3f, 0.3f);
				
				
			}else{
				this.StatusLabel.text = LiteralText.bil("Clube não cadastrado");
				assocLogado = false;
			}
		}
	}

	/// <summary>
	/// Polled repeatedly after a successful lookup. Each tick resets the status text, returns while
	/// trataEnter is set, and otherwise stops the repetition on the first tick that finds the
	/// session ready or rejected.
	/// </summary>
	void esperaLogin(){
		
		this.StatusLabel.text = LiteralText.bip("");
		
		if(trataEnter){
			return;
		}
		
		if(AppConfig.IsSessionReady){
			
			CancelInvoke(LiteralText.bip("esperaLogin"));
			
			// Adds the club and reseller just used to the dropdown history before the remember
			// branch runs.
			salvaOpcoes(ClubInput.text,ResellerInput.text);
			
			
			// Remember on: credentials, server prefix, display name and club id are written, both
			// inputs collapse into their panels, and PlayerPrefs.Save flushes all of it to disk.
			if(this.RememberToggle.isOn){
				
				PlayerPrefs.SetString(LiteralText.bip("em9naW4="), this.UserInput.text);
	            PlayerPrefs.SetString(LiteralText.bip("ZWVuaGE="), this.PasswordInput.text);
				PrefsStore.SetFlag(LiteralText.bip(""), true);
				PlayerPrefs.SetString(LiteralText.bip("ZWVydmVyMg=="), AppConfig.ServerPrefix);
				PlayerPrefs.SetString(LiteralText.bip("cGFudGFzaWE="), nomeFantasia);
				PlayerPrefs.SetString(LiteralText.bip("ZWVydmVyaWQ="), clubeIdSalvo);
				PlayerPrefs.SetString(LiteralText.bip(""), LiteralText.bip("eGFv"));
				
				ClubPanel.SetActive(true);
				ClubInput.gameObject.SetActive(false);
				
				ResellerPanel.SetActive(true);
				
				ResellerInput.gameObject.SetActive(false);
				
				PlayerPrefs.SetString(LiteralText.bip("ZGV2ZW5kYQ=="), ResellerInput.text);
				PlayerPrefs.SetString(LiteralText.bip(""), LiteralText.bip("ZWlt"));
				
				assocLogado = true;
				
				this.StatusLabel.text = string.Empty;
				
				PlayerPrefs.Save();
				
			}else{
				
				// Remember off: the server, display name and club id keys are deleted and the
				// stored credentials are blanked. The on-screen inputs are cleared too.
				PlayerPrefs.DeleteKey(LiteralText.bip("ZWVydmVyMg=="));
				PlayerPrefs.DeleteKey(LiteralText.bip("cGFudGFzaWE="));
				PlayerPrefs.DeleteKey(LiteralText.bip("ZWVydmVyaWQ="));
				PlayerPrefs.SetString(LiteralText.bip("em9naW4="), string.Empty);
	            PlayerPrefs.SetString(LiteralText.bip("ZWVuaGE="), string.Empty);
				PrefsStore.SetFlag(LiteralText.bip(""), false);
				this.PasswordInput.text = string.Empty;
				this.UserInput.text = string.Empty;
				
			}
			
		}else if(this.Session.IsRejected){
			
			// A rejected login stops the polling and unlocks the controls so the user can try
			// again.
			CancelInvoke(LiteralText.bip("esperaLogin"));
			this.StatusLabel.text = LiteralText.bip("");
			
			this.LoginButtons[0].interactable = true;
			this.LoginButtons[1].interactable = true;
			
			RememberToggle.interactable = true;
			
		}

	}

	/// <summary>
	/// Runs on every enable, so reopening the panel unlocks the controls and reloads both dropdowns
	/// from PlayerPrefs.
	/// </summary>
	void OnEnable() {
		
		this.LoginButtons[0].interactable = true;
		this.LoginButtons[1].interactable = true;
		this.RememberToggle.interactable = true;
		
		preencheDropdown();
		
	}

	/// <summary>
	/// Swaps the collapsed club panel back to the editable field and dropdown; trocaRevenda does
	/// the same for the reseller.
	/// </summary>
	public void trocaClube()
	{
		ClubPanel.SetActive(false);
		ClubInput.gameObject.SetActive(true);
		ClubDropdown.gameObject.SetActive(true);
	}

	public void trocaRevenda()
	{
		ResellerPanel.SetActive(false);
		ResellerDropdown.gameObject.SetActive(true);
		ResellerInput.gameObject.SetActive(true);
	}

	void Start(){
		
		// A stored value matching a literal selects the collapsed layout, with panels shown and
		// inputs and dropdowns hidden. Any other value, including the default, selects the
		// editable layout.
		if(PlayerPrefs.GetString(LiteralText.biq("revendaSalvo"),LiteralText.biq("8WFv")) == LiteralText.biq("7Glt")){
			this.ClubPanel.SetActive(true);
			this.ClubInput.gameObject.SetActive(false);
			this.ResellerPanel.SetActive(true);
			this.ResellerInput.gameObject.SetActive(false);
			this.ResellerDropdown.gameObject.SetActive(false);
			this.ClubDropdown.gameObject.SetActive(false);
		}else{
			this.ClubPanel.SetActive(false);
			this.ClubInput.gameObject.SetActive(true);
			this.ResellerPanel.SetActive(false);
			this.ResellerInput.gameObject.SetActive(true);
			this.ResellerDropdown.gameObject.SetActive(true);
			this.ClubDropdown.gameObject.SetActive(true);
		}
		this.ResellerInput.text = PlayerPrefs.GetString(LiteralText.biq("7WV2ZW5kYQ=="),string.Empty);
		
		// Saved credentials are restored only when PrefsStore's flag is set; the remember toggle
		// is then switched on to match.
		if(PrefsStore.GetFlag(LiteralText.biq(""))){
			this.UserInput.text = PlayerPrefs.GetString(LiteralText.biq("829naW4="),string.Empty);
			this.PasswordInput.text = PlayerPrefs.GetString(LiteralText.biq("7GVuaGE="),string.Empty);
			this.RememberToggle.isOn = true;
			this.lembrarSenhaBool = true;
		}
		
		if(PlayerPrefs.GetString(LiteralText.biq("+WFudGFzaWE="),LiteralText.biq("")) != LiteralText.biq("")){
			nomeFantasia = PlayerPrefs.GetString(LiteralText.biq("+WFudGFzaWE="));
		}
		
		if (PlayerPrefs.GetString(LiteralText.biq("7GVydmVyMg=="), LiteralText.biq("")) != LiteralText.biq(""))
		{
			AppConfig.ServerPrefix = PlayerPrefs.GetString(LiteralText.biq("7GVydmVyMg=="));
		}
		
		// A stored club id also sets assocLogado, so the next login can skip parsing the field.
		if (PlayerPrefs.GetString(LiteralText.biq("7GVydmVyaWQ="), LiteralText.biq("")) != LiteralText.biq(""))
		{
			clubeIdSalvo = PlayerPrefs.GetString(LiteralText.biq("7GVydmVyaWQ="));

			assocLogado = true;
		}
		
		// When this key is missing or empty, the club id and name are split out of
		// AppConfig.SavedLogin, index 0 being the id and index 1 the name. SavedLogin must then
		// contain the separator character, or the [1] access throws. Otherwise SavedLogin is
		// rebuilt from the restored name and id.
		if(PlayerPrefs.GetString(LiteralText.biq("clubeid"),LiteralText.biq("")) == LiteralText.biq("")){
			this.ClubInput.text = AppConfig.SavedLogin;
			clubeIdSalvo = AppConfig.SavedLogin.Split(LiteralText.biq("4w==")[0])[0].Trim();
			nomeFantasia = AppConfig.SavedLogin.Split(LiteralText.biq("4w==")[0])[1].Trim();
		}else{
			AppConfig.SavedLogin = nomeFantasia+LiteralText.biq("v3wg")+clubeIdSalvo;
			this.ClubInput.text = AppConfig.SavedLogin;
		}
		
		this.ServerLabel.text = AppConfig.DeviceUniqueId;
		this.shownDeviceId = AppConfig.DeviceUniqueId;
	}
	
	void Update(){


		// The label is rewritten only when AppConfig.DeviceUniqueId has changed since the last
		// frame; the cached copy makes that check cheap.
		if(this.shownDeviceId != AppConfig.DeviceUniqueId){
			this.ServerLabel.text = AppConfig.DeviceUniqueId;
			this.shownDeviceId = AppConfig.DeviceUniqueId;
		}
		
		// Closes the QR panel automatically once the session is ready, and turns the auto-close
		// toggle off.
		if(AppConfig.IsSessionReady && !trataEnter && this.QrPanel.activeInHierarchy){
			this.AutoCloseToggle.isOn = false;
			this.QrPanel.SetActive(false);
		}
		
	}

	/// <summary>
	/// Rebuilds both dropdowns from PlayerPrefs: a count key, where missing or 0 means no entries,
	/// plus one string key per index. A count of 3 reads the keys suffixed 0, 1 and 2.
	/// </summary>
	void preencheDropdown(){
		
		ClubDropdown.ClearOptions();
		ResellerDropdown.ClearOptions();
		opcoesClube.Clear();
		opcoesRevenda.Clear();
		
		if(PlayerPrefs.HasKey(LiteralText.bir(""))){
			int qtRevendas = PlayerPrefs.GetInt(LiteralText.bir(""), -1);
			if(qtRevendas > 0){
				for(int i = 0; i < qtRevendas; i++){
					opcoesRevenda.Add(PlayerPrefs.GetString(LiteralText.bir("")+i.ToString()));
				}
				ResellerDropdown.AddOptions(opcoesRevenda);
			}
		}
		
		if(PlayerPrefs.HasKey(LiteralText.bir(""))){
			int qtClubes = PlayerPrefs.GetInt(LiteralText.bir(""), -1);
			if(qtClubes > 0){
				for(int i = 0; i < qtClubes; i++){
					opcoesClube.Add(PlayerPrefs.GetString(LiteralText.bir("")+i.ToString()));
				}
				ClubDropdown.AddOptions(opcoesClube);
			}
		}
	}

	/// <summary>
	/// A value is stored only if it is not already in the list; the count and every indexed entry
	/// are then rewritten. With two saved clubs, a new one sets the count to 3 and writes indexes 0
	/// to 2. An empty reseller string is saved like any other value.
	/// </summary>
	void salvaOpcoes(string clube, string revenda){
		
		if(!opcoesClube.Contains(clube)){
			opcoesClube.Add(clube);
			PlayerPrefs.SetInt(LiteralText.bis(""), opcoesClube.Count);
			for(int i = 0; i < opcoesClube.Count; i++){
				PlayerPrefs.SetString(LiteralText.bis("")+i.ToString(), opcoesClube[i]);
			}
		}
		
		if(!opcoesRevenda.Contains(revenda)){
			opcoesRevenda.Add(revenda);
			PlayerPrefs.SetInt(LiteralText.bis(""), opcoesRevenda.Count);
			for(int i = 0; i < opcoesRevenda.Count; i++){
				PlayerPrefs.SetString(LiteralText.bis("")+i.ToString(), opcoesRevenda[i]);
			}
		}
	}

	/// <summary>
	/// Copies the selected option's text into the matching input; escolheRevenda does the same for
	/// the reseller.
	/// </summary>
	public void escolheClube(Dropdown item)
	{
		
		ClubInput.text = item.options[item.value].text;
		
	}
	
	public void escolheRevenda(Dropdown item)
	{
		
		ResellerInput.text = item.options[item.value].text;
		
	}
}
