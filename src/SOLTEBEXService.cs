/*
 * MonoBehaviour singleton that runs the web service's request coroutines, because the plain
 * service object cannot start them itself. Each method forwards its arguments unchanged, and the
 * callback receives a success flag with the response or error text.
 */
using UnityEngine;
using System;
using UnityWebServices;

public class SOLTEBEXService : Singleton<SOLTEBEXService> {
	private SOLTEBEXWebService _service;

	public SOLTEBEXService() {}

	void Awake() {
		_service = new SOLTEBEXWebService ();
	}

	public void Register(string _mail, bool _newsletter, bool adult, Action<bool, string> _del) {
		StartCoroutine(_service.Register (_mail, _newsletter, adult, _del));
	}

	public void Show(string _email, string _ra, string _language, Action<bool, string> _delegate) {
		StartCoroutine (_service.Show(_email,_ra,_language,_delegate));
	}

	public void RegisterDevice(string deviceToken, string platformCode, string language, Action<bool, string> _delegate){
		StartCoroutine (_service.RegisterDevice (deviceToken, platformCode, language, _delegate));
	}
}
