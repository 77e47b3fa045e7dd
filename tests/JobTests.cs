using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, played from the startup scene as a player plays it.</summary>
public class JobTests : Play
{
	[Fact]
	public void Job06_LevelSelectHidesUnlockedLocksScrollsToNewestAndTwoBackPressesGoToMenu()
	{
		Start("TotalLevelsUnlocked=15");
		Do("click ButtonActions.MenuPlay", "wait 0.5");
		Assert.Equal("LevelSelection", Scene);
		Assert.False(Get("Lock15").activeSelf);
		Assert.Equal(-14000f, Get("Levels").transform.localPosition.x);
		Do("key Escape", "wait 1", "key Escape", "wait 0.1");
		Assert.Equal("Menu1", Scene);
	}

	[Fact]
	public void Job07_LockedLevelDoesNothingUnlockedLevelLoadsMainLevelThroughLoading()
	{
		Start("TotalLevelsUnlocked=1");
		Do("click ButtonActions.Level2", "wait 0.1");
		Assert.Equal("Menu1", Scene);
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 2);
		Do("click ButtonActions.Level2", "wait 0.1");
		Assert.Equal("MainLevel", Scene);
		Assert.Contains("Scene Loading loaded", Engine.Log);
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerHealth"));
		Assert.Equal(1000, PlayerPrefs.GetInt("EnemyBulletHitPlayerHealth"));
	}

	[Fact]
	public void Job15_EachEnemyHitTakesOneHealthAndTheHitThatLeavesNoneLoadsFail()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 0.2", "hit EnemyBullet Ground", "hit EnemyBullet Player", "wait 0.1");
		Assert.Equal(999, PlayerPrefs.GetInt("EnemyBulletHitPlayerHealth"));
		Assert.Null(GameObject.Find("EnemyBullet"));
		Assert.Equal("MainLevel", Scene);
		Do("click ButtonActions.Retry", "wait 0.2");
		PlayerPrefs.SetInt("EnemyBulletHitPlayerHealth", 1);
		Do("hit EnemyBullet Player", "wait 0.1");
		Assert.Equal("Fail", Scene);
	}

	[Fact]
	public void Job26_AxesAndJumpMoveTheCharacter()
	{
		Start();
		Do("click ButtonActions.Level1", "wait 0.2", "axis Horizontal 1", "axis Vertical 1", "button Jump", "wait 0.5");
		var position = Get("Player").transform.position;
		Assert.InRange(position.x, 2.9f, 3.1f);
		Assert.InRange(position.z, 2.9f, 3.1f);
		Assert.True(position.y > 3);
	}
}
