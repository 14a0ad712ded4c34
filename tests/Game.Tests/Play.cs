using System;
using System.IO;
using UnityEngine;

namespace Game.Tests
{
	/// <summary>
	/// A run of the game as the example starts it: a fresh player, the example's host with a prefs
	/// file of the test's own, its output and the engine's error lines kept for the test to read.
	/// </summary>
	public sealed class Play : IDisposable
	{
		public readonly Host host;
		readonly StringWriter output = new StringWriter();
		readonly StringWriter errors = new StringWriter();
		readonly TextWriter oldError = Console.Error;
		public readonly string prefsFile;

		public Play() : this(Prefs()) { }

		public Play(string prefs, params string[] args)
		{
			GameState.Fresh();
			prefsFile = prefs;
			Console.SetError(errors);
			host = new Host(output);
			var all = new string[args.Length + 4];
			all[0] = "--prefs";
			all[1] = prefs;
			all[2] = "--seed";
			all[3] = "7";
			args.CopyTo(all, 4);
			host.Start(all);
		}

		/// <summary>A prefs file holding these key=value lines, as an earlier run would have saved it.</summary>
		public static string Prefs(params string[] lines)
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines(path, lines);
			return path;
		}

		public static StageHandler Stage { get { return (StageHandler)UnityEngine.Object.FindObjectsOfType(typeof(StageHandler))[0]; } }

		/// <summary>Stage 1 from the menu, up to its first wave, with the four hints of wave 1 dismissed.</summary>
		public Play Stage1()
		{
			return Do("wait 1", "key Alpha1", "wait 6", "key Return", "key Return", "key Return", "key Return");
		}

		public string Output { get { return output.ToString(); } }

		public string Errors { get { return errors.ToString(); } }

		public Play Do(params string[] commands)
		{
			foreach (string c in commands) host.Run(c);
			return this;
		}

		public void Dispose()
		{
			Console.SetError(oldError);
			Engine.Reset();
		}
	}
}
