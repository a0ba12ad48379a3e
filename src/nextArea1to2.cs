/*
 * Shows a door that is open only while the game manager reports zero sensors, checked every frame.
 * When an object tagged Player enters its trigger while the door is open, it pauses the game
 * manager. It then shows an end screen through the uiJump component on the object named _UI. On
 * Level30 that is the finish screen. On other levels it is the win screen, and the next level's
 * unlock flag is saved as 1 in PlayerPrefs.
 */
using UnityEngine;

public class nextArea1to2 : MonoBehaviour {
	
	tk2dSprite s;

	//gm
	GameObject gamemanager;
	GameObject uiJ;
	GameObject player;

	/// <summary>
	/// Only Update sets this, so a trigger entry sees the door state from the most recent Update.
	/// </summary>
	bool open;

	// Use this for initialization
	void Start () {
		s = GetComponent<tk2dSprite>();
	}
	
	void Update () {
		gamemanager = GameObject.FindGameObjectWithTag("gm");
		gm gm = gamemanager.GetComponent<gm>();
		// Zero sensors opens the door; any other count, including a negative one, closes it.
		if(gm.getSensorCount() == 0)
		{
			open = true;
			s.SetSprite("doorOpen");
		}
		else
		{
			open = false;
			s.SetSprite("door");
		}
	}

	void OnTriggerEnter(Collider other)
	{
		gamemanager = GameObject.FindGameObjectWithTag("gm");
		gm gm = gamemanager.GetComponent<gm>();
		if(other.gameObject.tag == "Player" && open) {
			// Every scene name except Level30 takes the win path; a name not listed in the switch
			// below shows the win screen but unlocks nothing.
			if(Application.loadedLevelName != "Level30"){
				gm.pause();
				uiJ = GameObject.Find("_UI");
				uiJump l = uiJ.GetComponent<uiJump>();
				l.displayWin();
				switch (Application.loadedLevelName){
				case "Level1":
					// For example, finishing Level1 writes lvl2Lock = 1; each key is one number
					// above the current level.
					PlayerPrefs.SetInt("lvl2Lock",1);
					break;
				case "Level2":
					PlayerPrefs.SetInt("lvl3Lock",1);
					break;
				case "Level3":
					PlayerPrefs.SetInt("lvl4Lock",1);
					break;
				case "Level4":
					PlayerPrefs.SetInt("lvl5Lock",1);
					break;
				case "Level5":
					PlayerPrefs.SetInt("lvl6Lock",1);
					break;
				case "Level6":
					PlayerPrefs.SetInt("lvl7Lock",1);
					break;
				case "Level7":
					PlayerPrefs.SetInt("lvl8Lock",1);
					break;
				case "Level8":
					PlayerPrefs.SetInt("lvl9Lock",1);
					break;
				case "Level9":
					PlayerPrefs.SetInt("lvl10Lock",1);
					break;
				case "Level10":
					PlayerPrefs.SetInt("lvl11Lock",1);
					break;
				case "Level11":
					PlayerPrefs.SetInt("lvl12Lock",1);
					break;
				case "Level12":
					PlayerPrefs.SetInt("lvl13Lock",1);
					break;
				case "Level13":
					PlayerPrefs.SetInt("lvl14Lock",1);
					break;
				case "Level14":
					PlayerPrefs.SetInt("lvl15Lock",1);
					break;
				case "Level15":
					PlayerPrefs.SetInt("lvl16Lock",1);
					break;
				case "Level16":
					PlayerPrefs.SetInt("lvl17Lock",1);
					break;
				case "Level17":
					PlayerPrefs.SetInt("lvl18Lock",1);
					break;
				case "Level18":
					PlayerPrefs.SetInt("lvl19Lock",1);
					break;
				case "Level19":
					PlayerPrefs.SetInt("lvl20Lock",1);
					break;
				case "Level20":
					PlayerPrefs.SetInt("lvl21Lock",1);
					break;
				case "Level21":
					PlayerPrefs.SetInt("lvl22Lock",1);
					break;
				case "Level22":
					PlayerPrefs.SetInt("lvl23Lock",1);
					break;
				case "Level23":
					PlayerPrefs.SetInt("lvl24Lock",1);
					break;
				case "Level24":
					PlayerPrefs.SetInt("lvl25Lock",1);
					break;
				case "Level25":
					PlayerPrefs.SetInt("lvl26Lock",1);
					break;
				case "Level26":
					PlayerPrefs.SetInt("lvl27Lock",1);
					break;
				case "Level27":
					PlayerPrefs.SetInt("lvl28Lock",1);
					break;
				case "Level28":
					PlayerPrefs.SetInt("lvl29Lock",1);
					break;
				case "Level29":
					PlayerPrefs.SetInt("lvl30Lock",1);
					break;
				}
			} else {
				gm.pause();
				uiJ = GameObject.Find("_UI");
				uiJump l = uiJ.GetComponent<uiJump>();
				l.displayFinish();
			}
		}
	}
}
