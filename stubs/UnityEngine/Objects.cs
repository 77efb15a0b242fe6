// The plain stand-in for the Unity engine: scene objects, and the engine's part that runs them
// for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		// A copy, with its children, enters the scene.
		public static Object Instantiate(Object original){
			if(original == null) throw new ArgumentException("Instantiate needs an original, not null.");
			GameObject copy = Copy((GameObject)original, null);
			copy.name = original.name + "(Clone)";
			return copy;
		}

		static GameObject Copy(GameObject original, Transform parent){
			GameObject copy = new GameObject();
			copy.name = original.name;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			copy.transform.localScale = original.transform.localScale;
			foreach(Transform child in original.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		/// <summary>
		/// Removes a GameObject from the tree at once and ignores any other object, whereas Unity
		/// destroys at the end of the frame and also destroys components.
		/// </summary>
		public static void Destroy(Object obj){
			GameObject gameObject = obj as GameObject;
			if(gameObject == null) return;
			if(gameObject.transform.parent != null) gameObject.transform.parent.children.Remove(gameObject.transform);
			else Engine.roots.Remove(gameObject);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print(object message){ Debug.Log(message); }
	}

	public class GameObject : Object {
		public Transform transform { get; private set; }
		internal List<Component> components = new List<Component>();

		public GameObject() : this(true) {}

		// Not in the scene: a prefab.
		internal GameObject(bool inScene){
			name = "New Game Object";
			transform = new Transform();
			transform.gameObject = this;
			if(inScene) Engine.roots.Add(this);
		}

		public T AddComponent<T>() where T : Component, new(){
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// A method that no component has is skipped silently here; by default Unity logs an error
		/// when nothing receives the message.
		/// </summary>
		public void SendMessage(string methodName, object value){
			foreach(Component component in components.ToArray()) Engine.Call(component, methodName, value);
		}

		public static GameObject Find(string name){ return Engine.All().Find(o => o.name == name); }
	}

	// Position and rotation are kept relative to the parent.
	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		// Keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keptPosition = position;
				Quaternion keptRotation = rotation;
				if(parentTransform != null) parentTransform.children.Remove(this); else Engine.roots.Remove(gameObject);
				parentTransform = value;
				if(value != null) value.children.Add(this); else Engine.roots.Add(gameObject);
				position = keptPosition;
				rotation = keptRotation;
			}
		}
	}

	// The engine's part: the scene, the frame loop and the pointer, for the host.
	public static class Engine {
		public static List<GameObject> roots = new List<GameObject>();
		public static Vector2 pointer;
		public static bool pressed;
		internal static bool wasPressed;

		public static List<GameObject> All(){
			List<GameObject> all = new List<GameObject>();
			foreach(GameObject root in roots) Add(root.transform, all);
			return all;
		}

		static void Add(Transform transform, List<GameObject> all){
			all.Add(transform.gameObject);
			foreach(Transform child in transform.children) Add(child, all);
		}

		public static void Frame(){
			List<MonoBehaviour> behaviours = All().SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach(MonoBehaviour behaviour in behaviours){
				if(!behaviour.started){
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			foreach(MonoBehaviour behaviour in behaviours) Call(behaviour, "Update");
			foreach(MonoBehaviour behaviour in behaviours) Call(behaviour, "OnGUI");
			wasPressed = pressed;
		}

		public static void Clear(){ roots.Clear(); }

		internal static void Call(object target, string method, params object[] args){
			MethodInfo found = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// Exceptions from a script pass straight out to the caller, whereas Unity logs them
			// and goes on with the frame.
			if(found != null) found.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}
}
