/*
 * A click on the tk2d button sets the fade controller to fade out; once the controller reports
 * ready, LevelSelection loads.
 */
using UnityEngine;

public class startGame : MonoBehaviour {

	public tk2dUIItem sGame;
	public fadeController fadecontroller;
	bool isReady;

	void Update(){
		isReady = fadecontroller.ready();
		if(isReady){
			startTheGame();
		}
	}

	void OnEnable(){
		sGame.OnClick += fadeOut;
	}

	void fadeOut(){
		fadecontroller.fs = fadeController.fadeState._out;
	}

	void startTheGame(){
		Application.LoadLevel ("LevelSelection");
	}
}
