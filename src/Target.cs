/*
 * Target that keeps facing the Player-tagged object. When killed, it adds a point, plays the
 * destroyed sound, starts its spawner's respawn countdown and hides itself.
 */
using UnityEngine;

public class Target : MonoBehaviour {

	GamePRO GP;
	public TargetSpawn TS;

	public float speed;
	private Vector3 direction;

	void Start () {
		GP = GamePRO.Instance;


	}
	
	// Update is called once per frame
	void Update () {
		
		transform.LookAt (GameObject.FindWithTag ("Player").transform);
	}

	public void KillTarget() {
		GP.score++;
		AudioPlayerPRO.Instance.PlaySound(GP.targetDestroed);

		TS.SetTimer ();
		gameObject.SetActive (false);
	}
}
