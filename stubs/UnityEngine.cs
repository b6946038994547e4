// A stand-in for the Unity engine: only what the scripts and the example call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {

	internal static List<GameObject> scene = new List<GameObject>();
	internal static bool played;

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
	{
		GameObject copy = (GameObject)original.MemberwiseClone();
		copy.transform = new Transform { position = position };
		// The copy gets a fresh renderer with the default colour, whereas Unity's Instantiate
		// keeps the original's material.
		copy.renderer = new Renderer();
		copy.components = copy.components.Select(c => (MonoBehaviour)c.MemberwiseClone()).ToList();
		copy.components.ForEach(c => c.gameObject = copy);
		scene.Add(copy);
		played = true;
		return copy;
	}

	public static T[] FindObjectsOfType<T>()
	{
		return scene.SelectMany(o => o.components.OfType<T>()).ToArray();
	}
}

public class GameObject : Object {

	public string name;
	public Transform transform = new Transform();
	public Renderer renderer = new Renderer();
	internal List<MonoBehaviour> components = new List<MonoBehaviour>();

	public GameObject(string name)
	{
		// Creating a GameObject after any Instantiate empties the whole scene here, which Unity
		// never does.
		if (played) scene.Clear();
		played = false;
		this.name = name;
		scene.Add(this);
	}

	public T GetComponent<T>()
	{
		return components.OfType<T>().FirstOrDefault();
	}

	public T AddComponent<T>() where T : MonoBehaviour, new()
	{
		T c = new T { gameObject = this };
		components.Add(c);
		return c;
	}

	public static GameObject Find(string name)
	{
		return scene.Find(o => o.name == name);
	}

	public void SendMessage(string methodName)
	{
		// A method that no component has is skipped silently here, while Unity's SendMessage logs
		// an error by default.
		foreach (MonoBehaviour c in components)
			c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}

public class MonoBehaviour : Object { public GameObject gameObject; }
public class Transform { public Vector3 position; }
public class Renderer { public Material material = new Material(); }
public class Material { public Color color; }
public record struct Vector3(float x, float y, float z);
public struct Quaternion { public static Quaternion identity; }

public record struct Color(float r, float g, float b) {
	public static Color red = new(1, 0, 0), green = new(0, 1, 0), blue = new(0, 0, 1), cyan = new(0, 1, 1);
	public static Color magenta = new(1, 0, 1), white = new(1, 1, 1), black = new(0, 0, 0);
}

public static class Random {
	static System.Random random = new System.Random();
	public static int Range(int min, int max) { return random.Next(min, max); }
	public static void InitState(int seed) { random = new System.Random(seed); }
}
}
