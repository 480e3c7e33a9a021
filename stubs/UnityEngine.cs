// Stand-in for the Unity engine, which can't run here and is not rebuilt: only the types and members
// the scripts call, plus a clock (Time.time) and a scene list (GameObject.scene) for the host that
// plays the engine's part. Devices print one line each to the console.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// Copies the object, its tag and its components' fields, places it and starts it.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation){
			var go = new GameObject(original.name + "(Clone)") { tag = original.tag };
			foreach(var c in original.components.Skip(1)) c.CopyTo(go);
			go.transform.position = position;
			go.transform.localRotation = rotation;
			go.SendMessage("Start");
			return go;
		}

		// The object is gone once Time.time reaches now + t; an earlier pending destroy still applies.
		public static void Destroy(GameObject obj, float t = 0f){
			obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal float destroyAt = float.PositiveInfinity;
		public string tag;
		public Transform transform;

		public GameObject(string name){
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new(){
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		// Calls the method on each component, public or not, with the value where it takes one.
		public void SendMessage(string methodName, object value = null){
			foreach(var c in components){
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}

		static IEnumerable<GameObject> alive => scene.Where(g => Time.time < g.destroyAt);

		public static GameObject Find(string name) => alive.FirstOrDefault(g => g.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => alive.FirstOrDefault(g => g.tag == tag);

		public static GameObject[] FindGameObjectsWithTag(string tag) => alive.Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal void CopyTo(GameObject go){
			var c = (Component)MemberwiseClone();
			c.gameObject = go;
			go.components.Add(c);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion localRotation;
		public Vector3 eulerAngles { get => localRotation.eulerAngles; set => localRotation.eulerAngles = value; }
	}

	public class MonoBehaviour : Component {
		public static void print(object message) => Console.WriteLine(message);
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play() => PlayOneShot(clip);
		public void PlayOneShot(AudioClip clip) => Console.WriteLine(gameObject.name + " plays " + clip?.name);
		// Plays the clip from a new object, which outlives the caller.
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => new GameObject("One shot audio").AddComponent<AudioSource>().PlayOneShot(clip);
	}

	public class Animation : Component {
		public AnimationClip clip;
		public void Play() => Console.WriteLine(gameObject.name + " animates " + clip?.name);
	}

	public class Texture : Object {}
	public class AudioClip : Object {}
	public class AnimationClip : Object {}
	public class Collision {}
	public class ExecuteInEditMode : Attribute {}

	public record struct Vector2(float x, float y);
	public record struct Vector3(float x, float y, float z) {
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}
	public struct Quaternion { public Vector3 eulerAngles; }
	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf {
		public const float Infinity = float.PositiveInfinity, Rad2Deg = 180 / MathF.PI, Deg2Rad = MathF.PI / 180;
		public static float Atan2(float y, float x) => MathF.Atan2(y, x);
		public static float Cos(float f) => MathF.Cos(f);
		public static float Sin(float f) => MathF.Sin(f);
	}

	public static class Screen { public static int width = 1920, height = 1080; }
	public static class Time { public static float time, timeScale = 1; }

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
		public static void DeleteAll() => ints.Clear();
	}

	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

	public static class GUI {
		public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"{image.name} {position.x} {position.y} {position.width} {position.height}");
	}
}
