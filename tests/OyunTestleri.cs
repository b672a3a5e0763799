// The game's jobs, each through the scene that the start builds, over the stand-in host.
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's scene is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class OyunTestleri {
	/// <summary>
	/// From the constructor on, console output lands here, so tests can search what Debug.Log and
	/// the game printed.
	/// </summary>
	readonly StringWriter cikti = new StringWriter ();

	// Each test starts as a new game: the host cleared and the game's statics at their defaults.
	public OyunTestleri () {
		// The host's scene, clock, input, language, prefs, random seed and social platform go back
		// to their starting values.
		UnityHost.Reset ();
		// Every static field that is not readonly, in every type of the game's assembly, goes back
		// to its default: 0 or false for value types, null otherwise. Values the game keeps in
		// statics survive a reload, so without this they would carry over between tests.
		foreach (var t in typeof (hareket).Assembly.GetTypes ())
			foreach (var f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsInitOnly) f.SetValue (null, f.FieldType.IsValueType ? System.Activator.CreateInstance (f.FieldType) : null);
		System.Console.SetOut (cikti);
	}

	/// <summary>
	/// Building the scene runs no script; the frames after it give each script its Start, and one
	/// frame is the least that does.
	/// </summary>
	static void Kur (int kare = 1) {
		Program.Baslat ();
		UnityHost.Frames (kare);
	}

	/// <summary>
	/// Unlike the console's Bul, this takes the exact name, so "kutu 1" keeps its space; inactive
	/// objects are found too, prefabs never, and First throws when none matches.
	/// </summary>
	static GameObject Bul (string ad) => UnityHost.Objects.First (o => o.name == ad);
	static int Say (string ad) => UnityHost.Objects.Count (o => o.name == ad);
	static Vector3 Konum (string ad) => Bul (ad).transform.position;
	static string Yazi (string ad) => Bul (ad).GetComponent<Text> ().text;
	static Rigidbody Top => Bul ("top").GetComponent<Rigidbody> ();
	static parmakkontrol Kontrol => Bul ("kontrol").GetComponent<parmakkontrol> ();
	static tickkoy Magaza => Bul ("magaza").GetComponent<tickkoy> ();

	// The ball hits the object: it is gone at the frame's end, with its particles.
	static void TopVurur (GameObject g) {
		int parca = Say ("partukul(Clone)");
		UnityHost.Contact (Bul ("top"), g);
		UnityHost.Frames (1);
		Assert.DoesNotContain (g, UnityHost.Objects);
		Assert.Equal (parca + 1, Say ("partukul(Clone)"));
	}

	/// <summary>
	/// The first frame ends with the rebuild; the second gives the new scripts their Start.
	/// </summary>
	static void Yeniden () {
		Application.LoadLevel (0);
		UnityHost.Frames (2);
	}

	[Fact]
	public void PlayerDataAndBallSkin () {
		// Prefs set before Kur are in place from the first frame; hngtpscld 3 picks the third ball
		// material, matuc.
		PlayerPrefs.SetInt ("hngtpscld", 3);
		PlayerPrefs.SetInt ("cnsys", 2);
		Kur ();
		Assert.Equal (5, kullaniciverisi.can);
		Assert.Equal (2, kullaniciverisi.sensitivity);
		Assert.Equal (3, kullaniciverisi.ziplamaozellik);
		Assert.Equal ("matuc", Bul ("top").GetComponent<Renderer> ().material.name);
		Assert.Equal (Konum ("1bolum"), Konum ("top"));
	}

	[Fact]
	public void LivesAndLevelRestart () {
		Kur ();
		UnityHost.Contact (Bul ("top"), Bul ("zemin"));
		// A second jump without a new ground contact leaves y at 5, the same as one jump.
		Kontrol.Jump ();
		Kontrol.Jump ();
		Assert.Equal (5f, Top.velocity.y, 3);

		UnityHost.Contact (Bul ("top"), Bul ("zemin2"));
		Bul ("top").transform.position = new Vector3 (400, -20);
		UnityHost.Frames (1);
		Assert.Equal (Konum ("ikincibolum"), Konum ("top"));
		Assert.Equal (2, kullaniciverisi.can);

		kullaniciverisi.can = 1;
		kullaniciverisi.altinsayisi = 40;
		Bul ("top").transform.position = new Vector3 (400, -20);
		UnityHost.Frames (2);
		// top is taken after the reload frames, so Assert.Same checks that the next five frames
		// bring no second reload.
		var top = Bul ("top");
		UnityHost.Frames (5);
		Assert.Equal (40, PlayerPrefs.GetInt ("altnsys"));
		Assert.Same (top, Bul ("top"));
		Assert.Equal (3, kullaniciverisi.can);
		Assert.Equal (Konum ("1bolum"), top.transform.position);
	}

	[Fact]
	public void ButtonSteering () {
		Kur ();
		Kontrol.IleriSar ();
		UnityHost.Frames (1);
		Assert.Equal (7f, Top.velocity.x);
		Kontrol.Stop ();
		Kontrol.GeriSar ();
		UnityHost.Frames (1);
		Assert.Equal (-7f, Top.velocity.x);
		// IsReversed is static and read during frames, so setting it directly flips the next
		// frame's velocity from -7 to 7.
		parmakkontrol.IsReversed = true;
		UnityHost.Frames (1);
		Assert.Equal (7f, Top.velocity.x);
	}

	[Fact]
	public void TiltSteering () {
		PlayerPrefs.SetInt ("hko", 2);
		Kur ();
		Input.acceleration = new Vector3 (0.5f, 0);
		UnityHost.Frames (1);
		Assert.Equal (0f, Top.velocity.x);
		// 150 frames are 3 s of game time; the single frame after the tilt still shows 0.
		UnityHost.Frames (150);
		Assert.Equal (7f, Top.velocity.x);

		UnityHost.Contact (Bul ("top"), Bul ("zemin"));
		// One default touch, phase Began at (0, 0), is enough to jump after a ground contact.
		Input.touches = new Touch[1];
		UnityHost.Frames (1);
		Assert.Equal (5f, Top.velocity.y, 3);

		// Two fingers jump with the buttons' mode too.
		kullaniciverisi.acceacik = 0;
		UnityHost.Contact (Bul ("top"), Bul ("zemin"));
		Input.touches = new Touch[2];
		UnityHost.Frames (1);
		// The contact just before allows a jump again, and its 5 adds to the 5 already there: 5 +
		// 5 = 10.
		Assert.Equal (10f, Top.velocity.y, 3);
	}

	// Seeds Random so that the next box opened draws hangikutu.
	static void Tohum (int hangikutu) {
		for (int s = 0; ; s++) {
			UnityEngine.Random.InitState (s);
			if (UnityEngine.Random.Range (1, 7) == hangikutu) { UnityEngine.Random.InitState (s); return; }
		}
	}

	[Fact]
	public void SurpriseBoxes () {
		Kur ();
		// Makes six copies of the scene box at (70, 1), one per reward; copies start only on the
		// next frame.
		var kutular = Enumerable.Range (0, 6).Select (i => UnityEngine.Object.Instantiate (Bul ("supriz"), new Vector3 (70, 1), Quaternion.identity)).ToList ();
		UnityHost.Frames (1);
		string[] sozler = { "Gold you won", "Life you won", "Reverse direction sorry", "Jump you won", "Magnet you won", "Back to start sorry" };
		for (int k = 1; k <= 6; k++) {
			int altin = kullaniciverisi.altinsayisi, can = kullaniciverisi.can;
			// The ball goes back to the boxes before each hit, since draw 6 sends it to the start.
			Bul ("top").transform.position = new Vector3 (70, 1);
			Tohum (k);
			TopVurur (kutular[k - 1]);
			Assert.True (Bul ("odulpanel").activeSelf);
			Assert.Equal (sozler[k - 1], Yazi ("kazancyazi"));
			switch (k) {
			case 1:
				// A gold reward is 5, 10 or 15, and the reward text shows the same number.
				Assert.Contains (kullaniciverisi.altinsayisi - altin, new[] { 5, 10, 15 });
				Assert.Equal ("" + (kullaniciverisi.altinsayisi - altin), Yazi ("odulyazi"));
				break;
			case 2:
				Assert.InRange (kullaniciverisi.can - can, 1, 3);
				Assert.Equal ("" + (kullaniciverisi.can - can), Yazi ("odulyazi"));
				break;
			case 3:
				Kontrol.IleriSar ();
				UnityHost.Frames (1);
				Assert.Equal (-7f, Top.velocity.x);
				Kontrol.Stop ();
				break;
			case 4: Assert.Equal (4, supriz.ziplangac); break;
			case 5: Assert.Equal (1, kullaniciverisi.sekizncitopacildi); break;
			case 6: Assert.Equal (Konum ("1bolum"), Konum ("top")); break;
			}
		}
		// 151 frames are 3.02 s, just past three seconds.
		UnityHost.Frames (151);
		Assert.False (Bul ("odulpanel").activeSelf);
	}

	[Fact]
	public void Shop () {
		PlayerPrefs.SetInt ("altnsys", 400);
		PlayerPrefs.SetInt ("brnctopscld", 1);
		Kur ();
		Assert.Equal ("tick", Bul ("altinarkaplan1").GetComponent<Image> ().material.name);
		Assert.Equal ("arkaplan", Bul ("altinarkaplan2").GetComponent<Image> ().material.name);
		Magaza.TickKoy1 (1);
		Assert.Equal ("matbir", Bul ("onizleme").GetComponent<Renderer> ().material.name);

		Magaza.TickKoy1 (2);
		Assert.Equal (Color.white, Bul ("satsoru").GetComponent<Text> ().color);
		// Item 2 costs 200 of the 400 gold and becomes the ball in use, hngtpscld 2; item 5 then
		// costs 100, leaving 100 saved.
		Magaza.EvetSatinal (0);
		Assert.Equal (200, kullaniciverisi.altinsayisi);
		Assert.Equal (1, PlayerPrefs.GetInt ("iknctopscld"));
		Assert.Equal (2, PlayerPrefs.GetInt ("hngtpscld"));
		Assert.Equal ("tick", Bul ("altinarkaplan2").GetComponent<Image> ().material.name);
		Assert.Equal (1, Say ("satinalefekt(Clone)"));

		Magaza.TickKoy1 (5);
		Magaza.EvetSatinal (0);
		Assert.Equal (4, kullaniciverisi.can);
		Assert.Equal (100, PlayerPrefs.GetInt ("altnsys"));
	}

	[Fact]
	public void Shop_TooLittleGoldTakesAndUnlocksNothing () {
		PlayerPrefs.SetInt ("altnsys", 99);
		Kur ();
		Magaza.TickKoy1 (1);
		Assert.Equal ("Not enough gold", Yazi ("satsoru"));
		Assert.Equal (Color.red, Bul ("satsoru").GetComponent<Text> ().color);
		Magaza.EvetSatinal (1);
		Assert.Equal (99, kullaniciverisi.altinsayisi);
		Assert.Equal (0, kullaniciverisi.birincitopacildi);
		Assert.Equal (0, PlayerPrefs.GetInt ("brnctopscld"));
		Assert.Equal ("arkaplan", Bul ("altinarkaplan1").GetComponent<Image> ().material.name);
	}

	[Fact]
	public void Birds () {
		// The copies made in the first frame get their own Start in the second.
		Kur (2);
		var kuslar = UnityHost.Objects.Where (o => o.name == "kusu(Clone)").ToList ();
		Assert.InRange (kuslar.Count, 1, 9);
		// Below the fall line the scene bird is gone within 52 frames, 1.04 s, while its copies
		// stay.
		Bul ("kus").transform.position = new Vector3 (120, -20);
		UnityHost.Frames (52);
		Assert.Equal (0, Say ("kus"));
		Assert.Equal (kuslar.Count, Say ("kusu(Clone)"));

		var kus = kuslar[0];
		float y = kus.transform.position.y;
		Bul ("top").transform.position = kus.transform.position;
		UnityHost.Frames (1);
		Assert.True (kus.GetComponent<Animator> ().GetBool ("uc"));
		Assert.True (kus.transform.position.y > y);
		TopVurur (kus);
	}

	[Fact]
	public void Copies_SpawnNoMore () {
		Kur ();
		// Copies carry their source's scripts, so counts that stay put over three frames show that
		// copies spawn none of their own.
		int kus = Say ("kusu(Clone)"), kutu = Say ("suprizkutu(Clone)");
		UnityHost.Frames (3);
		Assert.Equal (kus, Say ("kusu(Clone)"));
		Assert.Equal (kutu, Say ("suprizkutu(Clone)"));
	}

	[Fact]
	public void Crates () {
		Kur ();
		// Dropped below the fall line, "kutu 1" goes back to ikincibolum, "kutu" is removed, and
		// two crates end at kutuyeri.
		foreach (var ad in new[] { "kutu", "kutu 1", "sandik(Clone)" }) Bul (ad).transform.position = new Vector3 (0, -20);
		UnityHost.Frames (1);
		Assert.Equal (Konum ("ikincibolum"), Konum ("kutu 1"));
		Assert.Equal (0, Say ("kutu"));
		var sandiklar = UnityHost.Objects.Where (o => o.name.StartsWith ("sandik")).ToList ();
		Assert.Equal (2, sandiklar.Count);
		Assert.All (sandiklar, s => Assert.Equal (Konum ("kutuyeri"), s.transform.position));
	}

	[Fact]
	public void FlyingObstacle () {
		Kur ();
		var ucan = Bul ("ucan");
		// With the z angle at 90, ten frames move it 1 left and 0.1 up in world space, which is
		// 0.1 and 0.01 a frame.
		ucan.transform.eulerAngles = new Vector3 (0, 0, 90);
		UnityHost.Frames (10);
		Assert.Equal (199f, ucan.transform.position.x, 3);
		Assert.Equal (0.1f, ucan.transform.position.y, 3);
		TopVurur (ucan);
	}

	[Fact]
	public void Finish () {
		Kur ();
		var top = Bul ("top");
		UnityHost.Contact (top, Bul ("bitis"));
		Assert.True (Bul ("oyunbitti").activeSelf);
		// 52 frames, 1.04 s, bring one firework copy. 690 more make 742 frames, 14.84 s, with the
		// same ball; 20 more make 762, 15.24 s, by which time the scene has been built again and
		// the text is hidden.
		UnityHost.Frames (52);
		Assert.Equal (1, Say ("havaifisek(Clone)"));
		UnityHost.Frames (690);
		Assert.Same (top, Bul ("top"));
		UnityHost.Frames (20);
		Assert.NotSame (top, Bul ("top"));
		Assert.False (Bul ("oyunbitti").activeSelf);
	}

	[Fact]
	public void MusicAndSounds () {
		Kur ();
		// The first scene plays "normal" and a reloaded one "hareketli"; 501 frames, 10.02 s, pass
		// that clip's 10 s length, and it is back on "normal".
		Assert.Equal ("normal", Bul ("ses").GetComponent<AudioSource> ().clip.name);
		Yeniden ();
		var ses = Bul ("ses").GetComponent<AudioSource> ();
		Assert.Equal ("hareketli", ses.clip.name);
		Assert.False (ses.mute);
		UnityHost.Frames (501);
		Assert.Equal ("normal", ses.clip.name);
		// AltinTick's sound goes through PlayClipAtPoint, whose printed line is what is searched.
		sescikart.AltinTick ();
		Assert.Contains ("Sound altinses", cikti.ToString ());

		// ssck 1 mutes the music from the next rebuild on, and the click then prints no sound
		// line.
		PlayerPrefs.SetInt ("ssck", 1);
		Yeniden ();
		Assert.True (Bul ("ses").GetComponent<AudioSource> ().mute);
		sescikart.PlayClickSound ();
		Assert.DoesNotContain ("Sound tik", cikti.ToString ());
	}

	[Fact]
	public void Language () {
		// dilalgila reads the language in Start, so switching to English takes effect only after
		// Yeniden.
		Application.systemLanguage = SystemLanguage.Turkish;
		Kur ();
		Magaza.TickKoy1 (1);
		Assert.Equal ("Hassasiyet:+1 Zıplama:+1 Hız:+1", Yazi ("ozellikyazi"));
		Application.systemLanguage = SystemLanguage.English;
		Yeniden ();
		Magaza.TickKoy1 (1);
		Assert.Equal ("Sensitivity:+1 Jump:+1 Speed:+1", Yazi ("ozellikyazi"));
	}

	[Fact]
	public void Leaderboard () {
		Kur ();
		var lider = Bul ("lider").GetComponent<leaderboard> ();
		lider.GirisYap ();
		// The platform keeps the score under its board id, and LiderKim's leaderboard call prints
		// it.
		leaderboard.LeaderBoardVeriGonder (42);
		lider.LiderKim ();
		Assert.Contains ("Bağlanıldı", cikti.ToString ());
		Assert.Contains ("Basarılı", cikti.ToString ());
		Assert.Contains ("Leaderboard LEADERBOARD_ID: 42", cikti.ToString ());
	}

	[Fact]
	public void InterstitialAd () {
		// Over three frames the ad line appears exactly once.
		Kur (3);
		Assert.Single (cikti.ToString ().Split ('\n'), l => l.StartsWith ("Interstitial ad shown: AD_UNIT_ID"));
	}

	[Fact]
	public void Analytics () {
		Kur ();
		Assert.Contains ("Analytics session started: YOUR_UNITY_ANALYTICS_PROJECT_ID", cikti.ToString ());
	}

	[Fact]
	public void MenuRow () {
		Kur ();
		// A drag of 100 pixels to the left moves item 1 from 0 to -12 in one frame. Item 3, built
		// at 2 × 180 = 360, ends at 348, so the whole row moves together and stays put after the
		// touch ends.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (500, 0) } };
		UnityHost.Frames (1);
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2 (400, 0) } };
		UnityHost.Frames (1);
		Assert.Equal (-12f, Konum ("1").x);
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
		UnityHost.Frames (2);
		Assert.Equal (-12f, Konum ("1").x);
		Assert.Equal (348f, Konum ("3").x);
	}

	[Fact]
	public void MenuRow_WrapsAtBothEdges () {
		Kur ();
		// One frame past either edge moves an item across: -2100 becomes 2020, and 2100 becomes
		// -1970.
		Bul ("1").transform.position = new Vector3 (-2100, 900);
		UnityHost.Frames (1);
		Assert.Equal (2020f, Konum ("1").x);
		Bul ("1").transform.position = new Vector3 (2100, 900);
		UnityHost.Frames (1);
		Assert.Equal (-1970f, Konum ("1").x);
	}

	[Fact]
	public void CreditsScroll () {
		Kur ();
		// One frame after the build, the logo is at -98, up 2 from its built -100.
		Assert.Equal (new Vector3 (0, -98), Konum ("logo"));
		Assert.Equal (new Vector3 (10, -338), Konum ("Segment1"));
		Assert.Equal (new Vector3 (70, -1978), Konum ("yedi"));
		Bul ("logo").transform.position = new Vector3 (0, 3100);
		UnityHost.Frames (1);
		Assert.Equal (-100f, Konum ("logo").y);
	}

	[Fact]
	public void ParticlesAndBirdColour () {
		Kur (2);
		Assert.Equal ("mavi", Bul ("kusu(Clone)").GetComponent<SkinnedMeshRenderer> ().material.name);
		// Instantiate of a Transform returns the copy's Transform, so parca.gameObject is the
		// copy; it is still there after 49 frames, 0.98 s, and gone after 52, 1.04 s.
		var parca = UnityEngine.Object.Instantiate (Bul ("ucan").GetComponent<ForwardFlyer> ().partukulse, Vector3.zero, Quaternion.identity);
		UnityHost.Frames (49);
		Assert.Contains (parca.gameObject, UnityHost.Objects);
		UnityHost.Frames (3);
		Assert.DoesNotContain (parca.gameObject, UnityHost.Objects);
		Assert.Equal (1, Say ("acildipartukul"));
	}

	[Fact]
	public void BolumSec_ByCansilik () {
		PlayerPrefs.SetInt ("altnsys", 7);
		Kur ();
		var top = Bul ("top");
		top.transform.position = new Vector3 (5, 5);
		// cansilik 0 leaves the ball in place; 2 with bolum 3 moves it to ucuncubolum without a
		// reload; -2 reloads and keeps the saved gold at 7; 1 reloads and saves the 30.
		kullaniciverisi.cansilik = 0;
		kullaniciverisi.BolumSec ();
		Assert.Equal (new Vector3 (5, 5), top.transform.position);
		kullaniciverisi.cansilik = 2;
		kullaniciverisi.bolum = 3;
		kullaniciverisi.BolumSec ();
		Assert.Equal (Konum ("ucuncubolum"), top.transform.position);
		UnityHost.Frames (1);
		Assert.Same (top, Bul ("top"));

		kullaniciverisi.altinsayisi = 30;
		kullaniciverisi.cansilik = -2;
		kullaniciverisi.BolumSec ();
		UnityHost.Frames (1);
		Assert.NotSame (top, Bul ("top"));
		Assert.Equal (7, PlayerPrefs.GetInt ("altnsys"));

		top = Bul ("top");
		kullaniciverisi.altinsayisi = 30;
		kullaniciverisi.cansilik = 1;
		kullaniciverisi.BolumSec ();
		UnityHost.Frames (1);
		Assert.NotSame (top, Bul ("top"));
		Assert.Equal (30, PlayerPrefs.GetInt ("altnsys"));
	}
}
