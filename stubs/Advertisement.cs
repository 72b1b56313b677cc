// Stand-in for Unity Ads, an ad service that is not rebuilt: an ad is ready once initialised, and
// showing one is said and counted.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static string gameId;
		public static bool isInitialized;
		public static int shown;

		public static void Initialize(string id) {
			gameId = id;
			isInitialized = true;
			Debug.Log("Ads initialised");
		}

		public static bool isReady() { return isInitialized; }

		public static void Show() {
			shown++;
			Debug.Log("Ad shown");
		}
	}
}
