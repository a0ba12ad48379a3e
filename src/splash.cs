/*
 * Starts the assigned fade controller's fade 2.95 seconds after the first frame and destroys this
 * object at 3 seconds.
 */
using UnityEngine;

public class splash : MonoBehaviour {
	float t = 0.0f;
	float tt = 0.0f;
	public fadeController fadecontroller;
	
	// Update is called once per frame
	void Update () {
		t += Time.deltaTime;
		tt += Time.deltaTime;
		
		if (t >= 2.95f) {
			fadecontroller.fs = fadeController.fadeState.start;
		}
		
		if (tt >= 3.0f) {
			Destroy(gameObject);
		}
	}
}
