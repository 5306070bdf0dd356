using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fires bullets at the point under the pointer. Automate and heavy guns fire timed bursts from a
/// magazine; pistol and shootgun fire countShots pellets at most once every burstRate seconds while
/// the button is held.
/// </summary>
public class Weapon : MonoBehaviour {
	
	GamePRO game;
	public enum GunType {
		
		pistol,
		automate,	
		heavy,
		shootgun
	}
	
	public GunType gunType;	

	public AudioClip shotSound;
	public AudioClip reloadSound;
	
	public GameObject bullet;
	public GameObject shotPoint;

	public GameObject effectPoint;

	public UILabel ammo;

	public float burstRate = 0.05f;
	
	public float speed;
	public float randomSpreadX;
	public float randomSpreadY;
	public int countShots;
	int ammoLeft;
	float timerBurst;
	float timerReload;

	public GameObject bulletholes;


	public GameObject[] AdditionalEffects;

	public Vector3 hitPoint;

	// контейнер для хранения эффектов в сцене
	private List<GameObject> onScreenParticles = new List<GameObject>();
	
	void Awake() {
		
		// The reload wait equals the length of the reload clip, so reloadSound must be assigned
		// before Awake.
		timerReload = reloadSound.length;
	}

	void Start () {

		game = GamePRO.Instance;

		// Only burst guns use ammoLeft; for pistol and shootgun it stays 0, and the ammo label
		// shows 0.
		if (gunType == GunType.automate || gunType == GunType.heavy)
			ammoLeft = countShots;
	}
	
	// Update is called once per frame
	void Update () {

		ammo.text = ammoLeft.ToString ();

		// Nothing fires while the game is paused, which covers both before the start and after
		// GameOver.
		if (Time.timeScale != 0) {
			if (timerBurst > 0)
				timerBurst -= Time.deltaTime;

			Ray ray = GamePRO.Instance.uiCamera.ScreenPointToRay(Input.mousePosition);

			RaycastHit hit;

			// If the uiCamera ray hits any collider within 1000 units, the shot is blocked; only a
			// ray that hits nothing reaches Shooting.
			if(Physics.Raycast(ray, out hit, 1000)) {		
			} else {
				Shooting();
			}
		}
	}

	void Shooting() {

		if ( game.isTurning == false && game.isRun == false) {
			if (Input.GetMouseButton(0)) {
				
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				
				RaycastHit hit;
				
				if (gunType == GunType.automate || gunType == GunType.heavy) {
					
					if (timerBurst <= 0) {
						if (ammoLeft > 0) {
							AudioPlayerPRO.Instance.PlaySound (shotSound);

							// The muzzle effect at index 2 plays on every burst shot, even when
							// the aim ray misses.
							spawnParticle(2);
							
							if (Physics.Raycast (ray, out hit, 1000)) {
								
								hitPoint = hit.point;
								
								GameObject b  =  Instantiate (bullet, shotPoint.transform.position, Quaternion.identity);	
								
								b.GetComponent<Bullet >().myWeapon = gameObject.GetComponent<Weapon>();
								b.GetComponent<Bullet >().shotPoint = this.transform;
								b.GetComponent<Bullet >().hitPoint = hitPoint;
								
								b.GetComponent<Bullet >().spreadX = Random.Range(-randomSpreadX, randomSpreadX);
								b.GetComponent<Bullet >().spreadY = Random.Range(-randomSpreadY, randomSpreadY);
								
								b.GetComponent<Bullet >().speed = speed;
								b.GetComponent<Bullet >().ShootForce();
							}
							
							// Ammo is spent and the burst timer is set even when no bullet was
							// spawned.
							ammoLeft--;
							timerBurst = burstRate;
						}
					}
					
					if (ammoLeft <= 0)
					{
						// The magazine refills at once, but the next shot waits timerReload
						// seconds. Example: countShots 30 at burstRate 0.05 empties in about 1.5
						// seconds, then pauses for the length of the reload clip.
						timerBurst = timerReload;
						ammoLeft = countShots;
						
						AudioPlayerPRO.Instance.PlaySound (reloadSound);
						
					}
				} else if (gunType == GunType.shootgun || gunType == GunType.pistol) {
					
					if (Physics.Raycast(ray, out hit, 1000) && timerBurst <= 0) {

						timerBurst = burstRate;
						AudioPlayerPRO.Instance.PlaySound  (shotSound);

						// Every pellet aims at the same hit point; they spread apart only through
						// spreadX and spreadY.
						for (int i = 0; i < countShots; i++) {

							hitPoint = hit.point;

							GameObject b = Instantiate(bullet, shotPoint.transform.position, Quaternion.identity);
							
							b.GetComponent<Bullet >().myWeapon = gameObject.GetComponent<Weapon>();
							b.GetComponent<Bullet >().shotPoint = this.transform;
							b.GetComponent<Bullet >().hitPoint = hitPoint;
							
							b.GetComponent<Bullet >().spreadX = Random.Range(-randomSpreadX, randomSpreadX);
							b.GetComponent<Bullet >().spreadY = Random.Range(-randomSpreadY, randomSpreadY);

							b.GetComponent<Bullet >().speed = speed;
							b.GetComponent<Bullet >().ShootForce();
						}

						spawnParticle(2);
						
					}
					
					Debug.DrawLine (ray.origin, hit.point);
				}
				
			}
		}
	}
	
	
	/**
	 * Spawn effect prefab in given index position
	 */
	public GameObject spawnParticle(int index) {
		
		// index must be within AdditionalEffects; the effect is placed at world x and z 0 and
		// keeps the prefab's height.
		GameObject effect = Instantiate(AdditionalEffects[index]);
		
		effect.transform.position = new Vector3(0, effect.transform.position.y, 0);
		
		effect.SetActive (true);

		// Effects are sorted by name: names containing "Hole" go under bulletholes, and names
		// starting with the muzzle-flash prefix attach to effectPoint.
		if (effect.name.Contains ("Hole")) {
			
			effect.transform.parent = bulletholes.transform;
			
		}

		if (effect.name.StartsWith("WFXMR_MF FPS")) {
			// Older flashes under effectPoint are removed 0.1 seconds later, so only the newest
			// one stays attached.
			foreach (Transform child in effectPoint.transform) {
				
				Destroy(child.gameObject, 0.1f);
			}
			
			effect.transform.parent = effectPoint.transform;
			effect.transform.localPosition = Vector3.zero;
			effect.transform.localRotation = Quaternion.identity;
		}
		
		ParticleSystem effectParticles = effect.GetComponent<ParticleSystem>();
		
		
		// Are the particles (dust cloud) inside the looped effect too?
		if (effectParticles != null && effectParticles.loop) {
			// Only looping particle systems get these components added here.
			effect.gameObject.AddComponent<CFX_AutoStopLoopedEffect>();
			effect.gameObject.AddComponent<CFX_AutoDestructShuriken >();
		}
		
		
		
		// Every spawned effect is tracked; entries for effects that were already destroyed are
		// dropped first, so the list holds only effects still in the scene.
		onScreenParticles.RemoveAll(p => p == null);
		onScreenParticles.Add(effect);
		
		return effect;
	}
	
	private void destroyParticles() {
		// Walks backwards so RemoveAt does not shift entries that have not been visited yet; null
		// entries are removed too.
		for (int i = onScreenParticles.Count - 1; i >= 0; i--) {
			if (onScreenParticles[i] != null) Destroy(onScreenParticles[i]);
			onScreenParticles.RemoveAt(i);
		}
	}



}
