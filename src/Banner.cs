/*
 * Fetches a JSON promo feed on start, fills each Item from the keys item1, item2 and so on, and
 * stores the is_show flag. In the Home scene, one second later, it activates and scales in the
 * banner if the flag is set. If the response has not arrived by then, the flag keeps its earlier
 * value.
 */
using UnityEngine;
using System.Collections;
using System;
using SimpleJSON;
using UnityEngine.UI;

public class Banner : MonoBehaviour {
	public Item[] items;
	public bool is_show_banner;
	public string url = "https://promo.example/";
	
	void Update () {
		
	}
	void Start () {
		Load ();
		Debug.Log ("Log Level" + Application.loadedLevelName);
		if (Application.loadedLevelName == "Home") {
			Invoke ("Show", 1);
		}
	}
	void Show () {
		Debug.Log ("Check is_show " + is_show_banner);
		if (is_show_banner) {
			Debug.Log("Fuck this doing");
			this.gameObject.SetActive(true);
			iTween.ScaleTo(this.gameObject, iTween.Hash("x",1,"y",1,"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		}
	}
	void Load(){
		StartCoroutine(HandleWWWRequest(url, (www) => {
			JSONNode res = JSON.Parse(www.text);
			Debug.Log(www.text);
			int count = 1;
			is_show_banner = ((bool) res["is_show"]);
			Debug.Log("boolean is_show " + ((string)res["is_show"]));
			foreach(Item item in items){
				// Keys follow array order, so the third entry in items reads res["item3"].
				string game = "item" + count;
				Debug.Log("Loading game " + ((string) res[game]["name"]) + " " + ((string) res[game]["avatar"]) + " " + ((string) res[game]["link"]));
				item.Init(((string) res[game]["name"]), ((string) res[game]["avatar"]), ((string) res[game]["link"]));
				count++;
			}
		}));
	}
	/// <summary>
	/// onSuccess runs only when the request reports no error; failures only log a warning, leaving
	/// the items and the flag untouched.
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
	void Hide(){
		Color c = GetComponent<Image> ().color;
		c.a = 0;
		GetComponent<Image> ().color = c;
	}
	void ShowBanner() {
		Color c = GetComponent<Image> ().color;
		c.a = 255;
		GetComponent<Image> ().color = c;
	}
}
