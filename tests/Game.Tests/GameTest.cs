using System;
using System.Collections.Generic;
using Process = System.Diagnostics.Process;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test is a new run of the start, with no saved prefs and the leaderboard unreachable unless it starts one.</summary>
public abstract class GameTest : IDisposable
{
	protected const string NoServer = "http://127.0.0.1:9";
	protected readonly StringWriter Log = new StringWriter();
	protected readonly StringWriter Shown = new StringWriter();
	readonly List<IDisposable> owned = new List<IDisposable>();

	/// <summary>The game's static fields as a new process has them: each test starts from these.</summary>
	static readonly List<KeyValuePair<System.Reflection.FieldInfo, object>> Statics = typeof(Movement).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => new KeyValuePair<System.Reflection.FieldInfo, object>(f, f.GetValue(null))).ToList();

	protected GameTest()
	{
		foreach (var s in Statics) s.Key.SetValue(null, s.Value);
		Debug.Out = Log;
		Host.Out = Shown;
		Screen.width = 800; Screen.height = 480;
		Host.Setup(NoServer, null);
		SceneRunner.Exceptions = 0;
	}

	/// <summary>The leaderboard stand-in on a free loopback port, with the game pointed at it (the prefs start anew).</summary>
	protected ScoreoidServer StartServer()
	{
		var server = new ScoreoidServer(FreePort());
		owned.Add(server);
		Host.Setup(server.BaseUrl, null);
		return server;
	}

	/// <summary>A loopback server that answers every request 200 with this body, the game pointed at it (the prefs start anew).</summary>
	protected void StartServer(string body)
	{
		var listener = new HttpListener();
		string url = "http://127.0.0.1:" + FreePort();
		listener.Prefixes.Add(url + "/");
		listener.Start();
		owned.Add(listener);
		System.Threading.Tasks.Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				try { var c = await listener.GetContextAsync(); var bytes = System.Text.Encoding.UTF8.GetBytes(body); c.Response.OutputStream.Write(bytes, 0, bytes.Length); c.Response.Close(); }
				catch (Exception) { return; }
			}
		});
		Host.Setup(url, null);
	}

	static int FreePort()
	{
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	protected static void Post(ScoreoidServer server, string path, string username, int score)
	{
		using (var client = new HttpClient())
			client.PostAsync(server.BaseUrl + path, new FormUrlEncodedContent(new Dictionary<string, string> { { "username", username }, { "score", score.ToString() } })).Result.EnsureSuccessStatusCode();
	}

	/// <summary>A whole run of the start in its own process, fed these commands; what it printed.</summary>
	protected static string Play(string prefsFile, string commands)
	{
		var info = new ProcessStartInfo("dotnet", "Player.dll --server " + NoServer + " --prefs \"" + prefsFile + "\"")
		{ WorkingDirectory = AppContext.BaseDirectory, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
		using (var p = Process.Start(info))
		{
			var output = p.StandardOutput.ReadToEndAsync();
			p.StandardError.ReadToEndAsync();
			p.StandardInput.Write(commands);
			p.StandardInput.Close();
			p.WaitForExit();
			return output.Result;
		}
	}

	protected static void Run(params string[] lines) { foreach (var line in lines) Host.Execute(line); }
	protected static bool Active(string name) { return GameObject.Find(name) != null; }
	protected static T Get<T>(string name) where T : class { return Host.Find(name).GetComponent<T>(); }
	protected static string Text(string name) { return Get<tk2dTextMesh>(name).shown; }

	public void Dispose()
	{
		foreach (var o in owned) o.Dispose();
		Debug.Out = Console.Error;
		Host.Out = Console.Out;
	}
}
