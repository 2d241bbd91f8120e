using UnityEngine;
using System.Collections;
using System;
using SimpleJSON;

public class GetLink : MonoBehaviour {
	public string itemId;
	public string attr;
	public string url = "https://promo.example/";
	void Start () {
	}
	void Update () {
	}
	/// <summary>
	/// Each tap fetches the whole JSON again and opens res[itemId][attr]. Nothing happens if the
	/// request fails.
	/// </summary>
	void OnMouseDown() {
		StartCoroutine(HandleWWWRequest(url, (www) => {
			JSONNode res = JSON.Parse(www.text);
			Debug.Log(www.text);
			Debug.Log("Open this item " + itemId + " " + attr);
			Debug.Log(res[itemId][attr]);
			Application.OpenURL (((string) res[itemId][attr]));
		}));
	}
	/// <summary>
	/// Calls onSuccess only when the WWW error is null or empty; otherwise it just logs a warning.
	/// </summary>
	IEnumerator HandleWWWRequest(string url, Action<WWW> onSuccess) {
		//Create our www object from the url
		var www = new WWW(url);
		//Wait for it to finish
		yield return www;
		//See if the request failed or not
		if (string.IsNullOrEmpty(www.error)) {
			//Not failed, we had success!
			//Now handle the successful request
			onSuccess(www);
		} else {
			Debug.LogWarning("WWW request returned an error.");
		}
	}
}
