/*
 * Holds an inspector-assigned array of star GameObjects.
 */
using UnityEngine;

public class StarList : MonoBehaviour {
	public GameObject[] stars;
	
	void Start () {
	}
	
}
