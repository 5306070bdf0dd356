/*
 * Keeps up to itemPerRoute bots alive on this route. Whenever fewer are tracked and no delay is
 * running, a random bot prefab spawns at a random spawn point, receives this object's circuit and
 * is tracked, and then itemSpawnDelay seconds must pass before the next spawn. RemoveItem untracks
 * and destroys a bot, which frees a slot.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityStandardAssets.Utility;

public class WaypointRoute : MonoBehaviour {

	public static WaypointRoute Instance;

	public List<GameObject> itemList = new List<GameObject>();
	public int itemPerRoute = 3;
	public Transform[] spawnPoints;
	public float itemSpawnDelay = 5;
	private bool startTimer = false;
	private float currentTimer;

	private WaypointCircuit currentCircuit;

	GamePRO game;
	
	void Awake() {

		Instance = this;
		currentCircuit = GetComponent<WaypointCircuit>();
	}	
	// Use this for initialization
	void Start () {
	
		game = GamePRO.Instance;
	}
	
	// Update is called once per frame
	void Update () {

		UpdateDelayTimer ();
		CheckForSpawn ();
	}

	void UpdateDelayTimer() {

		if (startTimer) {

			currentTimer += Time.deltaTime;
			
			if (currentTimer >= itemSpawnDelay) {
				
				currentTimer = 0;
				startTimer = false;
			}
		}
	}

	void CheckForSpawn() {

		// With itemPerRoute 3 and a delay of 5, three bots appear five seconds apart, and a
		// removed bot is replaced only after the delay has passed.
		if (startTimer == false && itemList.Count < itemPerRoute)
			SpawnItem ();
	}

	void SpawnItem() {

		Transform currentSpawnPoint;

		currentSpawnPoint = spawnPoints[Random.Range(0, spawnPoints.Length)];

		GameObject item = Instantiate(game.GetRandomBotPrefab(), currentSpawnPoint.position, currentSpawnPoint.rotation);

		if (currentCircuit) {
			item.GetComponent<WaypointProgressTracker>().SetCircuit(currentCircuit);
		}
		
		itemList.Add(item);
		
		startTimer = true;
	}

	public void RemoveItem(GameObject item) {
	
		itemList.Remove (item);
		Destroy (item);
	}

}
