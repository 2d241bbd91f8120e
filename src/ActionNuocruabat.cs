/*
 * Three seconds after start, shows the item, plays the finish sound, spawns an effect, notifies
 * the level control, then destroys itself.
 */
using UnityEngine;

public class ActionNuocruabat : MonoBehaviour {
	public GameObject myItem;
	public SoundEffect soundplay;
	public EffDoneAction effManager;
	public Lv5_Control control;
	void Start () {
		Invoke("Done",3);
	}
	void Update () {	
	}
	void Done()
	{
		myItem.SetActive(true);
		soundplay.PlayAudioFinishAction();
		effManager.CreatEff(gameObject.transform);
		control.Call_ActiveMiengruabat();
		Destroy(gameObject);
	}
}
