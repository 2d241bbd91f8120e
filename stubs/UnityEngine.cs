// Stand-in for the Unity engine: what src/ and the example call, and Engine, the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine {
	public class Object {
		public string name;
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy (GameObject o) {
			GameObject.all.Remove (o);
			Console.WriteLine (o.name + " destroyed");
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource> ();
		public T GetComponent<T> () where T : Component => (T)gameObject.components.Find (c => c is T);
		internal void Call (string method) => GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}
	public class MonoBehaviour : Component {
		internal bool started;
		public void Invoke (string method, float time) => StartCoroutine (Later (method, Time.time + time));
		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) Engine.routines.Add (routine);
		}
		IEnumerator Later (string method, float time) {
			while (Time.time < time) yield return null;
			Call (method);
		}
	}
	public class GameObject : Object {
		internal static List<GameObject> all = new ();
		internal List<Component> components = new ();
		public Transform transform;
		/// <summary>
		/// A writable field here; in Unity activeSelf is read-only and changes only through
		/// SetActive.
		/// </summary>
		public bool activeSelf = true;
		public GameObject (string name) {
			this.name = name;
			all.Add (this);
			transform = AddComponent<Transform> ();
		}
		public void SetActive (bool value) {
			activeSelf = value;
			Console.WriteLine (name + (value ? " shown" : " hidden"));
		}
		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}
		/// <summary>
		/// Calls the method on any component that has it, silently when none does; Unity calls only
		/// MonoBehaviours and by default logs an error when there is no receiver.
		/// </summary>
		public void SendMessage (string method) => components.ForEach (c => c.Call (method));
	}
	public class Transform : Component { public Vector3 position, localScale = new (1, 1, 1); }
	public record struct Vector3 (float x, float y, float z);
	public record struct Vector2 (float x, float y);
	public record struct Rect (float x, float y, float width, float height);
	public record struct Color (float r, float g, float b, float a);
	public class AudioClip : Object {}
	public class AudioSource : Component {
		public AudioClip clip;
		/// <summary>
		/// Defaults to 0, where Unity's AudioSource starts at volume 1.
		/// </summary>
		public float volume;
		public bool loop;
		public void Play () => Console.WriteLine (gameObject.name + " plays " + clip.name + (loop ? " in a loop" : ""));
		public void Stop () => Console.WriteLine (gameObject.name + " stops");
	}
	public class Animator : Component { public void SetInteger (string name, int value) => Console.WriteLine (gameObject.name + " " + name + " " + value); }
	public static class PlayerPrefs {
		/// <summary>
		/// Values live only in memory, unlike Unity, which saves them between runs.
		/// </summary>
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints [key] = value;
	}
	public static class Random { public static int Range (int min, int max) => System.Random.Shared.Next (min, max); }
	public static class Application {
		public static string loadedLevelName;
		public static void OpenURL (string url) => Console.WriteLine ("OpenURL " + url);
	}
	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
		public static void LogWarning (object message) => Log (message);
	}
	public static class Time { public static float time, deltaTime; }
	public record Texture (int width, int height);
	public record Sprite (Rect rect) {
		public static Sprite Create (Texture texture, Rect rect, Vector2 pivot) => new (rect);
	}
	public class WWW (string url) : IDisposable {
		static HttpClient http = new ();
		Task<HttpResponseMessage> get = http.GetAsync (url);
		public bool isDone => get.IsCompleted;
		public string error => get.IsFaulted ? get.Exception.Message : get.Result.IsSuccessStatusCode ? null : get.Result.ReasonPhrase;
		public string text => get.Result.Content.ReadAsStringAsync ().Result;
		// A PNG holds its width and height big-endian at bytes 16 and 20.
		public Texture texture {
			get {
				var png = get.Result.Content.ReadAsByteArrayAsync ().Result;
				return new (png [18] << 8 | png [19], png [22] << 8 | png [23]);
			}
		}
		public void Dispose () {}
	}
	public static class Engine {
		internal static List<IEnumerator> routines = new ();
		static long start;
		public static void Load (string level) {
			Application.loadedLevelName = level;
			GameObject.all.Clear ();
			routines.Clear ();
			Time.time = 0;
			start = Environment.TickCount64;
		}
		public static void Run (float seconds) {
			for (float end = Time.time + seconds; Time.time < end; Thread.Sleep (10)) {
				Time.deltaTime = (Environment.TickCount64 - start) / 1000f - Time.time;
				Time.time += Time.deltaTime;
				foreach (var g in GameObject.all.FindAll (g => g.activeSelf))
					foreach (MonoBehaviour b in g.components.FindAll (c => c is MonoBehaviour)) {
						if (!b.started) b.Call ("Start");
						b.started = true;
						b.Call ("Update");
					}
				foreach (var r in routines.ToArray ())
					if (!(r.Current is WWW w && !w.isDone) && !r.MoveNext ()) routines.Remove (r);
			}
		}
	}
}
namespace UnityEngine.UI {
	public class Image : Component {
		public Color color = new (1, 1, 1, 1);
		public Sprite sprite;
	}
	public class Text : Component { public string text; }
}
