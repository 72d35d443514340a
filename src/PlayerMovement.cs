/*
 * Slides Player toward cube1 or cube2. ToggleSwap flips the target and turns on movement, and
 * Update moves toward it at speed units per second until Player is within one unit. Start hides
 * the static banner.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {
	public GameObject Player;
	public GameObject cube1;
	public GameObject cube2;
	public float speed;

	private bool swap;
	public bool canSwap;

	// Use this for initialization
	void Start () {
		MoodyGoogleAdmobScript.bannerView.Hide ();
	}
	
	// Update is called once per frame
	void Update () {
		// With swap false at first, movement heads to cube2. The first ToggleSwap sets swap true
		// and heads to cube1.
		if (canSwap == true) {
						if (swap == true) {
								MoveLeft ();
						} else if (swap == false) {
								MoveRight ();
						}
				}
	}

	public void MoveLeft () {
		Player.transform.position = Vector3.MoveTowards (Player.transform.position, cube1.transform.position, speed * Time.deltaTime);
		// Movement stops once Player is within 1 unit, so Player may rest up to one unit short of
		// the cube.
		if (Vector3.Distance (Player.transform.position, cube1.transform.position) <= 1) {
			canSwap = false;		
		}
	}

	public void MoveRight () {
		Player.transform.position = Vector3.MoveTowards (Player.transform.position, cube2.transform.position, speed * Time.deltaTime);
		if (Vector3.Distance (Player.transform.position, cube2.transform.position) <= 1) {
			canSwap = false;
		}
	}

	public void ToggleSwap () {
		swap = !swap;
		canSwap = true;
	}
}
