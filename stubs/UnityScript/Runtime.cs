// Stand-in for the UnityScript runtime (Boo.Lang.dll and UnityScript.Lang.dll): the helpers that
// code converted from UnityScript calls.
using System;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == null && rhs == null;
			return lhs.Equals(rhs);
		}
	}
}

// Named in a using line only; a namespace exists in an assembly only through a type in it.
namespace Boo.Lang.Builtins
{
	internal static class Namespace { }
}

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growable untyped array.</summary>
	public class Array
	{
		readonly List<object> items = new List<object>();

		public void Add(object value) { items.Add(value); }

		public int length { get { return items.Count; } }

		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		/// <summary>A real array of the given element type.</summary>
		public System.Array ToBuiltin(Type elementType)
		{
			System.Array result = System.Array.CreateInstance(elementType, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(items[i], i);
			return result;
		}
	}

	// Named in using lines only; nothing in it is used.
	public static class Extensions { }
}
