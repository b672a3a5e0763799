using UnityEngine;

public class partukul : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Every particle object except "acildipartukul" removes itself after one second.
		if (gameObject.name != "acildipartukul") {
			Destroy (gameObject, 1);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}

	void OnParticleCollision(GameObject coll)

	{
	}
}
