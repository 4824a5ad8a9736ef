using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new run of the start, with no saved prefs and the leaderboard unreachable unless it says otherwise.</summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter Log = new StringWriter();
	protected readonly StringWriter Shown = new StringWriter();

	protected GameTest(string server = "http://127.0.0.1:9")
	{
		Debug.Out = Log;
		Host.Out = Shown;
		Screen.width = 800; Screen.height = 480;
		Host.Setup(server, null);
		SceneRunner.Exceptions = 0;
	}

	protected static void Run(params string[] lines) { foreach (var line in lines) Host.Execute(line); }
	protected static GameObject Obj(string name) { return GameObject.Find(name); }
	protected static bool Active(string name) { return GameObject.Find(name) != null; }
	protected static T Get<T>(string name) where T : class { return Host.Find(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<tk2dTextMesh>(name).shown; }

	public void Dispose() { Debug.Out = Console.Error; Host.Out = Console.Out; }
}
