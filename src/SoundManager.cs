/*
 * A singleton that plays clips as one-shots through the AudioSource on its own object. PlayAudio
 * needs Awake to have fetched that source first.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager SM;

	public AudioClip Heal;

	public AudioClip Speed;

	public AudioClip Get;

	public AudioClip Chat;

	public AudioClip Expup;

	public AudioClip LevelUp;

	public AudioClip CountSound;

	private AudioSource source;

	void Awake () {
		SM = this;
		source = GetComponent<AudioSource> ();
	}

	public void PlayAudio (AudioClip clip) {
		source.PlayOneShot (clip);
	}

	public void CountSoundSound () {
		PlayAudio (CountSound);
	}
}
