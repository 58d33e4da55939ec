// Stand-in for the Unity engine (host program): its object model and the frame loop the player runs.
// Plain code that lets the game's scripts run off Unity; Engine is the host's side.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		// if(obj) is false for null and for a destroyed object.
		public static implicit operator bool (Object obj) {
			return obj is not null && !obj.destroyed;
		}

		public static void Destroy (Object obj) {
			obj.destroyed = true;
			if(obj is GameObject gameObject) {
				foreach(Component component in gameObject.components) component.destroyed = true;
			}
		}

		// There is a single scene and no scene load, so every object already lives on.
		public static void DontDestroyOnLoad (Object obj) {
		}
	}

	public class GameObject : Object {
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			if(component is MonoBehaviour behaviour) {
				Engine.behaviours.Add(behaviour);
				Engine.Send(behaviour , "Awake");
			}
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public enum Space {
		Self , 
	}

	// No parenting: position and localPosition are one value.
	public class Transform {
		public Vector3 position;
		public Vector3 localEulerAngles;

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public void Rotate (Vector3 eulers , Space relativeTo) {
			localEulerAngles += eulers;
		}
	}

	/// <summary>
	/// The host's side: Frame runs one frame (Start before a behaviour's first Update, then Update
	/// and OnGUI on every live behaviour), Click queues a click for the next frame's GUI.
	/// </summary>
	public static class Engine {
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static Vector2? click;

		public static void Frame () {
			behaviours.RemoveAll(behaviour => !behaviour);
			List<MonoBehaviour> live = new List<MonoBehaviour>(behaviours);
			foreach(MonoBehaviour behaviour in live) {
				if(behaviour && !behaviour.started) {
					behaviour.started = true;
					Send(behaviour , "Start");
				}
			}
			foreach(MonoBehaviour behaviour in live) if(behaviour) Send(behaviour , "Update");
			foreach(MonoBehaviour behaviour in live) if(behaviour) Send(behaviour , "OnGUI");
			click = null;
		}

		public static void Click (float x , float y) {
			click = new Vector2(x , y);
		}

		public static void Reset () {
			behaviours.Clear();
			click = null;
			Camera.mainCamera = null;
			Screen.width = 960;
			Screen.height = 640;
		}

		// Messages are found by name, as they are private methods of the scripts.
		internal static void Send (MonoBehaviour behaviour , string message) {
			MethodInfo method = behaviour.GetType().GetMethod(message , BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(method != null) method.Invoke(behaviour , BindingFlags.DoNotWrapExceptions , null , null , null);
		}
	}
}
