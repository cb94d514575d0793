// Stand-in for NGUI's NGUITools (not NGUI): the console is the speaker.
using UnityEngine;

public static class NGUITools {
	public static void PlaySound(AudioClip clip, float volume) {
		Debug.Log ("plays " + clip.name + " at volume " + volume);
	}
}
