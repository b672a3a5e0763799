/*
 * Plays the background music and the click and gold sounds, following a saved mute setting. Start
 * copies the inspector clips into static fields so the static methods can play them, then starts
 * hareketli or normal depending on acilis.oyunuilkmiacti.
 */
using UnityEngine;

public class sescikart : MonoBehaviour {
	public static bool sesler_acik;
	public static AudioClip sesac;
	public AudioClip deneme, arkaplan;
	public static AudioClip altinses;
	public AudioClip altinses2;
	public AudioClip hareketli, normal;
	// Use this for initialization
	void Start () {
		sesac = deneme;
		altinses = altinses2;
		// An "ssck" value of 1 turns the sound off.
		sesler_acik = true;
		if (PlayerPrefs.GetInt ("ssck") == 1) {sesler_acik = false;}
		if (sesler_acik == false) {transform.GetComponent<AudioSource> ().mute = true;}
		if (acilis.oyunuilkmiacti > 1) {
			transform.GetComponent<AudioSource> ().clip = hareketli;
			transform.GetComponent<AudioSource> ().Play ();
		} else
		{
			transform.GetComponent<AudioSource> ().clip = normal;
			transform.GetComponent<AudioSource> ().Play ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Copies sesler_acik to the mute flag every frame, so other code can mute the music by
		// changing the static field.
		if (sesler_acik == false) {transform.GetComponent<AudioSource> ().mute = true;} else
		{transform.GetComponent<AudioSource> ().mute = false;}
		// When hareketli ends, the source switches to normal, which in this mode restarts each
		// time it ends.
		if (transform.GetComponent<AudioSource> ().isPlaying == false && acilis.oyunuilkmiacti > 1) {
			transform.GetComponent<AudioSource> ().clip = normal;
			transform.GetComponent<AudioSource> ().Play ();
		}
	}

	public static void PlayClickSound()
	{
		if (sesler_acik == true) {
			AudioSource.PlayClipAtPoint (sesac, Vector3.zero);
		}
	}

	public void PlayClickSoundFromInstance()
	{
		if (sesler_acik == true)
		{
			AudioSource.PlayClipAtPoint (sesac, Vector3.zero);
		}
	}

	public static void AltinTick()
	{
		if (sesler_acik == true) {
			AudioSource.PlayClipAtPoint (altinses, Vector3.zero);
		}
	}
}
