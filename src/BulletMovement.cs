using UnityEngine;

public class BulletMovement : MonoBehaviour {
	



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// 30 units per second along its facing, whatever the frame rate.
		transform.position+=transform.forward*30*Time.deltaTime;
	}
}
