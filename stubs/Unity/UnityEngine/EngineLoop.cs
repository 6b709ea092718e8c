// Stand-in for Unity's player loop: frame step, messages, coroutines and their yield instructions, Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Component> liveComponents = new List<Component>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static bool building;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static IEnumerable<GameObject> RootObjects { get { return roots.ToArray(); } }

		// One frame: Start, Update, coroutines, LateUpdate, pending Destroy()s, then the keys are released and the clock advances.
		public static void Step()
		{
			foreach (var b in Live())
				if (!b.started && b.isActiveAndEnabled) { b.started = true; Send(b, "Start"); }
			foreach (var b in Live()) if (b.started && b.isActiveAndEnabled) Send(b, "Update");
			foreach (var c in coroutines.ToArray()) if (c.Ready()) c.Resume();
			foreach (var b in Live()) if (b.started && b.isActiveAndEnabled) Send(b, "LateUpdate");
			while (toDestroy.Count > 0)
			{
				var o = toDestroy[0];
				toDestroy.RemoveAt(0);
				DestroyNow(o);
			}
			Input.keyDown = null;
			Time.time += Time.deltaTime;
			Time.frameCount++;
		}

		public static void RunFrames(int n) { for (int i = 0; i < n; i++) Step(); }

		// Steps until no WWW is in flight and the active objects (with their label texts, unless labels is false: a
		// ticking countdown then does not keep it busy) have not changed for 30 frames.
		public static void RunUntilIdle(int maxFrames = 3000, bool labels = true)
		{
			string last = null;
			for (int i = 0, same = 0; i < maxFrames && same < 30; i++)
			{
				bool busy = WWW.inFlight > 0;
				if (busy) Thread.Sleep(10);
				Step();
				var now = Snapshot(labels);
				same = busy || now != last ? 0 : same + 1;
				last = now;
			}
		}

		// Tests: destroys every object, resets the clock and the engine's state.
		public static void Reset()
		{
			while (roots.Count > 0) foreach (var g in roots.ToArray()) DestroyNow(g);
			roots.Clear(); liveComponents.Clear(); coroutines.Clear(); toDestroy.Clear();
			Time.time = 0; Time.frameCount = 0;
			Application.targetFrameRate = -1;
			Input.location = new LocationService();
			Prefabs.Clear();
		}

		static string Snapshot(bool labels)
		{
			var sb = new StringBuilder();
			foreach (var r in roots.ToArray())
				foreach (var g in r.transform.Subtree(false))
				{
					sb.Append(g.name).Append('|');
					foreach (var c in g.components)
						if (labels && c is UILabel l) sb.Append(l.text).Append('|');
				}
			return sb.ToString();
		}

		static IEnumerable<Behaviour> Live() { return liveComponents.ToArray().OfType<Behaviour>().Where(b => !b.destroyed); }

		// Calls a message method (any access, inherited too) if the component has one; an IEnumerator result runs as a coroutine.
		internal static void Send(Component c, string message)
		{
			var t = c.GetType();
			string key = t.FullName + ":" + message;
			if (!methods.TryGetValue(key, out var m))
			{
				for (var x = t; x != null && m == null; x = x.BaseType)
					m = x.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				methods[key] = m;
			}
			if (m == null) return;
			try
			{
				if (m.Invoke(c, null) is IEnumerator e && c is MonoBehaviour mb) mb.StartCoroutine(e);
			}
			catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); }
		}

		internal static void Wake(Component c)
		{
			if (!(c is Behaviour b) || b.destroyed) return;
			if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
			if (b.enabled && b.gameObject.activeInHierarchy && !b.destroyed) Send(b, "OnEnable");
		}

		// Runs Awake/OnEnable (value) or OnDisable and stops coroutines (!value) below an object whose activeInHierarchy changed.
		internal static void Activation(GameObject go, bool value)
		{
			foreach (var c in go.components.ToArray())
			{
				if (value) { if (go.activeInHierarchy) Wake(c); }
				else if (c is Behaviour b && b.awoken)
				{
					if (b.enabled) Send(b, "OnDisable");
					StopCoroutines(b);
				}
			}
			foreach (var t in go.transform.children.ToArray()) if (t.gameObject.activeSelf) Activation(t.gameObject, value);
		}

		// Puts a built object into the scene: registers its components, then wakes the active ones.
		internal static void GoLive(GameObject go)
		{
			foreach (var g in go.transform.Subtree(true)) { g.live = true; liveComponents.AddRange(g.components); }
			if (go.transform.parent == null) roots.Add(go);
			if (go.activeInHierarchy) Activation(go, true);
		}

		internal static void StopCoroutines(Behaviour b) { foreach (var c in coroutines.Where(c => ReferenceEquals(c.owner, b)).ToArray()) c.Stop(); }

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (var t in go.transform.children.ToArray()) DestroyNow(t.gameObject);
				foreach (var c in go.components.Skip(1).ToArray()) DestroyNow(c);
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				roots.Remove(go);
				go.destroyed = go.transform.destroyed = true;
			}
			else if (o is Component c)
			{
				if (c is Behaviour b && b.awoken)
				{
					if (b.enabled && c.gameObject.activeInHierarchy) Send(b, "OnDisable");
					StopCoroutines(b);
					Send(b, "OnDestroy");
				}
				c.gameObject.components.Remove(c);
				liveComponents.Remove(c);
				c.destroyed = true;
			}
			else o.destroyed = true;
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
		/// <summary>
		/// The frame time is fixed at 1/targetFrameRate, or 1/30 of a second when no rate is set,
		/// and Step advances Time.time by it however much real time passed; Unity measures the real
		/// time between frames instead.
		/// </summary>
		public static float unscaledDeltaTime { get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30; } }
		/// <summary>
		/// deltaTime is the same fixed step because this stub has no timeScale; in Unity, deltaTime
		/// is unscaledDeltaTime multiplied by Time.timeScale.
		/// </summary>
		public static float deltaTime { get { return unscaledDeltaTime; } }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public sealed class WaitWhile : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return predicate(); } }
	}

	public sealed class WaitUntil : CustomYieldInstruction
	{
		readonly Func<bool> predicate;
		public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
		public override bool keepWaiting { get { return !predicate(); } }
	}

	// A running routine. It resumes in a later frame's coroutine pass once what it yielded is over;
	// one waiting for another coroutine resumes right when that one ends.
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		object waitFor;
		int frame;
		float until;
		readonly List<Coroutine> waiters = new List<Coroutine>();

		internal bool Ready()
		{
			if (done || waitFor is Coroutine || frame >= Time.frameCount) return false;
			if (waitFor is WaitForSeconds) return Time.time >= until;
			if (waitFor is CustomYieldInstruction cy) return !cy.keepWaiting;
			return true;
		}

		internal void Resume()
		{
			if (done) return;
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception ex) { Debug.LogException(ex); more = false; }
			if (done) return;
			if (!more) { Stop(); foreach (var w in waiters.ToArray()) if (w.waitFor == this) { w.waitFor = null; w.Resume(); } return; }
			waitFor = routine.Current;
			frame = Time.frameCount;
			if (waitFor is WaitForSeconds s) until = Time.time + s.seconds;
			if (waitFor is IEnumerator e && !(waitFor is CustomYieldInstruction)) waitFor = owner.StartCoroutine(e);
			if (waitFor is Coroutine c)
			{
				if (c.done) waitFor = null;
				else c.waiters.Add(this);
			}
		}

		internal void Stop() { done = true; EngineLoop.coroutines.Remove(this); }
	}
}
