/*
 * Shows the miengruabat object, which can start out hidden.
 */
using UnityEngine;

public class Lv5_Control : MonoBehaviour {
	public GameObject miengruabat;

	public void Call_ActiveMiengruabat ()
	{
		miengruabat.SetActive (true);
	}
}
