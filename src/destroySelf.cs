/*
 * Destroys its own game object after more than half a second.
 */
using UnityEngine;

public class destroySelf : MonoBehaviour {
	float t;
	void Update(){
		t += Time.deltaTime;
		if(t > 0.5f)
		{
			Destroy (this.gameObject);
		}
	}
}
