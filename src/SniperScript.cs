/*
 * Runs the sniper rifle. The F key or Fire checks the fire-rate timer and the ammo, then
 * SniperShoot plays the effects and raycasts from the main camera. A target tagged "Other"
 * receives DieNow. An "Enemy" receives it directly while the kill count is below the wave's quota;
 * past the quota the shot becomes a headshot, where HeadShot spawns a bullet aimed at the hit
 * point and Update tracks it, slows time, then kills the target and removes the bullet. Many flags
 * are static, so other scripts can read them, and an empty magazine starts an automatic reload.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SniperScript : MonoBehaviour {
	private Animation anim;
	private RaycastHit hit;
	private Camera playerCam;
	public static bool Zooming;
	public static bool wasZooming;
	public static bool isZooming;
	private GameObject source;
	private GameObject bulletCam;
	
	/// <summary>
	/// A magazine of 4. Being static, the count carries across instances and scene loads instead of
	/// resetting in Start.
	/// </summary>
	public static int sniperBullets = 4;
	public float nextFire;
	public float fireRate = 1;
	public GameObject FirePos;
	public AudioClip sShoot;
	public GameObject bulletPrefab;
	public static bool headShot;
	public static bool wasHeadShot;
	public static GameObject nearestEnemy;
	private bool checkDistance;
	private bool hitParticle;

	public GameObject Scope;
	public Image Crosshair;
	public static bool CameraJerk;

	public GameObject muzzleFlash;

	public AudioClip reload1;
	public AudioClip reload2;
	public AudioClip reload3;
	public AudioClip zoom;

	private EnemyAI deerScript;

	public GameObject HUDPanel;

	public Slider ZoomSlider;
	public Text ZoomValueText;

	public GameObject starPanel;
	public GameObject toKillPanel;
	public GameObject PauseButton;

	public GameObject movementLeft;
	public GameObject movementRight;

	public FPSController fpsControl;
	public ZoomInOut zoomClass;

	private bool bs;
	public static bool hasShot;
	/// <summary>
	/// This holds the frame number of the last shot. Update compares against it to clear hasShot.
	/// </summary>
	static int shotFrame;

	void Start () {
		// These static flags would otherwise keep their values from an earlier scene, and
		// wasHeadShot set to true would block every Fire.
		wasHeadShot = headShot = false;
		playerCam = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ();
		anim = gameObject.GetComponent<Animation> ();
		anim.CrossFade ("Idle");
		Zooming = false;
	}

	void Update () {
		// hasShot stays up for a whole frame after the shot's, so every deer sees it.
		if (hasShot && Time.frameCount > shotFrame + 1) {
			hasShot = false;
		}
		// The reload waits for the AudioSource to stop so the shot sound finishes first. Zoom is
		// saved in wasZooming and turned off, and ReloadDelay restores it. The bullets are
		// refilled right away, so this branch runs only once per empty magazine.
		if (sniperBullets <= 0) {
			if (gameObject.GetComponent<AudioSource>().isPlaying == false) {
				if (isZooming == true){
					wasZooming = true;
					Zooming = false;
				}
				anim.CrossFade("FullReload");
				StartCoroutine("ReloadDelay");
				sniperBullets += 4;
			}
		}
		if (Input.GetKeyUp(KeyCode.F)) {
			Fire ();
		}
		if (Input.GetMouseButtonUp(1)) {
		}
		// isZooming copies Zooming every frame, which lets the reload logic tell whether zoom was
		// on.
		if (Zooming == true) {
			isZooming = true;
		} if (Zooming == false) {
			isZooming = false;
		}
		if (headShot == true) {
			HeadShot();
		}

		// HeadShot sets checkDistance. The HUD stays hidden while the bullet is tracked. Example:
		// at 8 units, time slows to 0.3. At 4 units, both tests pass in the same frame, so time
		// goes back to 1 and the kill finishes.
		if (checkDistance == true) {
			HUDPanel.SetActive(false);
			if (Vector3.Distance(source.transform.position,hit.point) <= 20) {
			}
			if (Vector3.Distance (source.transform.position, hit.point) <= 10) {
				Time.timeScale = 0.3f;
			}
			if (Vector3.Distance (source.transform.position, hit.point) <= 5) {
				Time.timeScale = 1f;

				bulletCam = source.transform.FindChild("Camera").gameObject;
				bulletCam.transform.parent = null;
				// hit still holds the raycast from SniperShoot, so DieNow goes to the enemy the
				// headshot was aimed at.
				hit.transform.SendMessage("DieNow");
				source.SetActive(false);
				Destroy(source, 1f);
				Destroy(bulletCam);
				
				checkDistance = false;
			}
		} else {
			HUDPanel.SetActive(true);
		}
	}

	public void Fire () {
		// Shots are spaced at least fireRate seconds apart. With fireRate 1, that is at most one
		// shot per second. None is fired while a headshot's bullet is followed, whose hit it keeps.
		if (Time.time > nextFire && sniperBullets > 0 && !wasHeadShot) {
			nextFire = Time.time + fireRate;
			sniperBullets--;
			SniperShoot();
		}
	}

		public void SniperShoot() {
		// Fire has already spent the bullet and set nextFire before this check, so a shot during
		// either reload animation uses ammo but has no effect.
		if (anim.IsPlaying("FullReload") == false) {
			if (anim.IsPlaying ("Reload") == false) {
				if (muzzleFlash.activeSelf == false) {
					// The flash is skipped when ZoomInOut.zoomForMuzzle is set. Stop followed by
					// Play restarts the particles from the beginning.
					if (ZoomInOut.zoomForMuzzle == false) {
						muzzleFlash.SetActive(true);
						muzzleFlash.GetComponent<ParticleSystem>().Stop();
						muzzleFlash.GetComponent<ParticleSystem>().Play();
					}
				}
				
				// Together with shotFrame, this keeps hasShot true until Update clears it two
				// frames later.
				hasShot = true;
				shotFrame = Time.frameCount;
				gameObject.GetComponent<AudioSource>().clip = sShoot;
				gameObject.GetComponent<AudioSource>().PlayOneShot(sShoot);
				anim.Play("Shoot");
				if (anim.IsPlaying("Shoot") == true) {
					CameraJerk = true;
				}
				// The ray starts at the main camera and goes straight ahead with unlimited range.
				// The result is kept in the hit field for HeadShot and for the distance checks in
				// Update.
				if (Physics.Raycast (Camera.main.transform.position, Camera.main.transform.forward, out hit, Mathf.Infinity)) {
					if (hit.transform.tag == "Other") {
						hit.collider.gameObject.SendMessage ("DieNow");
						hit.collider.gameObject.GetComponent<Collider> ().enabled = false;
					}
					// Direct-kill quotas by wave: 1, 2, 4, 6, 8, 10, 12 and 14. Example: in wave 3
					// with 4 kills already, the shot goes to the else branch and becomes a
					// headshot. A waveNum outside 1 to 8 always goes there too.
					if (hit.transform.tag == "Enemy") {
						if (LevelButtons.waveNum == 1 && KillCounter.killCounter < 1) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else if (LevelButtons.waveNum == 2 && KillCounter.killCounter < 2) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else if (LevelButtons.waveNum == 3 && KillCounter.killCounter < 4) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else if (LevelButtons.waveNum == 4 && KillCounter.killCounter < 6) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else if (LevelButtons.waveNum == 5 && KillCounter.killCounter < 8) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else if (LevelButtons.waveNum == 6 && KillCounter.killCounter < 10) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else if (LevelButtons.waveNum == 7 && KillCounter.killCounter < 12) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else if (LevelButtons.waveNum == 8 && KillCounter.killCounter < 14) {
							nearestEnemy = hit.collider.gameObject;
							hit.transform.SendMessage ("DieNow");
							hit.collider.enabled = false;
							Destroy (hit.collider.gameObject, 1.5f);
							KillCounter.killCounter++;
						} else {
							headShot = true;
							wasHeadShot = true;
							StartCoroutine ("HeadShotDelay");
						}
					}
				}
			}
			
		}
	}

	/// <summary>
	/// The zoom sound plays on every toggle, both in and out.
	/// </summary>
	public void Zoomin () {

		gameObject.GetComponent<AudioSource>().clip = zoom;
		gameObject.GetComponent<AudioSource>().PlayOneShot(zoom);
		Zooming = !Zooming;
	}

	public IEnumerator BloodPuddle() {
		yield return new WaitForSeconds (2f);
	}
	
	/// <summary>
	/// This runs on the next Update check of headShot. When Fire came from the F key, that is the
	/// same frame, because the check comes after Fire in Update.
	/// </summary>
	public void HeadShot () {
		headShot = false;
		checkDistance = true;
		source = Instantiate(bulletPrefab, FirePos.transform.position, FirePos.transform.rotation) as GameObject;
		source.transform.LookAt(hit.point);
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so if the 0.3 slow-motion is active, the wait lasts longer
	/// in real time.
	/// </summary>
	public IEnumerator ReloadDelay () {
		yield return new WaitForSeconds (anim.GetClip("FullReload").length);
		if (wasZooming == true) {
			Zooming = true;
			wasZooming = false;
		}
	}

	/// <summary>
	/// A headshot kill is counted 3 scaled seconds after the shot, not when the bullet lands.
	/// </summary>
	public IEnumerator HeadShotDelay () {
		yield return new WaitForSeconds (3f);
		KillCounter.killCounter++;
	}
}
