// Stand-in for Unity's WWW and WWWForm (not Unity): the request is made, and done, when the
// WWW is made.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace UnityEngine {
	public class WWWForm {
		private readonly StringBuilder _fields = new StringBuilder ();

		public void AddField(string fieldName, string value) {
			_fields.Append ((_fields.Length > 0 ? "&" : "") + Uri.EscapeDataString (fieldName) + "=" + Uri.EscapeDataString (value));
		}

		public byte[] data { get { return Encoding.UTF8.GetBytes (_fields.ToString ()); } }

		public Dictionary<string, string> headers {
			get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; }
		}
	}

	public class WWW {
		private static readonly HttpClient _client = new HttpClient ();

		public string text { get; private set; }
		public string error { get; private set; }

		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) {}

		// Posts postData with these headers, or gets the url where postData is null.
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) {
			HttpRequestMessage request = new HttpRequestMessage (postData == null ? HttpMethod.Get : HttpMethod.Post, url);
			if (postData != null)
				request.Content = new ByteArrayContent (postData);
			foreach (KeyValuePair<string, string> header in headers ?? new Dictionary<string, string> ())
				if (request.Content == null || !request.Content.Headers.TryAddWithoutValidation (header.Key, header.Value))
					request.Headers.TryAddWithoutValidation (header.Key, header.Value);
			try {
				HttpResponseMessage response = _client.Send (request);
				text = response.Content.ReadAsStringAsync ().Result;
				if (!response.IsSuccessStatusCode)
					error = (int) response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				error = e.Message;
			}
		}
	}
}
