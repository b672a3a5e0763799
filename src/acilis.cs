using UnityEngine;

/// <summary>
/// Counts the scene's openings and runs the timer that closes the reward panel and lets play start.
/// </summary>
public class acilis : MonoBehaviour {
	public static int oyunuilkmiacti;
	public static float timer;
	public static bool timeraktif;
	public GameObject panel;

	// Use this for initialization
	void Start () {
		// Static, so it goes on counting across reloads.
		oyunuilkmiacti++;
		timer = 0;
		timeraktif = true;
	}

	// Update is called once per frame
	void Update () {
		if (timeraktif) {
			timer += Time.deltaTime;
			// After 3 seconds the panel closes and play can start.
			if (timer > 3) {
				timeraktif = false;
				panel.SetActive (false);
				parmakkontrol.baslayabilir_mi = true;
			}
		}
	}
}
