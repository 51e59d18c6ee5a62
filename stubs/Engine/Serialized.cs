// Stand-in for the engine's serialization: blank placeholders for engine-typed fields, as a scene
// or prefab holds them, and the field copy of Instantiate. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	internal static class Serialized {
		private static bool IsEngineType(Type t) {
			return typeof(Object).IsAssignableFrom(t) && t.Assembly == typeof(Object).Assembly;
		}

		private static IEnumerable<FieldInfo> PublicFields(object o) {
			return o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
		}

		// Each null public field of an engine type gets a blank object named after the field.
		internal static void FillBlanks(Component c) {
			foreach (FieldInfo f in PublicFields(c)) {
				Type t = f.FieldType;
				if (!IsEngineType(t) || f.GetValue(c) != null) continue;
				object blank;
				if (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)) {
					GameObject child = new GameObject(f.Name);
					child.transform.SetParentInternal(c.transform);
					if (t == typeof(GameObject)) blank = child;
					else if (typeof(Transform).IsAssignableFrom(t)) blank = child.transform;
					else blank = child.AddComponent(t);
				} else {
					Object asset = (Object)Activator.CreateInstance(t);
					asset.name = f.Name;
					blank = asset;
				}
				f.SetValue(c, blank);
			}
		}

		internal static void CopyFields(Component from, Component to) {
			foreach (FieldInfo f in PublicFields(from)) {
				if (f.IsInitOnly || f.IsLiteral) continue;
				object v = f.GetValue(from);
				if (v is Array a) v = a.Clone();
				else if (v is IList l && v.GetType().IsGenericType) v = Activator.CreateInstance(v.GetType(), l);
				f.SetValue(to, v);
			}
		}

		// Points references into the copied tree at the copies.
		internal static void Remap(Component c, Dictionary<Object, Object> map) {
			foreach (FieldInfo f in PublicFields(c)) {
				if (f.IsInitOnly || f.IsLiteral) continue;
				object v = f.GetValue(c);
				if (v is Object o && map.TryGetValue(o, out Object copy)) {
					f.SetValue(c, copy);
				} else if (v is IList l && !(v is string)) {
					for (int i = 0; i < l.Count; i++) {
						if (l[i] is Object e && map.TryGetValue(e, out Object ec)) l[i] = ec;
					}
				}
			}
		}
	}
}
