// Does the Unity player's part for the scripts, and no more: builds each scene from plain
// placeholder objects wired as the Inspector would (no art, no physics), runs frames of 0.02 s
// and passes a player's commands, one a line on standard input, printing the screen after each.
using System;
using System.Globalization;
using UnityEngine;

public static class Host {
	public static void Main() {
		// The title scene is built and printed before any command is read, so the first screen
		// line shows the starting state.
		Start(0);
		Show();
		// Reads until end of input, and prints one screen line after each command, error lines
		// included.
		for (string line; (line = Console.ReadLine()) != null; ) {
			Do(line);
			Show();
		}
	}

	// Clears everything and loads a scene by build index.
	public static void Start(int level) {
		Engine.Clear();
		// Thirty-two names: index 0 is Title, 1 is LevelSelection, and LevelN sits at index N+1,
		// so Level1 is 2 and Level30 is 31.
		Engine.scenes = new string[32];
		Engine.scenes[0] = "Title";
		Engine.scenes[1] = "LevelSelection";
		for (int n = 1; n <= 30; n++) Engine.scenes[n + 1] = "Level" + n;
		// Set before Load, which calls builder to fill the new scene.
		Engine.builder = Build;
		Engine.Load(level);
	}

	// wait S, click NAME, key space, touch NAME, move NAME X Y
	public static void Do(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Looked up for every command; for wait the number is searched as a name, and that branch
		// ignores the result.
		GameObject g = w.Length > 1 ? GameObject.Find(w[1]) : null;
		float x = 0, y = 0;
		if (w.Length == 2 && w[0] == "wait" && Number(w[1], out x)) {
			// Runs whole 0.02 s frames, rounded: wait 1 runs 50 frames, and a zero or negative
			// time runs none.
			for (int i = (int)Math.Round(x / 0.02f); i > 0; i--) Engine.Frame(0.02f);
			return;
		}
		if (w.Length == 2 && w[0] == "key" && w[1] == "space") Engine.Press(KeyCode.Space);
		else if (w.Length == 2 && w[0] == "click" && g && g.GetComponent<tk2dUIItem>()) g.GetComponent<tk2dUIItem>().Press();
		else if (w.Length == 2 && w[0] == "touch" && g) Engine.Touch(g, GameObject.Find("player"));
		else if (w.Length == 4 && w[0] == "move" && g && Number(w[2], out x) && Number(w[3], out y)) {
			// Moves without running a frame, and keeps z unchanged.
			g.transform.position = new Vector3(x, y, g.transform.position.z);
			return;
		} else {
			// Unknown or malformed commands, and click on an object without a button, change
			// nothing and run no frame.
			Console.WriteLine("error: cannot " + line);
			return;
		}
		// One frame lets scripts react; pressed keys are cleared at the end of this frame, so only
		// its Update calls see them.
		Engine.Frame(0.02f);
	}

	static bool Number(string s, out float f) {
		// Invariant culture makes "0.5" parse the same under any locale.
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
	}

	// The loaded level, then each active object with what it shows.
	static void Show() {
		// Objects follow creation order, each as name, "sprite", "text", alpha, (sound), at x,y,
		// ending in a semicolon.
		string screen = Application.loadedLevelName + ":";
		foreach (GameObject g in Engine.objects) {
			// activeInHierarchy also hides children of an inactive parent.
			if (!g.activeInHierarchy) continue;
			screen += " " + g.name;
			if (g.GetComponent<tk2dSprite>()) screen += " \"" + g.GetComponent<tk2dSprite>().shown + "\"";
			if (g.GetComponent<tk2dTextMesh>()) screen += " \"" + g.GetComponent<tk2dTextMesh>().shown + "\"";
			if (g.GetComponent<Renderer>()) screen += " alpha " + Text(g.GetComponent<Renderer>().material.color.a);
			if (g.GetComponent<AudioSource>() && g.GetComponent<AudioSource>().isPlaying) screen += " (sound)";
			if (g.GetComponent<playerController>()) screen += " at " + Text(g.transform.position.x) + "," + Text(g.transform.position.y);
			screen += ";";
		}
		Console.WriteLine(screen);
	}

	static string Text(float f) {
		// Keeps at most two decimals and drops trailing zeros: 1.5 gives 1.5, 0.333 gives 0.33,
		// and 2 gives 2.
		return f.ToString("0.##", CultureInfo.InvariantCulture);
	}

	static void Build(int level) {
		if (level == 0) {
			fadeController cover = Add<fadeController>("cover", null);
			// Starts black and fully opaque, so ready() can hold while alpha is 1.
			cover.gameObject.AddComponent<Renderer>().material.color = new Color(0, 0, 0, 1);
			Add<splash>("splash", null).fadecontroller = cover;
			startGame s = Add<startGame>("sGame", null);
			s.sGame = s.gameObject.AddComponent<tk2dUIItem>();
			s.fadecontroller = cover;
		} else if (level == 1) {
			levelSelect l = Add<levelSelect>("levelSelect", null);
			// Needs public fields lvl1 to lvl30 on levelSelect, and fills each with a button named
			// like its field.
			for (int n = 1; n <= 30; n++) typeof(levelSelect).GetField("lvl" + n).SetValue(l, Add<tk2dUIItem>("lvl" + n, null));
			l.reset = Add<tk2dUIItem>("reset", null);
			l.fadecontroller = Add<fadeController>("cover", null);
		} else {
			// Kept out of objects, so the prefab's own gm never wakes and never shows; only copies
			// can.
			GameObject prefab = Engine.Prefab("gm");
			prefab.tag = "gm";
			prefab.AddComponent<gm>();
			Add<gmLoader>("gmLoader", null).gameManager = prefab;
			GameObject player = Add<playerController>("player", null).gameObject;
			player.tag = "Player";
			player.AddComponent<Rigidbody>();
			player.AddComponent<Collider>();
			Add<followPlayer>("camera", null).transform.position = new Vector3(0, 0, -10);
			for (int n = 1; n <= 2; n++) {
				sensor s = Add<sensor>("sensor" + n, null);
				s.gameObject.AddComponent<tk2dSprite>();
				s.gameObject.AddComponent<AudioSource>();
				s.onSound = new AudioClip();
			}
			Add<nextArea1to2>("door", null).gameObject.AddComponent<tk2dSprite>();
			Add<tnt>("tnt", null);
			uiJump ui = Add<uiJump>("_UI", null);
			// tap and gameEndUI hold no component; the four objects added under gameEndUI show
			// only while it is active.
			ui.tap = new GameObject("tap");
			ui.gameEndUI = new GameObject("gameEndUI");
			ui.jump = Add<tk2dUIItem>("jump", null);
			ui._nextLevel = Add<tk2dUIItem>("nL", ui.gameEndUI);
			ui.retry = Add<tk2dUIItem>("retry", ui.gameEndUI);
			ui.nextLevel = Add<tk2dUIItem>("nnnnn", ui.gameEndUI);
			Add<setTextMesh>("starsTXT", ui.gameEndUI).gameObject.AddComponent<tk2dTextMesh>();
			Add<levelText>("levelName", null).gameObject.AddComponent<tk2dTextMesh>();
		}
	}

	// A new object holding T, shown only while its parent is.
	static T Add<T>(string name, GameObject parent) where T : Component, new() {
		GameObject g = new GameObject(name);
		// Ties this object's activeInHierarchy to its parent's.
		g.parent = parent;
		return g.AddComponent<T>();
	}
}
