using UnityEngine;

/// <summary>
/// Open URL.
/// </summary>
public class OpenUrl : MonoBehaviour {
	
	/// <summary>
	/// The android UR.
	/// </summary>
	public string andoidURL;
	
	void Awake() {

	}

	void OnClick() {
		
		// Opens andoidURL on any platform this runs on.
		Application.OpenURL(andoidURL);
	}
}
