using UnityEngine;

/// <summary>
/// Fades its object (the black cover) with fadeIn or fadeOut, as fs says.
/// </summary>
public class fadeController : MonoBehaviour {
	public enum fadeState { idle, start, _out }
	public fadeState fs;

	// Update is called once per frame
	void Update () {
		// start fades the cover away, _out brings it back.
		if (fs == fadeState.start && !GetComponent<fadeIn>()) {
			gameObject.AddComponent<fadeIn>();
		}
		if (fs == fadeState._out && !GetComponent<fadeOut>()) {
			Destroy(GetComponent<fadeIn>());
			gameObject.AddComponent<fadeOut>();
		}
	}

	// True once the fade out is complete.
	public bool ready(){
		return fs == fadeState._out && renderer.material.color.a >= 1;
	}
}
