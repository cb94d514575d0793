using System;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using UnityEngine;
using Xunit;

[Collection ("server")]
public class WebTests {
	class Receiver : MonoBehaviour {
		public WWW response;

		void OnWebServiceResponse(WWW www) {
			response = www;
		}
	}

	public WebTests() {
		Example.UseShippedAssets ();
		XMLParserHelper.Instance.Open (FileHelper.PersistentPath ("config.xml"));
	}

	static Tuple<bool, string> Answer(Action<Action<bool, string>> call) {
		Tuple<bool, string> answer = null;
		call ((success, text) => answer = Tuple.Create (success, text));
		return answer;
	}

	static string Respond(Func<GameObject, System.Collections.IEnumerator> call) {
		GameObject obj = new GameObject ("receiver");
		Receiver receiver = obj.AddComponent<Receiver> ();
		// The coroutine has already finished here, so the object can be destroyed before its
		// response is read.
		receiver.StartCoroutine (call (obj));
		UnityEngine.Object.Destroy (obj);
		return receiver.response.text;
	}

	[Fact]
	public void RegisterPostsThePlayerOrGivesTheError() {
		Tuple<bool, string> answer = Answer (done => SOLTEBEXService.instance.Register ("player@mail.example", true, false, done));
		Assert.True (answer.Item1);
		Assert.Matches (@"^/soltebex/register #\d+: email=player@mail.example, timestamp=\d{14}, newsletter=1, adult=0$", answer.Item2);

		answer = Answer (done => SOLTEBEXService.instance.StartCoroutine (WebHelper.Instance.Register ("other@mail.example", false, true, done)));
		Assert.True (answer.Item1);
		Assert.Matches (@": email=other@mail.example, timestamp=\d{14}, newsletter=0, adult=1$", answer.Item2);

		// An empty mail fails with the WWW's error, "400 Bad Request", built from the status and
		// reason, not with the body "no email".
		Assert.Equal (Tuple.Create (false, "400 Bad Request"), Answer (done => SOLTEBEXService.instance.Register ("", true, true, done)));
	}

	[Fact]
	public void RegisterDevicePostsTheDevice() {
		Tuple<bool, string> answer = Answer (done => SOLTEBEXService.instance.RegisterDevice ("token-1", "android", "pt", done));
		Assert.True (answer.Item1);
		Assert.Matches (@"^/soltebex/registerDevice #\d+: deviceToken=token-1, platformCode=android, language=pt$", answer.Item2);
	}

	[Fact]
	public void ShowGivesTheSignedPageAddress() {
		// The + in the mail checks that it survives escaping into the query and comes back
		// unchanged.
		Tuple<bool, string> answer = Answer (done => SOLTEBEXService.instance.Show ("player+chests@mail.example", "1", "pt", done));
		Assert.True (answer.Item1);
		Uri address = new Uri (answer.Item2);
		NameValueCollection field = HttpUtility.ParseQueryString (address.Query);
		Assert.Equal ("http://127.0.0.1:5080/soltebex/show", address.GetLeftPart (UriPartial.Path));
		Assert.Equal (new string[] { "player+chests@mail.example", "1", "pt" }, new string[] { field["email"], field["ra"], field["language"] });
		// The signature is the lowercase SHA-1 hex of email, timestamp, ra and language as decoded
		// from the query, joined and followed by the fixed salt string.
		string signed = field["email"] + field["timestamp"] + field["ra"] + field["language"] + "SIGNATURE_SALT_PLACEHOLDER";
		Assert.Equal (Convert.ToHexStringLower (SHA1.HashData (Encoding.UTF8.GetBytes (signed))), field["signature"]);
	}

	[Fact]
	public void LoginPostsTheMail() {
		WebHelper.Instance.Mail = "player@mail.example";
		// The mail is set on the shared WebHelper first, and the login post carries it from there.
		Assert.Matches (@"^/login #\d+: email=player@mail.example, timestamp=\d{14}$", Respond (obj => WebHelper.Instance.Call_LoginWS (obj, true)));
	}

	[Fact]
	public void VideoPostsItsFields() {
		WebHelper.Instance.Mail = "other@mail.example";
		WebHelper.Instance.Language = "pt";
		// "ar-1" comes back as the ra field, with the mail and language taken from WebHelper.
		Assert.Matches (@"^/video #\d+: email=other@mail.example, timestamp=\d{14}, ra=ar-1, language=pt$", Respond (obj => WebHelper.Instance.Call_VideoWS ("ar-1", obj)));
	}
}
