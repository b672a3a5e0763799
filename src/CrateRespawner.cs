using UnityEngine;

public class CrateRespawner : MonoBehaviour {
	public GameObject ikincikutu;
	public Transform CratePrefab;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Once below -15, the crate is replaced by a new CratePrefab at ikincikutu's position and
		// rotation.
		if (transform.position.y < -15) {
			Destroy (gameObject);
			Instantiate (CratePrefab, ikincikutu.transform.position, ikincikutu.transform.rotation);
		}
	}
}
