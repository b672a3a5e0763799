/*
 * Requests an interstitial ad at start, then runs a coroutine that checks once per frame until the
 * ad has loaded and then shows it once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

public class reklam : MonoBehaviour {
	private InterstitialAd reklamObjesi;
	// Use this for initialization
	void Start () {
		this.reklamObjesi = new InterstitialAd("AD_UNIT_ID");
		AdRequest istek = new AdRequest.Builder().Build();
		this.reklamObjesi.LoadAd(istek);
		StartCoroutine (ReklamiGoster ());
	}
	
	private IEnumerator ReklamiGoster () 
	{
		while (!reklamObjesi.IsLoaded()) 
		{
			yield return null;
		}
		this.reklamObjesi.Show();
	}
}
