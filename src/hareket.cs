using UnityEngine;

/// <summary>
/// The ball's own script: ground contact and the fall line.
/// </summary>
public class hareket : MonoBehaviour {
	public static bool kaydir, yeredegdi_mi;

	// Update is called once per frame
	void Update () {
		// Below the fall line the ball loses a life. cansilik follows can at once, so BolumSec sees
		// the new count whatever order the scripts update in.
		if (transform.position.y < -15) {
			kullaniciverisi.can--;
			kullaniciverisi.cansilik = kullaniciverisi.can + 1;
			kullaniciverisi.BolumSec ();
		}
	}

	void OnCollisionStay(Collision yerde)
	{
		// The three ground tags allow the next jump; level2 and level3 ground make that level current.
		if (yerde.gameObject.tag == "Zemin" || yerde.gameObject.tag == "level2" || yerde.gameObject.tag == "level3")
		{yeredegdi_mi = true;}
		if (yerde.gameObject.tag == "level2") {kullaniciverisi.bolum = 2;}
		if (yerde.gameObject.tag == "level3") {kullaniciverisi.bolum = 3;}
	}
}
