// Stand-in for Unity's Animator: keeps the parameters set on it, and a trigger sends its motion's animation events (no animation is drawn headless).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		T Get<T>(string name) { return parameters.TryGetValue(name, out var v) && v is T t ? t : default(T); }

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return Get<bool>(name); }
		// A trigger plays the motion of that name: its animation events, the values named "<motion>_..." of the enum taken by
		// the object's one-enum-argument public methods, reach those methods one a frame in the enum's order.
		readonly Queue<Action> events = new Queue<Action>();
		public void SetTrigger(string name)
		{
			parameters[name] = true;
			foreach (var c in GetComponents<MonoBehaviour>())
				foreach (var m in c.GetType().GetMethods().Where(x => x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsEnum))
					foreach (var v in Enum.GetValues(m.GetParameters()[0].ParameterType))
						if (v.ToString().StartsWith(name + "_")) events.Enqueue(() => m.Invoke(c, new[] { v }));
		}
		void Update() { if (events.Count > 0) events.Dequeue()(); }
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { }
	}
}
