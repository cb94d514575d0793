using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


namespace UnityWebServices 
{
	public class RequestParams {
		private WWW _request;
		private Action<bool, string> _delegate;

		public RequestParams(WWW _www, Action<bool, string> _del){
			_request = _www;
			_delegate = _del;
		}

		public WWW Request{
			get{return _request;}
		}

		public Action<bool, string> Delegate{
			get{return _delegate;}
		}
	}

	public abstract class WebService {
		private string _service;
		protected string _endpoint;
		protected Dictionary<string, string> _headers;
		public enum EAction {POST, GET, PUT, DELETE};
		private  string _protocol = "http";
		private  string _url = string.Empty ; 

		protected WebService (){
		}

		private void SetEndPoint(){
			if (string.IsNullOrEmpty (_service))
				_endpoint = _protocol + "://" + _url + "/";
			else
				_endpoint = _protocol + "://" + _url + "/" + _service + "/";
		}

		public string protocol{
			get{ return _protocol;}
			set{ _protocol = value; SetEndPoint();}
		}
		public string url{
			get{ return _url;}
			set{ _url = value; SetEndPoint();}
		}
		public string service{
			get{return _service;}
			set{_service = value; SetEndPoint();}
		}

		protected string GetResource(string node){
			return _endpoint + node;
		}

		// Encapsula la funcionalidad de WWW de acuerdo a la acción enviada
		protected RequestParams Request(string _uri, Action<bool, string> _delegate, EAction _action, string _arg) {
			// POST sends the query as the body and GET sends none; PUT and DELETE return null.
			switch (_action) {
			case EAction.POST:
				return BuildRequestParams (_uri, _delegate, _arg);
			case EAction.GET:
				return BuildRequestParams (_uri, _delegate, null);
			default:
				return null;
			}
		}

		protected RequestParams BuildRequestParams(string url, Action<bool, string> _delegate, string _query){
			byte[] _bquery = null;
			if (_query != null)
				_bquery = System.Text.Encoding.ASCII.GetBytes(_query);
			
			// WWW starts the transfer as soon as it is constructed, so the request is already
			// under way when it is wrapped.
			WWW _www = new WWW (url, _bquery, _headers);
			
			return new RequestParams(_www, _delegate);
		}
		
		protected IEnumerator SendRequest(RequestParams _params) {
			yield return _params.Request;
			
			WWW _www = _params.Request;
			Action<bool, string> callback = _params.Delegate;
			
			if (_www.error == null)
				callback (true, _www.text);
			 else
				callback (false, _www.error);
		}


	}
}
