/*
 * Drives the Level scenes through Host commands and checks the results in the engine's shared
 * static state. Play maps a level number to its build index and runs one short wait. Win goes on
 * to touch both sensors and then the door. The small helpers read the manager, a sprite, the end
 * text or a position by object name. Each test starts from Play or Win, so the level-to-index rule
 * lives in one place.
 */
using UnityEngine;
using Xunit;

// The Level scenes: the manager, the player, sensors, door, end screens and camera.
public class Level {
	/// <summary>
	/// FindGameObjectWithTag sees only active objects; with no manager it gives null, and the
	/// chained GetComponent then throws.
	/// </summary>
	static gm Manager() { return GameObject.FindGameObjectWithTag("gm").GetComponent<gm>(); }
	/// <summary>
	/// Counts over all objects, inactive ones included, so both a duplicate manager and a missing
	/// one show up.
	/// </summary>
	static int Managers() { return Engine.objects.FindAll(g => g.tag == "gm").Count; }
	static string Sprite(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>().shown; }
	static string EndText() { return GameObject.Find("starsTXT").GetComponent<tk2dTextMesh>().shown; }
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	// LevelN is build index N + 1.
	static void Play(int level) {
		Host.Start(level + 1);
		Host.Do("wait 0.02");
	}

	/// <summary>
	/// This relies on every level it is used for having exactly sensor1 and sensor2.
	/// </summary>
	static void Win(int level) {
		Play(level);
		Host.Do("touch sensor1");
		Host.Do("touch sensor2");
		Host.Do("touch door");
	}

	[Fact]
	public void LoaderMakesOneManagerThatOutlivesReload() {
		Play(1);
		gm first = Manager();
		Assert.Equal(1, Managers());
		Assert.Null(GameObject.Find("gmLoader"));
		Application.LoadLevel(2);
		Host.Do("wait 0.02");
		Assert.Equal(1, Managers());
		// The same instance is found because gm.Awake marks it kept, and Engine.Load destroys only
		// objects that are not kept.
		Assert.Same(first, Manager());
	}

	[Fact]
	public void JumpButtonStartsPlayAndJumps() {
		Play(1);
		Host.Do("wait 0.5");
		// Still paused after half a second: gm.Awake pauses, and with a timeScale of 0 each
		// frame's deltaTime is 0.
		Assert.True(Manager().checkPause());
		Assert.NotNull(GameObject.Find("tap"));
		Host.Do("click jump");
		Assert.False(Manager().checkPause());
		Assert.Null(GameObject.Find("tap"));
		float y = At("player").y;
		Host.Do("wait 0.1");
		// The jump sets a vertical velocity of jumpSpeed (10 by default), and with timeScale back
		// at 1 the frames move the player up.
		Assert.True(At("player").y > y);
	}

	[Fact]
	public void SpaceStartsPlayWithoutJump() {
		Play(1);
		Host.Do("key space");
		Host.Do("wait 0.1");
		Assert.False(Manager().checkPause());
		Assert.Null(GameObject.Find("tap"));
		// The player stays at y 0, so Space ends the pause without setting any velocity.
		Assert.Equal(0, At("player").y);
	}

	[Fact]
	public void SensorsCountOnceAndLightOnce() {
		Play(1);
		Host.Do("wait 0.1");
		// Each of the two sensors adds one as it wakes, giving 2.
		Assert.Equal(2, Manager().getSensorCount());
		Host.Do("touch sensor1");
		Host.Do("touch sensor1");
		// A second touch of the same sensor takes nothing further off: 2 - 1 = 1, not 0.
		Assert.Equal(1, Manager().getSensorCount());
		Assert.Equal("sensor0", Sprite("sensor1"));
		Assert.True(GameObject.Find("sensor1").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("door", Sprite("door"));
		Host.Do("touch door");
		// With one sensor still unlit, the door is closed and touching it ends nothing.
		Assert.Null(GameObject.Find("gameEndUI"));
	}

	[Fact]
	public void OpenDoorWinsUnlocksAndLeadsBackToMenu() {
		Play(1);
		Host.Do("touch sensor1");
		Host.Do("touch sensor2");
		Assert.Equal("doorOpen", Sprite("door"));
		Host.Do("touch door");
		Assert.Equal("SUCCESS!!", EndText());
		Assert.True(Manager().checkPause());
		Assert.Equal(1, PlayerPrefs.GetInt("lvl2Lock"));
		Host.Do("key space");
		// While the end screen shows, Space does not unpause.
		Assert.True(Manager().checkPause());
		Host.Do("click nL");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		// Back in the menu, no manager is left and time runs again.
		Assert.Equal(0, Managers());
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(GameObject.Find("lvl2"));
	}

	[Fact]
	public void Level30DoorFinishes() {
		Win(30);
		Assert.Equal("~GG~", EndText());
		Assert.Null(GameObject.Find("nL"));
	}

	[Fact]
	public void NextButtonLoadsNextLevel() {
		Win(1);
		Host.Do("click nnnnn");
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("tap"));
	}

	[Fact]
	public void FallBelow55LosesAndRetryReloads() {
		Play(1);
		Host.Do("click jump");
		Host.Do("touch sensor1");
		Host.Do("move player 0 -55");
		Host.Do("wait 0.02");
		// The loss check is a strict y < -55, so -55 itself still counts as playing, while -56
		// loses.
		Assert.Null(GameObject.Find("gameEndUI"));
		Host.Do("move player 0 -56");
		Host.Do("wait 0.02");
		Assert.Equal("FAIL", EndText());
		Assert.NotNull(GameObject.Find("retry"));
		Assert.Null(GameObject.Find("nL"));
		Assert.True(Manager().checkPause());
		Host.Do("click retry");
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.Equal(1, Managers());
		// After one sensor touch the count was 1; resetLevel zeroes it and the reloaded pair
		// counts to 2, where it would be 3 without the reset.
		Assert.Equal(2, Manager().getSensorCount());
		Assert.NotNull(GameObject.Find("tap"));
	}

	[Fact]
	public void CameraFollowsAtMost100PerSecondAboveMinus55() {
		Play(1);
		Host.Do("key space");
		Host.Do("move player 10 0");
		Host.Do("wait 0.02");
		// At 100 units per second, a 0.02 s frame moves the camera at most 2 units toward the
		// player's x of 10, hence a range of 1 to 2.
		Assert.InRange(At("camera").x, 1f, 2f);
		Assert.Equal(-10, At("camera").z);
		Host.Do("move player 2 -60");
		Host.Do("wait 0.02");
		// With the player at -60, below -55, the camera's y stays at 0.
		Assert.Equal(0, At("camera").y);
	}

	[Fact]
	public void LevelNameShowsScene() {
		Play(4);
		Assert.Equal("Level4", GameObject.Find("levelName").GetComponent<tk2dTextMesh>().shown);
	}
}
