// Stand-in for the Unity engine's physics, rendering and player services, in plain form: flat
// ground at y = 0, a pinhole camera, and flags in place of what a renderer would draw.
using System;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime = 1.0f / 60.0f;
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3(0.0f , -9.81f , 0.0f);
	}

	public class CharacterController : Component {
		public void Move (Vector3 motion) {
			Vector3 position = transform.position + motion;
			if(position.y < 0.0f) position.y = 0.0f;
			transform.position = position;
		}
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public class TrailRenderer : Component {
		public bool enabled = true;
	}

	public class ParticleSystem : Component {
		public bool enableEmission = true;
	}

	/// <summary>
	/// The first camera made is the main one. It looks along +z with a 60 degree vertical field of
	/// view; screen pixels count from the bottom-left and z is the depth.
	/// </summary>
	public class Camera : Component {
		public static Camera mainCamera;

		public Camera () {
			if(mainCamera == null) mainCamera = this;
		}

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 local = position - transform.position;
			float focal = Screen.height / 2.0f / (float)Math.Tan(Math.PI / 6.0);
			return new Vector3(Screen.width / 2.0f + local.x * focal / local.z , Screen.height / 2.0f + local.y * focal / local.z , local.z);
		}
	}

	public static class Application {
		public static void OpenURL (string url) {
			Console.WriteLine("Application.OpenURL " + url);
		}
	}

	public class WaitForSeconds {
		public WaitForSeconds (float seconds) {
		}
	}

	public class HideInInspectorAttribute : Attribute {
	}
}
