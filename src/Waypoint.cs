using UnityEngine;

public class Waypoint : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Markers stay visible only in debug mode; GamePRO.Instance must already be set.
		if (!GamePRO.Instance.debugMode)
			GetComponent<MeshRenderer>().enabled = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
