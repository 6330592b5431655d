/*
 * Gives every object a reflection-based deep Copy. InternalCopy clones each object with
 * MemberwiseClone and then replaces each reference in the clone, using the visited map so cycles
 * end and shared objects stay shared.
 */
using System.Collections.Generic;
using System.Reflection;
using System.ArrayExtensions;

namespace System
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Looked up once; MemberwiseClone is protected on Object, hence the NonPublic flag.
		/// </summary>
		private static readonly MethodInfo CloneMethod = typeof(Object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);

		/// <summary>
		/// Deep copy by reflection: every object reached through fields and array elements is cloned
		/// once (shared references stay shared); strings and primitives are kept, delegates become null.
		/// </summary>
		public static T Copy<T>(this T original)
		{
			return (T)InternalCopy(original, new Dictionary<Object, Object>(new ReferenceEqualityComparer()));
		}

		private static bool IsPrimitive(Type type)
		{
			return type == typeof(String) || (type.IsValueType && type.IsPrimitive);
		}

		private static Object InternalCopy(Object original, IDictionary<Object, Object> visited)
		{
			if (original == null) return null;
			Type type = original.GetType();
			if (IsPrimitive(type)) return original;
			// A reference seen before returns its existing clone, which is what ends cycles.
			if (visited.ContainsKey(original)) return visited[original];
			if (typeof(Delegate).IsAssignableFrom(type)) return null;
			Object clone = CloneMethod.Invoke(original, null);
			// Added before the fields are walked, so a field pointing back at this object finds
			// the clone instead of recursing forever.
			visited.Add(original, clone);
			// Arrays of primitives or strings were already copied whole by MemberwiseClone.
			if (type.IsArray && !IsPrimitive(type.GetElementType()))
			{
				((Array)clone).ForEach((array, indices) => array.SetValue(InternalCopy(array.GetValue(indices), visited), indices));
			}
			// Walks the base types because DeclaredOnly returns only the fields each type declares
			// itself, private base fields included.
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!IsPrimitive(field.FieldType))
						field.SetValue(clone, InternalCopy(field.GetValue(clone), visited));
				}
			}
			return clone;
		}
	}
}
