using UnityEngine;

/// <summary>
/// Has no behaviour of its own; attaching it changes nothing at runtime.
/// </summary>
public class ortatop : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
