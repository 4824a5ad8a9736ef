// Stand-in for the Unity engine's services as the game's scripts call them: Time, PlayerPrefs,
// Application, Input, Screen, Debug, WWW, GUI, Camera, Physics, textures, audio and particles.
// Plain data where the engine would draw or play: no renderer, no sound device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return SceneRunner.FrameTime; } }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Debug
	{
		/// <summary>Where the log goes: standard error unless the host sets another writer.</summary>
		public static TextWriter Out = Console.Error;
		public static void Log(object message) { Out.WriteLine(message); }
		public static void LogError(object message) { Out.WriteLine("Error: " + message); }
		public static void LogException(Exception e) { SceneRunner.Exceptions++; Out.WriteLine("Exception: " + e); }
	}

	/// <summary>Kept in memory across scene loads; Save writes them to File, read back by Open at the next run.</summary>
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);
		public static string File { get; private set; }

		/// <summary>Forgets what is held and reads the file at that path, if there is one.</summary>
		public static void Open(string path)
		{
			values.Clear();
			File = path;
			if (path == null || !System.IO.File.Exists(path)) return;
			foreach (var line in System.IO.File.ReadAllLines(path))
			{
				var p = line.Split('\t');
				values[p[0]] = p[1] == "i" ? int.Parse(p[2]) : p[1] == "f" ? (object)float.Parse(p[2], System.Globalization.CultureInfo.InvariantCulture) : Uri.UnescapeDataString(p[2]);
			}
		}
		public static IEnumerable<KeyValuePair<string, object>> All { get { return values.ToList(); } }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int d) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : d; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float d) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : d; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string d) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : d; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void Save()
		{
			if (File == null) return;
			System.IO.File.WriteAllLines(File, values.Select(kv => kv.Key + "\t" + (kv.Value is int ? "i\t" + kv.Value : kv.Value is float
				? "f\t" + ((float)kv.Value).ToString("R", System.Globalization.CultureInfo.InvariantCulture) : "s\t" + Uri.EscapeDataString((string)kv.Value))));
		}
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer }

	public class AsyncOperation : YieldInstruction { public bool isDone { get { return true; } } }

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static string dataPath = Path.Combine(Path.GetTempPath(), "game-data");
		public static string loadedLevelName { get { return SceneRunner.loadedLevel; } }
		public static void LoadLevel(string name) { SceneRunner.requestedLevel = name; }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
		/// <summary>Ends the run; the PlayerPrefs are written as the player does on quitting.</summary>
		public static void Quit() { PlayerPrefs.Save(); SceneRunner.QuitRequested = true; }
	}

	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public TouchPhase phase { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	/// <summary>What the device reports this frame; the host sets it between frames.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		/// <summary>Mouse (finger) position in screen pixels from the top left, as OnGUI sees it.</summary>
		public static Vector2 guiMouse;
		public static bool mouseDown;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		/// <summary>Held now and not at the end of the last frame.</summary>
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key) && !heldLastFrame.Contains(key); }
		static readonly HashSet<KeyCode> heldLastFrame = new HashSet<KeyCode>();
		internal static void EndFrame() { heldLastFrame.Clear(); heldLastFrame.UnionWith(keys); }
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	/// <summary>A real HTTP POST of the form's fields; error is null on success and data is the reply body.</summary>
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task<Tuple<string, string>> reply;

		public WWW(string url, WWWForm form)
		{
			reply = Post(url, form);
		}

		static async Task<Tuple<string, string>> Post(string url, WWWForm form)
		{
			try
			{
				var response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields)).ConfigureAwait(false);
				var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				return Tuple.Create(body, response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase);
			}
			catch (Exception e) { return Tuple.Create("", e.GetBaseException().Message); }
		}

		public bool isDone { get { return reply.IsCompleted; } }
		internal void Wait() { reply.Wait(); }
		public string error { get { return isDone ? reply.Result.Item2 : null; } }
		public string data { get { return isDone ? reply.Result.Item1 : ""; } }
	}

	public class GUIStyle { }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public sealed class Event
	{
		public static Event current { get { return new Event(); } }
		/// <summary>The mouse in the coordinates of the current GUI.matrix.</summary>
		public Vector2 mousePosition { get { return GUI.matrix.inverse.MultiplyPoint(Input.guiMouse); } }
	}

	/// <summary>Immediate-mode GUI: controls answer the mouse, and what they write is kept for the frame.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		static readonly List<string> drawn = new List<string>();
		/// <summary>The texts that OnGUI wrote in the last frame.</summary>
		public static IEnumerable<string> Drawn { get { return drawn.ToList(); } }

		internal static void BeginFrame()
		{
			drawn.Clear();
			matrix = Matrix4x4.identity;
		}
		static bool Down(Rect r) { return Input.mouseDown && r.Contains(Event.current.mousePosition); }

		public static bool Button(Rect r, string text) { drawn.Add(text); return Down(r); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, text); }
		public static bool RepeatButton(Rect r, Texture image) { return Down(r); }
		public static void Box(Rect r, string text, GUIStyle style) { drawn.Add(text); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { }
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public sealed class Texture2D : Texture
	{
		readonly Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
		public void SetPixel(int x, int y, Color c) { pixels[y * width + x] = c; }
		/// <summary>Coordinates outside the texture are clamped to its edge.</summary>
		public Color GetPixel(int x, int y) { return pixels[Math.Max(0, Math.Min(height - 1, y)) * width + Math.Max(0, Math.Min(width - 1, x))]; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public class Collider : Component { }
	/// <summary>A box of size around its object's position, for Physics.Raycast.</summary>
	public class BoxCollider : Collider { public Vector3 size = Vector3.one; }

	public static class Physics
	{
		/// <summary>Hits the nearest active object with a collider under the ray (rays run along z).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			var hits = SceneRunner.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider>()).Where(c => c != null && Math.Abs(c.transform.position.x - ray.origin.x) <= c.size.x / 2
				&& Math.Abs(c.transform.position.y - ray.origin.y) <= c.size.y / 2 && c.transform.position.z >= ray.origin.z).OrderBy(c => c.transform.position.z);
			var first = hits.FirstOrDefault();
			hit = new RaycastHit { transform = first == null ? null : first.transform };
			return first != null;
		}
	}

	/// <summary>An orthographic camera looking along z.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 2.4f;
		public static Camera main { get { return SceneRunner.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.tag == "MainCamera"); } }
		float Unit { get { return 2 * orthographicSize / Screen.height; } }
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			var c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * Unit, c.y + (p.y - Screen.height / 2f) * Unit, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			var c = transform.position;
			return new Vector3((w.x - c.x) / Unit + Screen.width / 2f, (w.y - c.y) / Unit + Screen.height / 2f, w.z - c.z);
		}
		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), Vector3.forward); }
	}

	/// <summary>A sound with a length only.</summary>
	public sealed class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	/// <summary>No sound device: isPlaying holds from Play until the clip's length has passed, unless it loops.</summary>
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		bool playing;
		float endTime, oneShotEnd;
		public bool isPlaying { get { return playing && clip != null && (loop || Time.time < endTime) || Time.time < oneShotEnd; } }
		public void Play() { playing = true; endTime = Time.time + (clip == null ? 0 : clip.length); }
		public void Stop() { playing = false; oneShotEnd = 0; }
		public void PlayOneShot(AudioClip c) { if (c != null) oneShotEnd = Math.Max(oneShotEnd, Time.time + c.length); }
	}

	public sealed class ParticleEmitter : Component
	{
		public float maxEmission;
	}

	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
}
