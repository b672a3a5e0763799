/*
 * Drifts 0.1 units along local y on each physics step. It is destroyed a second after it leaves y
 * -15 to 100 or falls 50 units behind top in x. It is destroyed at once, with a partukulse burst,
 * when top hits it.
 */
using UnityEngine;

public class ForwardFlyer : MonoBehaviour {
	private GameObject top;
	public Transform partukulse;
	// Use this for initialization
	void Start () {
		top = GameObject.Find ("top");
	}
	
	void FixedUpdate () {
		transform.Translate (0, 0.1f, 0);
		if (transform.position.y < -15) {Destroy (gameObject, 1);}
		if (transform.position.y > 100) {Destroy (gameObject, 1);}
		if (top.transform.position.x > (transform.position.x + 50)) {Destroy (gameObject, 1);}
	}

	void OnCollisionEnter(Collision degdi)
	{
		if (degdi.gameObject.name == "top")
		{
			Destroy (gameObject);
			Instantiate (partukulse, transform.position, Quaternion.identity);
		}
	}
}
