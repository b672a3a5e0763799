/*
 * On start, the object named "supriz" scatters a random 1 to 9 copies of suprizkutu along y = 25.
 * When any instance touches an object named "top", it rolls one of six outcomes and applies it to
 * static fields of kullaniciverisi, parmakkontrol or its own ziplangac. It also writes the
 * matching dilalgila strings into two labels and shows suprizobje. It then restarts acilis's
 * timer, destroys itself and spawns partukulse where it was.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class supriz : MonoBehaviour
{
	/// <summary>
	/// Drawn in Start from 1 to 9, since the upper bound of the int Random.Range is exclusive.
	/// </summary>
	public int kackutuvar;
	/// <summary>
	/// Shared by every instance, so whichever runs last wins: each Start resets it to 0, and
	/// outcome 4 sets it to 4.
	/// </summary>
	public static int ziplangac;
	public Transform suprizkutu;
	public Transform partukulse;
	public Material suprizmat1, suprizmat6;
	public Material suprizmat2;
	public Material suprizmat3;
	public Material suprizmat4;
	public Material suprizmat5;
	public GameObject yazisi;
	Text yazi;
	public GameObject resim;
	public GameObject suprizobje;
	/// <summary>
	/// Stays 0 until contact unless set in the Inspector, and 0 matches no case in FixedUpdate.
	/// </summary>
	public int hangikutu;
	public GameObject kazancyazi,kazancyazi2;
	Text kazancyazisininyazisi,kazancyazisininyazisi2;
	float timer;
	bool timeraktif;
	int arasoguk;

	void Start()
	{
		kackutuvar = UnityEngine.Random.Range(1, 10);
		KutulariYerlestir();
		ziplangac = 0;

		// Looked up in Start, so both label objects must be assigned before the scene runs;
		// KutuyuDegerlendir writes to them.
		kazancyazisininyazisi = kazancyazi.transform.GetComponent<Text>();
		kazancyazisininyazisi2 = kazancyazi2.transform.GetComponent<Text>();

	}

	void Update()
	{

	}

	void FixedUpdate()
	{
		// The delayed Destroy is requested again on every physics step while the object stays
		// below -15.
		if (transform.position.y < -15)
		{
			Destroy(gameObject, 1);
		}

		// Rewrites both labels every physics step with the same string pairs that
		// KutuyuDegerlendir chose for hangikutu.
		switch (hangikutu)
		{
			case 1: kazancyazisininyazisi.text = dilalgila.altin + " " + dilalgila.kazandin; kazancyazisininyazisi2.text = dilalgila.altin + " " + dilalgila.kazandin; break;
			case 2: kazancyazisininyazisi.text = dilalgila.can + " " + dilalgila.kazandin; kazancyazisininyazisi2.text = dilalgila.can + " " + dilalgila.kazandin; break;
			case 3: kazancyazisininyazisi.text = dilalgila.tersyon + " " + dilalgila.uzgunum; kazancyazisininyazisi2.text = dilalgila.tersyon + " " + dilalgila.uzgunum; break;
			case 4: kazancyazisininyazisi.text = dilalgila.ziplama + " " + dilalgila.kazandin; kazancyazisininyazisi2.text = dilalgila.ziplama + " " + dilalgila.kazandin; break;
			case 5: kazancyazisininyazisi.text = dilalgila.miknatis + " " + dilalgila.kazandin; kazancyazisininyazisi2.text = dilalgila.miknatis + " " + dilalgila.kazandin; break;
			case 6: kazancyazisininyazisi.text = dilalgila.basadon + " " + dilalgila.uzgunum; kazancyazisininyazisi2.text = dilalgila.basadon + " " + dilalgila.uzgunum; break;
		}
	}

	void KutulariYerlestir()
	{
		// Unity adds "(Clone)" to instantiated names, so any spawned copy carrying this script
		// does not spawn more.
		if (gameObject.name == "supriz")
		{
			for (int i = 0; i < kackutuvar; i++)
			{
				// x is an int from 10 to 499, and the Vector2 conversion leaves z at 0.
				Instantiate(suprizkutu, new Vector2(UnityEngine.Random.Range(10, 500), 25), Quaternion.identity);
			}
		}
	}

	void OnCollisionEnter(Collision degdi)
	{
		if (degdi.gameObject.name == "top")
		{
			
			// Destroy is deferred to the end of the frame, so transform.position is still valid
			// for the particle spawn that follows it.
			KutuyuDegerlendir();
			acilis.timer = 0;
			acilis.timeraktif = true;
			Destroy(gameObject);
			Instantiate(partukulse, transform.position, Quaternion.identity);
		}
	}

	void KutuyuDegerlendir()
	{
		suprizobje.SetActive(true);
		yazi = yazisi.GetComponent<Text>();

		// Int range 1 to 6, so each outcome has a 1 in 6 chance.
		hangikutu = UnityEngine.Random.Range(1, 7);

		switch (hangikutu)
		{
			case 1:
				resim.GetComponent<Image>().material = suprizmat1;
				// Rolls 1 to 3 give 5, 4 to 6 give 10, and 7 to 9 give 15, so each tier is a third
				// and the average is 10.
				arasoguk = UnityEngine.Random.Range(1, 10);
				kazancyazisininyazisi.text = dilalgila.altin + " " + dilalgila.kazandin;
				kazancyazisininyazisi2.text = dilalgila.altin + " " + dilalgila.kazandin;
				if (arasoguk == 1) { yazi.text = 5 + string.Empty; kullaniciverisi.altinsayisi += 5; }
				else if (arasoguk == 2) { yazi.text = 5 + string.Empty; kullaniciverisi.altinsayisi += 5; }
				else if (arasoguk == 3) { yazi.text = 5 + string.Empty; kullaniciverisi.altinsayisi += 5; }
				else if (arasoguk == 4) { yazi.text = 10 + string.Empty; kullaniciverisi.altinsayisi += 10; }
				else if (arasoguk == 5) { yazi.text = 10 + string.Empty; kullaniciverisi.altinsayisi += 10; }
				else if (arasoguk == 6) { yazi.text = 10 + string.Empty; kullaniciverisi.altinsayisi += 10; }
				else if (arasoguk == 7) { yazi.text = 15 + string.Empty; kullaniciverisi.altinsayisi += 15; }
				else if (arasoguk == 8) { yazi.text = 15 + string.Empty; kullaniciverisi.altinsayisi += 15; }
				else if (arasoguk == 9) { yazi.text = 15 + string.Empty; kullaniciverisi.altinsayisi += 15; }
				break;

			case 2:
				
				yazi = yazisi.GetComponent<Text>();
				resim.GetComponent<Image>().material = suprizmat2;
				arasoguk = UnityEngine.Random.Range(1, 10);
				kazancyazisininyazisi.text = dilalgila.can + " " + dilalgila.kazandin;
				kazancyazisininyazisi2.text = dilalgila.can + " " + dilalgila.kazandin;

				// Rolls 1 to 5 add 1, 6 to 8 add 2, and 9 adds 3, giving an average of (5+6+3)/9 ≈
				// 1.56.
				switch (arasoguk)
				{
					case 1: yazi.text = 1 + string.Empty; kullaniciverisi.can++; break;
					case 2: kullaniciverisi.can++; yazi.text = 1 + string.Empty; break;
					case 3: kullaniciverisi.can++; yazi.text = 1 + string.Empty; break;
					case 4: yazi.text = 1 + string.Empty; kullaniciverisi.can++; break;
					case 5: kullaniciverisi.can++; yazi.text = 1 + string.Empty; break;
					case 6: kullaniciverisi.can += 2; yazi.text = 2 + string.Empty; break;
					case 7: yazi.text = 2 + string.Empty; kullaniciverisi.can += 2; break;
					case 8: kullaniciverisi.can += 2; yazi.text = 2 + string.Empty; break;
					case 9: kullaniciverisi.can += 3; yazi.text = 3 + string.Empty; break;
				}
			
				break;

			case 3:
				resim.GetComponent<Image>().material = suprizmat3;
				// Outcomes 3 to 6 rely on the yazi lookup at the top of the method, and each of
				// them shows 1.
				yazi.text = 1 + string.Empty;
				// Outcomes 3 and 6 pair their label text with dilalgila.uzgunum, while the others
				// use dilalgila.kazandin.
				parmakkontrol.IsReversed = true;
				kazancyazisininyazisi.text = dilalgila.tersyon + " " + dilalgila.uzgunum;
				kazancyazisininyazisi2.text = dilalgila.tersyon + " " + dilalgila.uzgunum;
				break;

			case 4:
				resim.GetComponent<Image>().material = suprizmat4;
				kazancyazisininyazisi.text = dilalgila.ziplama + " " + dilalgila.kazandin;
				kazancyazisininyazisi2.text = dilalgila.ziplama + " " + dilalgila.kazandin;
				ziplangac = 4;
				yazi.text = 1 + string.Empty;
				break;

			case 5:
				resim.GetComponent<Image>().material = suprizmat5;
				kazancyazisininyazisi.text = dilalgila.miknatis + " " + dilalgila.kazandin;
				kazancyazisininyazisi2.text = dilalgila.miknatis + " " + dilalgila.kazandin;
				kullaniciverisi.sekizncitopacildi = 1;
				yazi.text = 1 + string.Empty;
				break;

			case 6:
				resim.GetComponent<Image>().material = suprizmat6;
				kazancyazisininyazisi.text = dilalgila.basadon + " " + dilalgila.uzgunum;
				kazancyazisininyazisi2.text = dilalgila.basadon + " " + dilalgila.uzgunum;
				// Called while this box still exists; OnCollisionEnter then resets acilis's timer
				// and destroys the box.
				kullaniciverisi.BolumSec();
				yazi.text = 1 + string.Empty;
				break;
		}
	}
}
