// Stand-in for the SOLTEBEX, login and video web services (not the real ones): it listens at the
// address that config.xml names, keeps in memory what each path receives, and answers each
// request with what it recorded; a request without the field that its path needs is refused.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;

public class StubServer {
	private readonly HttpListener _listener = new HttpListener ();
	// The field that each path needs, null where it needs none.
	private readonly Dictionary<string, string> _required = new Dictionary<string, string> ();
	private readonly Dictionary<string, List<NameValueCollection>> _received = new Dictionary<string, List<NameValueCollection>> ();

	public StubServer(string config) {
		XElement root = XDocument.Load (config).Root;
		XElement endpoint = root.Element ("endpoint");
		string service = "/" + endpoint.Attribute ("service").Value + "/";
		_required[service + "register"] = "email";
		_required[service + "registerDevice"] = "deviceToken";
		_required[new Uri (root.Element ("login-ws").Attribute ("url").Value).AbsolutePath] = "email";
		_required[new Uri (root.Element ("video-ws").Attribute ("url").Value).AbsolutePath] = null;
		_listener.Prefixes.Add (endpoint.Attribute ("protocol").Value + "://" + endpoint.Attribute ("url").Value + "/");
	}

	public static void Main(string[] args) {
		new StubServer (args.Length > 0 ? args[0] : Path.Combine (AppContext.BaseDirectory, "config.xml")).Start ();
		Console.WriteLine ("Listening; Ctrl+C stops.");
		Thread.Sleep (Timeout.Infinite);
	}

	public void Start() {
		_listener.Start ();
		new Thread (Serve) { IsBackground = true }.Start ();
	}

	public void Stop() {
		_listener.Close ();
	}

	private void Serve() {
		try {
			while (true)
				Answer (_listener.GetContext ());
		} catch (HttpListenerException) {
			// Stop closed the listener: GetContext can fail before IsListening turns false.
		} catch (ObjectDisposedException) {
		}
	}

	private void Answer(HttpListenerContext context) {
		string path = context.Request.Url.AbsolutePath, field, answer;
		NameValueCollection form = HttpUtility.ParseQueryString (new StreamReader (context.Request.InputStream).ReadToEnd ());
		if (!_required.TryGetValue (path, out field)) {
			context.Response.StatusCode = 404;
			answer = "nothing at " + path;
		} else if (field != null && string.IsNullOrEmpty (form[field])) {
			context.Response.StatusCode = 400;
			answer = "no " + field;
		} else {
			if (!_received.ContainsKey (path))
				_received[path] = new List<NameValueCollection> ();
			_received[path].Add (form);
			answer = path + " #" + _received[path].Count + ": " + string.Join (", ", form.AllKeys.Select (k => k + "=" + form[k]));
		}
		Console.WriteLine (context.Request.HttpMethod + " " + path + " -> " + context.Response.StatusCode + " " + answer);
		context.Response.Close (Encoding.UTF8.GetBytes (answer), false);
	}
}
