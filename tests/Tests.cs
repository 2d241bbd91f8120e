/*
 * Runs Program.Main once and checks fragments of its console output, then rebuilds banner scenes
 * to check cases Main does not reach. xUnit builds a new Tests object for each test, so the
 * constructor points Console at a fresh log every time, while the static output keeps Main from
 * running twice.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the scene is static; the start runs first.
public class Tests {
	static string output;
	StringWriter log = new ();
	string missing = PromoServer.url + "missing.json";

	public Tests () {
		Console.SetOut (log);
		if (output != null) return;
		// A cold first request can outlast the banner's one second.
		for (var warm = new WWW (missing); !warm.isDone; ) System.Threading.Thread.Sleep (10);
		Program.Main (new string[0]);
		output = log.ToString ();
		// Clearing leaves the log holding only what the test itself prints.
		log.GetStringBuilder ().Clear ();
	}

	/// <summary>
	/// Each case is a substring that must appear whole, line breaks included, so its lines must
	/// print one right after another.
	/// </summary>
	[Theory]
	[InlineData ("Game 1, https://play.example/1, 64x64\nGame 2, https://play.example/2, 48x32\nBanner scale 1\n")]
	[InlineData ("Hide: alpha 0\nShowBanner: alpha 255\n")]
	[InlineData ("https://play.example/2\nOpenURL https://play.example/2\n")]
	[InlineData ("OpenURL https://play.example/1\n")]
	[InlineData ("CharControl plays sad\nCharControl state 2\nCharControl state 3\nCharControl state 0\nCharControl plays waiting")]
	[InlineData ("\nCharControl state 1\nCharControl state 0\nCharControl state 2\nNapchuaNuocxa state 1\nActionNuocxa stops\nEff shown\n")]
	[InlineData ("Item shown\nSoundEffect plays finish\nEff shown\nMiengruabat shown\nActionNuocruabat destroyed\nEffect at Vector3 { x = 1, y = 2, z = 0 }\n")]
	[InlineData ("ActionNuocxa plays water in a loop\nActionNuocxa stops\nSoundEffect plays finish\nEff shown\nNapchuaNuocxa state 0\nPower_Button shown\nItem shown\nActionNuocxa destroyed\nEffect at Vector3 { x = 3, y = 4, z = 0 }\n")]
	public void TheStartDoesEachJob (string lines) => Assert.Contains (lines, output);

	[Theory]
	[InlineData ("promo.json", "Level1")]
	[InlineData ("hidden.json", "Home")]
	public void BannerStaysHiddenElsewhereOrWhenIsShowIsFalse (string json, string level) {
		var banner = Program.Promo (PromoServer.url + json, level);
		banner.items = new Item[0];
		Engine.Run (1.5f);
		Assert.Equal (0, banner.transform.localScale.x);
	}

	[Fact]
	public void FailedRequestsLogAndChangeNothing () {
		Program.Promo (missing, "Home").items [1].gameObject.SendMessage ("OnMouseDown");
		Engine.Run (1.5f);
		Assert.Equal ("Log LevelHome\nWWW request returned an error.\nWWW request returned an error.\nCheck is_show False\n", log.ToString ());
	}
}
