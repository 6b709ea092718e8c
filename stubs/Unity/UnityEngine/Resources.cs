// Stand-in for Unity's Resources and assets: GameObjects from the prefab catalogue (Resources/prefabs.json), blank placeholders for other assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static Object Load(string path, Type type)
		{
			bool comp = typeof(Component).IsAssignableFrom(type);
			if (comp || type == typeof(Object) && Prefabs.Entry(path) != null) type = typeof(GameObject);
			string key = type.Name + ":" + path;
			if (!assets.TryGetValue(key, out var a) || !a)
			{
				if (type == typeof(GameObject))
				{
					if (Prefabs.Entry(path) == null) { Debug.LogWarning("Resources.Load: " + path + " is not in the prefab catalogue"); return null; }
					a = Prefabs.Make(path, path, null);
				}
				else
				{
					a = (Object)Activator.CreateInstance(type == typeof(Object) || type == typeof(Texture) ? typeof(Texture2D) : type, true);
					a.name = path;
				}
				assets[key] = a;
			}
			return comp ? ((GameObject)a).GetComponent(type) : a;
		}
		public static void UnloadUnusedAssets() { }
		internal static void Clear() { assets.Clear(); }
	}

	public class Texture : Object
	{
		public int width { get; } = 1;
		public int height { get; } = 1;
	}

	public class Texture2D : Texture
	{
		// Textures here are blank placeholders (missing art): no image bytes.
		public byte[] EncodeToPNG() { return new byte[0]; }
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }

	// Builds GameObjects from the catalogue: components, plain child buttons, serialized reference fields
	// filled with children named after the field, list counts, plain values, components (and inactive start) of named children, and children nested in groups.
	internal static class Prefabs
	{
		static string loadedFrom;
		static JObject catalogue;
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		static readonly Assembly standIn = typeof(GameObject).Assembly;

		internal static JObject Entry(string id)
		{
			var file = Path.Combine(Resources.Root, "prefabs.json");
			if (loadedFrom != file) { catalogue = File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject(); loadedFrom = file; }
			return id == null ? null : catalogue.GetValue(id, StringComparison.OrdinalIgnoreCase) as JObject; // IDs appear in mixed case
		}

		internal static void Clear() { loadedFrom = null; Resources.Clear(); }

		internal static Type FindType(string name)
		{
			if (!types.TryGetValue(name, out var t) && (t = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(x => x != null).ToArray(); } })
				.FirstOrDefault(x => (x.Name == name || x.FullName == name) && typeof(Component).IsAssignableFrom(x))) != null) types[name] = t;
			return t;
		}

		// A new live copy: from the catalogue entry when there is one, else from the given component types; then Awake.
		internal static GameObject Build(GameObject src, Transform parent)
		{
			var go = Make(src.resId, src.name, src.components.Skip(1).Select(c => c.GetType()));
			go.name = src.name + "(Clone)";
			go.isActiveSelf = src.isActiveSelf;
			if (parent != null) go.transform.SetParent(parent, false); else EngineLoop.GoLive(go);
			return go;
		}

		internal static GameObject Make(string id, string name, IEnumerable<Type> comps)
		{
			bool was = EngineLoop.building;
			EngineLoop.building = true;
			try
			{
				var e = Entry(id);
				var go = new GameObject(name, false) { resId = e == null ? null : id };
				if (e != null)
				{
					comps = (e["components"] ?? new JArray()).Select(x => FindType((string)x) ?? throw new Exception("prefabs.json " + id + ": no component type " + x));
					foreach (var b in e["buttons"] ?? new JArray()) Add(Child(go, (string)b), typeof(UIButton));
				}
				foreach (var t in comps) go.AddComponent(t);
				Fill(go, "", e, 0);
				// "path": ["Type", ...], or {"components": [...], "active": false} for a child that starts inactive.
				foreach (var c in (JObject)e?["children"] ?? new JObject())
				{
					var child = c.Key.Split('/').Aggregate(go, Child);
					var o = c.Value as JObject;
					foreach (var t in o == null ? c.Value : o["components"] ?? new JArray()) Add(child, FindType((string)t));
					if (o?["active"] != null) child.SetActive((bool)o["active"]);
				}
				foreach (var v in (JObject)e?["values"] ?? new JObject()) SetValue(go, v.Key, v.Value);
				// "parents": {"child": "group"}: a direct child (by its final name) moved inside another child ("a/b" for a path), as a group holds its widgets.
				foreach (var p in (JObject)e?["parents"] ?? new JObject()) go.transform.Find(p.Key).SetParent(go.transform.Find((string)p.Value), false);
				return go;
			}
			finally { EngineLoop.building = was; }
		}

		static GameObject Child(GameObject go, string n)
		{
			var t = go.transform.Find(n);
			if (t != null) return t.gameObject;
			var c = new GameObject(n, false);
			c.transform.SetParent(go.transform, false);
			return c;
		}

		static Component Add(GameObject go, Type t) { return go.GetComponent(t) ?? go.AddComponent(t); }

		static bool IsRef(Type t) { return t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract; }

		static IEnumerable<FieldInfo> Serialized(Type t)
		{
			for (; t != null && t.Assembly != standIn; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsDefined(typeof(HideInInspector)))
						yield return f;
		}

		// Serialized reference fields of the game's components get children named after the field (without leading '_').
		static void Fill(GameObject go, string path, JObject e, int depth)
		{
			if (depth > 6) return;
			foreach (var c in go.components.ToArray())
				foreach (var f in Serialized(c.GetType()))
				{
					var ft = f.FieldType;
					var et = ft.IsArray ? ft.GetElementType() : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
					string n = f.Name.TrimStart('_');
					if (FieldEntry(e, "values", path, f.Name) != null) continue;
					if (IsRef(ft) && !(f.GetValue(c) as Object))
						f.SetValue(c, Ref(go, n, ft, path, e, depth));
					else if (et != null && (f.GetValue(c) == null || IsRef(et)))
					{
						var count = (int?)FieldEntry(e, "lists", path, f.Name) ?? 0;
						var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(et));
						for (int i = 0; i < count && IsRef(et); i++) list.Add(Ref(go, n + i, et, path, e, depth));
						if (ft.IsArray) { var arr = Array.CreateInstance(et, list.Count); list.CopyTo(arr, 0); f.SetValue(c, arr); }
						else f.SetValue(c, list);
					}
					else if (ft == typeof(string) && f.GetValue(c) == null) f.SetValue(c, "");
				}
		}

		// The catalogue's entry for a field, under its name with or without the leading '_'.
		static JToken FieldEntry(JObject e, string section, string path, string field) { return e?[section]?[path + field] ?? e?[section]?[path + field.TrimStart('_')]; }

		static object Ref(GameObject go, string n, Type t, string path, JObject e, int depth)
		{
			var child = Child(go, n);
			bool fresh = child.components.Count == 1 || child.GetComponent(t) == null; // a catalogue button may also be a cell
			object r = t == typeof(GameObject) ? child : typeof(Transform) == t ? child.transform : Add(child, t);
			if (fresh) Fill(child, path + n + ".", e, depth + 1);
			return r;
		}

		// "child.field" (or just "field" on the root): the first component of that object having the field or property.
		static void SetValue(GameObject go, string key, JToken v)
		{
			var p = key.Split('.');
			var t = p.Length == 1 ? go.transform : go.transform.Find(string.Join("/", p.Take(p.Length - 1)));
			var n = p[p.Length - 1];
			foreach (var c in t == null ? new Component[0] : t.gameObject.components.ToArray())
				for (var ct = c.GetType(); ct != null; ct = ct.BaseType)
				{
					const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
					var f = ct.GetField(n, all) ?? ct.GetField("_" + n, all);
					var pr = f == null ? ct.GetProperty(n, all) : null;
					if (f == null && pr?.SetMethod == null) continue;
					var vt = f?.FieldType ?? pr.PropertyType;
					var val = typeof(Object).IsAssignableFrom(vt) && v.Type == JTokenType.String ? Resources.Load((string)v, vt) : v.ToObject(vt);
					if (val is GameObject g && vt != typeof(GameObject)) val = g.GetComponent(vt);
					if (f != null) f.SetValue(c, val); else pr.SetValue(c, val);
					return;
				}
			Debug.LogWarning("prefabs.json: no member for value " + key);
		}
	}
}
