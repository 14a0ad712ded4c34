using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>
	/// Gives each test a fresh player: the engine emptied and every static field of the game's
	/// classes back at the value it had before any test ran.
	/// </summary>
	public static class GameState
	{
		static List<KeyValuePair<FieldInfo, object>> initial;

		public static void Fresh()
		{
			if (initial == null)
			{
				initial = new List<KeyValuePair<FieldInfo, object>>();
				foreach (FieldInfo f in Statics()) initial.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
			}
			Engine.Reset();
			Engine.onEvent = null;
			Engine.onInstantiate = null;
			foreach (var kv in initial) kv.Key.SetValue(null, Copy(kv.Value));
			UnityEngine.Random.seed = 1;
		}

		static IEnumerable<FieldInfo> Statics()
		{
			foreach (Type t in typeof(StageHandler).Assembly.GetTypes())
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (!f.IsLiteral && !f.IsInitOnly) yield return f;
				}
			}
		}

		static object Copy(object v) { return v is Array ? ((Array)v).Clone() : v; }
	}
}
