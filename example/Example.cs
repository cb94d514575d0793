// Plays Unity's part, and no more: it sets the application's folders to the shipped ones, makes
// the scene's GameObject with the start class and sends it Start, then takes each line read as
// the name of an object touched; it lists the scene's objects at first and on an empty line.
using System;
using System.IO;
using UnityEngine;

public static class Example {
	public static void Main(string[] args) {
		Begin (args.Length > 0 ? args[0] : "");
		for (string line = ""; line != null; line = Console.ReadLine ())
			if (line == "")
				List ();
			else
				Touch (line);
	}

	public static void UseShippedAssets() {
		Application.dataPath = Path.Combine (AppContext.BaseDirectory, "assets");
		Application.persistentDataPath = Path.Combine (Application.dataPath, "persistent");
	}

	public static void Begin(string mail) {
		UseShippedAssets ();
		GameObject game = new GameObject ("Game");
		game.AddComponent<GameController> ().mail = mail;
		game.SendMessage ("Start", SendMessageOptions.RequireReceiver);
	}

	// What Unity's raycast would hit: the object of that name, where its collider is on.
	public static void Touch(string name) {
		GameObject touched = GameObject.Find (name);
		if (touched != null && touched.collider != null && touched.collider.enabled)
			touched.SendMessage ("OnTouchDown", SendMessageOptions.RequireReceiver);
		else
			Console.WriteLine ("Nothing is there: " + name);
	}

	// The stand-in for the renderer.
	static void List() {
		foreach (GameObject o in UnityEngine.Object.FindObjectsOfType<GameObject> ())
			Console.WriteLine (o.name + " at " + o.transform.localPosition);
	}
}
