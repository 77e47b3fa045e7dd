using UnityEngine;
using Xunit;

public class NavigationTests : Play
{
	[Fact]
	public void LockedLevelStaysUnlockedLevelLoadsThroughLoading()
	{
		Start("TotalLevelsUnlocked=1");
		Do("click ButtonActions.Level2", "wait 0.1");
		Assert.Equal("Menu1", Scene);
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 2);
		Do("click ButtonActions.Level2", "wait 0.1");
		Assert.Equal("MainLevel", Scene);
		Assert.Contains("Scene Loading loaded", Engine.Log);
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel"));
	}
}
