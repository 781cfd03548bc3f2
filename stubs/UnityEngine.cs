// A plain stand-in for the Unity engine.
using System.Collections;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
	public class Object
	{
		public static void Instantiate(GameObject original, Vector2 position, Quaternion rotation)
		{
			// Unlike Unity, this Instantiate returns nothing and sends Start at once, where Unity
			// defers Start until before the clone's first Update.
			var clone = new GameObject(original.name, Array.ConvertAll(original.components, c => (Object)c.MemberwiseClone()));
			clone.transform.position = new(position.x, position.y, 0);
			GameObject.scene.Add(clone);
			clone.SendMessage("Start");
		}
		/// <summary>
		/// Removes the object at once, unlike Unity, which destroys it at the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(GameObject gameObject) => GameObject.scene.Remove(gameObject);
		internal object Call(string method, object[] args) => GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(this, args);
	}
	public class GameObject: Object
	{
		public static List<GameObject> scene = [];
		public string name;
		public Transform transform = new();
		public Object[] components;
		public GameObject(string name, params Object[] components)
		{
			this.name = name;
			this.components = components;
			foreach (var component in components.OfType<MonoBehaviour>()) component.gameObject = this;
		}
		public static GameObject Find(string name) => scene.Find(g => g.name == name);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public void SendMessage(string method, params object[] args) => Array.ForEach(components, c => c.Call(method, args));
	}
	public class MonoBehaviour: Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		Dictionary<string, IEnumerator> coroutines = [];
		public void StartCoroutine(string method) => (coroutines[method] = Run((IEnumerator)Call(method, null))).MoveNext();
		public void StopCoroutine(string method) => coroutines.Remove(method);
		public void RunCoroutines() { foreach (var routine in coroutines.Values) routine.MoveNext(); }
		// Waits a frame, or through a WaitForSeconds.
		static IEnumerator Run(IEnumerator routine)
		{
			while (routine.MoveNext())
				for (var seconds = (routine.Current as WaitForSeconds)?.seconds ?? Time.deltaTime; seconds > 0; seconds -= Time.deltaTime)
					yield return null;
		}
	}
	public class Transform
	{
		public Vector3 position;
		/// <summary>
		/// Moves along x only, unlike Unity, which moves on every axis.
		/// </summary>
		public void Translate(Vector2 move) { position.x += move.x; }
	}
	public record struct Vector2(float x, float y)
	{
		public static Vector2 left = new(-1, 0), right = new(1, 0);
		public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
	}
	public record struct Vector3(float x, float y, float z);
	public struct Quaternion { public static Quaternion identity; }
	public class Rigidbody2D: Object { public float gravityScale; }
	public class Collision2D;
	public record WaitForSeconds(float seconds);
	public class WaitForEndOfFrame;
	public enum KeyCode { LeftArrow, RightArrow, Space }
	/// <summary>
	/// A fixed frame time, unlike Unity's measured one, so a WaitForSeconds of one second lasts 50
	/// frames here.
	/// </summary>
	public static class Time { public const float deltaTime = 0.02f; }
	public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
	public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
	public static class Input
	{
		public static string held, pressed;
		public static bool GetKey(KeyCode key) => held.Contains($"{key}");
		public static bool GetKeyDown(KeyCode key) => pressed.Contains($"{key}");
	}
	public static class PlayerPrefs
	{
		public static int GetInt(string key) => File.Exists(key) ? int.Parse(File.ReadAllText(key)) : 0;
		public static void SetInt(string key, int value) => File.WriteAllText(key, value.ToString());
		public static void Save() { }
	}
}

namespace UnityEngine.UI { public class Text { public string text; } }
