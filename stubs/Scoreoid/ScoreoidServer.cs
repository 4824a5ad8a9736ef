// Stand-in for the leaderboard web service that server.cs names (a game's server, not rebuilt): form
// POSTs on its paths, XML replies, players and scores kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading.Tasks;

public sealed class ScoreoidServer : IDisposable
{
	readonly HttpListener listener = new HttpListener();
	readonly Dictionary<string, int> scores = new Dictionary<string, int>();
	public readonly string BaseUrl;

	public ScoreoidServer(int port)
	{
		BaseUrl = "http://127.0.0.1:" + port;
		listener.Prefixes.Add(BaseUrl + "/");
		listener.Start();
		Task.Run(Serve);
	}

	public static int Main(string[] args)
	{
		int i = Array.IndexOf(args, "--port");
		using (var server = new ScoreoidServer(i >= 0 ? int.Parse(args[i + 1]) : 5080))
		{
			Console.WriteLine("Leaderboard stand-in on " + server.BaseUrl + " (Ctrl+C ends it)");
			System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
		}
		return 0;
	}

	async Task Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await listener.GetContextAsync(); }
			catch (Exception) { return; }
			string form = new StreamReader(context.Request.InputStream).ReadToEnd();
			var fields = form.Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('='))
				.ToDictionary(p => WebUtility.UrlDecode(p[0]), p => p.Length > 1 ? WebUtility.UrlDecode(p[1]) : "");
			int status;
			string reply = Answer(context.Request.Url.AbsolutePath, fields, out status);
			var bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + reply);
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/xml";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	string Answer(string path, Dictionary<string, string> f, out int status)
	{
		status = 200;
		string name;
		f.TryGetValue("username", out name);
		int score;
		int.TryParse(f.ContainsKey("score") ? f["score"] : "0", out score);
		lock (scores)
		{
			switch (path)
			{
				case "/v1/createPlayer":
					if (string.IsNullOrEmpty(name)) return "<error>A username is required</error>";
					if (scores.ContainsKey(name)) return "<error>Username already exists</error>";
					scores[name] = score;
					return "<success>The player has been created</success>";
				case "/api/createScore":
					if (string.IsNullOrEmpty(name)) return "<error>A username is required</error>";
					scores[name] = score;
					return "<success>The score has been created</success>";
				case "/v1/getBestScores":
					int limit;
					if (!int.TryParse(f.ContainsKey("limit") ? f["limit"] : "", out limit)) limit = 10;
					var best = f.ContainsKey("order") && f["order"] == "asc" ? scores.OrderBy(p => p.Value) : scores.OrderByDescending(p => p.Value);
					return "<players>" + string.Concat(best.Take(limit).Select(p => "<player username=\"" + SecurityElement.Escape(p.Key) + "\"><score score=\"" + p.Value + "\"/></player>")) + "</players>";
				default:
					status = 404;
					return "<error>No such method</error>";
			}
		}
	}

	public void Dispose() { listener.Close(); }
}
