// Test helpers: the console, the scene, and the web-service stand-in.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host {
	// Takes every object out of the scene, the web service's too.
	public static void ClearScene() {
		foreach (GameObject o in UnityEngine.Object.FindObjectsOfType<GameObject> ())
			UnityEngine.Object.Destroy (o);
		SOLTEBEXService.DestroyInstance ();
	}

	// What the action writes on the console.
	public static string Output(Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}

// Starts the web-service stand-in for the tests of its collection, and stops it after them.
public class ServerFixture : IDisposable {
	private readonly StubServer _server;

	public ServerFixture() {
		Example.UseShippedAssets ();
		_server = new StubServer (FileHelper.PersistentPath ("config.xml"));
		_server.Start ();
	}

	public void Dispose() {
		_server.Stop ();
	}
}

[CollectionDefinition ("server")]
public class ServerCollection : ICollectionFixture<ServerFixture> {}
