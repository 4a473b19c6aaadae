// Plain stand-in for the Unity engine (UnityEngine), which is a host program and can't be had here:
// the objects, components and frame loop that the scripts in src/ and the example use, nothing more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get => objectName; set => objectName = value; }

		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		/// <summary>
		/// Makes a blank GameObject that copies only the name with (Clone) added, the tag, the
		/// position and the rotation. Unity's Instantiate also copies every component, every child
		/// and the active state.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			if (!original)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// Removes the component at once, unlike Unity, which delays destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy(Component component) {
			component.destroyed = true;
			component.gameObject.components.Remove(component);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Animation animation => GetComponent<Animation>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Camera camera => GetComponent<Camera>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		readonly List<(string method, float due, float repeat)> invokes = new List<(string, float, float)>();
		readonly List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();

		internal bool running => enabled && !destroyed && gameObject.activeInHierarchy;

		public void Invoke(string methodName, float time) {
			invokes.Add((methodName, Time.time + time, -1));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invokes.Add((methodName, Time.time + time, repeatRate));
		}

		// Runs the routine up to its first yield; the frame loop resumes it once its wait is over.
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		internal void Tick() {
			foreach (var call in invokes.ToArray()) {
				if (Time.time < call.due)
					continue;
				invokes.Remove(call);
				if (call.repeat >= 0)
					invokes.Add((call.method, call.due + call.repeat, call.repeat));
				Host.Send(this, call.method);
			}
			foreach (var waiting in routines.ToArray()) {
				if (!gameObject.activeInHierarchy)
					routines.Clear();
				else if (Time.time >= waiting.due) {
					routines.Remove(waiting);
					StartCoroutine(waiting.routine);
				}
			}
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform { get; }
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Animation animation => GetComponent<Animation>();
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) {
			// Only sets the flag, unlike Unity, which also sends OnEnable or OnDisable to the
			// object's scripts.
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			// Sends Awake even when the object is inactive, unlike Unity, which waits until the
			// object is first active.
			if (component is MonoBehaviour behaviour)
				Host.Send(behaviour, "Awake");
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				Host.Send(behaviour, methodName, value);
		}

		public static GameObject Find(string name) => scene.Find(o => o.name == name && o.activeInHierarchy);

		public static GameObject FindWithTag(string tag) => scene.Find(o => o.tag == tag && o.activeInHierarchy);
	}

	// Positions and rotations are world values: children do not follow their parent.
	public class Transform : Component, IEnumerable {
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 eulerAngles => rotation.eulerAngles;

		public IEnumerator GetEnumerator() => children.GetEnumerator();

		public Transform FindChild(string name) => children.Find(t => t.name == name);

		public void Translate(Vector3 translation) {
			position += rotation * translation;
		}

		public void LookAt(Transform target) {
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	// The Unity player's part: one scene and its frame loop, driven by the host program.
	public static class Host {
		static int frames;

		public static void Clear() {
			GameObject.scene.Clear();
			frames = 0;
			Time.time = 0;
			Input.clicked = false;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			AudioListener.volume = 1;
			Physics.ignored.Clear();
			Resources.assets.Clear();
			Application.loadedLevelName = null;
		}

		// Registers a blank placeholder that Resources.Load(path) hands out.
		public static void AddResource(string path, Object asset) {
			Resources.assets[path] = asset;
		}

		// GetMouseButtonDown(0) is true in the next frame, with the mouse at point.
		public static void Click(Vector3 point) {
			Input.mousePosition = point;
			Input.clicked = true;
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
				Frame();
		}

		public static void Frame() {
			List<MonoBehaviour> live = GameObject.scene.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in live)
				if (behaviour.running && !behaviour.started) {
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in live)
				if (behaviour.running && behaviour.started)
					Send(behaviour, "Update");
			foreach (MonoBehaviour behaviour in live)
				if (!behaviour.destroyed)
					behaviour.Tick();
			Input.clicked = false;
			Time.time = ++frames * Time.deltaTime;
		}

		// A message by name, private methods too; an exception goes to the log, as in the player.
		internal static void Send(MonoBehaviour target, string name, object value = null) {
			MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}
}
