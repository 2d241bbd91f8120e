/*
 * Plays the finish clip once at full volume through its own AudioSource, only while IsSound reads
 * 0.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour {
	public AudioClip audio_finish;

	public void PlayAudioFinishAction ()
	{
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_finish != null) {
			audio.clip = audio_finish;
			audio.volume = 1f;
			audio.loop = false;
			audio.Play ();
		}
	}
}
