// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad network. Show writes a console line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported => true;
		public static bool isInitialized { get; internal set; }

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Debug.Log("Unity Ads: initialised");
		}

		public static void Show() => Debug.Log(isInitialized ? "Unity Ads: ad shown" : "Unity Ads: not initialised, no ad");
	}
}
