/*
 * Base for the game tests: the constructor resets Engine and clears Loading.Levelname, Start seeds
 * PlayerPrefs and then starts Host, and Do passes command lines to Host. The helpers read the
 * results back from Engine's objects and log.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game clean from the startup scene and plays typed commands.</summary>
public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		Loading.Levelname = string.Empty;
	}

	protected static void Start(params string[] prefs)
	{
		// Each pref is key=value with an integer value, so "TotalLevelsUnlocked=20" stores 20
		// under TotalLevelsUnlocked.
		foreach (var pref in prefs.Select(p => p.Split('=')))
			PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
		Host.Start();
		Do("wait 0.5");
	}

	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Host.Do(line);
	}

	protected static string Scene => SceneManager.GetActiveScene().name;

	protected static GameObject Get(string name) => Engine.Objects.First(o => o.name == name);

	protected static int Line(string text) => Engine.Log.IndexOf(text);

	protected static string[] AdsShown => Engine.Log.Where(l => l.EndsWith("ad shown")).ToArray();
}
