/*
 * Runs one timed round. Awake publishes the static Instance that Target, Waypoint, WaypointRoute
 * and Weapon read in Start, and the round stays frozen until Open picks a gun. Each frame counts
 * the timer down, turns the player and refreshes the timer and score labels. The turn and run
 * buttons set side, isTurning and isRun, which Weapon checks before firing, and GameOver shows the
 * end screen, saves a new best score and freezes time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.Utility;
public class GamePRO : MonoBehaviour {

	public static GamePRO Instance;

	public Camera uiCamera;

	public GameObject player;
	public int side;
	public bool debugMode = false;

	public GameObject scene3D;

	public GameObject endGame;

	public GameObject[] gunModels;

	public List<WaypointCircuit> routes = new List<WaypointCircuit>();

	public AudioClip targetDestroed;
	
	public UILabel scoreUI;
	public UILabel endScoreUI;
	private int bestscore;
	public int score;
	
	public UILabel timerLabel;
	public float timeToGameOver;
	private float timeInSeconds;
	private int seconds;
	private int minutes;
	
	public GameObject[] botsPrefabs;

	public bool isTurning;
	public bool isRun;
	public float turnAccel;

	void Awake() {

		Instance = this;

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}	
	// Use this for initialization
	void Start () {

		bestscore = PlayerPrefs.GetInt("BestScore", 0);

		score = 0;
		
		timeInSeconds = timeToGameOver;

		// While timeScale is 0, deltaTime is 0, so the countdown and turning stay frozen until
		// Open raises timeScale when a gun is chosen.
		Time.timeScale = 0;
	}

	// Update is called once per frame
	void Update () {

		// The countdown uses scaled deltaTime, so it only advances while timeScale is above zero.
		if (timeInSeconds > 0)
		{
			timeInSeconds -= Time.deltaTime;
		}
		else 
		{
			GameOver();
		}
		
		Turning();

		UpdateTime();
		UpdateUI();
	}

	void UpdateTime() {
		
		// With 125.7 seconds left, seconds is 5 and minutes is 2, shown as 02:05.
		seconds = (int)(timeInSeconds % 60);
		minutes = (int)(timeInSeconds / 60);
		
		timerLabel.text =  string.Format("{0:00}:{1:00}", minutes, seconds);
	}

	void UpdateUI() {

		scoreUI.text = score.ToString();
		endScoreUI.text = "SCORE: " + score.ToString();
	}	

	public void Open(int index) {

		// index must be a valid slot in gunModels.
		gunModels[index].SetActive(true);
		scene3D.SetActive(true);
		Time.timeScale = 1;


	}

	public void Close() {

		scene3D.SetActive(false);
	}

	// display auto chenging banner 
	public void ShowBanner() {
		
		if (AdMob.Instance) {
			AdMob.Instance.ShowInterstitialBanner ();
		}
	}

	public GameObject GetRandomBotPrefab() {

		return botsPrefabs [Random.Range (0, botsPrefabs.Length)];
	}
	void Turning() {
		
		// A side of -1 turns left and 1 turns right, at turnAccel degrees per second; any other
		// value leaves the player still.
		if (side == -1) {
			player.transform.Rotate (Vector3.down * turnAccel * Time.deltaTime);
		}
		else if (side == 1) {
			player.transform.Rotate(Vector3.up * turnAccel * Time.deltaTime);
		}
		else {
			player.transform.Rotate(Vector3.zero);
		}
	}

	public void TurnLeft() {
		side = -1;
		isTurning = true;
	}
	public void TurnRight() {
		side = 1;
		isTurning = true;
	}

	public void StopTurn() {

		// side is cleared at once, but isTurning stays true until the end of the frame, so Weapon
		// still cannot fire during this frame.
		side = 0;
		StartCoroutine(StopTurning());
	}

	public void Run() {
		isRun = true;
	}

	public void StopRun() {
		isRun = false;
	}

	IEnumerator StopTurning() {
		
		yield return new WaitForEndOfFrame();
		isTurning = false;
	}
	public void GameOver() {
		
		endGame.SetActive (true);
		SaveRecords ();

		Time.timeScale = 0;
	}

	public void SaveRecords() {

		if (score > bestscore) {
			PlayerPrefs.SetInt("BestScore", score);
		}
	}
}
