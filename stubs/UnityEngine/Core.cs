// Stand-in for the Unity engine's object model (old 3.x/4.x API): Object, GameObject, Component,
// Transform, MonoBehaviour, and SceneRunner, the player loop that the engine would run. No renderer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		/// <summary>
		/// Removes the object at once in this stub, whereas Unity delays destruction until after
		/// the current Update loop.
		/// </summary>
		public static void Destroy(Object obj) { SceneRunner.Destroy(obj); }
		public static void DestroyObject(Object obj) { SceneRunner.Destroy(obj); }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		public bool activeSelf = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			SceneRunner.objects.Add(this);
		}
		public GameObject() : this("New Game Object") { }

		public bool active { get { return activeSelf; } set { activeSelf = value; } }
		public bool activeInHierarchy { get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			SceneRunner.Added(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) { return AddComponent(SceneRunner.FindType(className)); }

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => { for (var t = c.GetType(); t != null; t = t.BaseType) if (t.Name == type) return true; return false; });
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		public void SendMessage(string methodName) { SceneRunner.Send(this, methodName, false, null); }
		public void SendMessage(string methodName, object value) { SceneRunner.Send(this, methodName, true, value); }
		public void BroadcastMessage(string methodName) { Broadcast(methodName, false, null); }
		void Broadcast(string methodName, bool hasArg, object value)
		{
			SceneRunner.Send(this, methodName, hasArg, value);
			foreach (Transform child in transform.children.ToList()) child.gameObject.Broadcast(methodName, hasArg, value);
		}

		/// <summary>The active object of that name, or at the end of that path ("parent/child").</summary>
		public static GameObject Find(string name)
		{
			return SceneRunner.objects.FirstOrDefault(o => o.activeInHierarchy && (o.name == name || o.transform.Path.EndsWith("/" + name)));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) { return SceneRunner.StartCoroutine(this, routine); }
		public void Invoke(string methodName, float time) { SceneRunner.invokes.Add(new SceneRunner.Pending(this, methodName, Time.time + time)); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position, as the engine does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p; rotation = r;
			}
		}
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}
		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		internal string Path { get { return (parentTransform == null ? "" : parentTransform.Path) + "/" + name; } }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
		public Transform FindChild(string childName) { return children.FirstOrDefault(c => c.name == childName); }
		public void DetachChildren() { foreach (var c in children.ToList()) c.parent = null; }
		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
	}
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		internal float until;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>
	/// What the engine does around the scripts: loads a scene through a builder, then runs frames at
	/// a fixed step: Awake when a component is added, Start once before its first Update, Update,
	/// Invoke, coroutines, OnGUI. A scene load asked for by the game is carried out after the frame.
	/// </summary>
	public static class SceneRunner
	{
		/// <summary>
		/// Each Step adds exactly this to Time.time, whereas Unity's frame time follows the real
		/// time each frame took.
		/// </summary>
		public const float FrameTime = 1f / 30;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static bool loading;

		/// <summary>Builds the named scene's objects; set by the program that plays the engine's part.</summary>
		public static Action<string> SceneBuilder;
		public static string loadedLevel;
		internal static string requestedLevel;
		public static bool QuitRequested;
		/// <summary>Exceptions thrown by the scripts, logged and counted as the engine does.</summary>
		public static int Exceptions;

		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		internal sealed class Pending
		{
			public readonly MonoBehaviour target; public readonly string method; public readonly float time;
			public Pending(MonoBehaviour target, string method, float time) { this.target = target; this.method = method; this.time = time; }
		}

		/// <summary>Ends the current scene and builds the named one; its components wake once all are built.</summary>
		public static void Load(string level)
		{
			// Scene objects are dropped without any OnDestroy call, which Unity makes for each
			// destroyed script.
			foreach (var o in objects) o.destroyed = true;
			objects.Clear(); invokes.Clear(); coroutines.Clear();
			requestedLevel = null;
			loading = true;
			try { SceneBuilder(level); }
			finally { loading = false; }
			loadedLevel = level;
			foreach (var c in objects.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList()) Wake(c);
		}

		/// <summary>Runs one frame.</summary>
		public static void Step()
		{
			Time.time += FrameTime;
			var live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var c in live) Wake(c);
			// A component that is disabled in its first active frame is marked started without
			// getting Start, and never gets it later. Unity instead calls Start the first time the
			// script is enabled.
			foreach (var c in live.Where(c => !c.started)) { c.started = true; if (Live(c)) Call(c, "Start"); }
			foreach (var c in live) if (Live(c)) Call(c, "Update");
			foreach (var p in invokes.Where(p => p.time <= Time.time).ToList())
			{
				invokes.Remove(p);
				if (!p.target.gameObject.destroyed) Call(p.target, p.method);
			}
			foreach (var co in coroutines.ToList()) if (Ready(co)) Resume(co);
			coroutines.RemoveAll(co => co.done);
			GUI.BeginFrame();
			foreach (var c in live) if (Live(c)) Call(c, "OnGUI");
			Input.EndFrame();
			if (requestedLevel != null) Load(requestedLevel);
		}

		public static void Run(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds / FrameTime); i < n && !QuitRequested; i++) Step();
		}

		static bool Live(MonoBehaviour c) { return c.enabled && c.gameObject.activeInHierarchy; }

		/// <summary>Awake comes when the component is added to an active object, or when its object is first active.</summary>
		internal static void Added(Component c)
		{
			if (!loading && c.gameObject.activeInHierarchy) Wake(c);
		}
		static void Wake(Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			Call(c, "Awake");
		}

		internal static void Destroy(Object obj)
		{
			var go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go == null) return;
			// Unlike Unity, no OnDisable or OnDestroy is called on the removed scripts.
			if (obj is Component && !(obj is Transform)) { go.components.Remove((Component)obj); return; }
			foreach (Transform child in go.transform) Destroy(child.gameObject);
			go.destroyed = true;
			objects.Remove(go);
			go.transform.parent = null;
		}

		internal static Type FindType(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
				.First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
		}

		static MethodInfo[] Methods(Type type, string name)
		{
			MethodInfo[] found;
			if (methods.TryGetValue((type, name), out found)) return found;
			var list = new List<MethodInfo>();
			for (var t = type; t != null && t != typeof(Component); t = t.BaseType)
				list.AddRange(t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !list.Any(b => b.GetBaseDefinition() == m.GetBaseDefinition())));
			return methods[(type, name)] = list.ToArray();
		}

		/// <summary>A lifecycle call: an exception is logged and counted, and the frame goes on.</summary>
		static void Call(Component c, string name)
		{
			var m = Methods(c.GetType(), name).FirstOrDefault(x => x.GetParameters().Length == 0);
			if (m == null) return;
			try { Invoke(c, m, null); }
			catch (Exception e) { Debug.LogException(e); }
		}

		static void Invoke(Component c, MethodInfo m, object[] args)
		{
			object result;
			try { result = m.Invoke(c, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
			var routine = result as IEnumerator;
			if (routine != null) StartCoroutine((MonoBehaviour)c, routine);
		}

		/// <summary>Calls the method on every component of an active object that has it, public or not.</summary>
		internal static void Send(GameObject go, string name, bool hasArg, object value)
		{
			if (!go.activeInHierarchy) return;
			int received = 0;
			foreach (var c in go.components.ToList())
			{
				var all = Methods(c.GetType(), name);
				var m = (hasArg ? all.FirstOrDefault(x => x.GetParameters().Length == 1) : null) ?? all.FirstOrDefault(x => x.GetParameters().Length == 0) ?? all.FirstOrDefault();
				if (m == null) continue;
				received++;
				var ps = m.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { hasArg ? Convert.ChangeType(value, ps[0].ParameterType) : (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
				Invoke(c, m, args);
			}
			if (received == 0) Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			Resume(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static bool Ready(Coroutine co)
		{
			if (co.done) return false;
			if (co.owner.gameObject.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; return false; }
			var wait = co.routine.Current;
			if (wait is WaitForSeconds) return Time.time >= ((WaitForSeconds)wait).until;
			// Blocks the whole frame until the request ends, while Unity keeps running frames and
			// resumes the coroutine once the download is done.
			if (wait is WWW) { ((WWW)wait).Wait(); return true; }
			if (wait is Coroutine) return ((Coroutine)wait).done;
			return true;
		}

		static void Resume(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext()) { co.done = true; return; }
				var wait = co.routine.Current as WaitForSeconds;
				if (wait != null) wait.until = Time.time + wait.seconds;
			}
			catch (Exception e) { co.done = true; Debug.LogException(e); }
		}
	}
}
