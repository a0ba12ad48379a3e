using UnityEngine;

public class sensor : MonoBehaviour {
    tk2dSprite s;
	GameObject gameManager;
	bool counted;
	bool touched;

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
		// touched makes each sensor lower the count at most once, however often the player
		// re-enters.
		if(other.name == "player" && !touched)
		{
			s.SetSprite("sensor0");
			gameManager = GameObject.FindGameObjectWithTag("gm");
			gm gmscript = gameManager.GetComponent<gm>();
			gmscript.sensorCountDecrease ();
			touched = true;

			audio.clip = onSound;
			audio.Play();
		}
	}
}
