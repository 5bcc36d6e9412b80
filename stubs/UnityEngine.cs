// Stand-in for the Unity engine (UnityEngine): a plain replacement with only the types and members
// that the scripts call, and a frame loop (Engine) that the console host in example/ drives. There is
// no renderer, physics or sound device: a sound played is printed, a link opened is printed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SocialPlatforms { }

namespace UnityEngine {

	/// <summary>
	/// The frame loop. The host registers the levels, then calls Frame once a frame with the real
	/// frame time and that frame's input.
	/// </summary>
	public static class Engine {
		public static bool quit;
		static (string name, Action build)[] levels;
		internal static int levelToLoad = -1, frame;
		internal static float scaledTime;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Object> toDestroy = new List<Object>();
		static List<Routine> routines = new List<Routine>();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		/// <summary>Starts the program: registers the level list and loads level 0.</summary>
		public static void Start(params (string name, Action build)[] levelList){
			levels = levelList;
			quit = false;
			Time.timeScale = 1;
			Load(0);
		}

		internal static int LevelIndex(string name){
			return Array.FindIndex(levels, l => l.name == name);
		}

		/// <summary>
		/// One frame: input, Awake/Start, the click, Update, coroutines, end of frame, destroys and
		/// level loads, in that order.
		/// </summary>
		public static void Frame(float realSeconds, bool tap = false, bool back = false, Action click = null){
			frame++;
			Time.realtimeSinceStartup += realSeconds;
			Time.deltaTime = realSeconds * Time.timeScale;
			scaledTime += Time.deltaTime;
			Input.tap = tap || click != null;
			Input.back = back;
			foreach (MonoBehaviour b in behaviours.ToArray()){
				if (!b.awoken && b.gameObject.activeInHierarchy){
					b.awoken = true;
					b.Send("Awake");
				}
			}
			foreach (MonoBehaviour b in behaviours.ToArray()){
				if (b.awoken && !b.started && b.enabled && b.gameObject.activeInHierarchy){
					b.started = true;
					b.Send("Start");
				}
			}
			if (click != null){
				Safe(click);
			}
			foreach (MonoBehaviour b in behaviours.ToArray()){
				if (b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy){
					b.Send("Update");
				}
			}
			Resume(false);
			Resume(true);
			Input.tap = Input.back = false;
			foreach (Object o in toDestroy.ToArray()){
				Kill(o);
			}
			toDestroy.Clear();
			if (levelToLoad >= 0){
				Load(levelToLoad);
			}
		}

		/// <summary>Unloads the level (OnDestroy) and builds the requested one.</summary>
		static void Load(int index){
			foreach (GameObject g in objects.ToArray()){
				foreach (Component c in g.components.ToArray()){
					Kill(c);
				}
				g.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			levelToLoad = -1;
			Application.loadedLevel = index;
			levels[index].build();
		}

		static void Kill(Object o){
			o.destroyed = true;
			Component c = o as Component;
			if (c != null){
				c.gameObject.components.Remove(c);
			}
			MonoBehaviour b = o as MonoBehaviour;
			if (b != null){
				behaviours.Remove(b);
				routines.RemoveAll(r => r.owner == b);
				if (b.awoken){
					b.Send("OnDestroy");
				}
			}
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body){
			Step(new Routine { owner = owner, body = body });
		}

		/// <summary>Runs a coroutine to its next yield and notes what it waits for.</summary>
		static void Step(Routine r){
			bool more = false;
			Safe(() => more = r.body.MoveNext());
			routines.Remove(r);
			if (!more || r.owner.destroyed){
				return;
			}
			r.frame = frame;
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.until = wait != null ? scaledTime + wait.seconds : 0;
			routines.Add(r);
		}

		static void Resume(bool endOfFrame){
			foreach (Routine r in routines.ToArray()){
				bool waitsForEnd = r.body.Current is WaitForEndOfFrame;
				if (waitsForEnd == endOfFrame && (endOfFrame || (r.frame < frame && scaledTime >= r.until))){
					Step(r);
				}
			}
		}

		/// <summary>A script's exception is printed and the frame goes on, as in the engine.</summary>
		internal static void Safe(Action action){
			try {
				action();
			} catch (Exception e){
				Console.Error.WriteLine(e.InnerException ?? e);
			}
		}
	}

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj){
			Engine.toDestroy.Add(obj);
		}

		/// <summary>False for null and for a destroyed object.</summary>
		public static implicit operator bool(Object obj){
			return obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value){
			active = value;
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			MonoBehaviour b = component as MonoBehaviour;
			if (b != null){
				Engine.behaviours.Add(b);
			}
			return component;
		}

		/// <summary>Only objects of the loaded level that are active in hierarchy.</summary>
		public static GameObject Find(string name){
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag){
			return Engine.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine){
			Engine.StartRoutine(this, routine);
		}

		public static void print(object message){
			Debug.Log(message);
		}

		/// <summary>Calls the message (Awake, Start, Update, OnDestroy) where the script has it.</summary>
		internal void Send(string message){
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null){
				Engine.Safe(() => method.Invoke(this, null));
			}
		}
	}

	public class Transform : Component {
		public Transform parent;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>A direct child by name.</summary>
		public Transform FindChild(string name){
			GameObject child = Engine.objects.FirstOrDefault(g => g.transform.parent == this && g.name == name);
			return child == null ? null : child.transform;
		}

		public void Translate(Vector3 translation){
			localPosition = localPosition + translation;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds){
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame { }

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Input {
		internal static bool tap, back;

		public static bool GetMouseButtonDown(int button){
			return button == 0 && tap;
		}

		public static bool GetKeyDown(KeyCode key){
			return key == KeyCode.Escape && back;
		}
	}

	public static class Application {
		public static SystemLanguage systemLanguage;
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index){
			Engine.levelToLoad = index;
		}

		public static void LoadLevel(string name){
			LoadLevel(Engine.LevelIndex(name));
		}

		public static void Quit(){
			Engine.quit = true;
		}

		public static void OpenURL(string url){
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class Random {
		static System.Random generator = new System.Random();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max){
			return generator.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message){
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		public const int width = 720, height = 1280;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y){
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right {
			get { return new Vector3(1, 0, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a){
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d){
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector3(Vector2 v){
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Rect {
		public Rect(float x, float y, float width, float height){ }
	}

	/// <summary>There is no renderer to read pixels from: ReadPixels and Apply do nothing.</summary>
	public class Texture2D : Object {
		public int width, height;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap){
			this.width = width;
			this.height = height;
		}

		public void ReadPixels(Rect source, int destX, int destY){ }

		public void Apply(){ }
	}

	/// <summary>The sound device's stand-in: a clip played is printed by name.</summary>
	public class AudioSource : Behaviour {
		public void PlayOneShot(AudioClip clip){
			if (enabled && gameObject.activeInHierarchy){
				Console.WriteLine("Sound: " + clip.name);
			}
		}
	}

	/// <summary>A named blank placeholder.</summary>
	public class AudioClip : Object {
		public AudioClip(string name){
			this.name = name;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class ParticleSystem : Component {
		public float time;

		public void Simulate(float t, bool withChildren, bool restart){
			time = restart ? t : time + t;
		}
	}

	public enum TextureFormat { RGB24 }

	public enum TextAnchor { UpperCenter }

	public enum KeyCode { Escape }

	public enum SystemLanguage { Unknown, English, French, Arabic, German, Spanish, Czech, Italian, Russian, Japanese }
}
