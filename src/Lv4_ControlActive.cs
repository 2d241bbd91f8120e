/*
 * Shows the power button object, which can start out hidden.
 */
using UnityEngine;

public class Lv4_ControlActive : MonoBehaviour {
	public GameObject power_button;

	public void Call_ActivePower_Button ()
	{
		power_button.SetActive (true);
	}
}
