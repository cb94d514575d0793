/*
 * Lazily created helper that posts the login and video forms to URLs from the settings XML. It
 * sends the finished WWW to the given GameObject as OnWebServiceResponse, whether the request
 * failed or not. Mail and Language must be set before those calls, and Register returns the web
 * service's coroutine for the caller to run.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityWebServices;

public class WebHelper {
	private string _url_login;
	private string _url_video;
	private string _date_format;
	private static WebHelper _instance;
	private SOLTEBEXWebService _service;

	/// <summary>
	/// The settings XML must already be open, because both this constructor and the service
	/// constructor read it.
	/// </summary>
	private WebHelper() {
		_service = new SOLTEBEXWebService();
		_date_format = XMLParserHelper.Instance.GetValue ("date-format");
		_url_login = XMLParserHelper.Instance.GetAttribute ("login-ws", "url");
		_url_video = XMLParserHelper.Instance.GetAttribute ("video-ws", "url");
	}

	public string Mail {
		get;
		set;
	}

	public string Language {
		get;
		set;
	}

	public static WebHelper Instance {
		get {
			if (_instance == null) {
				_instance = new WebHelper();
			}
			return _instance;
		}
		private set { _instance = value; }
	}

	public IEnumerator Call_LoginWS(GameObject object_to_respose, bool recibe_newsletter) {
		WWWForm form = new WWWForm ();
		form.AddField ("email", Mail);
		// The timestamp is taken when the form is built, in the configured date format.
		form.AddField ("timestamp", DateTime.Now.ToString(_date_format));
		WWW www = new WWW (_url_login, form);
		yield return www;
		object_to_respose.SendMessage ("OnWebServiceResponse", www, SendMessageOptions.DontRequireReceiver);	
	}

	public IEnumerator Call_VideoWS(string ar_id, GameObject object_to_respose) {
		WWWForm form = new WWWForm ();
		form.AddField ("email", Mail);
		form.AddField ("timestamp", DateTime.Now.ToString(_date_format));
		form.AddField ("ra", ar_id);
		form.AddField ("language", Language);

		WWW www = new WWW (_url_video, form);
		yield return www;
		object_to_respose.SendMessage ("OnWebServiceResponse", www, SendMessageOptions.DontRequireReceiver);	
	}

	public IEnumerator Register(string _mail, bool _newsletter, bool adult, Action<bool, string> _del) {
		return _service.Register (_mail, _newsletter, adult, _del);
	}
}
