/*
 * Attaches a Start handler with an empty body to its GameObject.
 */
using UnityEngine;

public class BannerOpenUrl : MonoBehaviour {

	void Start () {
	}
}
