// Stand-in for the Unity engine (not rebuilt): the members the scripts use; Engine.Frame plays one frame of the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool dead;
		static Object Live(Object o) => o is { dead: false } ? o : null;
		public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
		public static bool operator !=(Object a, Object b) => !(a == b);
		internal Object Clone() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			var o = (GameObject)original;
			var g = new GameObject(o.name + "(Clone)") { layer = o.layer };
			foreach (var c in o.comps.Skip(1)) {
				var k = (Component)c.Clone();
				k.gameObject = g;
				g.comps.Add(k);
			}
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g;
		}

		public static void DestroyImmediate(Object o) {
			var g = (GameObject)o;
			g.transform.parent = null;
			foreach (var t in g.GetComponentsInChildren<Transform>())
				foreach (var c in t.gameObject.comps) c.dead = c.gameObject.dead = true;
			Engine.objects.RemoveAll(x => x.dead);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		internal void Call(string method, object arg = null) {
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke(this, m.GetParameters().Length > 0 ? [arg] : null);
		}
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
		public void StopAllCoroutines() => Engine.routines.RemoveAll(r => r.owner == this);
	}

	public class GameObject : Object {
		internal List<Component> comps = [];
		public Transform transform;
		public int layer;
		public bool activeSelf { get; private set; } = true;
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => comps.OfType<T>().FirstOrDefault();
		public T[] GetComponentsInChildren<T>() => comps.OfType<T>().Concat(transform.kids.SelectMany(t => t.gameObject.GetComponentsInChildren<T>())).ToArray();
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			comps.Add(c);
			(c as MonoBehaviour)?.Call("Awake");
			return c;
		}
		public static GameObject Find(string name) => Engine.objects.Find(g => g.name == name);
		public void SendMessage(string method, object arg = null) {
			foreach (var b in comps.OfType<MonoBehaviour>().ToList()) b.Call(method, arg);
		}
	}

	public class Transform : Component, IEnumerable {
		public Vector3 position, localScale = new(1, 1, 1), localEulerAngles;
		public Quaternion rotation;
		internal List<Transform> kids = [];
		Transform up;
		public Transform parent {
			get => up;
			set { up?.kids.Remove(this); up = value; value?.kids.Add(this); }
		}
		public int childCount => kids.Count;
		public IEnumerator GetEnumerator() => kids.GetEnumerator();
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}
	public struct Quaternion { public float y; }

	public class Rigidbody : Component { public bool isKinematic; }
	public class Collision { public GameObject gameObject; }
	public class Animation : Component {
		public string clip;
		public float length = 1;
		float end;
		public void Play(string animation) { clip = animation; end = Time.time + length; }
		public bool isPlaying => Time.time < end;
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
		public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
	}

	public static class Time { public static float time, deltaTime; }
	public static class Screen { public static int sleepTimeout; }
	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class SystemInfo { public static int systemMemorySize = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20); }
	public enum SystemLanguage { Italian, French, German, Spanish, Unknown }

	public static class Application {
		public static SystemLanguage systemLanguage = Enum.TryParse(CultureInfo.CurrentUICulture.EnglishName.Split(' ')[0], out SystemLanguage l) ? l : SystemLanguage.Unknown;
		public static string loadedLevelName;
		internal static List<AsyncOperation> loads = [];
		public static AsyncOperation LoadLevelAsync(string name) {
			var a = new AsyncOperation { name = name };
			loads.Add(a);
			return a;
		}
	}
	public class AsyncOperation { internal string name; public bool isDone, allowSceneActivation = true; }
	public class WaitForSeconds { internal float seconds; public WaitForSeconds(float s) => seconds = s; }

	public static class Resources { public static void UnloadUnusedAssets() { } }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Input {
		public static string[] GetJoystickNames() => Directory.Exists("/dev/input") ? Directory.GetFiles("/dev/input", "js*") : [];
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = [];
		static T Get<T>(string key, T value) => prefs.TryGetValue(key, out var v) ? (T)v : value;
		public static string GetString(string key, string value = "") => Get(key, value);
		public static int GetInt(string key, int value = 0) => Get(key, value);
		public static float GetFloat(string key, float value = 0) => Get(key, value);
		public static void SetString(string key, string value) => prefs[key] = value;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void SetFloat(string key, float value) => prefs[key] = value;
	}

	public class HideInInspector : Attribute { }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }

	public static class Engine {
		internal static List<GameObject> objects = [];
		internal static List<(MonoBehaviour owner, IEnumerator routine, Func<bool> ready)> routines = [];

		internal static void Step(MonoBehaviour owner, IEnumerator routine) {
			if (!routine.MoveNext()) return;
			var y = routine.Current;
			float t = Time.time + (y is WaitForSeconds w ? w.seconds : 0);
			routines.Add((owner, routine, () => y is AsyncOperation a ? a.isDone : Time.time >= t));
		}

		public static void Frame(float dt) {
			Time.deltaTime = dt;
			Time.time += dt;
			foreach (var a in Application.loads.Where(a => a.allowSceneActivation && !a.isDone)) {
				Application.loadedLevelName = a.name;
				a.isDone = true;
			}
			var live = objects.Where(g => g.activeSelf).SelectMany(g => g.comps.OfType<MonoBehaviour>()).ToList();
			foreach (var m in live.Where(m => !m.started)) {
				m.started = true;
				m.Call("Start");
			}
			foreach (var m in live) m.Call("Update");
			foreach (var m in live) m.Call("LateUpdate");
			var now = routines.ToList();
			routines.Clear();
			foreach (var r in now) {
				if (r.ready()) Step(r.owner, r.routine);
				else routines.Add(r);
			}
		}
	}
}
