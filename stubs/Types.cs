// Plain stand-in for the Unity engine (UnityEngine), continued: the value types, components and static
// services that the scripts in src/ and the example use, nothing more.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp01(t);

		public override string ToString() => FormattableString.Invariant($"({x:0.###}, {y:0.###}, {z:0.###})");
	}

	// Keeps the Euler angles, applied as in Unity: z, then x, then y.
	public struct Quaternion {
		Vector3 euler;

		public static Quaternion identity => new Quaternion();
		public Vector3 eulerAngles => new Vector3((euler.x % 360 + 360) % 360, (euler.y % 360 + 360) % 360, (euler.z % 360 + 360) % 360);

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };

		public static Vector3 operator *(Quaternion q, Vector3 v) {
			double x = q.euler.x * Math.PI / 180, y = q.euler.y * Math.PI / 180, z = q.euler.z * Math.PI / 180;
			v = new Vector3((float)(v.x * Math.Cos(z) - v.y * Math.Sin(z)), (float)(v.x * Math.Sin(z) + v.y * Math.Cos(z)), v.z);
			v = new Vector3(v.x, (float)(v.y * Math.Cos(x) - v.z * Math.Sin(x)), (float)(v.y * Math.Sin(x) + v.z * Math.Cos(x)));
			return new Vector3((float)(v.x * Math.Cos(y) + v.z * Math.Sin(y)), v.y, (float)(v.z * Math.Cos(y) - v.x * Math.Sin(y)));
		}

		/// <summary>
		/// Prints the Euler angles in degrees, unlike Unity, which prints the four quaternion
		/// components.
		/// </summary>
		public override string ToString() => eulerAngles.ToString();
	}

	public static class Mathf {
		public static float Clamp01(float t) => t < 0 ? 0 : t > 1 ? 1 : t;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static float LerpAngle(float a, float b, float t) => a + (((b - a) % 360 + 540) % 360 - 180) * Clamp01(t);
	}

	public static class Random {
		static readonly System.Random generator = new System.Random();

		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Time {
		/// <summary>
		/// Every frame lasts exactly 1/60 s, unlike Unity, where deltaTime is measured for each
		/// frame.
		/// </summary>
		public static float deltaTime => 1f / 60;
		public static float time { get; internal set; }
	}

	public static class Input {
		internal static bool clicked;
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && clicked;
	}

	public static class Screen {
		/// <summary>
		/// These are writable fields set from the command line. In Unity, width and height are
		/// read-only and report the real screen.
		/// </summary>
		public static int width = 1280, height = 720, sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1, SystemSetting = -2;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);

		public override string ToString() => FormattableString.Invariant($"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})");
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public enum WrapMode { Default, Once, Loop }

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class Collider : Component { }

	public class SkinnedMeshRenderer : Behaviour { }

	public class GUITexture : Behaviour {
		public Texture texture;
		public Color color = Color.white;
		public Rect pixelInset;

		// position is a fraction of the screen, the inset in pixels from there.
		public bool HitTest(Vector3 screenPosition) {
			float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x < left + pixelInset.width && screenPosition.y >= bottom && screenPosition.y < bottom + pixelInset.height;
		}
	}

	public class Rigidbody : Component {
		public float maxAngularVelocity = 7;
		public Vector3 angularVelocity;

		public void AddRelativeTorque(float x, float y, float z) {
			// Adds the torque to angularVelocity each frame with no mass, inertia or angular drag,
			// unlike Unity's physics.
			angularVelocity += transform.rotation * new Vector3(x, y, z) * Time.deltaTime;
			if (angularVelocity.magnitude > maxAngularVelocity)
				angularVelocity = angularVelocity * (maxAngularVelocity / angularVelocity.magnitude);
		}
	}

	public static class Physics {
		internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();

		static (int, int) Pair(int layer1, int layer2) => (Math.Min(layer1, layer2), Math.Max(layer1, layer2));

		public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore) {
			if (ignore)
				ignored.Add(Pair(layer1, layer2));
			else
				ignored.Remove(Pair(layer1, layer2));
		}

		public static bool GetIgnoreLayerCollision(int layer1, int layer2) => ignored.Contains(Pair(layer1, layer2));
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		public bool isPlaying { get; private set; }

		/// <summary>
		/// Makes a state for any name, unlike Unity, which returns null for a clip the component
		/// lacks.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

		public void Play() {
			// Only sets isPlaying, which then stays true. Unity plays the default clip, and
			// isPlaying turns false once nothing is playing.
			isPlaying = true;
		}
	}

	public class Camera : Behaviour {
		public float nearClipPlane = 0.3f, fieldOfView = 60;

		// A perspective camera looking along its forward axis; position.z is the distance from it.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float halfHeight = position.z * (float)Math.Tan(fieldOfView * Math.PI / 360), halfWidth = halfHeight * Screen.width / Screen.height;
			Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * halfWidth, (2 * position.y / Screen.height - 1) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}

	// The editor's drawing: each shape is a line on standard output.
	public static class Gizmos {
		public static Color color = Color.white;

		public static void DrawSphere(Vector3 center, float radius) {
			Console.WriteLine(FormattableString.Invariant($"Gizmos: {color} sphere at {center}, radius {radius}"));
		}
	}

	// The player's log is standard error.
	public static class Debug {
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) {
			loadedLevelName = name;
		}

		// Every level is local, so it is streamed in whole.
		public static float GetStreamProgressForLevel(string levelName) => 1;
	}

	public static class Resources {
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load(string path) => assets.TryGetValue(path, out Object asset) ? asset : null;
	}
}
