/*
 * Builds small scenes by hand and drives them through the stub frame loop, logging what happens so
 * the tests can compare console output. Each builder first calls Engine.Load, which clears every
 * GameObject and coroutine, so objects must be added after it, and an earlier scene stops running
 * once the next is built. Main starts the local promo server, builds the banner, advances time
 * with Engine.Run and calls methods by name through SendMessage, then does the same for the level
 * and character scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Names each object after its component type, and that is the name the AudioSource and
	/// Animator logs print, e.g. "SoundEffect plays finish".
	/// </summary>
	static T Add<T> () where T : Component, new() => new GameObject (typeof (T).Name).AddComponent<T> ();
	/// <summary>
	/// Starts inactive, so Engine.Run skips its components until SetActive(true) shows it.
	/// </summary>
	static GameObject Hidden (string name) => new GameObject (name) { activeSelf = false };
	static AudioClip Clip (string name) => new AudioClip { name = name };

	public static Banner Promo (string url, string level) {
		Engine.Load (level);
		var banner = Add<Banner> ();
		banner.gameObject.AddComponent<Image> ();
		// Starts collapsed; the tests expect scale 1 after two seconds in Home, and 0 for another
		// level or for hidden.json.
		banner.transform.localScale = new Vector3 (0, 0, 0);
		banner.url = url;
		// Each Text and Image sits on its own new GameObject, not on the item's object.
		banner.items = new [] { Add<Item> (), Add<Item> () };
		foreach (var item in banner.items) {
			item.text = Add<Text> ();
			item.avartar = Add<Image> ();
		}
		var link = banner.items [1].gameObject.AddComponent<GetLink> ();
		link.url = url;
		link.itemId = "item2";
		link.attr = "link";
		return banner;
	}
	static SoundEffect Sound () {
		var sound = Add<SoundEffect> ();
		sound.gameObject.AddComponent<AudioSource> ();
		sound.audio_finish = Clip ("finish");
		return sound;
	}
	static EffDoneAction Eff () {
		var eff = Add<EffDoneAction> ();
		eff.eff = Hidden ("Eff");
		return eff;
	}
	static ActionNuocruabat Level5 () {
		Engine.Load ("Level5");
		var action = Add<ActionNuocruabat> ();
		action.transform.position = new Vector3 (1, 2, 0);
		action.myItem = Hidden ("Item");
		action.soundplay = Sound ();
		action.effManager = Eff ();
		action.control = Add<Lv5_Control> ();
		action.control.miengruabat = Hidden ("Miengruabat");
		return action;
	}
	static ActionNuocxa Level4 () {
		Engine.Load ("Level4");
		var action = Add<ActionNuocxa> ();
		action.gameObject.AddComponent<AudioSource> ();
		action.audiowater = Clip ("water");
		action.myItem = Hidden ("Item");
		action.SoundPlay = Sound ();
		action.effManager = Eff ();
		action.control = Add<Lv4_ControlActive> ();
		action.control.power_button = Hidden ("Power_Button");
		action.napchua = Add<NapchuaNuocxa> ();
		action.napchua.gameObject.AddComponent<Animator> ().SetInteger ("state", 1);
		// The effect's target is the napchua transform, so the later log expects Eff at (3, 4, 0).
		action.effTransform = action.napchua.transform;
		action.effTransform.position = new Vector3 (3, 4, 0);
		return action;
	}
	static CharControl Character () {
		Engine.Load ("Home");
		var character = Add<CharControl> ();
		character.gameObject.AddComponent<Animator> ();
		character.gameObject.AddComponent<AudioSource> ();
		character.audio_smile = new [] { Clip ("smile1"), Clip ("smile2") };
		character.audio_sad = Clip ("sad");
		character.audio_waiting = new [] { Clip ("waiting1"), Clip ("waiting2") };
		return character;
	}

	public static void Main (string[] args) {
		PromoServer.Start ();
		// A first argument replaces the default URL, which the local server answers from its promo
		// folder.
		var banner = Promo (args.Length > 0 ? args [0] : PromoServer.url + "promo.json", "Home");
		Engine.Run (2);
		foreach (var item in banner.items)
			Debug.Log (item.text.text + ", " + item.link + ", " + item.avartar.sprite?.rect.width + "x" + item.avartar.sprite?.rect.height);
		Debug.Log ("Banner scale " + banner.transform.localScale.x);
		banner.items [0].Download ();
		banner.items [1].gameObject.SendMessage ("OnMouseDown");
		Engine.Run (1);
		foreach (var call in new [] { "Hide", "ShowBanner" }) {
			banner.gameObject.SendMessage (call);
			Debug.Log (call + ": alpha " + banner.GetComponent<Image> ().color.a);
		}
		var level5 = Level5 ();
		Engine.Run (3.2f);
		Debug.Log ("Effect at " + level5.effManager.eff.transform.position);
		var level4 = Level4 ();
		// Send calls the methods directly without Engine.Run, so no Start or Update runs on this
		// scene first.
		Send (level4, "PlayAudioWater", "Done");
		Debug.Log ("Effect at " + level4.effManager.eff.transform.position);
		var character = Character ();
		Send (character, "Sad", "Holding", "Stand", "PlayAudioWaiting", "Smile");
		Engine.Run (2.2f);
		// From here on SoundEffect.PlayAudioFinishAction stays silent, as it plays only while
		// IsSound reads 0.
		PlayerPrefs.SetInt ("IsSound", 1);
		Send (character, "Sad");
		Send (Level4 (), "PlayAudioWater", "Done");
	}
	static void Send (Component target, params string[] calls) {
		foreach (var call in calls)
			target.gameObject.SendMessage (call);
	}
}
