/*
 * Tests single rules by starting the game with chosen PlayerPrefs and playing command strings.
 * Each test then checks the scene name, object state, log lines or stored prefs.
 */
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The rules and branches the jobs rest on that no job test takes, grouped by script.</summary>
public class RuleTests : Play
{
	[Fact]
	public void CheckLevelLocks_CountAbove15HidesEveryLock()
	{
		Start("TotalLevelsUnlocked=20");
		Do("click ButtonActions.MenuPlay", "wait 0.5");
		// Only Lock2 through Lock15 are checked.
		for (int i = 2; i <= 15; i++)
			Assert.False(Get("Lock" + i).activeSelf);
	}

	[Fact]
	public void Carousel_PressMidSlideIsIgnoredAndNeitherEndMovesFurther()
	{
		Start();
		// At the first page, pressing previous must leave the strip at x 0.
		Do("click NewMenuButtonActions.MenuPlay", "click NewMenuButtonActions.LvlSelPrevArrow", "wait 0.6");
		Assert.Equal(0f, Get("Levels").transform.localPosition.x);
		// The second press lands 0.3 s into the slide, so only one 1000-unit step happens, ending
		// at -1000.
		Do("click NewMenuButtonActions.LvlSelNextArrow", "wait 0.3", "click NewMenuButtonActions.LvlSelNextArrow", "wait 0.6");
		Assert.Equal(-1000f, Get("Levels").transform.localPosition.x);
		Assert.True(Get("Level2").activeSelf);
		// Fourteen 1000-unit steps from level 1 reach level 15 at -14000, the last page, where
		// next must do nothing.
		Get("Levels").transform.localPosition = new Vector3(-14000, 0, 0);
		Do("click NewMenuButtonActions.LvlSelNextArrow", "wait 0.6");
		Assert.Equal(-14000f, Get("Levels").transform.localPosition.x);
		Assert.True(Get("Level15").activeSelf);
	}

	[Fact]
	public void LevelComplete_ReplayingAnOlderLevelKeepsTheCount()
	{
		Start("TotalLevelsUnlocked=5");
		// Level 1 is below the stored count of 5, so completing it leaves the count unchanged.
		Do("click ButtonActions.Level1", "wait 0.1", "hit Car1 bullet", "wait 1.1");
		Assert.Equal("Complete", Scene);
		Assert.Equal(5, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void ShowAd_NothingWhileNoAdsBuyIs1()
	{
		Start("NoAdsBuy=1");
		Do("click ButtonActions.Home", "wait 0.5", "click ButtonActions.Home", "wait 0.5");
		Assert.DoesNotContain("StartApp: ad loaded", Engine.Log);
		Assert.Empty(AdsShown);
	}

	[Fact]
	public void BackKey_SecondPressAfterTheWindowStays()
	{
		Start();
		// The 1.6 s wait puts the second Escape outside the window, so Store stays the active
		// scene.
		Do("click ButtonActions.Store", "wait 0.1", "key Escape", "wait 1.6", "key Escape", "wait 0.1");
		Assert.Equal("Store", Scene);
	}

	[Fact]
	public void Purchases_OwnedProductSetsItsKeyAtStart()
	{
		// Marked paid before Start so that the startup purchase check sees it.
		GoogleIAB.TestPaid.Add("com.flying.robot.car.unlocklevels");
		Start();
		Assert.Equal(15, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void BulletHit_SecondHitOnACarAndHitsByAnythingButABulletCountNothing()
	{
		Start("TotalLevelsUnlocked=3");
		Do("click ButtonActions.Level3", "wait 0.1", "hit Car1 Ground", "hit Car2 bullet");
		// A second bullet hit on Car2 must keep the count at 1, and the Ground hit leaves Car1
		// active.
		Get("Car2").SendMessage("OnCollisionEnter", new Collision(new GameObject("shot") { tag = "bullet" }));
		Assert.Equal("1", Get("DoneTarget").GetComponent<UnityEngine.UI.Text>().text);
		Assert.True(Get("Car1").activeSelf);
	}

	[Fact]
	public void Loading_WithNoNameLoadsMenu1()
	{
		Start();
		Do("click ButtonActions.MenuPlay", "wait 0.1");
		Loading.Levelname = string.Empty;
		SceneManager.LoadScene("Loading");
		Do("wait 0.1");
		Assert.Equal("Menu1", Scene);
	}
}
