/*
 * Checks the LevelSelection scene, build index 1. A level's button shows only while its lvlNLock
 * pref is 1, and the pref is read again on each frame. A button loads its own Level scene, and
 * reset puts locks 2 to 30 back to 0 while level 1 stays shown.
 */
using UnityEngine;
using Xunit;

// The LevelSelection scene.
public class Menu {
	[Fact]
	public void ShowsLevelsWhileUnlockedEachFrame() {
		Host.Start(1);
		Host.Do("wait 0.02");
		Assert.NotNull(GameObject.Find("lvl1"));
		Assert.Null(GameObject.Find("lvl2"));
		PlayerPrefs.SetInt("lvl30Lock", 1);
		Host.Do("wait 0.02");
		Assert.NotNull(GameObject.Find("lvl30"));
		PlayerPrefs.SetInt("lvl30Lock", 0);
		Host.Do("wait 0.02");
		Assert.Null(GameObject.Find("lvl30"));
	}

	[Fact]
	public void ButtonLoadsItsLevel() {
		Host.Start(1);
		PlayerPrefs.SetInt("lvl12Lock", 1);
		Host.Do("wait 0.02");
		Host.Do("click lvl12");
		Assert.Equal("Level12", Application.loadedLevelName);
	}

	[Fact]
	public void ResetLocksAllButLevel1() {
		Host.Start(1);
		for (int n = 2; n <= 30; n++) PlayerPrefs.SetInt("lvl" + n + "Lock", 1);
		Host.Do("wait 0.02");
		Assert.NotNull(GameObject.Find("lvl30"));
		Host.Do("click reset");
		for (int n = 2; n <= 30; n++) {
			Assert.Equal(0, PlayerPrefs.GetInt("lvl" + n + "Lock"));
			Assert.Null(GameObject.Find("lvl" + n));
		}
		Assert.NotNull(GameObject.Find("lvl1"));
	}
}
