/*
 * Registers the player, then lays out the models and serves the choice of one. Start opens the
 * persistent config.xml, loads the default language, gives WebHelper the mail and language code,
 * and calls Register. OnRegister logs the answer and stops on failure; on success it has ModelList
 * load with this GameObject as client. OnLoadModelComplete instantiates, names and moves each
 * model, and OnModelSelected opens the address that Show returns.
 */
using UnityEngine;
using System;

public class GameController : MonoBehaviour {
	public string mail;
	public bool newsletter;
	public bool adult;
	private Language _language;

	void Start(){
		XMLParserHelper.Instance.Open (FileHelper.PersistentPath ("config.xml"));
		Language[] languages = new Language[] {
			new Language (SOLTEBEX.Resources.idioma_es, "es", "Flags/es", true),
			new Language (SOLTEBEX.Resources.idioma_pt, "pt", "Flags/pt", false)
		};
		// Only the Spanish entry is marked default, so "es" is chosen. If none were marked,
		// Array.Find would give null.
		_language = Array.Find (languages, l => l.IsDefault);
		_language.Load ("Languages/");
		WebHelper.Instance.Mail = mail;
		WebHelper.Instance.Language = _language.Code;
		SOLTEBEXService.instance.Register (mail, newsletter, adult, OnRegister);
	}

	void OnRegister(bool success, string answer){
		if (!success) {
			Debug.Log (answer);
			return;
		}
		ModelList.Instance.client = gameObject;
		ModelList.Instance.LoadModels ();
	}

	void OnLoadModelComplete(){
		foreach (Model m in ModelList.Instance.GetModelList ()) {
			m.Content = Instantiate (m.Load ()) as GameObject;
			m.Content.name = m.Name;
			m.Move ();
		}
	}

	void OnModelSelected(Model selected){
		SOLTEBEXService.instance.Show (mail, "1", _language.Code, (success, url) => Application.OpenURL (url));
	}
}
