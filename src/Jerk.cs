using UnityEngine;

/// <summary>
/// Plays the "CamAnim" clip on the main camera once per request from SniperScript.
/// </summary>
public class Jerk : MonoBehaviour
{

    Animation anim;
	// Use this for initialization
	void Start () {
	    anim = Camera.main.GetComponent<Animation>();
	}
	
    // Update is called once per frame
	void Update () {
		if(SniperScript.CameraJerk)
        {
            anim.Play("CamAnim");
            // The flag is cleared right away so a single request plays the clip once, not every
            // frame.
            SniperScript.CameraJerk = false;
        }
	}
}
