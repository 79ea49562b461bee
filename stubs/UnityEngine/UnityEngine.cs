// Stand-in for the Unity engine, which cannot be had here: only the members that src/ uses, and
// Host, a small loop that does the engine's part and records what the game asks of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape, Return, Pause, Menu, F4, JoystickButton0, JoystickButton1, JoystickButton3, JoystickButton6, JoystickButton7 }

	public struct Vector3 { public float x, y, z; }

	public struct Rect { public Rect (float x, float y, float width, float height) { } }

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color white { get { return new Color (1, 1, 1); } }
	}

	public class Font { }
	public class Texture2D { }
	public class GUISkin { public Font font; }
	public class Material { public Color color = Color.white; }
	public class Transform { public Vector3 position; }

	public class Object {
		// Takes effect at the end of the frame; src/ destroys only game objects.
		public static void Destroy (Object obj) {
			if (obj is GameObject) Host.destroyed.Add ((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string name;
		public bool activeSelf = true;
		public Transform transform = new Transform ();
		public List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Host.scene.Add (this);
		}

		public GUIText guiText { get { return GetComponent (typeof(GUIText)) as GUIText; } }
		public Renderer renderer { get { return GetComponent (typeof(Renderer)) as Renderer; } }

		public static GameObject Find (string name) {
			return Host.scene.Find (o => o.name == name && o.activeSelf);
		}

		public void SetActive (bool value) { activeSelf = value; }

		public Component GetComponent (Type type) { return components.Find (type.IsInstanceOfType); }
		public T GetComponent<T> () where T : Component { return GetComponent (typeof(T)) as T; }

		public Component AddComponent (Type type) {
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			Host.Call (component, "Awake");
			return component;
		}

		public void SendMessage (string methodName) {
			bool received = false;
			foreach (var component in components.ToArray ()) received |= Host.Call (component, methodName);
			if (!received) Host.log.Add ("Error: SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class GUIText : Component { public string text = ""; }
	public class Renderer : Component { public Material material = new Material (); }

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) { Host.Resume (this, routine); }
	}

	public class WaitForSeconds {
		internal int milliseconds;

		public WaitForSeconds (float seconds) { milliseconds = (int)Math.Round (seconds * 1000); }
	}

	public static class Screen { public static int width = 800, height = 480; }

	public static class Input {
		public static bool GetKeyDown (KeyCode key) { return Host.keys.Contains (key); }

		// Names such as "joystick button 0".
		public static bool GetKeyDown (string name) {
			return GetKeyDown ((KeyCode)Enum.Parse (typeof(KeyCode), name.Replace ("joystick button ", "JoystickButton"), true));
		}
	}

	public static class GUI {
		static GUISkin current = new GUISkin ();
		public static GUISkin skin { get { return current; } set { current = value ?? new GUISkin (); } }
		public static Color contentColor, backgroundColor;
		public static int depth;

		public static bool Button (Rect position, string text) {
			Host.drawn.Add ("button \"" + text + "\"");
			return text == Host.clicked;
		}

		public static void Box (Rect position, string text) { Host.drawn.Add ("box \"" + text + "\""); }
		public static void BeginGroup (Rect position) { }
		public static void EndGroup () { }
	}

	public static class Application {
		public static void LoadLevel (string name) { Host.log.Add ("LoadLevel " + name); }
		public static void OpenURL (string url) { Host.log.Add ("OpenURL " + url); }
		public static void Quit () { Host.log.Add ("Quit"); }
	}

	public static class PlayerPrefs {
		public static void SetFloat (string key, float value) { Host.log.Add ("PlayerPrefs " + key + " = " + value); }
	}

	public static class Random {
		static System.Random generator = new System.Random ();

		// The upper bound is exclusive.
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}

	/// <summary>
	/// The engine's part: the scene, the frame loop, the clock, a frame's input, and the record of
	/// what the game asks of the host.
	/// </summary>
	public static class Host {
		public const int Step = 20;
		public static int time;
		public static List<GameObject> scene = new List<GameObject> ();
		// Levels loaded, URLs opened, quit, prefs written, and what the plugins report.
		public static List<string> log = new List<string> ();
		// The box and buttons drawn in the last frame.
		public static List<string> drawn = new List<string> ();
		internal static KeyCode[] keys = { };
		internal static string clicked;
		internal static List<GameObject> destroyed = new List<GameObject> ();
		static List<Routine> routines = new List<Routine> ();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int since, until;
		}

		public static void Reset () {
			scene.Clear (); log.Clear (); drawn.Clear (); destroyed.Clear (); routines.Clear ();
			time = 0;
		}

		// One frame with these keys down and the button with this label clicked.
		public static void Frame (string click, params KeyCode[] keysDown) {
			keys = keysDown;
			clicked = click;
			drawn.Clear ();
			var behaviours = scene.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
			foreach (var b in behaviours.Where (b => !b.started && Live (b))) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (var b in behaviours) if (Live (b)) Call (b, "Update");
			foreach (var r in routines.ToArray ()) {
				if (!InScene (r.owner.gameObject)) routines.Remove (r);
				else if (r.since < time && r.until <= time) {
					routines.Remove (r);
					Resume (r.owner, r.steps);
				}
			}
			foreach (var b in behaviours) if (Live (b)) Call (b, "OnGUI");
			scene.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			keys = new KeyCode[0];
			clicked = null;
			time += Step;
		}

		static bool Live (MonoBehaviour b) {
			return b.enabled && InScene (b.gameObject);
		}

		static bool InScene (GameObject o) {
			return o.activeSelf && scene.Contains (o);
		}

		// Calls the named method if the component has one; one that returns IEnumerator runs as a coroutine.
		internal static bool Call (Component component, string methodName) {
			var method = component.GetType ().GetMethod (methodName, Type.EmptyTypes);
			if (method == null) return false;
			var routine = method.Invoke (component, null) as IEnumerator;
			if (routine != null) Resume ((MonoBehaviour)component, routine);
			return true;
		}

		// Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds that long.
		internal static void Resume (MonoBehaviour owner, IEnumerator steps) {
			if (!steps.MoveNext ()) return;
			var wait = steps.Current as WaitForSeconds;
			routines.Add (new Routine { owner = owner, steps = steps, since = time, until = time + (wait == null ? 0 : wait.milliseconds) });
		}
	}
}
