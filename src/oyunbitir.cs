/*
 * When the ball named top hits this object, shows the game-over text, spawns a patlama burst each
 * second and reloads the scene after 15 seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class oyunbitir : MonoBehaviour {
	public GameObject GameOverText;
	public Transform patlama;
	private float birdahabit;
	bool baslat;
	private float suresi;
	int renk;

	// Use this for initialization
	void Start () {
		birdahabit = 15f;
	}
	
	// Update is called once per frame
	void Update () {
		if (baslat)
		{
			suresi -= Time.deltaTime;
			birdahabit -= Time.deltaTime;
		}
		// suresi starts at 0, not below it, so nothing spawns before the hit.
		if (suresi < 0) 
		{
			Instantiate (patlama, transform.position, transform.rotation);
			suresi = 1;
			renk = Random.Range (0, 5);
		}

		// The color is set after the spawn, so each burst shows the color picked a second earlier.
		if (renk == 1) {patlama.GetComponent<ParticleSystem>().startColor = Color.red;}
		if (renk == 2) {patlama.GetComponent<ParticleSystem>().startColor = Color.green;}
		if (renk == 3) {patlama.GetComponent<ParticleSystem>().startColor = Color.yellow;}
		if (renk == 4) {patlama.GetComponent<ParticleSystem>().startColor = Color.magenta;}

		if (birdahabit < 0) {Application.LoadLevel (Application.loadedLevel);}
	}

	void OnCollisionEnter(Collision degdi)
	{
		if (degdi.gameObject.name == "top") 
		{
			GameOverText.SetActive (true);
			suresi = 1;
			baslat = true;
		}
	}
}
