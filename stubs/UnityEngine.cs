// Stand-in for the Unity engine: a scene of GameObjects whose scripts run frame by frame on simulated time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen
	{
		public static ScreenOrientation orientation;
	}

	public record struct Vector2(float x, float y);

	public record struct Vector3(float x, float y, float z)
	{
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public record struct Quaternion(Vector3 eulerAngles)
	{
		/// <summary>
		/// Rotations are held as Euler angles wrapped into [0, 360), not as Unity's four-component
		/// quaternion; Euler(-45, 180, 0) stores (315, 180, 0).
		/// </summary>
		static float Deg(float a) => (a % 360 + 360) % 360;
		public static Quaternion Euler(float x, float y, float z) => new(new Vector3(Deg(x), Deg(y), Deg(z)));
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf
	{
		public static int RoundToInt(float f) => (int)Math.Round(f);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the process, while Unity saves PlayerPrefs between runs.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
	}

	public static class JsonUtility
	{
		public static T FromJson<T>(string json) => json == "" ? default : JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
	}

	public record AndroidJavaObject(string name) : IDisposable
	{
		public void Dispose() { }
		public override string ToString() => name;
	}

	public record AndroidJavaClass(string className) : AndroidJavaObject(className)
	{
		/// <summary>
		/// Only logs the call; Unity would invoke the Java method.
		/// </summary>
		public void CallStatic(string methodName, params object[] args) => Debug.Log($"AndroidJavaClass {name}.{methodName}({string.Join(", ", args)})");
		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject => (T)new AndroidJavaObject(name + "." + fieldName);
	}

	public record Texture2D(int width, int height);

	public record Sprite(Rect rect, Vector2 pivot)
	{
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new(rect, pivot);
	}

	public class WWW : IDisposable
	{
		static HttpClient http = new HttpClient();
		byte[] bytes = new byte[24];
		public string text = "", error;

		/// <summary>
		/// The download finishes inside the constructor, unlike Unity's WWW, which loads in the
		/// background; WWW_ORIGIN, when set, replaces the URL's scheme and host and keeps its path
		/// and query.
		/// </summary>
		public WWW(string url)
		{
			string origin = Environment.GetEnvironmentVariable("WWW_ORIGIN");
			if (origin != null) url = origin + new Uri(url).PathAndQuery;
			try
			{
				bytes = http.GetByteArrayAsync(url).Result;
				text = Encoding.UTF8.GetString(bytes);
			}
			catch (Exception e) { Debug.Log("WWW " + url + ": " + (error = e.GetBaseException().Message)); }
		}

		public Texture2D texture => new(Big(16), Big(20));
		int Big(int i) => bytes.Length < 24 ? 0 : bytes[i] << 24 | bytes[i + 1] << 16 | bytes[i + 2] << 8 | bytes[i + 3];
		public void Dispose() { }
	}

	public record WaitForSeconds(float seconds);

	public class AsyncOperation
	{
		float start = Engine.time;
		public float progress => Math.Min(Engine.time - start, 0.9f);
		public bool isDone => Engine.time - start >= 1;
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		internal List<Transform> children = new List<Transform>();
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		public void SetParent(Transform parent) => parent.children.Add(this);

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public void LookAt(Transform target)
		{
			if (target == null) return;
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			rotation = Quaternion.Euler(-MathF.Atan2(y, MathF.Sqrt(x * x + z * z)) * 180 / MathF.PI, MathF.Atan2(x, z) * 180 / MathF.PI, 0);
		}
	}

	public class GameObject
	{
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			// Only OnEnable is sent; Unity also calls Awake when a component is added.
			Engine.Send(component, "OnEnable");
			return component;
		}

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(g => g.activeSelf && g.tag == tag);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, new Stack<IEnumerator>(new[] { routine }));
		public void Invoke(string methodName, float time) => StartCoroutine(Later(methodName, time));
		public static void print(object message) => Debug.Log(message);

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName);
		}

		public static void Destroy(GameObject gameObject)
		{
			// Removal is immediate, whereas Unity destroys objects at the end of the frame.
			Engine.scene.Remove(gameObject);
			foreach (Transform child in gameObject.transform.children) Destroy(child.gameObject);
		}
	}

	public static class Engine
	{
		public static float time;
		public static List<GameObject> scene = new List<GameObject>();
		static List<(MonoBehaviour owner, Stack<IEnumerator> stack, Func<bool> ready)> routines = new();
		static int frame;

		public static void Run(float seconds)
		{
			// Time moves in fixed steps of 1/16 second, while Unity's frame time varies.
			for (float end = time + seconds; time < end; time += 1f / 16, frame++)
			{
				foreach (MonoBehaviour m in Live().Where(m => !m.started))
				{
					m.started = true;
					Send(m, "Start");
				}
				foreach (MonoBehaviour m in Live()) Send(m, "Update");
				foreach (var routine in routines.ToList())
				{
					if (!scene.Contains(routine.owner.gameObject)) routines.Remove(routine);
					else if (routine.ready())
					{
						routines.Remove(routine);
						Step(routine.owner, routine.stack);
					}
				}
				foreach (MonoBehaviour m in Live()) Send(m, "LateUpdate");
			}
		}

		static List<MonoBehaviour> Live() => scene.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();

		internal static void Send(object target, string message)
		{
			MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				if (method?.Invoke(target, null) is IEnumerator routine) ((MonoBehaviour)target).StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}

		internal static void Step(MonoBehaviour owner, Stack<IEnumerator> stack)
		{
			while (stack.Count > 0)
			{
				bool more;
				try { more = stack.Peek().MoveNext(); }
				catch (Exception e) { Debug.Log(e); return; }
				if (!more) { stack.Pop(); continue; }
				object current = stack.Peek().Current;
				if (current is IEnumerator nested) { stack.Push(nested); continue; }
				int after = frame;
				float at = time + (current is WaitForSeconds wait ? wait.seconds : 0);
				routines.Add((owner, stack, current is AsyncOperation operation ? () => operation.isDone : () => frame > after && time >= at));
				return;
			}
		}
	}
}
