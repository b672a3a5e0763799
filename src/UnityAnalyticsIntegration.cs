/*
 * Starts the Unity Analytics SDK when this component starts.
 */
using UnityEngine;
using UnityEngine.Cloud.Analytics;
using UnityEngine.UI;
public class UnityAnalyticsIntegration : MonoBehaviour {

	// Use this for initialization
	void Start () {
		UnityAnalytics.StartSDK ("YOUR_UNITY_ANALYTICS_PROJECT_ID");
	
	}

}
