/*
 * Moves the effect object to a target's position, then shows it.
 */
using UnityEngine;

public class EffDoneAction : MonoBehaviour {
	public GameObject eff;

	public void CreatEff (Transform target)
	{
		eff.transform.position = target.position;
		eff.SetActive (true);
	}
}
