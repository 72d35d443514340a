using UnityEngine;

public class AurochsDyingScript : MonoBehaviour {

	public static bool aurochsisDead = false;
	
	Animation anim;


	void Start () 
	{
		anim=gameObject.GetComponent<Animation>();
		
	}
	
	void Update () {

		// The flag is static, so once it is set every instance replays death each frame. Eagle
		// also stops while it is true.
		if (aurochsisDead)
		{

			anim.CrossFade("death");



		}

	}
}
