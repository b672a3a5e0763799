/*
 * Scrolls a logo upward by 2 units per frame and drags a chain of seven objects behind it, each
 * placed 10 units right of and 240 below the one before, so the column moves as one. Once the last
 * link passes Screen.height + 100, the logo jumps to y = -100 and the chain follows on the next
 * frame.
 */
using UnityEngine;

public class LogoChain : MonoBehaviour {

	void Update () {
		logo.transform.Translate (new Vector3 (0, 2f, 0f));

		Segment1.transform.position = new Vector3 (logo.transform.position.x+10, logo.transform.position.y - 240, 0f);
		Segment2.transform.position = new Vector3 (Segment1.transform.position.x+10, Segment1.transform.position.y - 240, 0f);
		Segment3.transform.position = new Vector3 (Segment2.transform.position.x+10, Segment2.transform.position.y - 240, 0f);
		dort.transform.position = new Vector3 (Segment3.transform.position.x+10, Segment3.transform.position.y - 240, 0f);
		Segment5.transform.position = new Vector3 (dort.transform.position.x+10, dort.transform.position.y - 240, 0f);
		// The gap before alti is 440, not 240: Segment5 at y = 0 puts alti at -440.
		alti.transform.position = new Vector3 (Segment5.transform.position.x+10, Segment5.transform.position.y - 440, 0f);
		yedi.transform.position = new Vector3 (alti.transform.position.x+10, alti.transform.position.y - 240, 0f);

		if (yedi.transform.position.y > (Screen.height + 100)) {
			logo.transform.position = new Vector3 (logo.transform.position.x , -100, 0f);
		}
	}

	public GameObject logo;
	public GameObject Segment1;
	public GameObject Segment2;
	public GameObject Segment3;
	public GameObject dort;
	public GameObject Segment5;
	public GameObject alti;
	public GameObject yedi;
	public GameObject infopanel;
	int nerede;

	// Use this for initialization
	void Start () {
		nerede = 0;
	}
}
