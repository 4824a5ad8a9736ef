// Helpers for the scene builders: objects, components with inspector values, and placeholders
// (blank sprites, texts, clips with a length only, one-colour textures) for every unset reference.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Build
{
	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true, string tag = null)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		go.active = active;
		if (tag != null) go.tag = tag;
		return go;
	}

	/// <summary>Adds the component, sets what the inspector would, then fills each unset reference with a child named after the field.</summary>
	public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		var c = go.AddComponent<T>();
		if (set != null) set(c);
		foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
		{
			var t = f.FieldType;
			if (t == typeof(Transform)) f.SetValue(c, Obj(f.Name, go).transform);
			else if (t == typeof(GameObject)) f.SetValue(c, Obj(f.Name, go));
			else if (t == typeof(tk2dSprite) || t == typeof(tk2dTextMesh) || t == typeof(tk2dAnimatedSprite) || t == typeof(tk2dButton)) f.SetValue(c, Obj(f.Name, go).AddComponent(t));
			else if (t == typeof(AudioClip)) f.SetValue(c, new AudioClip(f.Name, 0.5f));
			else if (t == typeof(Texture) || t == typeof(Texture2D)) f.SetValue(c, Plain(1, 1, Color.white));
			else if (t == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
		}
		return c;
	}

	public static tk2dSprite Sprite(string name, GameObject parent, int id = 0, float x = 0, float y = 0, bool active = true)
	{
		return Add<tk2dSprite>(Obj(name, parent, x, y, active), s => s.spriteId = id);
	}

	public static tk2dTextMesh Text(string name, GameObject parent, string text = "")
	{
		return Add<tk2dTextMesh>(Obj(name, parent), t => { t.text = text; t.Commit(); });
	}

	/// <summary>Something to tap: a box the ray of a touch can hit.</summary>
	public static GameObject Tappable(string name, GameObject parent, float x, float y, string tag)
	{
		var go = Obj(name, parent, x, y, true, tag);
		go.AddComponent<BoxCollider>().size = new Vector3(0.35f, 0.35f, 1);
		return go;
	}

	public static Texture2D Plain(int w, int h, Color c)
	{
		var t = new Texture2D(w, h);
		for (int x = 0; x < w; x++) for (int y = 0; y < h; y++) t.SetPixel(x, y, c);
		return t;
	}

	public static T[] Many<T>(int n, Func<int, T> make) { return Enumerable.Range(0, n).Select(make).ToArray(); }

	public static GameObject Camera()
	{
		var cam = Obj("Main Camera", null, 0, 0, true, "MainCamera");
		cam.transform.localPosition = new Vector3(0, 0, -10);
		cam.AddComponent<UnityEngine.Camera>();
		return cam;
	}
}
