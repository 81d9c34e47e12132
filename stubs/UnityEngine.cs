// Stand-in for the Unity engine: only what the scripts and example/Program.cs call; no physics.
using System;
using System.Collections.Generic;
using Num = System.Numerics;
namespace UnityEngine;
public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
public struct Vector3(float x, float y, float z) {
	public float x = x, y = y, z = z;
	public static readonly Vector3 up = new(0, 1, 0), right = new(1, 0, 0);
	internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
	internal Num.Vector3 N => new(x, y, z);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.N + b.N);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.N - b.N);
	public static Vector3 operator *(Vector3 a, float d) => new(a.N * d);
	public static float Distance(Vector3 a, Vector3 b) => Num.Vector3.Distance(a.N, b.N);
	public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}
public struct Quaternion(Num.Quaternion q) {
	internal Num.Quaternion q = q;
	const float Rad = MathF.PI / 180;
	public static Quaternion AngleAxis(float angle, Vector3 axis) => new(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.N), angle * Rad));
	public static Quaternion Euler(float x, float y, float z) => new(Num.Quaternion.CreateFromYawPitchRoll(y * Rad, x * Rad, z * Rad));
	public static Quaternion Inverse(Quaternion rotation) => new(Num.Quaternion.Inverse(rotation.q));
	public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.q * b.q);
	public static Vector3 operator *(Quaternion a, Vector3 v) => new(Num.Vector3.Transform(v.N, a.q));
	public Vector3 eulerAngles => new(Degrees(MathF.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1, 1))),
		Degrees(MathF.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
		Degrees(MathF.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z))));
	static float Degrees(float radians) => (radians / Rad + 360) % 360;
}
public static class Mathf {
	public static float Abs(float f) => Math.Abs(f);
	public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}
public class Object {
	/// <summary>
	/// Here only null converts to false; in Unity a destroyed object also converts to false.
	/// </summary>
	public static implicit operator bool(Object o) => o is not null;
	/// <summary>
	/// Removes the component at once; Unity defers destruction until the end of the frame.
	/// </summary>
	public static void DestroyObject(Component obj) => obj.gameObject.components.Remove(obj);
}
public class GameObject : Object {
	public static List<GameObject> all = new();
	public string name;
	public bool active = true;
	public Transform transform;
	public List<Component> components = new();
	public GameObject(string name) { this.name = name; all.Add(this); transform = AddComponent<Transform>(); }
	public T AddComponent<T>() where T : Component, new() {
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}
	/// <summary>
	/// Inactive objects are found too; Unity's GameObject.Find returns only active ones.
	/// </summary>
	public static GameObject Find(string name) => all.Find(g => g.name == name);
}
public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public Rigidbody rigidbody => GetComponent<Rigidbody>();
	public HingeJoint hingeJoint => GetComponent<HingeJoint>();
	public Component GetComponent(Type type) => gameObject.components.Find(type.IsInstanceOfType);
	public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
}
public class MonoBehaviour : Component { }
public class Joint : Component { }
public class HingeJoint : Joint { }
public class SpringJoint : Joint { }
public class BoxCollider : Component { public Vector3 center; }
public class Collision { public GameObject gameObject; public Vector3 relativeVelocity; }
public class Transform : Component {
	public Transform parent;
	public Vector3 localPosition;
	public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
	public Vector3 position {
		get => parent ? parent.position + parent.rotation * localPosition : localPosition;
		set => localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value;
	}
	public Quaternion rotation {
		get => parent ? parent.rotation * localRotation : localRotation;
		set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
	}
	public Vector3 eulerAngles => rotation.eulerAngles;
	public Vector3 localEulerAngles => localRotation.eulerAngles;
	public Vector3 forward => rotation * new Vector3(0, 0, 1);
	public Transform Find(string name) => GameObject.all.Find(g => g.transform.parent == this && g.name == name)?.transform;
}
public class Rigidbody : Component {
	public float maxAngularVelocity = 7;
	public bool freezeRotation;
	public Vector3 angularVelocity;
	/// <summary>
	/// The torque changes angular velocity at once, unscaled by mass or inertia, unlike Unity,
	/// which applies it in the physics step.
	/// </summary>
	public void AddRelativeTorque(float x, float y, float z) {
		var v = (angularVelocity + transform.rotation * new Vector3(x, y, z)).N;
		angularVelocity = new(v.Length() > maxAngularVelocity ? Num.Vector3.Normalize(v) * maxAngularVelocity : v);
	}
}
public static class Physics {
	public static HashSet<(int, int)> ignoredLayers = new();
	/// <summary>
	/// Stores only the ordered pair; Unity treats the two layers symmetrically.
	/// </summary>
	public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true) =>
		_ = ignore ? ignoredLayers.Add((layer1, layer2)) : ignoredLayers.Remove((layer1, layer2));
}
public static class Input {
	public static Dictionary<string, float> axes = new();
	public static HashSet<string> held = new();
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	public static bool GetKey(string name) => held.Contains("key " + name);
	public static bool GetMouseButton(int button) => held.Contains("mouse " + button);
}
public struct Rect(float x, float y, float width, float height) {
	public float x = x, y = y, width = width, height = height;
}
public class GUIStyle { }
public class GUISkin { }
public static class Screen { public static int width = 800; }
public static class GUI {
	public static GUISkin skin;
	public static Num.Vector2? click;
	public static List<string> drawn = new();
	public static void Label(Rect position, string text, GUIStyle style = null) => drawn.Add(text);
	public static bool Button(Rect position, string text) { drawn.Add($"[{text}]"); return Clicked(position); }
	public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) =>
		Clicked(position) ? leftValue + (click.Value.X - position.x) / position.width * (rightValue - leftValue) : value;
	static bool Clicked(Rect r) => click is { } c && c.X >= r.x && c.X < r.x + r.width && c.Y >= r.y && c.Y < r.y + r.height;
}
public static class Application {
	public static int levelToLoad = -1;
	public static bool quitting;
	/// <summary>
	/// Only records the index and loads nothing, unlike Unity; Program.Frame rebuilds the scene
	/// after the frame.
	/// </summary>
	public static void LoadLevel(int index) => levelToLoad = index;
	public static void Quit() => quitting = true;
}
