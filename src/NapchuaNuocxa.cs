/*
 * Sets its own Animator's state integer to 0 on Close.
 */
using UnityEngine;

public class NapchuaNuocxa : MonoBehaviour {
	public void Close ()
	{
		GetComponent<Animator> ().SetInteger ("state", 0);
	}
}
