using UnityEngine;

/// <summary>
/// Shows the stored best score, or 0 if none has been saved yet.
/// </summary>
public class LoadBestScore : MonoBehaviour {

	public UILabel bestScore;

	// Use this for initialization
	void Start () {

		//загружаем лучший результат из памяти
		bestScore.text = PlayerPrefs.GetInt ("BestScore", 0).ToString ();
	}
}
