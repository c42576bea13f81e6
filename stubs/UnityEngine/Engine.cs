// Stand-in for the game engine (UnityEngine 4.x), not the engine: objects, scripts and the little of its
// loop that a host needs to run the game's scripts. Changes a player would see or hear print one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public static implicit operator bool (Object o) { return (object)o != null; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (string methodName) {
			IEnumerator body = Engine.Call(this, methodName) as IEnumerator;
			if (body != null)
				Engine.Resume(new Engine.Routine { owner = this, name = methodName, body = body });
		}

		public void StopCoroutine (string methodName) {
			foreach (Engine.Routine r in Engine.routines)
				r.stopped |= r.owner == this && r.name == methodName;
			Engine.routines.RemoveAll(r => r.stopped);
		}
	}

	public class GameObject : Object {
		public bool activeSelf = true;
		List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public Component AddComponent (Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.name = name;
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public void SetActive (bool value) {
			activeSelf = value;
			Engine.Show(name + (value ? " shown" : " hidden"));
		}

		/// <summary>Calls the named method, private ones too, on each script of the object.</summary>
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour script in Scripts())
				Engine.Call(script, methodName);
		}

		internal List<MonoBehaviour> Scripts () {
			return components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler(0, 0, 0);
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	/// <summary>The host's side of the engine: the scene's objects, the clock and the frame step.</summary>
	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double due;
			public bool stopped;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		public static double time;
		public static bool quit;

		/// <summary>Empties the scene and sets the clock, input, platform and devices back to their start.</summary>
		public static void Reset () {
			objects.Clear();
			routines.Clear();
			time = 0;
			quit = false;
			Input.acceleration = Input.mousePosition = new Vector3();
			Input.buttonHeld = false;
			Input.keyDown = KeyCode.None;
			Application.platform = RuntimePlatform.WindowsPlayer;
			Application.loadedLevel = 0;
			Microphone.devices = new string[0];
			Microphone.recording = null;
		}

		/// <summary>One frame: Start before a script's first Update, then Update, due coroutines, animations, LateUpdate.</summary>
		public static void Step (float deltaTime) {
			time += deltaTime;
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject o in objects)
				scripts.AddRange(o.Scripts());
			foreach (MonoBehaviour s in scripts)
				if (!s.started) {
					s.started = true;
					Call(s, "Start");
				}
			foreach (MonoBehaviour s in scripts)
				Call(s, "Update");
			foreach (Routine r in routines.ToArray())
				if (!r.stopped && r.due <= time + 1e-4)
					Resume(r);
			foreach (GameObject o in objects) {
				Animation a = o.animation;
				if (a && a.isPlaying)
					a.Advance(deltaTime);
			}
			foreach (MonoBehaviour s in scripts)
				Call(s, "LateUpdate");
			Input.keyDown = KeyCode.None;
		}

		internal static object Call (MonoBehaviour script, string methodName) {
			MethodInfo m = script.GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			return m == null ? null : m.Invoke(script, null);
		}

		/// <summary>Runs a coroutine up to its next yield; a WaitForSeconds sets when it is due again.</summary>
		internal static void Resume (Routine r) {
			if (r.body.MoveNext() && !r.stopped) {
				WaitForSeconds wait = r.body.Current as WaitForSeconds;
				r.due = time + (wait == null ? 0 : wait.seconds);
				if (!routines.Contains(r)) routines.Add(r);
			} else {
				routines.Remove(r);
			}
		}

		internal static void Show (string line) {
			Console.WriteLine("[" + time.ToString("0.00") + "] " + line);
		}
	}
}
