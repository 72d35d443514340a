/*
 * Activates six preassigned eagles on a schedule measured from level load, at 10, 15, 25, 35, 45
 * and 55 s.
 */
using UnityEngine;
using System.Collections.Generic;

public class EagleTimeCheck : MonoBehaviour {

	public GameObject eagle1;
	public GameObject eagle2;
	public GameObject eagle3;
	public GameObject eagle4;
	public GameObject eagle5;
	public GameObject eagle6;

	public List <GameObject> eagles = new List<GameObject>();

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{

		// Each threshold is a separate if, so once a threshold has passed, SetActive(true) is
		// called for its eagle again every frame. timeSinceLevelLoad follows scaled time, so a
		// paused game holds the schedule.
		if (Time.timeSinceLevelLoad >= 10)
		{
			
			eagle1.SetActive (true);
		}
		if (Time.timeSinceLevelLoad >= 15)
		{
			
			eagle2.SetActive (true);
		}
		if (Time.timeSinceLevelLoad >= 25)
		{
			
			eagle3.SetActive (true);
		}
		if (Time.timeSinceLevelLoad >= 35)
		{
			
			eagle4.SetActive (true);
		}
		if (Time.timeSinceLevelLoad >= 45)
		{
			
			eagle5.SetActive (true);
		}
		if (Time.timeSinceLevelLoad >= 55)
		{
			
			eagle6.SetActive (true);
		}
	}
}
