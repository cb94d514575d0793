using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection ("server")]
public class GameTests {
	public GameTests() {
		// xUnit makes a new instance for each test, so every test starts with an empty scene and
		// no service instance.
		Host.ClearScene ();
	}

	[Fact]
	public void StartLaysOutTheRingOfChests() {
		Example.Begin ("player@mail.example");
		Model[] models = ModelList.Instance.GetModelList ();
		// The expected points lie around the origin at a distance of about 25, one every 45
		// degrees. Index 0 is (0, 0, 25) and index 1 is (18, 0, 18).
		float[] x = { 0, 18, 25, 18, 0, -18, -25, -18 }, z = { 25, 18, 0, -18, -25, -18, 0, 18 };
		for (int i = 0; i < 8; i++) {
			Transform chest = GameObject.Find (models[i].Name).transform;
			Assert.Equal (new Vector3 (x[i], 0, z[i]), chest.localPosition);
			// Each chest turns 45 degrees more than the one before, from -180 at index 0 to 135 at
			// index 7.
			Assert.Equal (new Vector3 (0, -180 + 45 * i, 0), chest.localRotation.eulerAngles);
			Assert.Equal (models[i].Name == "Tree" ? 5 : 10, chest.localScale.x);
		}
		Assert.Equal (8, models.Select (m => m.Name).Distinct ().Count ());
		Assert.Single (models, m => m.IsWinner);

		ModelList.Instance.client = new GameObject ("client");
		HashSet<string> winners = new HashSet<string> (), firsts = new HashSet<string> ();
		// Over 300 reloads, each of the eight names must be the winner, and be first, at least
		// once.
		for (int i = 0; i < 300; i++) {
			ModelList.Instance.LoadModels ();
			winners.Add (Array.Find (ModelList.Instance.GetModelList (), m => m.IsWinner).Name);
			firsts.Add (ModelList.Instance.GetModelList ()[0].Name);
		}
		Assert.Equal (8, winners.Count);
		Assert.Equal (8, firsts.Count);
	}

	[Fact]
	public void TouchingAChestPlaysItAndTheWinnerOpensThePrizePage() {
		Example.Begin ("player@mail.example");
		Model[] models = ModelList.Instance.GetModelList ();
		string loser = Array.Find (models, m => !m.IsWinner).Name, winner = Array.Find (models, m => m.IsWinner).Name;

		string log = Host.Output (() => Example.Touch (loser));
		Assert.Contains (loser + " plays its animation", log);
		Assert.Contains ("plays lostClip at volume 1.5", log);
		Assert.DoesNotContain ("opens", log);
		// A loser that was touched no longer answers, because Touch finds it gone or its collider
		// off.
		Assert.StartsWith ("Nothing is there: " + loser, Host.Output (() => Example.Touch (loser)));

		log = Host.Output (() => Example.Touch (winner));
		// Environment.NewLine ends the match, so "1.5" cannot pass for "1".
		Assert.Contains ("plays wonClip at volume 1" + Environment.NewLine, log);
		// %40 is the escaped @. The 14 digits fit a yyyyMMddHHmmss timestamp, and 40 hex digits
		// are the length of a SHA-1 hash.
		Assert.Matches (@"opens http://127\.0\.0\.1:5080/soltebex/show\?email=player%40mail\.example&timestamp=\d{14}&ra=1&language=es&signature=[0-9a-f]{40}", log);
	}

	[Fact]
	public void RefusedRegistrationLaysOutNoChests() {
		Assert.Contains ("400 Bad Request", Host.Output (() => Example.Begin ("")));
		Assert.Equal (new string[] { "Game", "SOLTEBEXService" }, UnityEngine.Object.FindObjectsOfType<GameObject> ().Select (o => o.name));
	}

	[Fact]
	public void DestroyTakesTheModelOutOfTheScene() {
		Example.Begin ("player@mail.example");
		Model model = ModelList.Instance.GetModelList ()[0];
		model.Destroy ();
		Assert.Null (GameObject.Find (model.Name));
	}
}
