using UnityEngine;

/// <summary>
/// First-person look: turns the camera it sits on by the look input times the sensitivities, so
/// the view, and the ray SniperScript casts along it, follows the player's aim. ZoomInOut sets the
/// sensitivities, 2.5 unscoped and 1.5 scoped.
/// </summary>
public class FPSController : MonoBehaviour {
	public float sensitivityX = 2.5F;
	public float sensitivityY = 2.5F;

	void Update () {
		transform.Rotate (new Vector3 (-Input.GetAxis ("Mouse Y") * sensitivityY, Input.GetAxis ("Mouse X") * sensitivityX, 0));
	}
}
