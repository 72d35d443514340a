using UnityEngine;

public class BoundaryCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision col)
	{


		if(col.transform.tag == "Boundaries")
		{
			// A 180 degree turn about Y sends the object back the way it came.
			gameObject.transform.Rotate (new Vector3(0,180,0));


		}



	}
}
