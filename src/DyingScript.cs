using UnityEngine;

public class DyingScript : MonoBehaviour {


	public static bool isDead = false;
	public GameObject parent;

	public AudioClip deerSound;


	Animation anim;

	// Use this for initialization
	void Start () 
	{
		// Takes the Animation from the assigned parent object, not from this one, so parent must
		// be set.
		anim= parent.GetComponent<Animation>();

	}
	
	// Update is called once per frame
	void Update () {

	}
}
