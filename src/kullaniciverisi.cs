/*
 * Holds game-wide state in static fields that other scripts read directly. Start loads saved
 * progress, sets lives, finds the three level start points, places the ball with BolumSec and then
 * applies the chosen ball's stats and material. BolumSec also serves as the respawn step: it moves
 * the ball to the current level's start or reloads the scene.
 */
using UnityEngine;

public class kullaniciverisi : MonoBehaviour {
	public static int acceacik;
	public static int altinsayisi;
	public static int altinsayibolum;
	public static int cansayisi;
	public static int cansilik;
	public static int can;
	public static int bolum;
	public static GameObject top;
	public GameObject BallReference;
	public static GameObject birincibolum;
	public static GameObject ikincibolum;
	public static GameObject ucuncubolum;
	public static int tutorial;
	public static int hangitopsecili;
	public static int birincitopacildi;
	public static int ikincitopacildi;
	public static int ucuncutopacildi;
	public static int dorduncutopacildi;
	public static int besincitopacildi;
	public static int altincitopacildi;
	public static int yedincitopacildi;
	public static int sekizncitopacildi;
	public static int ziplamaozellik;
	public static int sensitivity;
	public static int range;
	public Material matbir, matiki, matuc, matdort;
	public static int dilikendisecti;

	// Use this for initialization
	void Start () {
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run every flag and count
		// is 0.
		acceacik = PlayerPrefs.GetInt ("hko");
		dilikendisecti = PlayerPrefs.GetInt ("dks");
		birincitopacildi = PlayerPrefs.GetInt ("brnctopscld");
		ikincitopacildi = PlayerPrefs.GetInt ("iknctopscld");
		ucuncutopacildi = PlayerPrefs.GetInt ("ucnctopscld");
		dorduncutopacildi = PlayerPrefs.GetInt ("drtctopscld");
		besincitopacildi = PlayerPrefs.GetInt ("bsnctopscld");
		altincitopacildi = PlayerPrefs.GetInt ("altnctopscld");
		yedincitopacildi = PlayerPrefs.GetInt ("ydnctopscld");
		sekizncitopacildi = PlayerPrefs.GetInt ("skznctopscld");
		hangitopsecili = PlayerPrefs.GetInt ("hngtpscld");
		tutorial = PlayerPrefs.GetInt ("ttrl");
		bolum = 1;
		altinsayisi = PlayerPrefs.GetInt ("altnsys");
		cansayisi = PlayerPrefs.GetInt ("cnsys");
		birincibolum = GameObject.Find ("1bolum");
		ikincibolum = GameObject.Find ("ikincibolum");
		ucuncubolum = GameObject.Find ("ucuncubolum");
		top = BallReference;
		can = 3 + cansayisi;
		// Three base lives plus any bought ones, and cansilik stays one above can. For example,
		// can = 0 gives cansilik 1.
		cansilik = can + 1;
		// This must run after top and the start points are assigned above, because the default
		// branch dereferences them.
		BolumSec ();
		// These are reset before TopaOzellikEkle, so a ball number with no case, such as 0, plays
		// with no bonus.
		sensitivity = 0;
		ziplamaozellik = 0;
		range = 0;
		TopaOzellikEkle ();
	}

	// Update is called once per frame
	void Update () {
		cansilik = can + 1;
	}

	public static void BolumSec()
	{
		parmakkontrol.IsReversed = false;
		// With can = 2, cansilik is 3 and the ball returns to its level's start. With can = 0,
		// cansilik is 1, which saves gold and reloads. The value read here is whatever Start or
		// Update last set.
		switch (cansilik) 
		{
		case 0:
			break;
		case 1:
			PlayerPrefs.SetInt ("altnsys", altinsayisi);
			Application.LoadLevel (Application.loadedLevel);
			break;
		default:
			if (bolum == 1) {top.transform.position = birincibolum.transform.position;}
			if (bolum == 2) {top.transform.position = ikincibolum.transform.position;}
			if (bolum == 3) {top.transform.position = ucuncubolum.transform.position;}
			break;
		}

		if (cansilik < -1) {Application.LoadLevel (Application.loadedLevel);}
	}

	public static void ParaDusur(int nekadar)
	{
		altinsayisi -= nekadar;
		PlayerPrefs.SetInt ("altnsys", altinsayisi);
	}

	public static void HangiTopSecildi(int topno)
	{
		// This only saves the choice. hangitopsecili and the ball's stats change when Start next
		// runs.
		PlayerPrefs.SetInt ("hngtpscld", topno);
	}

	public void TopaOzellikEkle()
	{
		switch (hangitopsecili) 
		{
		case 1:
			sensitivity = 1;
			ziplamaozellik = 1;
			top.GetComponent<Renderer> ().material = matbir;
			break;
		case 2:
			sensitivity = 3;
			ziplamaozellik = 1;
			top.GetComponent<Renderer> ().material = matiki;
			break;
		case 3:
			sensitivity = 2;
			ziplamaozellik = 3;
			top.GetComponent<Renderer> ().material = matuc;
			break;
		case 4:
			sensitivity = 4;
			ziplamaozellik = 3;
			top.GetComponent<Renderer> ().material = matdort;
			break;
		case 8:
			range = 1;
			break;		

		}
	}
}
