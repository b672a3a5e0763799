// The start: plays the host's part for the game in src/. It builds the game's scene from the real
// classes (blank named placeholders for materials and clips), registers that builder as the scene
// loader, then reads the host's actions from standard input, one a line, and prints what changed.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Runs until standard input ends. The first command always prints the state, because son
	/// starts null. After that the state prints only when it differs from the last printed line or
	/// the command was "state", so a run of "frames" that changes nothing prints nothing.
	/// </summary>
	public static void Main () {
		Baslat ();
		string son = null;
		for (string satir; (satir = Console.ReadLine ()) != null;) {
			var s = satir.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			// Empty pieces are dropped, so extra spaces between words do no harm and a line of
			// spaces counts as blank; a line starting with "#" is a comment in an input file.
			if (s.Length == 0 || s[0].StartsWith ("#")) continue;
			if (Console.IsInputRedirected) Console.WriteLine ("> " + satir);
			// A bad number, a missing argument or an unknown name throws here, becomes one error
			// line, and reading goes on; the state is still compared and printed afterwards.
			try { Komut (s); } catch (Exception e) { Console.WriteLine ("error: " + e.Message); }
			string durum = Durum ();
			if (durum != son || s[0] == "state") Console.WriteLine (son = durum);
		}
	}

	static void Komut (string[] s) {
		// Arguments parse with the invariant culture, so "0.5" means one half whatever the
		// machine's locale.
		float F (int i) => float.Parse (s[i], CultureInfo.InvariantCulture);
		switch (s[0]) {
		// Each frame moves Time.time on by 0.02 s, so "frames 50" is one second of game time.
		case "frames": UnityHost.Frames (int.Parse (s[1])); break;
		case "tilt": Input.acceleration = new Vector3 (F (1), F (2), F (3)); break;
		// "touch 2" alone holds two default touches, phase Began at (0, 0), since Began is the
		// enum's first value; "touch 1 Moved 400 0" holds one moving touch. Touches stay until the
		// next touch command, and "touch 0" lifts them all.
		case "touch":
			var t = new Touch ();
			if (s.Length > 2) t = new Touch { phase = Enum.Parse<TouchPhase> (s[2]), position = new Vector2 (F (3), F (4)) };
			Input.touches = Enumerable.Repeat (t, int.Parse (s[1])).ToArray ();
			break;
		case "press":
			// An optional fourth word is passed as one int argument, as in "press magaza TickKoy1
			// 2"; without it the method gets no arguments.
			object[] arg = s.Length > 3 ? new object[] { int.Parse (s[3]) } : new object[0];
			// The first script on the object whose type has a public method of that name is used;
			// First throws when none has it, which ends as an error line.
			var m = Bul (s[1]).GetComponents<MonoBehaviour> ().First (c => c.GetType ().GetMethod (s[2]) != null);
			m.GetType ().GetMethod (s[2]).Invoke (m, arg);
			break;
		case "contact": UnityHost.Contact (Bul (s[1]), Bul (s[2])); break;
		case "move": Bul (s[1]).transform.position = new Vector3 (F (2), F (3), F (4)); break;
		case "pref": PlayerPrefs.SetInt (s[1], int.Parse (s[2])); break;
		// dilalgila picks its words in Start, so a new language shows only after "load" and
		// frames.
		case "lang": Application.systemLanguage = Enum.Parse<SystemLanguage> (s[1]); break;
		// This only queues the current level: the rebuild happens at the end of the next frame,
		// and the new scripts get Start in the frame after that.
		case "load": Application.LoadLevel (Application.loadedLevel); break;
		case "show": Console.WriteLine (Goster (Bul (s[1]))); break;
		case "state": break;
		default: throw new Exception ("unknown command " + s[0]);
		}
	}

	// Inactive objects too, unlike GameObject.Find; "_" stands for a space ("kutu_1").
	static GameObject Bul (string ad) => UnityHost.Objects.FirstOrDefault (o => o.name == ad.Replace ('_', ' ')) ?? throw new Exception ("no object " + ad);

	/// <summary>
	/// GameObject.Find sees only active objects, so the ball must exist and be active here; the
	/// object count includes inactive ones.
	/// </summary>
	static string Durum () {
		var top = GameObject.Find ("top");
		return "ball " + top.transform.position + " velocity " + top.GetComponent<Rigidbody> ().velocity
			+ " | lives " + kullaniciverisi.can + " gold " + kullaniciverisi.altinsayisi + " level " + kullaniciverisi.bolum
			+ " reversed " + parmakkontrol.IsReversed + " | objects " + UnityHost.Objects.Count;
	}

	/// <summary>
	/// One part is added per component found; a null material or clip prints an empty name, and
	/// "flying" is false for an Animator whose "uc" was never set.
	/// </summary>
	static string Goster (GameObject g) {
		string s = g.name + " at " + g.transform.position + (g.activeSelf ? "" : " (inactive)");
		if (g.GetComponent<Text> () is Text t) s += " text \"" + t.text + "\" " + t.color;
		if (g.GetComponent<Image> () is Image i) s += " image " + i.material?.name;
		if (g.GetComponent<Renderer> () is Renderer r) s += " material " + r.material?.name;
		if (g.GetComponent<AudioSource> () is AudioSource a) s += " clip " + a.clip?.name + (a.isPlaying ? " playing" : "") + (a.mute ? " muted" : "");
		if (g.GetComponent<Animator> () is Animator k) s += " flying " + k.GetBool ("uc");
		return s;
	}

	// Registers the scene loader and builds the scene, as the engine does when the game opens.
	public static void Baslat () {
		// Registering first means each later Application.LoadLevel rebuilds through this same
		// Sahne after the host clears the scene.
		UnityHost.Loader = Sahne;
		Sahne (0);
	}

	static Material Mat (string ad) => new Material { name = ad };
	static AudioClip Klip (string ad, float uzunluk) => new AudioClip { name = ad, length = uzunluk };

	/// <summary>
	/// The GameObject constructor already puts the object in the scene; z is always 0 here.
	/// </summary>
	static GameObject Nesne (string ad, float x = 0, float y = 0, string etiket = "Untagged") {
		var g = new GameObject (ad) { tag = etiket };
		g.transform.position = new Vector3 (x, y);
		return g;
	}

	static GameObject Yazi (string ad) {
		var g = Nesne (ad);
		g.AddComponent<Text> ();
		return g;
	}

	/// <summary>
	/// A prefab is kept out of the scene, so these particles appear only as "(Clone)" copies made
	/// with Instantiate.
	/// </summary>
	static GameObject Parcacik (string ad) {
		var g = UnityHost.Prefab (ad);
		g.AddComponent<ParticleSystem> ();
		g.AddComponent<partukul> ();
		return g;
	}

	/// <summary>
	/// Objects get Start, FixedUpdate and Update in each frame in the order they are created here,
	/// because UnityHost walks its object list in order.
	/// </summary>
	static void Sahne (int bolum) {
		var top = Nesne ("top", 0, 5);
		top.AddComponent<Rigidbody> ();
		top.AddComponent<Renderer> ().material = Mat ("topmat");
		top.AddComponent<hareket> ();
		Nesne ("1bolum", 0, 1); var iki = Nesne ("ikincibolum", 400, 1); Nesne ("ucuncubolum", 800, 1);
		// hareket treats these three tags as ground, and level2 and level3 also set the current
		// level.
		Nesne ("zemin", 0, 0, "Zemin"); Nesne ("zemin2", 400, 0, "level2"); Nesne ("zemin3", 800, 0, "level3");
		var toplar = new[] { Mat ("matbir"), Mat ("matiki"), Mat ("matuc"), Mat ("matdort") };
		var veri = Nesne ("veri").AddComponent<kullaniciverisi> ();
		veri.BallReference = top;
		veri.matbir = toplar[0]; veri.matiki = toplar[1]; veri.matuc = toplar[2]; veri.matdort = toplar[3];
		Nesne ("kontrol").AddComponent<parmakkontrol> ().top = top;
		var panel = Nesne ("odulpanel");
		// The reward panel starts hidden; acilis hides it again 3 s after it starts.
		panel.SetActive (false);
		Nesne ("acilis").AddComponent<acilis> ().panel = panel;
		Nesne ("dil").AddComponent<dilalgila> ();
		var ses = Nesne ("ses");
		ses.AddComponent<AudioSource> ();
		var sc = ses.AddComponent<sescikart> ();
		sc.deneme = Klip ("tik", 0.2f); sc.arkaplan = Klip ("arkaplan", 60); sc.altinses2 = Klip ("altinses", 0.5f);
		sc.hareketli = Klip ("hareketli", 10); sc.normal = Klip ("normal", 60);

		// Surprise boxes: "supriz" scatters copies of the box prefab.
		var parca = Parcacik ("partukul");
		GameObject odulyazi = Yazi ("odulyazi"), kazanc = Yazi ("kazancyazi"), kazanc2 = Yazi ("kazancyazi2"), resim = Nesne ("odulresim");
		resim.AddComponent<Image> ();
		// Every box, the scene one and the prefab alike, shares the same panel, texts, picture and
		// particles, but each gets its own six materials.
		supriz Kutu (GameObject g) {
			var k = g.AddComponent<supriz> ();
			k.partukulse = parca.transform; k.yazisi = odulyazi; k.resim = resim; k.suprizobje = panel;
			k.kazancyazi = kazanc; k.kazancyazi2 = kazanc2;
			k.suprizmat1 = Mat ("suprizmat1"); k.suprizmat2 = Mat ("suprizmat2"); k.suprizmat3 = Mat ("suprizmat3");
			k.suprizmat4 = Mat ("suprizmat4"); k.suprizmat5 = Mat ("suprizmat5"); k.suprizmat6 = Mat ("suprizmat6");
			return k;
		}
		// Kutu returns the supriz, so the scene box at x 60 gets the prefab box's transform in
		// suprizkutu.
		Kutu (Nesne ("supriz", 60, 1)).suprizkutu = Kutu (UnityHost.Prefab ("suprizkutu")).transform;

		// Birds: "kus" spawns copies of the bird prefab.
		var kusu = UnityHost.Prefab ("kusu");
		kusu.AddComponent<SkinnedMeshRenderer> ().material = Mat ("kusmat");
		kusu.AddComponent<kusrenk> ().mavi = Mat ("mavi");
		// The prefab and the scene bird at (120, 25) get the same wiring, and both point at the
		// prefab as their bird.
		foreach (var g in new[] { kusu, Nesne ("kus", 120, 25) }) {
			var b = g.AddComponent<Bird> ();
			b.animm = g.AddComponent<Animator> (); b.kuspref = kusu.transform; b.partukulse = parca.transform;
		}

		// Crates.
		var yer = Nesne ("kutuyeri", 450, 10);
		var sandik = UnityHost.Prefab ("sandik");
		var cr = sandik.AddComponent<CrateRespawner> ();
		cr.ikincikutu = yer; cr.CratePrefab = sandik.transform;
		// One copy of the crate prefab, named "sandik(Clone)", starts in the scene at (460, 5).
		UnityEngine.Object.Instantiate (sandik, new Vector3 (460, 5), Quaternion.identity);
		var kutu = Nesne ("kutu", 420, 5).AddComponent<Crate> ();
		kutu.ikincibolum = iki; kutu.ikincikutu = sandik.transform; kutu.ucuncukutu = yer.transform;
		// This name has a space, so at the console it is typed "kutu_1".
		Nesne ("kutu 1", 430, 5).AddComponent<Crate> ().ikincibolum = iki;

		Nesne ("ucan", 200, 0).AddComponent<ForwardFlyer> ().partukulse = parca.transform;

		// The finish.
		var bitti = Yazi ("oyunbitti");
		bitti.GetComponent<Text> ().text = "Game over";
		bitti.SetActive (false);
		var bitis = Nesne ("bitis", 1000, 1).AddComponent<oyunbitir> ();
		bitis.GameOverText = bitti; bitis.patlama = Parcacik ("havaifisek").transform;

		// The shop, with its preview ball.
		var tk = Nesne ("magaza").AddComponent<tickkoy> ();
		tk.tick = Mat ("tick"); tk.preff = Parcacik ("satinalefekt").transform;
		tk.matbir = toplar[0]; tk.matiki = toplar[1]; tk.matuc = toplar[2]; tk.matdort = toplar[3];
		tk.top = Nesne ("onizleme");
		tk.top.AddComponent<Renderer> ().material = Mat ("onizlememat");
		// Range (1, 8) yields 1 to 8, naming the backgrounds altinarkaplan1 to altinarkaplan8.
		var arka = Enumerable.Range (1, 8).Select (i => Nesne ("altinarkaplan" + i)).ToArray ();
		foreach (var g in arka) g.AddComponent<Image> ().material = Mat ("arkaplan");
		tk.altinarkaplan = arka[0]; tk.altinarkaplan2 = arka[1]; tk.altinarkaplan3 = arka[2]; tk.altinarkaplan4 = arka[3];
		tk.altinarkaplan5 = arka[4]; tk.altinarkaplan6 = arka[5]; tk.altinarkaplan7 = arka[6]; tk.altinarkaplan8 = arka[7];
		tk.ozelliktext = Yazi ("ozellikyazi"); tk.satsoru = Yazi ("satsoru");

		// The menu row and the credits.
		for (int i = 1; i <= 4; i++) Nesne ("" + i, (i - 1) * 180, 900).AddComponent<sagmenu> ();
		var lc = Nesne ("jenerik").AddComponent<LogoChain> ();
		lc.logo = Nesne ("logo", 0, -100); lc.Segment1 = Nesne ("Segment1"); lc.Segment2 = Nesne ("Segment2");
		lc.Segment3 = Nesne ("Segment3"); lc.dort = Nesne ("dort"); lc.Segment5 = Nesne ("Segment5");
		lc.alti = Nesne ("alti"); lc.yedi = Nesne ("yedi"); lc.infopanel = Nesne ("infopanel");

		Nesne ("lider").AddComponent<leaderboard> ();
		Nesne ("reklam").AddComponent<reklam> ();
		Nesne ("analiz").AddComponent<UnityAnalyticsIntegration> ();
		Nesne ("acildipartukul").AddComponent<partukul> ();
	}
}
