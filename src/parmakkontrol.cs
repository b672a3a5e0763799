/*
 * Moves the ball named top using on-screen buttons, device tilt and touches. The buttons set flags
 * that Update turns into a fixed horizontal speed, while FixedUpdate steers by tilt when acceacik
 * is 2 and handles jumps. IsReversed mirrors the direction, and each jump needs
 * hareket.yeredegdi_mi, which is cleared after the jump.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class parmakkontrol : MonoBehaviour {
	public TouchPhase phase;
 
     public Vector2 startPos, direction;
     public float solsag;
     public int directionkomut, directionkomutzipla;
     public bool directionChosen, yeredegdi_mi;
     public GameObject top;
	public static bool baslayabilir_mi;
	public GameObject topustu;
	public static bool IsReversed;
	public GameObject home, restart;
	bool ilerisar, gerisar; 

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// Both branches keep the current vertical speed. If both flags are set, the gerisar block
		// runs last and wins.
		if (ilerisar) {
			if (IsReversed) {
				top.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (-7 - kullaniciverisi.sensitivity, top.transform.GetComponent<Rigidbody> ().velocity.y, 0f);
			} else {
				top.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (7 + kullaniciverisi.sensitivity, top.transform.GetComponent<Rigidbody> ().velocity.y, 0f);
			}
		}
		if (gerisar) {
			if (IsReversed) {
				top.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (7 + kullaniciverisi.sensitivity, top.transform.GetComponent<Rigidbody> ().velocity.y, 0f);
			} else {
				top.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (-7 - kullaniciverisi.sensitivity, top.transform.GetComponent<Rigidbody> ().velocity.y, 0f);
			}
		}
	}

	void FixedUpdate()
	{
		if (IsReversed) 
		{
			solsag = -1f * Input.acceleration.x;
		} else 
		{
			solsag = Input.acceleration.x;
		}

		if (kullaniciverisi.acceacik == 2 && hareket.kaydir == false) {

			// A value of exactly 0.2 matches neither test and keeps the last command. A level
			// device reads near 0 and gets 7.
			if (solsag < 0.2f)
				directionkomut = 7;

			if (solsag > 0.2f)
				directionkomut = -7;


			if (baslayabilir_mi == true)
			{
				if (hareket.yeredegdi_mi == true) {
					// This is integer math. With sensitivity 3 and directionkomut 7, 3 * -7 / 10 =
					// -2, so the x speed is -9 on the ground, and in the air it is -7 + -21 / 5 =
					// -11.
					top.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (-directionkomut + (kullaniciverisi.sensitivity * -directionkomut / 10), top.transform.GetComponent<Rigidbody> ().velocity.y, 0f);
				} else
					top.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (-directionkomut + (kullaniciverisi.sensitivity * -directionkomut / 5), top.transform.GetComponent<Rigidbody> ().velocity.y, 0f);
			}

			if (Input.touchCount > 0) {
				if (hareket.yeredegdi_mi == true) {
					// For example, ziplamaozellik 3 with supriz.ziplangac 0 gives an upward force
					// of 310.
					top.transform.GetComponent<Rigidbody> ().AddForce (Vector3.up * (250 + (kullaniciverisi.ziplamaozellik * 20) + (supriz.ziplangac * 20)));
					hareket.yeredegdi_mi = false;
				}
			}
		}

		// The two-finger jump works in every control mode, not only tilt.
		if (Input.touchCount > 1 && hareket.yeredegdi_mi == true && hareket.kaydir == false) {
			top.transform.GetComponent<Rigidbody> ().AddForce (Vector3.up * (250 + (kullaniciverisi.ziplamaozellik * 20) + (supriz.ziplangac * 20)));
			hareket.yeredegdi_mi = false;
		}
	}

	public void IleriSar()
	{
		ilerisar = true;
	}

	public void GeriSar()
	{
		gerisar = true;
	}

	public void Stop()
	{
		ilerisar = false;
		gerisar = false;
	}

	public void Jump()
	{
		if (hareket.yeredegdi_mi == true) {
			top.transform.GetComponent<Rigidbody> ().AddForce (Vector3.up * (250 + (kullaniciverisi.ziplamaozellik * 20) + (supriz.ziplangac * 20)));
			hareket.yeredegdi_mi = false;
		}
	}

}
