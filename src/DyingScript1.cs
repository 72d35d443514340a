/*
 * DieNow plays the death clip, adds one to KillCounter.killCounter and starts OpenAll. After 2 s
 * OpenAll sets the static isDead, clears SniperScript.wasHeadShot and destroys the object 0.05 s
 * later.
 */
using UnityEngine;
using System.Collections;

public class DyingScript1 : MonoBehaviour {


	public static bool isDead = false;

	Animation anim;

	// Use this for initialization
	void Start () 
	{
		anim=gameObject.GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void DieNow()
	{
		anim.Play ("death");
		Debug.Log ("Dead");
		KillCounter.killCounter++;
		StartCoroutine("OpenAll");
	}

	public IEnumerator OpenAll()
	{
		yield return new WaitForSeconds(2f);
		isDead = true;
	    SniperScript.wasHeadShot = false;
		Destroy (gameObject,0.05f);
	}
}
