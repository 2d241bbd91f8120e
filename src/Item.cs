/*
 * Shows one promo entry: Init sets the caption and link and starts an avatar download that becomes
 * the Image sprite once it loads; Download opens the stored link.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SimpleJSON;

public class Item : MonoBehaviour {
	public Text text;
	public Image avartar;
	public string link; 

	void Start () {
	
	}
	void Update () {
		
	}

	public void Init(string text, string avatar, string link) {
		this.text.text = text;
		this.link = link;
		StartCoroutine (getImage (avatar));
	}

	private IEnumerator getImage(string url) {
		Debug.Log ("Loading iamges");
		using(WWW www = new WWW (url)){
			yield return www;
			Debug.Log ("setImageFrom URL");
			Texture t = www.texture;
			// A pivot of (0,0) puts the sprite's origin at its bottom-left corner.
			avartar.sprite = Sprite.Create(t, new Rect(0,0, t.width, t.height), new Vector2(0f,0f));
		}
	}
	public void Download() {
		Application.OpenURL (link);
	}
}
