/*
 * Plays a looping water clip when sound is on; Done stops it, plays the finish sound, spawns an
 * effect at effTransform, calls napchua.Close(), activates the power button and item, then
 * destroys itself.
 */
using UnityEngine;

public class ActionNuocxa : MonoBehaviour {
	public GameObject myItem;
	public SoundEffect SoundPlay;
	public EffDoneAction effManager;
	public Transform effTransform;
	public Lv4_ControlActive control;
	public NapchuaNuocxa napchua;

	public AudioClip audiowater;
	void Start () {
	
	}
	void Update () {
		
	}
	public void PlayAudioWater()
	{
		// An IsSound value of 0 means sound is on, and a missing key also reads as 0.
		if (PlayerPrefs.GetInt ("IsSound") == 0) {
			if(audiowater!=null)
			{
				audio.clip = audiowater;
				audio.volume = 1;
				audio.loop = true;
				audio.Play();
			}
		}
	}
	void Done()
	{
		audio.Stop ();
		SoundPlay.PlayAudioFinishAction();
		effManager.CreatEff(effTransform.transform);
		napchua.Close();
		control.Call_ActivePower_Button();
		myItem.SetActive(true);
		Destroy(gameObject);
	}

}
