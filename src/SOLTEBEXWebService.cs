/*
 * Builds requests for the register, registerDevice and show resources, using values read from the
 * already open settings XML. Register and RegisterDevice post a form-encoded query and pass the
 * server reply to the callback. Show sends nothing and instead hands the callback a signed URL.
 */
using UnityEngine;
using System.Collections;
using UnityWebServices;
using System;
using System.Text;
using System.Security.Cryptography;


public class SOLTEBEXWebService : WebService {
	protected string _dateFormat;

	public SOLTEBEXWebService() : base(){
		_dateFormat = XMLParserHelper.Instance.GetValue ("date-format");
		protocol = XMLParserHelper.Instance.GetAttribute ("endpoint", "protocol");
		url = XMLParserHelper.Instance.GetAttribute ("endpoint", "url");
		service = XMLParserHelper.Instance.GetAttribute ("endpoint", "service");

		_headers = new System.Collections.Generic.Dictionary<string, string>();
		_headers.Add ("Content-Type", "application/x-www-form-urlencoded");
	}

	public IEnumerator Register(string _email, bool _newsLetter, bool adult, Action<bool, string> _delegate){
		// Only the email is URL-escaped; the timestamp uses the configured date format.
		string _query = "email=" + Uri.EscapeDataString (_email) + "&timestamp=" + DateTime.Now.ToString(_dateFormat) + "&newsletter=" + (_newsLetter ? "1" : "0") + "&adult=" + (adult ? "1" : "0");
		return SendRequest(Request(GetResource("register"), _delegate, EAction.POST, _query));
	}

	public IEnumerator RegisterDevice(string deviceToken, string platformCode, string language, Action<bool, string> _delegate){
		string _query = "deviceToken=" + deviceToken + "&platformCode=" + platformCode + "&language=" + language;
		return SendRequest (Request (GetResource ("registerDevice"), _delegate, EAction.POST, _query));
	}

	public string HexStringFromBytes(byte[] bytes)
	{
		StringBuilder sb = new StringBuilder();
		foreach (byte b in bytes)
		{
			// Writes two lowercase hex digits per byte, so a 20-byte SHA-1 digest becomes 40
			// characters.
			sb.Append(b.ToString("x2"));
		}
		return sb.ToString();
	}

	public IEnumerator Show(string _email, string _ra, string _language, Action<bool, string> _delegate) {
		// Yields once first, so the callback runs a frame later rather than inside the
		// StartCoroutine call.
		yield return null;
		string _timestamp =  DateTime.Now.ToString(_dateFormat);
		// The signature is the SHA-1 of email, timestamp, ra, language and a fixed string, joined
		// in that order, and the same timestamp goes into the URL.
		string _hashString = _email + _timestamp + _ra + _language + "SIGNATURE_SALT_PLACEHOLDER" ;


		byte[] _byteArray = Encoding.UTF8.GetBytes (_hashString);
		SHA1 _sha1 = new SHA1CryptoServiceProvider ();
		string hash = HexStringFromBytes (_sha1.ComputeHash (_byteArray));
		_sha1.Clear ();

		string _args = "?email=" + Uri.EscapeDataString (_email) + "&timestamp=" + _timestamp + "&ra=" + _ra + "&language=" + _language + "&signature=" + hash;

		_delegate.Invoke (true, GetResource ("show") + _args);
	}

}
