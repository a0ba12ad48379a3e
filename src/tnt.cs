using UnityEngine;

public class tnt : MonoBehaviour {
	tk2dSprite sprite;
	bool triggered;
	float explodeTimer;
	// Use this for initialization
	void Start () {
		sprite = GetComponent<tk2dSprite> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (triggered) {
			explodeTimer += Time.deltaTime;
		}
	}

	void OnTriggerEnter(Collider other) {
		// Any collider triggers it; the timer then runs from that first contact.
		if (!triggered) {
			triggered = true;
		}
	}
}
