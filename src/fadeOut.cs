using UnityEngine;

public class fadeOut : MonoBehaviour {
	Color color;
	void Start(){
		// Alpha starts at 0 and rises 0.02 per frame, reaching full after 50 frames.
		// The material keeps its own colour.
		color = renderer.material.color;
		color.a = 0;
		renderer.material.color = color;
	}
	// Update is called once per frame
	void Update () {
		color = renderer.material.color;
		color.a += 0.02f;
		renderer.material.color = color;
	}
}
