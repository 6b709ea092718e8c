// Stand-in for the Unity player: starts the game's start component, then gives a person touch and screen over stdin/stdout.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		Application.LaunchArguments = args;
		Assembly.Load("WeldaNex");
		var start = (string)JObject.Parse(File.ReadAllText(Path.Combine(Resources.Root, "settings.json")))["startComponent"];
		var type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).First(t => t.Name == start && typeof(Component).IsAssignableFrom(t));
		new GameObject(start).AddComponent(type);
		EngineLoop.RunUntilIdle();
		for (string line; (line = Console.ReadLine()) != null; EngineLoop.RunUntilIdle(3000, false))
		{
			var p = line.Trim().Split(new[] { ' ' }, 3);
			// As in the engine, a fault in what a command sets off is logged and the game goes on.
			try
			{
				switch (p[0])
				{
					case "tap":
						var button = Active<UIButton>(p[1], p.Length > 2 ? int.Parse(p[2]) : 0);
						if (button != null) button.Click(); else Console.WriteLine("no active button " + p[1]);
						break;
					case "input":
						var input = Active<UIInput>(p[1]);
						if (input != null) input.value = p.Length > 2 ? p[2] : ""; else Console.WriteLine("no active input " + p[1]);
						break;
					// What is drawn: roots holding NGUI elements (not the managers), less what a disabled panel hides.
					case "show": foreach (var r in EngineLoop.RootObjects) if (r.GetComponentsInChildren<UIRect>().Length + r.GetComponentsInChildren<UIButton>().Length > 0) Show(r.transform, 0); break;
					case "back": Input.keyDown = KeyCode.Escape; break;
					case "frames": EngineLoop.RunFrames(int.Parse(p[1])); break;
					case "quit": return;
					case "": break;
					default: Console.WriteLine("commands: tap NAME [N] | input NAME TEXT | show | back | frames N | quit"); break;
				}
			}
			catch (Exception ex) { Debug.LogException(ex); }
		}
	}

	// The most recently created active component T on an object named NAME; with N > 0 the N-th of them as "show" lists them.
	static T Active<T>(string name, int n = 0) where T : Component
	{
		var all = EngineLoop.RootObjects.SelectMany(r => r.GetComponentsInChildren<T>()).Where(c => c.name == name && Shown(c.transform));
		return n > 0 ? all.ElementAtOrDefault(n - 1) : all.OrderBy(c => c.GetInstanceID()).LastOrDefault();
	}

	// Not under a covered page (a disabled UIPanel), as "show" prints it.
	static bool Shown(Transform t)
	{
		for (; t != null; t = t.parent) if (t.GetComponent<UIPanel>() is UIPanel p && !p.enabled) return false;
		return true;
	}

	static void Show(Transform t, int depth)
	{
		if (!t.gameObject.activeInHierarchy || t.GetComponent<UIPanel>() is UIPanel p && !p.enabled) return;
		var line = new string(' ', depth * 2) + t.name;
		foreach (var l in t.GetComponents<UILabel>()) line += " \"" + l.text + "\"";
		foreach (var s in t.GetComponents<UISprite>()) line += " <" + s.spriteName + ">";
		foreach (var i in t.GetComponents<UIInput>()) line += " [input: " + i.value + "]";
		foreach (var b in t.GetComponents<UIButton>()) line += b.isEnabled ? " [button]" : " [button, disabled]";
		Console.WriteLine(line);
		foreach (Transform c in t) Show(c, depth + 1);
	}
}
