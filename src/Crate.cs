/*
 * Respawns a crate that falls below y = -15, with the behaviour chosen by object name. "kutu 1" is
 * moved back upright to the ikincibolum point. "kutu" is destroyed and replaced by a new
 * ikincikutu at ucuncukutu's pose.
 */
using UnityEngine;

public class Crate : MonoBehaviour {
	public GameObject ikincibolum;
	public Transform ikincikutu, ucuncukutu;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (gameObject.name == "kutu 1") {
			if (transform.position.y < -15) {transform.position = ikincibolum.transform.position; transform.rotation = Quaternion.identity;}
		}

		if (gameObject.name == "kutu") {
			if (transform.position.y < -15) {Destroy (gameObject); Instantiate (ikincikutu, ucuncukutu.transform.position, ucuncukutu.transform.rotation);}}
	}
}
