/*
 * Plays the game through Host-style command lines and checks the scene, objects, PlayerPrefs and
 * Engine.Log after each step. Each test calls Start, sometimes with key=value lines in the
 * prefs-file format, then Do with commands such as click, wait, key, axis and hit. Scene loads
 * asked for in a frame land at that frame's end, and timers fall due only on 1/60 s steps, so a
 * click that changes scene is followed by a wait before Scene is read.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, played from the startup scene as a player plays it.</summary>
public class JobTests : Play
{
	[Fact]
	public void Job01_StartUpSetsUpAdsKeepsGameConfigsAndLoadsTheMenu()
	{
		Start();
		Assert.Equal("Menu1", Scene);
		Assert.NotNull(GameObject.Find("GameConfigs"));
		// The order is checked by comparing Line for the three messages: StartAppWrapper.loadAd
		// loads an ad only after init, and otherwise logs that none was loaded.
		Assert.True(Line("StartApp: set up") < Line("StartApp: ad loaded") && Line("StartApp: ad loaded") < Line("Scene Menu1 loaded"));
		Assert.Contains("Unity Ads: initialised", Engine.Log);
	}

	[Fact]
	public void Job02_FirstAdCallOnlyArmsThenStartAppAndUnityAdsTakeTurns()
	{
		Start();
		Assert.Empty(AdsShown);
		Do("click ButtonActions.Home", "wait 0.5", "click ButtonActions.Home", "wait 0.5");
		// Each "wait 0.5" is 30 frames, enough for the scene change and ad call after a click; the
		// expected list requires StartApp first, then Unity Ads.
		Assert.Equal(new[] { "StartApp: ad shown", "Unity Ads: ad shown" }, AdsShown);
	}

	[Fact]
	public void Job03_MenuTurnsSoundOnByDefaultFollowsSoundValueAndSkipsTheAdOnceAfterNext()
	{
		Start();
		Assert.Equal(1, PlayerPrefs.GetInt("SoundValue"));
		Assert.Equal(1f, AudioListener.volume);
		// Set directly, so the next scene's start reads 0 and the expected volume is 0.
		PlayerPrefs.SetInt("SoundValue", 0);
		Do("click ButtonActions.Next", "wait 0.5");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Empty(AdsShown);
		Do("click ButtonActions.Home", "wait 0.5");
		Assert.Single(AdsShown);
	}

	[Fact]
	public void Job04_MenuPanelsOpenAloneCloseAndSaveTheControlChoice()
	{
		Start();
		// These menu clicks are checked without any wait, so the panels must change within the
		// click itself, not on a later frame.
		Do("click NewMenuButtonActions.MenuPlay");
		Assert.True(Get("Levels").activeSelf && Get("LvlSelArrows").activeSelf);
		Do("click NewMenuButtonActions.StoreButton");
		Assert.True(Get("RightPopup").activeSelf && Get("StoreCanvasObj").activeSelf);
		Assert.False(Get("Levels").activeSelf || Get("SettingsCanvasObj").activeSelf || Get("MoreCanvasObj").activeSelf);
		Do("click NewMenuButtonActions.RightCloseButton");
		Assert.False(Get("RightPopup").activeSelf || Get("StoreCanvasObj").activeSelf);
		Do("click NewMenuButtonActions.SettingsButton", "click NewMenuButtonActions.SteeringControls");
		Assert.Equal(1, PlayerPrefs.GetInt("Controll"));
		Assert.False(Get("RightPopup").activeSelf || Get("SettingsCanvasObj").activeSelf);
		Do("click NewMenuButtonActions.MenuCloseButton", "click NewMenuButtonActions.Game1Link");
		Assert.True(Get("QuitPage").activeSelf);
		// Application.OpenURL writes "OpenURL " plus the address to the log.
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.firstgame", Engine.Log);
	}

	[Fact]
	public void Job05_CarouselNextHidesPassedPagesAndPrevShowsThemAgain()
	{
		Start();
		Do("click NewMenuButtonActions.MenuPlay", "click NewMenuButtonActions.LvlSelNextArrow", "wait 0.6",
			"click NewMenuButtonActions.LvlSelNextArrow", "wait 0.6");
		// Each Next shifts Levels by -1000 in x, so two give -2000; pages already passed (Level1,
		// Level2) are hidden.
		Assert.Equal(-2000f, Get("Levels").transform.localPosition.x);
		Assert.False(Get("Level1").activeSelf || Get("Level2").activeSelf);
		Do("click NewMenuButtonActions.LvlSelPrevArrow", "wait 0.6");
		Assert.Equal(-1000f, Get("Levels").transform.localPosition.x);
		Assert.True(Get("Level2").activeSelf);
		Assert.False(Get("Level1").activeSelf);
	}

	[Fact]
	public void Job06_LevelSelectHidesUnlockedLocksScrollsToNewestAndTwoBackPressesGoToMenu()
	{
		Start("TotalLevelsUnlocked=15");
		Do("click ButtonActions.MenuPlay", "wait 0.5");
		Assert.Equal("LevelSelection", Scene);
		Assert.False(Get("Lock15").activeSelf);
		// With 15 levels unlocked, the newest page is 14 steps along: 14 × -1000 = -14000.
		Assert.Equal(-14000f, Get("Levels").transform.localPosition.x);
		// A pressed key lasts only one frame, since Step clears keysDown, so each press needs a
		// wait after it.
		Do("key Escape", "wait 1", "key Escape", "wait 0.1");
		Assert.Equal("Menu1", Scene);
	}

	[Fact]
	public void Job07_LockedLevelDoesNothingUnlockedLevelLoadsMainLevelThroughLoading()
	{
		Start("TotalLevelsUnlocked=1");
		// Level 2 is locked while only 1 level is unlocked, so six frames later the menu is still
		// showing.
		Do("click ButtonActions.Level2", "wait 0.1");
		Assert.Equal("Menu1", Scene);
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 2);
		Do("click ButtonActions.Level2", "wait 0.1");
		Assert.Equal("MainLevel", Scene);
		Assert.Contains("Scene Loading loaded", Engine.Log);
		// PlayerHealth is expected to equal the level chosen: 2 here, and 3 for CurrentLevel=3 in
		// Job08.
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerHealth"));
		Assert.Equal(1000, PlayerPrefs.GetInt("EnemyBulletHitPlayerHealth"));
	}

	[Fact]
	public void Job08_NavigationButtonsLoadTheirScenesThroughLoadingAndRetryRestoresHealth()
	{
		Start("CurrentLevel=3", "EnemyBulletHitPlayerHealth=5");
		foreach (var (button, scene) in new[] { ("MenuPlay", "LevelSelection"), ("Store", "Store"), ("Options", "Options"),
			("Home", "Menu1"), ("Retry", "MainLevel"), ("Next", "Menu1") })
		{
			// Cleared on each round so that the Loading check applies to this button alone.
			Engine.Log.Clear();
			Do("click ButtonActions." + button, "wait 0.1");
			Assert.Equal(scene, Scene);
			Assert.Contains("Scene Loading loaded", Engine.Log);
		}
		// After Retry, EnemyBulletHitPlayerHealth is back from the preset 5 to 1000.
		Assert.Equal(3, PlayerPrefs.GetInt("PlayerHealth"));
		Assert.Equal(1000, PlayerPrefs.GetInt("EnemyBulletHitPlayerHealth"));
	}

	[Fact]
	public void Job09_MusicTogglesSoundValueVolumeAndLabel()
	{
		Start();
		Do("click ButtonActions.Options", "wait 0.1", "click ButtonActions.Music");
		Assert.Equal((0, 0f, "Music Off"), (PlayerPrefs.GetInt("SoundValue"), AudioListener.volume, Get("MusicText").GetComponent<UnityEngine.UI.Text>().text));
		Do("click ButtonActions.Music");
		Assert.Equal((1, 1f, "Music On"), (PlayerPrefs.GetInt("SoundValue"), AudioListener.volume, Get("MusicText").GetComponent<UnityEngine.UI.Text>().text));
	}

	[Fact]
	public void Job10_SteeringAndArrowsSaveTheControlAndArrowsReturnsToMenu()
	{
		Start();
		Do("click ButtonActions.Options", "wait 0.1", "click ButtonActions.Steering");
		Assert.Equal(1, PlayerPrefs.GetInt("Controll"));
		Do("click ButtonActions.Arrows", "wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("Controll"));
		Assert.Equal("Menu1", Scene);
	}

	[Fact]
	public void Job11_QuitNoHidesTheDialogAndQuitYesQuits()
	{
		Start();
		// Set to 0 so that QuitNo's reset of timeScale to 1 can be seen.
		Time.timeScale = 0;
		Do("click NewMenuButtonActions.MenuCloseButton", "click ButtonActions.QuitNo");
		Assert.False(Get("QuitPage").activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Do("click ButtonActions.QuitYes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void Job12_MoreGamesOpensTheDeveloperPageAndAboutLogs()
	{
		Start();
		Do("click ButtonActions.MoreGames", "click ButtonActions.About");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio", Engine.Log);
		Assert.Equal("About", Engine.Log.Last());
	}

	[Fact]
	public void Job13_UnpaidPurchaseFailsAndAsksInventoryAgainPaidOnesSetTheirKeys()
	{
		Start();
		Do("click ButtonActions.Store", "wait 0.1", "click ButtonActions.NoAds");
		// The failed purchase leads to a second inventory query, so two query lines are logged.
		Assert.Equal(2, Engine.Log.Count(l => l.StartsWith("queryInventorySucceededEvent")));
		Assert.False(PlayerPrefs.HasKey("NoAdsBuy"));
		// With these SKUs in TestPaid, GoogleIAB.purchaseProduct reports success instead of
		// failure.
		GoogleIAB.TestPaid.UnionWith(new[] { "com.flying.robot.car.noads", "com.flying.robot.car.unlocklevels" });
		Do("click ButtonActions.NoAds", "click ButtonActions.UnlockAllLevels");
		Assert.Equal((1, 15), (PlayerPrefs.GetInt("NoAdsBuy"), PlayerPrefs.GetInt("TotalLevelsUnlocked")));
	}

	[Fact]
	public void Job14_BulletHitsCountTargetsAndTheLastCompletesTheLevel()
	{
		Start("TotalLevelsUnlocked=2");
		// No object is named bullet, so the hit comes from a new object, bulletShot, tagged
		// bullet.
		Do("click ButtonActions.Level2", "wait 0.1", "hit Car1 bullet");
		Assert.Equal("1", Get("DoneTarget").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Contains("MiniMap: icon of Car1 hidden", Engine.Log);
		Assert.False(Get("Car1").activeSelf);
		// The explosion moves to the hit car, at z 60.
		Assert.Equal(Get("Car1").transform.position.z, Get("MeshFireCarHit").transform.position.z);
		Assert.True(GameObject.Find("BlastVehicle(Clone)").activeSelf);
		// 2.1 s is 126 frames: the blast copy has been destroyed, and MeshFireCarHit is back at
		// the origin.
		Do("wait 2.1");
		Assert.Null(GameObject.Find("BlastVehicle(Clone)"));
		Assert.Equal(0f, Get("MeshFireCarHit").transform.position.z);
		// Level 2 needs two hits here, where Level 1 in Job17 needs one. The level ends between
		// 0.9 and 1.1 s after the last hit.
		Do("hit Car2 bullet", "wait 0.9");
		Assert.Equal("MainLevel", Scene);
		// Car1 has been destroyed, not just hidden, so it has left Engine.Objects.
		Assert.DoesNotContain(Engine.Objects, o => o.name == "Car1");
		Do("wait 0.2");
		Assert.Equal("Complete", Scene);
	}

	[Fact]
	public void Job15_EachEnemyHitTakesOneHealthAndTheHitThatLeavesNoneLoadsFail()
	{
		Start();
		// A hit from Ground does nothing; the hit from Player takes 1000 down to 999 and destroys
		// the bullet.
		Do("click ButtonActions.Level1", "wait 0.2", "hit EnemyBullet Ground", "hit EnemyBullet Player", "wait 0.1");
		Assert.Equal(999, PlayerPrefs.GetInt("EnemyBulletHitPlayerHealth"));
		Assert.Null(GameObject.Find("EnemyBullet"));
		Assert.Equal("MainLevel", Scene);
		Do("click ButtonActions.Retry", "wait 0.2");
		// With health at 1, the next hit leaves 0, and the Fail scene loads.
		PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth", 1);
		Do("hit EnemyBullet Player", "wait 0.1");
		Assert.Equal("Fail", Scene);
	}

	[Fact]
	public void Job16_HealthBarFollowsThePlayersHealthEverySecond()
	{
		Start();
		// 1.2 s gives 72 frames, so the once-a-second update has run once.
		Do("click ButtonActions.Level1", "wait 1.2");
		Assert.Equal(1000f, Get("HealthBar").GetComponent<UnityEngine.UI.Slider>().value);
		PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth", 500);
		Do("wait 1");
		Assert.Equal(500f, Get("HealthBar").GetComponent<UnityEngine.UI.Slider>().value);
	}

	[Fact]
	public void Job17_LevelCompleteUnlocksTheNextLevelShowsTheAdAndTwoBackPressesGoToMenu()
	{
		Start("TotalLevelsUnlocked=1");
		Do("click ButtonActions.Level1", "wait 0.1", "hit Car1 bullet", "wait 1.1");
		Assert.Equal("Complete", Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		// The ad is shown 0.5 s after Complete loads, as exactly one StartApp ad.
		Do("wait 0.5");
		Assert.Equal("StartApp: ad shown", AdsShown.Single());
		Do("key Escape", "wait 0.1", "key Escape", "wait 0.1");
		Assert.Equal("Menu1", Scene);
	}

	[Fact]
	public void Job18_LevelFailShowsTheAdAndTwoBackPressesGoToMenu()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 0.1");
		PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth", 1);
		Do("hit EnemyBullet Player", "wait 0.6");
		Assert.Equal("Fail", Scene);
		Assert.Equal("StartApp: ad shown", AdsShown.Single());
		Do("key Escape", "wait 0.1", "key Escape", "wait 0.1");
		Assert.Equal("Menu1", Scene);
	}

	[Fact]
	public void Job19_StoreButtonsGrowInFromZeroAndTwoBackPressesGoToMenu()
	{
		Start();
		Do("click ButtonActions.Store", "wait 0.1");
		// ScaleFrom sets the scale to 0 at once and grows it back to the old scale of 1.
		Assert.Equal(0f, Get("NoAdsBtn").transform.localScale.x);
		Assert.Equal(0f, Get("HomeBtn").transform.localScale.y);
		Do("wait 1");
		// After a further second the scale is exactly 1, because the tween's last frame applies
		// its target as it is.
		Assert.Equal((1f, 1f), (Get("NoAdsBtn").transform.localScale.x, Get("HomeBtn").transform.localScale.y));
		Do("key Escape", "wait 0.1", "key Escape", "wait 0.1");
		Assert.Equal("Menu1", Scene);
	}

	[Fact]
	public void Job20_VehicleNearThePlayerTurnsIntoARobot()
	{
		Start();
		// Vertical held at 1 for 600 frames drives the player up to AIVehicle, which stands at z
		// 150.
		Do("click ButtonActions.Level1", "wait 0.1", "axis Vertical 1", "wait 10");
		Assert.False(Get("AIVehicle").activeSelf);
		Assert.Contains("MiniMap: icon of AIVehicle hidden", Engine.Log);
		// The robot copy appears where the vehicle was, at the same z.
		Assert.Equal(Get("AIVehicle").transform.position.z, GameObject.Find("EnemyRobot(Clone)").transform.position.z);
	}

	[Fact]
	public void Job21_CarDrivesToItsEndPointAndBackAgainAndAgain()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 5.5");
		// Car1 starts at z 60, with its end point at z 120 and speed 10. The bounds check that it
		// is near the far end, then back toward the start, then heading out again.
		Assert.True(Get("Car1").transform.position.z > 110);
		Do("wait 5.5");
		Assert.True(Get("Car1").transform.position.z < 66);
		Do("wait 3");
		Assert.True(Get("Car1").transform.position.z > 80);
	}

	[Fact]
	public void Job22_CrashPushesThePlayerBackHoldsItLevelAndFrozenThenFreesIt()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 0.1");
		// Starts tilted on all three axes, so that the crash must level x and z while keeping the
		// 45° heading.
		Get("Player").transform.rotation = Quaternion.Euler(30, 45, 10);
		Do("hit Player Ground", "wait 0.1");
		var player = Get("Player").transform;
		Assert.Equal(-5f, player.position.x, 3);
		// The heading is rounded because eulerAngles reads it back through floats. z is taken
		// modulo 360 because an angle just below 0 can read back as 360.
		Assert.Equal((0f, 45f, 0f), (player.eulerAngles.x, (float)System.Math.Round(player.eulerAngles.y), player.eulerAngles.z % 360));
		// The player stays frozen (kinematic) straight after the crash and is free again 1.5 s
		// later.
		Assert.True(player.GetComponent<Rigidbody>().isKinematic);
		Do("wait 1.5");
		Assert.False(player.GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void Job23_MiniMapTurnsAboutZAndChangesDirectionEveryFiveSeconds()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 1");
		// The ranges fit a turn of about 20° a second: about 20 after 1 s. The turn reaches 100 at
		// 5 s and then reverses, giving about 60 at 7 s.
		Assert.InRange(Get("MiniMap").transform.eulerAngles.z, 15f, 25f);
		Do("wait 6");
		Assert.InRange(Get("MiniMap").transform.eulerAngles.z, 55f, 65f);
	}

	[Fact]
	public void Job24_MissileHitMovesTheExplosionThereThenResetsIt()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 0.1", "hit Missile Ground");
		Assert.Equal(Get("Missile").transform.position.x, Get("MeshFireCarHit").transform.position.x);
		Do("wait 0.1");
		// 0.1 s is the six frames that CallFireReset waits before moving the explosion back to the
		// origin.
		Assert.Equal(0f, Get("MeshFireCarHit").transform.position.x);
	}

	[Fact]
	public void Job25_MenuBackgroundSwaysTurnsAndBlinks()
	{
		Start();
		// The background has already moved by the time Start returns, before any wait.
		Assert.True(Get("NumbersBg").transform.position.x > 0 && Get("TextPatch").transform.position.y < 0);
		Assert.NotEqual(0f, Get("icon1").transform.eulerAngles.y);
		Do("wait 0.6");
		// Point blinks: hidden by 0.6 s, and shown again by 1.1 s.
		Assert.False(Get("Point").activeSelf);
		Do("wait 0.5");
		Assert.True(Get("Point").activeSelf);
	}

	[Fact]
	public void Job26_AxesAndJumpMoveTheCharacter()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 0.2", "axis Horizontal 1", "axis Vertical 1", "button Jump", "wait 0.5");
		var position = Get("Player").transform.position;
		// Both axes at 1 for 0.5 s move the player about 3 in x and in z, while the held Jump
		// lifts it above 3.
		Assert.InRange(position.x, 2.9f, 3.1f);
		Assert.InRange(position.z, 2.9f, 3.1f);
		Assert.True(position.y > 3);
	}
}
