using UnityEngine;

public class kusrenk : MonoBehaviour {
	public Material WhiteMaterial;
	public Texture2D denek;
	public Material BlackMaterial;
	public Material mavi;
	public Material sari;
	// Use this for initialization
	void Start () {
		transform.GetComponent<SkinnedMeshRenderer> ().materials [0].color = Color.green;
		// This replaces the first material, so the green set above does not remain.
		transform.GetComponent<SkinnedMeshRenderer> ().material = mavi;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
