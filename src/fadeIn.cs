using UnityEngine;

public class fadeIn : MonoBehaviour {

	Color color;

	// Update is called once per frame
	void Update () {
		// Alpha drops 0.02 per frame, so the object is transparent after 50 frames.
		color = renderer.material.color;
		color.a -= 0.02f;
		renderer.material.color = color;
	}
}
