// Stand-in for the game's server: answers the game's web API on 127.0.0.1 from JSON files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;

public static class GameServer
{
	/// <summary>Path and form of each call, in arrival order (for tests).</summary>
	public static List<KeyValuePair<string, Dictionary<string, string>>> Requests = new List<KeyValuePair<string, Dictionary<string, string>>>();

	static HttpListener listener;

	public static void Main(string[] args)
	{
		string dataDir = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "data");
		string settings = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json"));
		int port = new Uri(JsonDocument.Parse(settings).RootElement.GetProperty("serverUrl").GetString()).Port;
		Start(dataDir, port);
		Console.WriteLine("GameServer: http://127.0.0.1:" + port + "/ serving " + Path.GetFullPath(dataDir) + " (Ctrl+C ends)");
		System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
	}

	public static HttpListener Start(string dataDir, int port)
	{
		lock (Requests) Requests.Clear();
		listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Serve(listener, dataDir);
		return listener;
	}

	public static void Stop()
	{
		listener.Close();
	}

	static async void Serve(HttpListener l, string dataDir)
	{
		while (l.IsListening)
		{
			HttpListenerContext ctx;
			try { ctx = await l.GetContextAsync(); }
			catch (Exception) { return; }
			// A POST without a length the listener has answered itself (411 Length Required) and closed.
			if (ctx.Request.HttpMethod == "POST" && !ctx.Request.HasEntityBody && ctx.Request.Headers["Content-Length"] == null) continue;
			string path = ctx.Request.Url.AbsolutePath;
			string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
			var form = new Dictionary<string, string>();
			foreach (string pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] kv = pair.Split('=', 2);
				form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
			}
			lock (Requests) Requests.Add(new KeyValuePair<string, Dictionary<string, string>>(path, form));
			string file = Path.Combine(dataDir, path.TrimStart('/'));
			Console.WriteLine(ctx.Request.HttpMethod + " " + path + " " + body + (File.Exists(file) ? "" : " -> 404"));
			byte[] reply = File.Exists(file) ? File.ReadAllBytes(file) : Encoding.UTF8.GetBytes("Not Found");
			ctx.Response.StatusCode = File.Exists(file) ? 200 : 404;
			ctx.Response.ContentType = "application/json; charset=utf-8";
			ctx.Response.OutputStream.Write(reply, 0, reply.Length);
			ctx.Response.Close();
		}
	}
}
