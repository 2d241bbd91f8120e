// Stand-in for the iTween library: ScaleTo eases localScale to x and y, frame by frame (easeOutBack).
using System;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeOutBack }
	object[] args;
	Vector3 start;
	float elapsed;

	public static object[] Hash (params object[] args) => args;
	public static void ScaleTo (GameObject target, object[] args) {
		var tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.start = target.transform.localScale;
	}
	void Update () {
		elapsed = Math.Min (elapsed + Time.deltaTime, Arg ("time"));
		float t = elapsed / Arg ("time") - 1, k = t * t * (2.70158f * t + 1.70158f) + 1;
		transform.localScale = new Vector3 (start.x + (Arg ("x") - start.x) * k, start.y + (Arg ("y") - start.y) * k, start.z);
	}
	float Arg (string name) => Convert.ToSingle (args [Array.IndexOf (args, name) + 1]);
}
