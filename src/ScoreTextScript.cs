/*
 * Floating label that drifts in a random upward, sideways direction and fades out linearly, then
 * destroys itself once it is fully transparent.
 */
using UnityEngine;

public class ScoreTextScript : MonoBehaviour {

	private float startTime;
	public float fadeTime = 1.0f;
	private Vector3 moveDirection;
	private UILabel label;


	
	// Use this for initialization
	void Start () {

		label = GetComponent<UILabel> ();

		startTime = Time.time;
		
		moveDirection = new Vector3 (Random.Range (-0.5f, 0.5f), 
		                              Random.Range(0.1f, 0.4f), 0);
	}
	
	// Update is called once per frame
	void Update () {
		
		transform.Translate (moveDirection * Time.deltaTime);

		// With fadeTime 1, alpha is 0.5 half a second after Start and reaches 0 at one second.
		float nAlpha = 1.0f - (Time.time - startTime) / fadeTime;

		label.alpha = nAlpha;

		if (nAlpha <= 0)
			Destroy (gameObject);
	}
}
