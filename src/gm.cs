using UnityEngine;

/// <summary>
/// The level's game manager (tag "gm"): counts the sensors left and pauses play. It outlives scene
/// loads, so retry and the next level keep the same one.
/// </summary>
public class gm : MonoBehaviour {
	int sensorCount;

	void Awake () {
		DontDestroyOnLoad(gameObject);
		// Play waits behind the tap prompt until the jump button or Space.
		pause();
	}

	public void sensorCountIncrease(){
		sensorCount++;
	}

	public void sensorCountDecrease(){
		sensorCount--;
	}

	public int getSensorCount(){
		return sensorCount;
	}

	public void pause(){
		Time.timeScale = 0;
	}

	public void unpause(){
		Time.timeScale = 1;
	}

	public bool checkPause(){
		return Time.timeScale == 0;
	}

	// The reloaded level's sensors count themselves again.
	public void resetLevel(){
		sensorCount = 0;
	}
}
