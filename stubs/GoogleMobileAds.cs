// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): no ad network; a requested ad is loaded at
// once, and showing it writes a line.
using UnityEngine;

namespace GoogleMobileAds.Api {
	public class AdRequest {
		public class Builder {
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class InterstitialAd {
		readonly string adUnitId;
		bool loaded;
		public InterstitialAd (string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd (AdRequest request) => loaded = true;
		public bool IsLoaded () => loaded;
		public void Show () => Debug.Log ("Interstitial ad shown: " + adUnitId);
	}
}
