using UnityEngine;

/// <summary>
/// Plays the game's effect sounds by clip name on this object's AudioSource. Callers read instance
/// in Awake, so it is found lazily through Singleton rather than set in this object's own Awake.
/// </summary>
public class SoundMgr : Singleton<SoundMgr> {

	public AudioClip[] clips;

	public static new SoundMgr instance {
		get { return GetInstance; }
	}

	public void PlaySound(string name) {
		AudioSource audioSource = GetComponent<AudioSource> ();

		foreach (AudioClip clip in clips) {
			if (clip.name == name) {
				audioSource.clip = clip;
				audioSource.Play ();
			}
		}
	}
}
