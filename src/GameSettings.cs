/*
 * With dontDestroy set, the first instance becomes the static Instance and is kept across scene
 * loads, and any later copy destroys its own game object. Without it, each new instance replaces
 * Instance. Awake always resets selectedCar to 0.
 */
using UnityEngine;


/**
 * 게임 환경을 설정하는 스크립트 
 */
public class GameSettings : MonoBehaviour {

	public static GameSettings Instance;



	public int selectedCar;

	
	public bool dontDestroy = true;
	
	public string totalDistancePrefName = "TotalDistance";
	
	public string currentDistancePrefName = "CurrentDistance";
	


	void Awake() {
		if (dontDestroy) 
		{
			if(Instance != null)
			{
				Destroy(gameObject);
			}
			else
			{
				Instance = this;
				DontDestroyOnLoad(this);
			}
		} else
		{
			Instance = this;
		}
		selectedCar = 0;
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	public void ReloadNormalBanner () {
		
	}
	
	public void ShowInterstitialBanner() {
		
	}
	
	public void SaveToLeaderBoard() {
		
	}
	
}
