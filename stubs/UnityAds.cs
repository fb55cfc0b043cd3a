// Stand-in for Unity Ads (UnityEngine.Advertisements): no ads are served. Ready once initialised;
// Show answers at once with nextResult (Finished unless a test asks for another).
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult nextResult = ShowResult.Finished;
		public static string gameId;
		public static bool testMode;

		public static void Initialize(string appId, bool test) { gameId = appId; testMode = test; }
		public static bool IsReady(string placementId) { return gameId != null; }
		public static void Show(string placementId, ShowOptions options) { options?.resultCallback?.Invoke(nextResult); }
	}
}
