/*
 * Drives the character's Animator through its integer "state" parameter and plays a one-shot clip
 * on the attached audio source. Smile plays a random clip, sets state 1 and returns to Stand
 * (state 0) two seconds later, while Sad sets state 2 and keeps it until another call.
 */
using UnityEngine;

public class CharControl : MonoBehaviour
{
	public AudioClip[] audio_smile;
	public AudioClip audio_sad;
	public AudioClip[] audio_waiting;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void Smile ()
	{
		PlayAudioSmile ();
		GetComponent<Animator> ().SetInteger ("state", 1);
		// Invoke looks Stand up by name, so renaming Stand would stop the return to idle.
		Invoke ("Stand", 2f);
	}
	
	public void Sad ()
	{
		PlayAudioSad ();
		GetComponent<Animator> ().SetInteger ("state", 2);
	}
	
	public void Stand ()
	{
		GetComponent<Animator> ().SetInteger ("state", 0);
	}
	
	public void Holding ()
	{
		GetComponent<Animator> ().SetInteger ("state", 3);
	}
	
	private void PlayAudioSmile ()
	{
		int i = Random.Range (0, audio_smile.Length);
		// Sound plays only when IsSound reads 0, which GetInt also returns when the key was never
		// saved.
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_smile [i] != null) {
			audio.clip = audio_smile [i];
			audio.volume = 1f;
			audio.loop = false;
			audio.Play ();
		}
	}
	

	private void PlayAudioSad ()
	{
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_sad != null) {
			audio.clip = audio_sad;
			audio.volume = 1f;
			audio.loop = false;
			audio.Play ();
		}
	}
	
	private void PlayAudioWaiting ()
	{
		// The integer Random.Range excludes its upper bound, so with three clips i is 0, 1 or 2.
		int i = Random.Range (0, audio_waiting.Length);
		if (PlayerPrefs.GetInt ("IsSound") == 0 && audio_waiting [i] != null) {
			audio.clip = audio_waiting [i];
			audio.volume = 1f;
			audio.loop = false;
			audio.Play ();
		}
	}
	

}
