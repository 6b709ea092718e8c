using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine;
using WeldaNex;
using Xunit;

// The engine is one per process: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game as a test drives it: a fresh engine, a GameServer on a free port over the shipped data
/// (or a test's own copy with changed replies), the settings pointed at it, AppManager started with
/// the launch arguments, frames run until the UI is idle. What the game logs is kept in Log.
/// </summary>
public sealed class TestGame : IDisposable
{
	private readonly TextWriter _console = Console.Out;
	private readonly StringWriter _log = new StringWriter();
	private readonly string _tempData;

	/// <param name="editData">Changes a copy of the shipped data folder (given its path) before the start.</param>
	public TestGame(string resID, string senderJson = null, Action<string> editData = null)
	{
		EngineLoop.Reset();
		// Each test starts without the KPI trackers of earlier ones.
		((IList)typeof(SAKpiManagerBase).GetField("_trakers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
		Console.SetOut(_log);
		string data = Path.Combine(AppContext.BaseDirectory, "data");
		if (editData != null)
		{
			_tempData = Path.Combine(Path.GetTempPath(), "weldanex-" + Guid.NewGuid());
			foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
			{
				string copy = Path.Combine(_tempData, Path.GetRelativePath(data, file));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			editData(data = _tempData);
		}
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		GameServer.Start(data, port);
		SAGameSettings.Instance.ServerUrl = "http://127.0.0.1:" + port + "/";
		Application.LaunchArguments = senderJson == null ? new[] { resID } : new[] { resID, senderJson };
		new GameObject("AppManager").AddComponent<AppManager>();
		Run();
	}

	/// <summary>Changes the reply of "x/y" in a data folder.</summary>
	public static void EditReply(string dataDir, string api, Action<JObject> edit)
	{
		string file = Path.Combine(dataDir, "appli", api + ".json");
		JObject reply = JObject.Parse(File.ReadAllText(file));
		edit(reply);
		File.WriteAllText(file, reply.ToString());
	}

	public string Log
	{
		get { return _log.ToString(); }
	}

	public SAUIScreenBase Screen
	{
		get { return SAManagerBase<SAUISystemManager>.Instance.CurrentScreen; }
	}

	public void Run()
	{
		EngineLoop.RunUntilIdle();
	}

	/// <summary>The most recent active T named name (any name when null), or null.</summary>
	public T Active<T>(string name = null) where T : Component
	{
		return EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<T>())
			.Where(c => name == null || c.name == name).OrderBy(c => c.GetInstanceID()).LastOrDefault();
	}

	public void Tap(string button)
	{
		Active<UIButton>(button).Click();
		Run();
	}

	/// <summary>Presses the phone's back key for one frame.</summary>
	public void Back()
	{
		UnityEngine.Input.keyDown = KeyCode.Escape;
		Run();
	}

	public void Input(string input, string text)
	{
		Active<UIInput>(input).value = text;
		Run();
	}

	public string Label(string label)
	{
		UILabel found = Active<UILabel>(label);
		return found != null ? found.text : null;
	}

	public void Dispose()
	{
		GameServer.Stop();
		Console.SetOut(_console);
		// Values handed between screens and PlayerPrefs do not leak into the next test (tests may set some before the start).
		((IDictionary)typeof(SAStackManager).GetField("_store", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
		File.Delete(Path.Combine(AppContext.BaseDirectory, "playerprefs.json"));
		if (_tempData != null)
		{
			Directory.Delete(_tempData, true);
		}
	}
}
