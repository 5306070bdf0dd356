/*
 * Brings a hidden target back. SetTimer arms a countdown of timeToRespawn seconds, and once it
 * runs out, targetModel is reactivated and the countdown stops.
 */
using UnityEngine;

public class TargetSpawn : MonoBehaviour {

	public GameObject targetModel;

	public float timeToRespawn;
	public float respawnTimer;

	public bool isSpawn;
	// Use this for initialization
	void Start () {

		isSpawn = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (!isSpawn)
			UpdateTimer ();
	}

	void UpdateTimer() {

		if (respawnTimer > 0)
			respawnTimer -= Time.deltaTime;
		else {
			isSpawn = true;
			targetModel.SetActive(true);
		}
	}

	public void SetTimer() {
		respawnTimer = timeToRespawn;
		isSpawn = false;
	}

}
