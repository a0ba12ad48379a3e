using UnityEngine;

public class sensor : MonoBehaviour {
    tk2dSprite s;
	GameObject gameManager;
	bool counted;
	bool enabled;

	public AudioClip onSound;
    // Use this for initialization
    void Start () {
		s = GetComponent<tk2dSprite> ();
	}
	
	// Update is called once per frame
	void Update () {
		gameManager = GameObject.FindGameObjectWithTag("gm");
		gm gmscript = gameManager.GetComponent<gm>();
		
		// Registers with the manager once; counted stops later frames from raising the count
		// again.
		if (gmscript && !counted) {
			gmscript.sensorCountIncrease ();
			counted = true;
		}
	}

    void OnTriggerEnter(Collider other)
	{
		// enabled makes each sensor lower the count at most once, however often the player
		// re-enters.
		if(other.name == "player" && !enabled)
		{
			s.SetSprite("sensor0");
			gameManager = GameObject.FindGameObjectWithTag("gm");
			gm gmscript = gameManager.GetComponent<gm>();
			gmscript.sensorCountDecrease ();
			enabled = true;

			audio.clip = onSound;
			audio.Play();
		}
	}
}
