/*
 * Birds that take off when the ball passes. The object named kus spawns 1 to 9 copies of kuspref,
 * and each bird flies up once the object named top comes within 5 units of it in x. A bird is
 * destroyed when the ball hits it, which leaves particles, when it touches anything not tagged as
 * ground, or when it leaves the height range.
 */
using UnityEngine;

public class Bird : MonoBehaviour {
	public GameObject top;
	public Animator animm;
	public Transform kuspref;
	public Transform partukulse;
	private int kackusvar;
	bool kusuctu;
	// Use this for initialization
	void Start () {
		kackusvar = Random.Range (1, 10);
		top = GameObject.Find ("top");
		KuslariYerlestir ();
	}
	
	void FixedUpdate () {
		if (top.transform.position.x > 20) {Destroy (gameObject, 1);}
		if (top.transform.position.x > (transform.position.x - 5) && top.transform.position.x < (transform.position.x + 5))
		{animm.SetTrigger ("hareketlen"); animm.SetBool ("uc", true); kusuctu = true;} else {animm.SetBool ("uc", false);}
		// kusuctu stays set, so the bird keeps flying after the ball moves away. Because 70 is
		// below 90, the tilt is reapplied on every step.
		if (kusuctu) {transform.Translate (0, 0.3f, -0.3f); if(transform.eulerAngles.x < 90){ transform.eulerAngles = new Vector3 (70, 90, 0);}}
		if (transform.position.y < -15) {Destroy (gameObject, 1);}
		if (transform.position.y > 100) {Destroy (gameObject, 1);}
	}

	void OnCollisionStay(Collision yerde)
	{
		if (yerde.gameObject.tag == "Zemin" || yerde.gameObject.tag == "level2" || yerde.gameObject.tag == "level3")

		{} else {Destroy (gameObject);}
	}

	void OnCollisionEnter(Collision degdi)
	{
		if (degdi.gameObject.name == "top")
		{
			Destroy (gameObject);
			Instantiate (partukulse, transform.position, Quaternion.identity);
		}
	}

	void KuslariYerlestir()
	{
		if (gameObject.name == "kus") {
			for (int a = 0; a < kackusvar; a++) {
				Instantiate (kuspref, new Vector2 (Random.Range (10, 350), 25), transform.rotation);
			}
		}
	}

}
