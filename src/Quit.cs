/*
 * Holds a banner reference and two click handlers with empty bodies.
 */
using UnityEngine;

public class Quit : MonoBehaviour {
	public GameObject banner;

	public void OnMouseDown () 
	{
	}
	public void onClick () 
	{
	}
}
