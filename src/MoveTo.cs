/*
 * Slides the local position to toPosition over time seconds, and then back to its start when
 * moveBackAtTime is set.
 */
using UnityEngine;
using System.Collections;

public class MoveTo : MonoBehaviour {
	public Vector3 toPosition;
	public float time;
	public bool moveBackAtTime;

	public void move(){
		StartCoroutine (Move ());
	}

	IEnumerator Move(){
		Vector3 from = transform.localPosition;
		yield return Step (from, toPosition);
		if (moveBackAtTime)
			yield return Step (toPosition, from);
	}

	IEnumerator Step(Vector3 from, Vector3 to){
		for (float t = 0f; t < time; t += Time.deltaTime) {
			transform.localPosition = Vector3.Lerp (from, to, t / time);
			yield return null;
		}
		// The object ends exactly on to. With time zero or less the loop never runs, and this
		// jumps there at once.
		transform.localPosition = to;
	}
}
