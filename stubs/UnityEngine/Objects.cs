// Stand-in for the Unity engine: objects and the components that the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine {
public class Object {
	public string name;
	public static Object Instantiate(Object original, Vector3 position, Vector3 rotation) {
		var o = (GameObject)original;
		// The clone always starts active, unlike Unity, which copies the original's active state.
		var copy = new GameObject(o.name + "(Clone)") { tag = o.tag };
		// The first component is the Transform, which the new object has already.
		foreach (var c in o.components.Skip(1)) {
			var n = (Component)c.MemberwiseClone();
			n.gameObject = copy;
			copy.components.Add(n);
		}
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return copy;
	}
	/// <summary>
	/// Only a GameObject can be passed here, because a component fails the cast, unlike Unity,
	/// which destroys just that component.
	/// </summary>
	public static void Destroy(Object obj) => Engine.dying.Add((GameObject)obj);
	public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
}
public class GameObject : Object {
	public string tag = "Untagged";
	public bool activeSelf = true;
	internal bool kept;
	internal List<Component> components = new List<Component>();
	public Transform transform;
	public GameObject(string name, params Type[] components) {
		this.name = name;
		transform = AddComponent<Transform>();
		foreach (var t in components) AddComponent(t);
		Engine.objects.Add(this);
	}
	public Renderer renderer => GetComponent<Renderer>();
	public void SetActive(bool value) => activeSelf = value;
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
	public Component AddComponent(Type componentType) {
		var c = (Component)Activator.CreateInstance(componentType);
		c.gameObject = this;
		components.Add(c);
		return c;
	}
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
	public void SendMessage(string methodName, object value = null) {
		foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
	}
}
public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Renderer renderer => gameObject.renderer;
	public Collider collider => GetComponent<Collider>();
	public AudioSource audio => GetComponent<AudioSource>();
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}
public class MonoBehaviour : Component {
	public static void print(object message) => Debug.Log(message);
	// Unity calls the scripts' messages by name, private or public.
	internal void Call(string method, object value = null) {
		var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
	}
}
public class Transform : Component {
	public Vector3 position;
	// Euler angles in degrees.
	public Vector3 rotation;
	public void Rotate(float xAngle, float yAngle, float zAngle) {
		rotation.x += xAngle;
		rotation.y += yAngle;
		rotation.z += zAngle;
	}
	public void Rotate(Vector3 eulerAngles) => Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
}
public class Material {
	public Color color = new Color(1, 1, 1, 1);
}
public class Renderer : Component {
	public bool enabled = true;
	public Material material = new Material();
}
public class Collider : Component {
	public bool enabled = true;
}
public class TextMesh : Component {
	public string text = "";
}
public class Animator : Component {
	public Dictionary<string, float> floats = new Dictionary<string, float>();
	public void SetFloat(string name, float value) => floats[name] = value;
}
public class AudioClip : Object {
}
public class AudioSource : Component {
	public AudioClip clip;
	public bool isPlaying;
	/// <summary>
	/// isPlaying stays true until Stop, unlike Unity, where it turns false when a clip that does
	/// not loop ends.
	/// </summary>
	public void Play() => isPlaying = true;
	public void Stop() => isPlaying = false;
}
public struct Vector3 {
	public float x, y, z;
	public static Vector3 zero => new Vector3();
	public float sqrMagnitude => x * x + y * y + z * z;
	/// <summary>
	/// A zero vector becomes NaN here, unlike Unity, which leaves it at zero.
	/// </summary>
	public void Normalize() {
		var m = (float)Math.Sqrt(sqrMagnitude);
		x /= m;
		y /= m;
		z /= m;
	}
	public static Vector3 operator *(Vector3 a, float d) => new Vector3 { x = a.x * d, y = a.y * d, z = a.z * d };
}
public struct Color {
	public float r, g, b, a;
	public Color(float r, float g, float b, float a) {
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}
	public override string ToString() => "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
}
}
