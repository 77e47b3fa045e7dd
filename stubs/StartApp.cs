// Stand-in for the StartApp ad SDK: no ad network. A loaded ad is shown once, as a console line.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		static bool ready, loaded;

		internal static void Reset() => ready = loaded = false;

		public static void init()
		{
			ready = true;
			Debug.Log("StartApp: set up");
		}

		public static void loadAd()
		{
			loaded = ready;
			Debug.Log(ready ? "StartApp: ad loaded" : "StartApp: not set up, no ad loaded");
		}

		public static void showAd()
		{
			Debug.Log(loaded ? "StartApp: ad shown" : "StartApp: no ad loaded");
			loaded = false;
		}
	}
}
