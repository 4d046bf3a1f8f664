/*
 * Drives the menu scenes through Play's Start and Run helpers: seeds saved integers, taps buttons
 * by name, advances frames and then checks the listed button names, saved values, audio volume,
 * loaded level, quit flag and banner flag. Each test begins from a fresh saved-values file, so
 * values carry over only within one test.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void MainMenuOpensItsPagesAndQuits() {
		Start("Menu");
		Assert.Equal(new[] { "StartGame", "Option", "Credts", "exit" }, Buttons);
		Run("tap StartGame");
		Assert.Equal(new[] { "PlayeGameBu", "ShopSpace", "BackBut" }, Buttons);
		// Tapping "on" sets the volume to 0 and leaves only "off" and "BackBut" on the page;
		// tapping "off" then restores the volume to 1.
		Run("tap BackBut", "tap Option", "tap on");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(new[] { "off", "BackBut" }, Buttons);
		Run("tap off");
		Assert.Equal(1, AudioListener.volume);
		Run("tap BackBut", "tap Credts");
		Assert.NotNull(GameObject.Find("CredisObject"));
		Run("tap BackBut");
		Assert.Null(GameObject.Find("CredisObject"));
		Run("tap exit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void ShopBuysSelectsAndMovesTheShipRow() {
		// With 25000 gold, buying Player02 leaves 5000, which puts the price at 20000; LastSee 40
		// puts the row at x 40 after one frame.
		Start("Menu", ("MyGold", 25000), ("LastSee", 40));
		Run("tap StartGame", "tap ShopSpace", "frames 1");
		Assert.Equal(": 25000", Text("ScoreText"));
		Transform row = GameObject.Find("PlayerShip").transform;
		Assert.Equal(40, row.position.x);
		Run("tap BuyPlayer02", "tap SelectPlayer");
		Assert.Equal(1, PlayerPrefs.GetInt("Player2"));
		Assert.Equal(5000, PlayerPrefs.GetInt("MyGold"));
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerNumber"));
		Assert.Contains("YouPlayer", Buttons);
		// The first LeftButton tap raises LastSee from 40 to 60; after a second tap and a frame,
		// the row sits at x 60.
		Run("tap LeftButton");
		Assert.Equal(60, PlayerPrefs.GetInt("LastSee"));
		Run("tap LeftButton", "frames 1");
		Assert.Equal(60, row.position.x);
		Run("tap BackBut");
		Assert.Null(GameObject.Find("PlayerShip"));
		Assert.Equal(new[] { "PlayeGameBu", "ShopSpace", "BackBut" }, Buttons);
	}

	[Fact]
	public void BuyingWithTooLittleGoldChangesNothing() {
		// 19999 is one below the 20000 price traced above, so the purchase is refused.
		Start("Menu", ("MyGold", 19999), ("LastSee", 40));
		Run("tap StartGame", "tap ShopSpace", "frames 1", "tap BuyPlayer02");
		Assert.Equal(0, PlayerPrefs.GetInt("Player2"));
		Assert.Equal(19999, PlayerPrefs.GetInt("MyGold"));
		Assert.DoesNotContain("SelectPlayer", Buttons);
	}

	[Fact]
	public void LevelChoiceShowsUnlockedLevelsAndLoadsTheNextScene() {
		// A stored value of 2 yields three level buttons, one more than stored; the value 1 below
		// yields two.
		Start("Menu", ("LevelStoredg", 2));
		Run("tap StartGame", "tap PlayeGameBu");
		Assert.Equal(new[] { "Level1", "Level2", "Level3", "BackBut" }, Buttons);
		Assert.NotNull(GameObject.Find("ObjectShowAds"));
		Run("tap BackBut");
		Assert.Null(GameObject.Find("ObjectShowAds"));
		Assert.NotNull(GameObject.Find("ObjectHideAds"));
		Run("tap PlayeGameBu", "tap Level3");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BannerShowsWithLevelChoiceAndOnceAfterTwoSeconds() {
		Start("Menu");
		// The banner flag stays false through 99 frames, turns true on the 100th and is cleared on
		// the next frame.
		Run("frames 99");
		Assert.False(AdmobShow.bannerShown);
		Run("frames 1");
		Assert.True(AdmobShow.bannerShown);
		Run("frames 1");
		Assert.False(AdmobShow.bannerShown);
		Run("tap StartGame", "tap PlayeGameBu", "frames 1");
		Assert.True(AdmobShow.bannerShown);
		Run("tap BackBut", "frames 1");
		Assert.False(AdmobShow.bannerShown);
	}

	[Fact]
	public void StandAloneLevelSelectionLoadsTheChosenLevelAndBackTheMenu() {
		Start("LevelSlection", ("LevelStoredg", 1));
		Assert.Equal(new[] { "Level1", "Level2", "BackBut" }, Buttons);
		Run("tap Level2");
		Assert.Equal(2, Application.loadedLevel);
		// Start is called without values, so it reuses this test's saved file and LevelStoredg
		// stays 1.
		Start("LevelSlection");
		Run("tap BackBut");
		Assert.Equal(0, Application.loadedLevel);
	}
}
