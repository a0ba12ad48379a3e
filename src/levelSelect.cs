/*
 * Runs a level-select screen. Each frame it reads unlock flags from PlayerPrefs and shows or hides
 * the level buttons. When a button is pressed, it maps the button's GameObject name to a scene
 * name and loads that scene. OnEnable wires every level button to level and the reset button to r.
 * level passes the item name to HandleButton, which stores the scene in levelToLoad and then calls
 * startTheGame. r writes 0 to the unlock keys for levels 2 to 30, so the next Update hides those
 * buttons.
 */
using UnityEngine;

public class levelSelect : MonoBehaviour {

	/// <summary>
	/// Level buttons set in the Inspector. Each GameObject's name must be exactly "lvl" plus its
	/// number (for example "lvl7"), because HandleButton switches on item.name, not on which field
	/// holds the item.
	/// </summary>
	public tk2dUIItem lvl1;
	public tk2dUIItem lvl2;
	public tk2dUIItem lvl3;
	public tk2dUIItem lvl4;
	public tk2dUIItem lvl5;
	public tk2dUIItem lvl6;
	public tk2dUIItem lvl7;
	public tk2dUIItem lvl8;
	public tk2dUIItem lvl9;
	public tk2dUIItem lvl10;
	public tk2dUIItem lvl11;
	public tk2dUIItem lvl12;
	public tk2dUIItem lvl13;
	public tk2dUIItem lvl14;
	public tk2dUIItem lvl15;
	public tk2dUIItem lvl16;
	public tk2dUIItem lvl17;
	public tk2dUIItem lvl18;
	public tk2dUIItem lvl19;
	public tk2dUIItem lvl20;
	public tk2dUIItem lvl21;
	public tk2dUIItem lvl22;
	public tk2dUIItem lvl23;
	public tk2dUIItem lvl24;
	public tk2dUIItem lvl25;
	public tk2dUIItem lvl26;
	public tk2dUIItem lvl27;
	public tk2dUIItem lvl28;
	public tk2dUIItem lvl29;
	public tk2dUIItem lvl30;
	/// <summary>
	/// Button whose press clears every stored unlock flag through r.
	/// </summary>
	public tk2dUIItem reset;
	public fadeController fadecontroller;
	/// <summary>
	/// Scene name chosen by HandleButton and read by startTheGame; it starts as null and keeps its
	/// last value between presses.
	/// </summary>
	string levelToLoad;
	/// <summary>
	/// Written by checkLocked but never read.
	/// </summary>
	bool set = false;


	// Update is called once per frame
	void Update () {
		// Polling every frame means a changed PlayerPrefs value, such as one written by r, shows
		// on screen by the next frame without any extra refresh call.
		checkLocked ();
	}

	/// <summary>
	/// Maps each stored flag to button visibility: 0 hides the button and 1 shows it.
	/// PlayerPrefs.GetInt returns 0 for a key that was never set, so a fresh install shows only
	/// level 1. Any other stored value, such as 2, matches neither test and leaves the button as it
	/// was.
	/// </summary>
	void checkLocked(){
		// Level 1 has no unlock key and is never touched here, so it stays in whatever state the
		// scene gives it.
		if (PlayerPrefs.GetInt ("lvl2Lock") == 0){
			lvl2.gameObject.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("lvl2Lock") == 1){
			lvl2.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl3Lock") == 0){
			lvl3.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl3Lock") == 1){
			lvl3.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl4Lock") == 0){
			lvl4.gameObject.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("lvl4Lock") == 1){
			lvl4.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl5Lock") == 0){
			lvl5.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl5Lock") == 1){
			lvl5.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl6Lock") == 0){
			lvl6.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl6Lock") == 1){
			lvl6.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl7Lock") == 0){
			lvl7.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl7Lock") == 1){
			lvl7.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl8Lock") == 0){
			lvl8.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl8Lock") == 1){
			lvl8.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl9Lock") == 0){
			lvl9.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl9Lock") == 1){
			lvl9.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl10Lock") == 0){
			lvl10.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl10Lock") == 1){
			lvl10.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl11Lock") == 0){
			lvl11.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl11Lock") == 1){
			lvl11.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl12Lock") == 0){
			lvl12.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl12Lock") == 1){
			lvl12.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl13Lock") == 0){
			lvl13.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl13Lock") == 1){
			lvl13.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl14Lock") == 0){
			lvl14.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl14Lock") == 1){
			lvl14.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl15Lock") == 0){
			lvl15.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl15Lock") == 1){
			lvl15.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl16Lock") == 0){
			lvl16.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl16Lock") == 1){
			lvl16.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl17Lock") == 0){
			lvl17.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl17Lock") == 1){
			lvl17.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl18Lock") == 0){
			lvl18.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl18Lock") == 1){
			lvl18.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl19Lock") == 0){
			lvl19.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl19Lock") == 1){
			lvl19.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl20Lock") == 0){
			lvl20.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl20Lock") == 1){
			lvl20.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl21Lock") == 0){
			lvl21.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl21Lock") == 1){
			lvl21.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl22Lock") == 0){
			lvl22.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl22Lock") == 1){
			lvl22.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl23Lock") == 0){
			lvl23.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl23Lock") == 1){
			lvl23.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl24Lock") == 0){
			lvl24.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl24Lock") == 1){
			lvl24.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl25Lock") == 0){
			lvl25.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl25Lock") == 1){
			lvl25.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl26Lock") == 0){
			lvl26.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl26Lock") == 1){
			lvl26.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl27Lock") == 0){
			lvl27.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl27Lock") == 1){
			lvl27.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl28Lock") == 0){
			lvl28.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl28Lock") == 1){
			lvl28.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl29Lock") == 0){
			lvl29.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl29Lock") == 1){
			lvl29.gameObject.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("lvl30Lock") == 0){
			lvl30.gameObject.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lvl30Lock") == 1){
			lvl30.gameObject.SetActive(true);
		}
		set = true;
	}

	/// <summary>
	/// Subscribes to the press-down event, so a level loads as soon as the button is pressed rather
	/// than on release. All thirty fields and reset must be assigned, or this throws before the
	/// remaining handlers are attached.
	/// </summary>
	void OnEnable() {
		lvl1.OnDownUIItem += level;
		lvl2.OnDownUIItem += level;
		lvl3.OnDownUIItem += level;
		lvl4.OnDownUIItem += level;
		lvl5.OnDownUIItem += level;
		lvl6.OnDownUIItem += level;
		lvl7.OnDownUIItem += level;
		lvl8.OnDownUIItem += level;
		lvl9.OnDownUIItem += level;
		lvl10.OnDownUIItem += level;
		lvl11.OnDownUIItem += level;
		lvl12.OnDownUIItem += level;
		lvl13.OnDownUIItem += level;
		lvl14.OnDownUIItem += level;
		lvl15.OnDownUIItem += level;
		lvl16.OnDownUIItem += level;
		lvl17.OnDownUIItem += level;
		lvl18.OnDownUIItem += level;
		lvl19.OnDownUIItem += level;
		lvl20.OnDownUIItem += level;
		lvl21.OnDownUIItem += level;
		lvl22.OnDownUIItem += level;
		lvl23.OnDownUIItem += level;
		lvl24.OnDownUIItem += level;
		lvl25.OnDownUIItem += level;
		lvl26.OnDownUIItem += level;
		lvl27.OnDownUIItem += level;
		lvl28.OnDownUIItem += level;
		lvl29.OnDownUIItem += level;
		lvl30.OnDownUIItem += level;
		// Reset uses its own handler, so the reset button's name never reaches the HandleButton
		// switch.
		reset.OnDownUIItem += r;
	}

	/// <summary>
	/// Locks levels 2 through 30 by writing 0 to each key. Level 1 has no key, so it stays
	/// available; the buttons change on the next checkLocked pass.
	/// </summary>
	void r(tk2dUIItem item){
		Debug.Log ("RESETTINGSHIT");
		PlayerPrefs.SetInt ("lvl2Lock", 0);
		PlayerPrefs.SetInt ("lvl3Lock", 0);
		PlayerPrefs.SetInt ("lvl4Lock", 0);
		PlayerPrefs.SetInt ("lvl5Lock", 0);
		PlayerPrefs.SetInt ("lvl6Lock", 0);
		PlayerPrefs.SetInt ("lvl7Lock", 0);
		PlayerPrefs.SetInt ("lvl8Lock", 0);
		PlayerPrefs.SetInt ("lvl9Lock", 0);
		PlayerPrefs.SetInt ("lvl10Lock", 0);
		PlayerPrefs.SetInt ("lvl11Lock", 0);
		PlayerPrefs.SetInt ("lvl12Lock", 0);
		PlayerPrefs.SetInt ("lvl13Lock", 0);
		PlayerPrefs.SetInt ("lvl14Lock", 0);
		PlayerPrefs.SetInt ("lvl15Lock", 0);
		PlayerPrefs.SetInt ("lvl16Lock", 0);
		PlayerPrefs.SetInt ("lvl17Lock", 0);
		PlayerPrefs.SetInt ("lvl18Lock", 0);
		PlayerPrefs.SetInt ("lvl19Lock", 0);
		PlayerPrefs.SetInt ("lvl20Lock", 0);
		PlayerPrefs.SetInt ("lvl21Lock", 0);
		PlayerPrefs.SetInt ("lvl22Lock", 0);
		PlayerPrefs.SetInt ("lvl23Lock", 0);
		PlayerPrefs.SetInt ("lvl24Lock", 0);
		PlayerPrefs.SetInt ("lvl25Lock", 0);
		PlayerPrefs.SetInt ("lvl26Lock", 0);
		PlayerPrefs.SetInt ("lvl27Lock", 0);
		PlayerPrefs.SetInt ("lvl28Lock", 0);
		PlayerPrefs.SetInt ("lvl29Lock", 0);
		PlayerPrefs.SetInt ("lvl30Lock", 0);
	}

	/// <summary>
	/// Shared handler for all thirty level buttons; it tells them apart only by the pressed item's
	/// GameObject name.
	/// </summary>
	void level(tk2dUIItem item) {
		HandleButton(item.name);
	}

	/// <summary>
	/// Turns a button name into a scene name, for example "lvl12" into "Level12", and then always
	/// calls startTheGame. If the name matches no case, levelToLoad keeps its earlier value, which
	/// is null before any match.
	/// </summary>
	void HandleButton(string name) {

		switch(name) 
		{
			
		case "lvl1":
			levelToLoad = "Level1";
			break;
		case "lvl2":
			levelToLoad = "Level2";
			break;
		case "lvl3":
			levelToLoad = "Level3";
			break;
		case "lvl4":
			levelToLoad = "Level4";
			break;
		case "lvl5":
			levelToLoad = "Level5";
			break;
		case "lvl6":
			levelToLoad = "Level6";
			break;
		case "lvl7":
			levelToLoad = "Level7";
			break;
		case "lvl8":
			levelToLoad = "Level8";
			break;
		case "lvl9":
			levelToLoad = "Level9";
			break;
		case "lvl10":
			levelToLoad = "Level10";
			break;
		case "lvl11":
			levelToLoad = "Level11";
			break;
		case "lvl12":
			levelToLoad = "Level12";
			break;
		case "lvl13":
			levelToLoad = "Level13";
			break;
		case "lvl14":
			levelToLoad = "Level14";
			break;
		case "lvl15":
			levelToLoad = "Level15";
			break;
		case "lvl16":
			levelToLoad = "Level16";
			break;
		case "lvl17":
			levelToLoad = "Level17";
			break;
		case "lvl18":
			levelToLoad = "Level18";
			break;
		case "lvl19":
			levelToLoad = "Level19";
			break;
		case "lvl20":
			levelToLoad = "Level20";
			break;
		case "lvl21":
			levelToLoad = "Level21";
			break;
		case "lvl22":
			levelToLoad = "Level22";
			break;
		case "lvl23":
			levelToLoad = "Level23";
			break;
		case "lvl24":
			levelToLoad = "Level24";
			break;
		case "lvl25":
			levelToLoad = "Level25";
			break;
		case "lvl26":
			levelToLoad = "Level26";
			break;
		case "lvl27":
			levelToLoad = "Level27";
			break;
		case "lvl28":
			levelToLoad = "Level28";
			break;
		case "lvl29":
			levelToLoad = "Level29";
			break;
		case "lvl30":
			levelToLoad = "Level30";
			break;
			
		}
		// Runs after the switch whether or not a case matched, so the load uses the current
		// contents of levelToLoad.
		startTheGame ();
	}
	
	void startTheGame()
	{
		// Loads the scene by name, so every name from "Level1" to "Level30" must match a scene
		// included in the build.
		Application.LoadLevel(levelToLoad);
	}
}
