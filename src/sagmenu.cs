/*
 * Scrolls a row of menu items named "1", "2" and so on. Each item after "1" places itself 180
 * units right of its predecessor, and swipes move item "1", which wraps around past either screen
 * edge.
 */
using UnityEngine;

public class sagmenu : MonoBehaviour {
	int ismim;
	public TouchPhase phase;
 
	public Vector2 startPos, direction;
	public int directionkomut;
	public bool directionChosen;
	string ismim2, ismim3, sonkutucuk;
	// Use this for initialization
	void Start () {
		// The name must be an integer or int.Parse throws. Name "3" gives predecessor "2" and next
		// "4", and a missing next item marks this one as last.
		ismim = (int.Parse (gameObject.name) - 1);
		ismim2 = "" + ismim;
		ismim3 = "" + (ismim + 2);
		if (GameObject.Find (ismim3) == null) {
			sonkutucuk = ismim3;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (GameObject.Find ("1").transform.position.x < -Screen.width -100) {GameObject.Find ("1").transform.position = new Vector3 (Screen.width + 100, GameObject.Find ("1").transform.position.y, 0);}
		if (GameObject.Find ("1").transform.position.x > Screen.width + 100) {GameObject.Find ("1").transform.position = new Vector3 (-Screen.width - 50, GameObject.Find ("1").transform.position.y, 0);}
		if (transform.name != "1") {
			transform.position = GameObject.Find (ismim2).transform.position + new Vector3 (180, 0, 0);
		}
		if (Input.touchCount > 0) { 
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				startPos = Input.GetTouch (0).position;
				directionChosen = false;
			}
         
			if (Input.GetTouch (0).phase == TouchPhase.Moved)
				direction = Input.GetTouch (0).position - startPos;
         
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				directionChosen = true;
				direction.x = 0;
			}
		}

		// Every item runs this, so "1" moves 3 units per item per frame.
		if (direction.x < 0) { GameObject.Find ("1").transform.Translate (new Vector3 (-3, 0, 0)); };
		if (direction.x > 0) { GameObject.Find ("1").transform.Translate (new Vector3 (3, 0, 0)); };
	}
}
