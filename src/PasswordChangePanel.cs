/*
 * Runs the change-password dialog. onChangePass checks the current password against
 * AppConfig.Password and requires a new one of at least six characters that matches its
 * confirmation, then starts a coroutine by name. trocaSenha builds a request URL from the server
 * prefix, the session token, SHA-1 hashes of the new and old passwords each joined with BaseUrl,
 * and the game's query string. On the expected reply it stores the new password and its hash.
 * OnEnable resets the fields, message and buttons each time the panel opens, and it is reused to
 * reset the form after a failure.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PasswordChangePanel : MonoBehaviour {
	public UnityEngine.UI.InputField CurrentPasswordInput, NewPasswordInput, ConfirmPasswordInput;
	public UnityEngine.UI.Text MessageText;
	public BingoGame Game;
	public Button[] ConfirmButtons;

	//Fechar
	public void onEnd(){
		Game.CurrentScreen = LiteralText.Decode02("");
		gameObject.SetActive (false);
	}

	//Trocar senha
	public void onChangePass(){
		// Inputs are locked during the check and unlocked again on every branch that rejects the
		// input.
		CurrentPasswordInput.enabled = false;
		NewPasswordInput.enabled = false;
		ConfirmPasswordInput.enabled = false;
		if (CurrentPasswordInput.text == AppConfig.Password) {
			// Length counts UTF-16 characters, so a five-character password is rejected here.
			if (NewPasswordInput.text.Length < 6) {
				MessageText.text = LiteralText.Decode03 ("cqd/LLd/LL/"+"LCxgLCxlLCw="+"JCZqbjw2P18gaTgyMiElLdd/LL"+"1/LLd/LCxmLCxnLA=="+"CmQpLA=="+"PSAiaCBqZSRlKGxpaDk5OjodLdd/LL"+"d/LCxlLCxnLCxrLA==LCxoLCxgLCxlLA==" +"bSg6I2ghbi0gamwsZCw="+"CwpPmsg7CluKiV3a3o0ayk9NDc9P2ktR3h6Oj4/NzU+NTo6Ojk7ICojJjRy"+"NTw3Pjs4ejk5OT4/PSshJCwlKi4yPC4yPz0tOScvKztzIkh3LTcuJTg0NS4yPC4yPz0tJy");
				CurrentPasswordInput.enabled = true;
				NewPasswordInput.enabled = true;
				ConfirmPasswordInput.enabled = true;
			} else {
				if (NewPasswordInput.text == ConfirmPasswordInput.text) {
					// The buttons stay disabled for the whole request; only OnEnable turns them
					// back on.
					foreach (Button bn in ConfirmButtons) {
						bn.interactable = false;
					}
					MessageText.text = LiteralText.Decode03 ("IiIiIiQyMkcmISImIn8dLdd/LL"+"d/LCxlfy0tLd1/LL"+"d/LCxvLCxgLCxtCmk4a2IstLd/LLd/LCx+LCxlLA==LA=="+"cXNCOUI5"+"PDA7fDkwQUIpI+IlIO"+"ICUkG/Oi+iISIiIiL+"+"Ig==");
					StartCoroutine (LiteralText.Decode03 ("THJvY2FTZW5oYQ=="));
				}else {
					MessageText.text = LiteralText.Decode03 ("qg==LLd/LLd/LC4kISZ40CUsKTQsZU0eGRsaGfWTPw==p5PG5X9/bky63f8iLNd/LL8iLCxmLCxmLA==");
					CurrentPasswordInput.enabled = true;
					NewPasswordInput.enabled = true;
					ConfirmPasswordInput.enabled = true;
				}
			}
		} else {
			MessageText.text = LiteralText.Decode03 ("a2VuaGEgSW52w6FsaWRhIQ==");
			CurrentPasswordInput.enabled = true;
			NewPasswordInput.enabled = true;
			ConfirmPasswordInput.enabled = true;
		}
	}

	IEnumerator trocaSenha(){
		string link = AppConfig.ServerPrefix + LiteralText.Decode01("K2NSTXT2CG20mqyffAY7") + AppConfig.SessionToken + LiteralText.Decode01("MHNzPQ==") + AppConfig.HashSha1 (NewPasswordInput.text + AppConfig.BaseUrl) + LiteralText.Decode01("MA==") + Game.BuildRequestQuery() + LiteralText.Decode01("MG9sZD0=") + AppConfig.HashSha1 (AppConfig.Password + AppConfig.BaseUrl);
		WWW www = new WWW (link);
		yield return www;
		Debug.Log (LiteralText.Decode01("YGVpbzog") + www.text);
		// On a network error, OnEnable first resets the form and the error text is written
		// afterwards, so the reset does not wipe it.
		if (www.error != null) {
			print (LiteralText.Decode01("LCxzLCxzLCx//3JycnJycs="));
			print (LiteralText.Decode01("U3Jybzo=") + www.error);
			OnEnable ();
			MessageText.text = www.error;
		} else {
			// The reply is trimmed and split on the first character of a decoded string, and only
			// the first piece is compared.
			string[] pieces = www.text.Trim ().Split (LiteralText.Decode01("ag==")[0]);
			string retorno = pieces[0];
			if(retorno == LiteralText.Decode01("WUtHUg==")){
				// The stored password and its hash are both updated, so later requests use the new
				// value.
				AppConfig.Password = NewPasswordInput.text;
				AppConfig.PasswordHash = AppConfig.HashSha1 (AppConfig.Password + AppConfig.BaseUrl);
				MessageText.text = LiteralText.Decode01("cyAiIiI4ODZ+fzc1MC4iLi0sKTQs");
				// The success message stays up for one second before the panel closes.
				yield return new WaitForSeconds (1);
				Game.CurrentScreen = LiteralText.Decode01("dnh6Qj5APD4jNycjKyUv");
				gameObject.SetActive (false);
				// The new password is written to PlayerPrefs only when the stored flag is set.
				if (PrefsStore.GetFlag (LiteralText.Decode01("LCx/LCx/LCxIeDR0bytudx0SFBUvGhXGhcS6w8Leyc9"))) {
					PlayerPrefs.SetString (LiteralText.Decode01("ZWVuaGE="), NewPasswordInput.text);
				}
			}else {
				MessageText.text = LiteralText.Decode01("KCw=Pw==");
				yield return new WaitForSeconds (1);
				// After the one-second failure message, OnEnable clears the form, including that
				// message.
				OnEnable ();
			}
		}
	}
	void OnEnable(){
		Game.CurrentScreen = LiteralText.Decode04 ("eWVuaGFOb3Zh");
		NewPasswordInput.text = string.Empty;
		ConfirmPasswordInput.text = string.Empty;
		CurrentPasswordInput.text = string.Empty;
		MessageText.text = string.Empty;
		CurrentPasswordInput.enabled = true;
		NewPasswordInput.enabled = true;
		ConfirmPasswordInput.enabled = true;
		foreach (Button bn in ConfirmButtons) {
			bn.interactable = true;
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
