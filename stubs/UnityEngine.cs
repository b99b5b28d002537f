// A plain stand-in for the Unity engine, which no registry serves: only the members that the scripts in src/ call,
// a frame loop that sends Unity's messages, 2D trigger contacts of unit boxes, and keys and a mouse click set by the caller.
// It renders nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, which destroys an object only after the current Update loop, this stub removes
	/// it from the scene at once.
	/// </summary>
	public class Object
	{
		public static void Destroy(Object o){
			Scene.objects.Remove((GameObject)o);
		}

		// A copy of the original's name, tag and layer at that position, entered into the scene.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			// Unlike Unity, which clones every component, the copy made here gets no components.
			GameObject o = (GameObject)(Object)original;
			GameObject copy = new GameObject(o.name);
			copy.tag = o.tag;
			copy.layer = o.layer;
			copy.transform.position = position;
			return (T)(Object)copy;
		}
	}

	public class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public int layer;
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject(string name){
			this.name = name;
			Scene.objects.Add(this);
		}

		public Component AddComponent(Type type){
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Scene.send(c, "Awake");
			return c;
		}

		public T GetComponent<T>(){
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name){
			return Scene.objects.Find(o => o.name == name);
		}

		public static GameObject FindWithTag(string tag){
			return Scene.objects.Find(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag){
			return Scene.objects.FindAll(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public bool started;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>(){
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message){
			Console.WriteLine(message);
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Collider2D : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider2D : Collider2D {}

	public class Rigidbody2D : Component
	{
		public float mass;
		public float gravityScale;
	}

	public struct Bounds
	{
		public Vector3 center;
	}

	public class Renderer : Component
	{
		/// <summary>
		/// The centre is just the object's position, not the bounds of a mesh as in Unity.
		/// </summary>
		public Bounds bounds { get { return new Bounds { center = transform.position }; } }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b){
			return (float)Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y) + (b.z - a.z) * (b.z - a.z));
		}

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta){
			float d = Distance(current, target);
			if (d <= maxDistanceDelta) return target;
			float f = maxDistanceDelta / d;
			return new Vector3(current.x + (target.x - current.x) * f, current.y + (target.y - current.y) * f, current.z + (target.z - current.z) * f);
		}

		public override string ToString(){
			return FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Color
	{
		public float r, g, b, a;
		public static Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;

		public static float Abs(float f){
			return Math.Abs(f);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at one sixtieth of a second, while Unity measures each frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Input
	{
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		// This frame's mouse click, in screen points from the top left, or null.
		public static Vector3? click;

		public static bool GetKey(KeyCode key){
			return keys.Contains(key);
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds){}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height){
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle {}

	public class GUISkin
	{
		public GUIStyle button;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		static Stack<Vector3> groups = new Stack<Vector3>();
		static Vector3 at;

		public static void BeginGroup(Rect r){
			groups.Push(at);
			at = new Vector3(at.x + r.x, at.y + r.y, 0);
		}

		public static void EndGroup(){
			at = groups.Pop();
		}

		/// <summary>
		/// Nothing is drawn; the button reports true on any frame that has a click inside its
		/// rectangle, where Unity reacts to the mouse release.
		/// </summary>
		public static bool Button(Rect r, string text){
			if (Input.click == null) return false;
			Vector3 c = Input.click.Value;
			return c.x >= at.x + r.x && c.x < at.x + r.x + r.width && c.y >= at.y + r.y && c.y < at.y + r.y + r.height;
		}
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect r){
			GUI.BeginGroup(r);
		}

		public static void EndArea(){
			GUI.EndGroup();
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name){
			Scene.next = name;
		}
	}

	// The stand-in's own part, which the editor and player do in Unity: the scene's objects,
	// the levels that the start lays out, and the frame loop.
	public static class Scene
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		public static string name;
		public static string next;
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		public static void load(string level){
			objects.Clear();
			touching.Clear();
			name = level;
			levels[level]();
		}

		// Start, once, on each script that has not had it.
		public static void start(){
			foreach (Component c in components())
				if (!c.started){
					c.started = true;
					send(c, "Start");
				}
		}

		public static void frame(){
			start();
			foreach (Component c in components()) send(c, "Update");
			foreach (Component c in components()) send(c, "OnGUI");
			List<GameObject> bodies = objects.FindAll(o => o.GetComponent<Collider2D>() != null);
			HashSet<(GameObject, GameObject)> now = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++){
					Vector3 a = bodies[i].transform.position, b = bodies[j].transform.position;
					// Any two collider boxes closer than one unit on both axes touch; unlike
					// Unity, isTrigger and Rigidbody2D are not checked.
					if (Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1) now.Add((bodies[i], bodies[j]));
				}
			foreach ((GameObject a, GameObject b) in now.Except(touching).ToList()){
				foreach (Component c in a.components.ToList()) send(c, "OnTriggerEnter2D", b.GetComponent<Collider2D>());
				foreach (Component c in b.components.ToList()) send(c, "OnTriggerEnter2D", a.GetComponent<Collider2D>());
			}
			touching = now;
			if (next != null){
				string level = next;
				next = null;
				load(level);
			}
		}

		static List<Component> components(){
			return objects.SelectMany(o => o.components).ToList();
		}

		public static void send(Component c, string message, params object[] args){
			c.GetType().GetMethod(message)?.Invoke(c, args);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text
	{
		public string text;
	}
}

namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList
	{
		public void Push(object item){
			Add(item);
		}
	}
}
