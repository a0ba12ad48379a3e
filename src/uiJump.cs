/*
 * Drives the in-level interface: a jump button, an end screen with retry and next-level buttons,
 * and a tap prompt. All four buttons send their press through work to HandleButton, which picks an
 * action by the pressed item's object name. The game manager, found by the tag gm, is asked for
 * its pause state. The first jump or Space press while paused unpauses the game and hides the
 * prompt. displayWin, displayLose and displayFinish open the end screen, hide the jump button and
 * write a result message into the starsTXT text if that object exists.
 */
using UnityEngine;

public class uiJump : MonoBehaviour {
	//ui buttons
	public tk2dUIItem jump;
	public tk2dUIItem nextLevel;
	public tk2dUIItem retry;

	public tk2dUIItem _nextLevel;

	//ui screen 
	public GameObject gameEndUI;

	public GameObject tap;

	GameObject jumpObj;
	GameObject gameManager;

	void Start(){
		gameEndUI.SetActive(false);
		tap.SetActive(true);

		_nextLevel.gameObject.SetActive(false);
		retry.gameObject.SetActive(false);
	}

	void Update(){
		checkInput ();
	}

	void checkInput(){
		gameManager = GameObject.FindGameObjectWithTag("gm");
		gm gm = gameManager.GetComponent<gm>();

		// Space works like the jump button for leaving the pause and hiding the tap prompt,
		// but not behind an end screen.
		if(Input.GetKeyDown(KeyCode.Space)){
			if(gm.checkPause() && !gameEndUI.activeSelf){
				unPause();
				tap.SetActive(false);
			}
		}
	}

	void OnEnable () {
		jump.OnDownUIItem += work;
		nextLevel.OnDownUIItem += work;
		retry.OnDownUIItem += work;

		_nextLevel.OnDownUIItem += work;
	}

	void textWork(string s){
		jump.gameObject.SetActive(false);
		
		GameObject tObj = GameObject.Find("starsTXT");

		if(tObj)
		{
			setTextMesh tM = tObj.GetComponent<setTextMesh>();
			tM.setText(s);
		}
	}

	public void displayWin(){
		gameEndUI.SetActive(true);
		_nextLevel.gameObject.SetActive(true);
		
		textWork("SUCCESS!!");
	}

	public void displayLose(){
		gameEndUI.SetActive(true);
		retry.gameObject.SetActive(true);
		
		textWork("FAIL");
	}

	public void displayFinish(){
		gameEndUI.SetActive(true);

		textWork("~GG~");
	}

	void unPause(){
		gameManager = GameObject.FindGameObjectWithTag("gm");
		gm gm = gameManager.GetComponent<gm>();
		gm.unpause();
	}

	void work (tk2dUIItem item){
		HandleButton(item.name);
	}

	void HandleButton(string name )
	{
		int lv = Application.loadedLevel;
		// Cases match the button's game object name, not the field that holds it; any unmatched
		// name falls to default and does nothing.
		switch(name)
		{
		case "jump":
			gameManager = GameObject.FindGameObjectWithTag("gm");
			gm gm = gameManager.GetComponent<gm>();
			if(gm.checkPause()){
				unPause();
				tap.SetActive(false);
			}
			
			jumpObj = GameObject.FindGameObjectWithTag("Player");
			playerController pC = jumpObj.GetComponent<playerController>();
			pC.jump();
			break;
		case "nL":
			unPause();
			
			gameManager = GameObject.FindGameObjectWithTag("gm");
			// The manager is destroyed before scene index 1 loads, whereas retry keeps it and
			// calls resetLevel.
			Destroy(gameManager.gameObject);
			Application.LoadLevel(1);
			break;
		case "retry":
			gameManager = GameObject.FindGameObjectWithTag("gm");
			gm gm2 = gameManager.GetComponent<gm>();
			gm2.resetLevel();
			
			Application.LoadLevel(lv);
			break;
		case "nnnnn":
			Application.LoadLevel(lv+1);
			break;
		default:
			
			break;
		}
	}
}
