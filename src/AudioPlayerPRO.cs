using UnityEngine;

/// <summary>
/// Plays the game's sounds once each through the AudioSource on its object.
/// </summary>
public class AudioPlayerPRO : MonoBehaviour {

	public static AudioPlayerPRO Instance;

	private AudioSource source;

	void Awake() {

		Instance = this;
		source = GetComponent<AudioSource>();
	}

	public void PlaySound(AudioClip clip) {

		source.PlayOneShot(clip);
	}
}
