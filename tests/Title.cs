/*
 * Checks the Title scene at build index 0 and the small scripts that run alone on a bare object.
 * The splash goes and the black cover starts to fade at about three seconds. Start waits for the
 * fade-out before loading the menu. A whole session can also be driven by lines of standard input.
 * fadeIn, fadeOut, destroySelf and keyboardOn are stepped directly with Engine.Frame after
 * Engine.Clear.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The Title scene, the start, and the scripts that run on an object of their own.
public class Title {
	static float Cover() { return GameObject.Find("cover").GetComponent<Renderer>().material.color.a; }

	[Fact]
	public void SplashGoesAndCoverFadesAtThreeSeconds() {
		Host.Start(0);
		Host.Do("wait 2.9");
		Assert.NotNull(GameObject.Find("splash"));
		Assert.Equal(1, Cover());
		Host.Do("wait 0.2");
		Assert.Null(GameObject.Find("splash"));
		float a = Cover();
		Host.Do("wait 0.02");
		Assert.True(Cover() < a && a < 1);
	}

	[Fact]
	public void StartLoadsLevelSelectionOnceFadedOut() {
		Host.Start(0);
		Host.Do("wait 5");
		Assert.Equal("Title", Application.loadedLevelName);
		Host.Do("click sGame");
		Host.Do("wait 0.9");
		Assert.Equal("Title", Application.loadedLevelName);
		// After 0.9 s the cover is past 0.8 but below 1, and fadeController.ready needs an alpha
		// of at least 1, so the scene is still Title.
		Assert.True(Cover() > 0.8f);
		Host.Do("wait 0.2");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void PlayedFromStandardInput() {
		TextWriter console = Console.Out;
		StringWriter screen = new StringWriter();
		Console.SetIn(new StringReader("wait 3.1\nclick sGame\nwait 1.2\nclick lvl1\nwait 0.1\nclick jump\nfly\ntouch sensor1\ntouch sensor2\ntouch door\nclick nL\nwait 0.1\n"));
		Console.SetOut(screen);
		try { Host.Main(); } finally { Console.SetOut(console); }
		string[] lines = screen.ToString().Trim().Split('\n');
		// An unknown command is reported as an error line, and the remaining lines still run.
		Assert.Contains("error: cannot fly", lines);
		Assert.Contains(" lvl2;", lines[lines.Length - 1]);
		// The last line starts with the scene name and lists lvl2 once level 1 is won.
		Assert.StartsWith("LevelSelection:", lines[lines.Length - 1]);
	}

	[Fact]
	public void FadesStepAlphaEachFrame() {
		Engine.Clear();
		GameObject a = new GameObject("a"), b = new GameObject("b");
		a.AddComponent<Renderer>().material.color = new Color(0, 0, 0, 1);
		b.AddComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
		a.AddComponent<fadeIn>();
		b.AddComponent<fadeOut>();
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		// Two 0.02 s frames step alpha by 0.02 each: fadeIn takes 1 to 0.96, while fadeOut starts
		// from 0 despite the 0.5 and reaches 0.04, leaving red at 1.
		Assert.Equal(0.96f, a.GetComponent<Renderer>().material.color.a, 4);
		Assert.Equal(0.04f, b.GetComponent<Renderer>().material.color.a, 4);
		Assert.Equal(1, b.GetComponent<Renderer>().material.color.r);
	}

	[Fact]
	public void DestroySelfAfterHalfSecond() {
		Engine.Clear();
		new GameObject("x").AddComponent<destroySelf>();
		Engine.Frame(0.25f);
		Engine.Frame(0.25f);
		Assert.NotNull(GameObject.Find("x"));
		Engine.Frame(0.01f);
		// Exactly 0.5 s keeps the object, and only 0.51 s removes it.
		Assert.Null(GameObject.Find("x"));
	}

	[Fact]
	public void KeyboardReopensWhenClosed() {
		Engine.Clear();
		new GameObject("k").AddComponent<keyboardOn>();
		Engine.Frame(0.02f);
		TouchScreenKeyboard first = Engine.keyboard;
		Engine.Frame(0.02f);
		Assert.Same(first, Engine.keyboard);
		first.done = true;
		Engine.Frame(0.02f);
		// A keyboard that is still open is kept, and one marked done is replaced by a fresh one.
		Assert.NotSame(first, Engine.keyboard);
		Assert.False(Engine.keyboard.done);
	}
}
