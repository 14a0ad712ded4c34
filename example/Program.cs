// The host's part: starts the game as the README says and reads commands from standard input.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		var host = new Host(Console.Out);
		host.Start(args);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!host.Run(line)) break;
		}
	}
}
