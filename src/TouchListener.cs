/*
 * Sends this object's name to ModelList.Instance.AnimateModel on OnTouchDown.
 */
using UnityEngine;

public class TouchListener:MonoBehaviour {
	void OnTouchDown(){
		ModelList.Instance.AnimateModel (gameObject.name);
	}
}
