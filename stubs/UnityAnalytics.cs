// Stand-in for Unity Analytics (UnityEngine.Cloud.Analytics): no analytics service; starting the
// session writes a line with the project id.
namespace UnityEngine.Cloud.Analytics {
	public static class UnityAnalytics {
		public static void StartSDK (string appId) => Debug.Log ("Analytics session started: " + appId);
	}
}
