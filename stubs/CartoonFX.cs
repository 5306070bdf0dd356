// Stand-ins for Cartoon FX's effect helpers: one stops a looping ParticleSystem after a while,
// the other destroys its object once the ParticleSystem has stopped.
using UnityEngine;

public class CFX_AutoStopLoopedEffect : MonoBehaviour {

	public float effectDuration = 2.5f;

	void Update () {
		effectDuration -= Time.deltaTime;
		if (effectDuration <= 0)
			GetComponent<ParticleSystem> ().Stop ();
	}
}

public class CFX_AutoDestructShuriken : MonoBehaviour {

	void Update () {
		if (!GetComponent<ParticleSystem> ().isPlaying)
			Destroy (gameObject);
	}
}
