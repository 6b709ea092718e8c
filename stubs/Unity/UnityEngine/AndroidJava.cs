// Stand-in for Unity's Android Java bridge: calls go to C# stand-ins of the Java classes, registered by class name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Falls back to the simple name after the last dot, so a name ending in
	/// ".GetBatteryInfoPlugin" also resolves. Unity asks the Java VM for the full class name, but
	/// here only the registered names work.
	/// </summary>
	public class AndroidJavaException : Exception
	{
		public AndroidJavaException(string message) : base(message) { }
	}

	public class AndroidJavaObject
	{
		// Java class name (or its simple name) -> the C# class standing in for it.
		static readonly Dictionary<string, Type> classes = new Dictionary<string, Type>
		{
			{ "com.unity3d.player.UnityPlayer", typeof(UnityPlayer) },
			{ "GetBatteryInfoPlugin", typeof(BatteryInfoPlugin) },
		};
		readonly Type type;
		readonly object target;

		public AndroidJavaObject(string className, params object[] args)
		{
			type = Class(className);
			target = Activator.CreateInstance(type, args);
		}
		protected AndroidJavaObject(string className, bool noInstance) { type = Class(className); }
		AndroidJavaObject(object target) { this.target = target; type = target.GetType(); }

		static Type Class(string name)
		{
			if (classes.TryGetValue(name, out var t) || classes.TryGetValue(name.Substring(name.LastIndexOf('.') + 1), out t)) return t;
			throw new AndroidJavaException("java.lang.ClassNotFoundException: " + name);
		}

		public T Call<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, target, args)); }
		public T CallStatic<T>(string methodName, params object[] args) { return Wrap<T>(Invoke(methodName, null, args)); }
		public T GetStatic<T>(string fieldName)
		{
			var p = type.GetProperty(fieldName, BindingFlags.Public | BindingFlags.Static) ?? throw new AndroidJavaException("java.lang.NoSuchFieldError: " + fieldName);
			return Wrap<T>(p.GetValue(null));
		}

		object Invoke(string name, object on, object[] args)
		{
			var m = type.GetMethod(name, (on == null ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.Public)
				?? throw new AndroidJavaException("java.lang.NoSuchMethodError: " + name);
			try { return m.Invoke(on, args); }
			catch (TargetInvocationException e) { throw new AndroidJavaException(e.InnerException.Message); }
		}

		static T Wrap<T>(object v) { return typeof(T) == typeof(AndroidJavaObject) && v != null && !(v is AndroidJavaObject) ? (T)(object)new AndroidJavaObject(v) : (T)v; }

		class UnityPlayer
		{
			public static Activity currentActivity { get; } = new Activity();
		}

		class Activity
		{
			readonly Context context = new Context();
			public Context getApplicationContext() { return context; }
		}

		class Context { }

		// The battery of this machine (/sys/class/power_supply): level 0..1; state 0 idle, 1 on battery, 2 charging, 3 full.
		// With no battery the machine runs on mains: full level, idle.
		class BatteryInfoPlugin
		{
			static string Read(string what)
			{
				var dir = Directory.Exists("/sys/class/power_supply") ? Directory.GetDirectories("/sys/class/power_supply")
					.FirstOrDefault(d => File.Exists(Path.Combine(d, "type")) && File.ReadAllText(Path.Combine(d, "type")).Trim() == "Battery") : null;
				return dir == null ? null : File.ReadAllText(Path.Combine(dir, what)).Trim();
			}
			public static float GetBatteryLevel(AndroidJavaObject context) { var c = Read("capacity"); return c == null ? 1f : int.Parse(c) / 100f; }
			public static int GetBatteryState(AndroidJavaObject context)
			{
				switch (Read("status"))
				{
					case "Discharging": return 1;
					case "Charging": return 2;
					case "Full": return 3;
					default: return 0;
				}
			}
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }
	}
}
