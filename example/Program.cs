// The host's part: starts the game at TITLE and turns the commands typed on standard input into taps and frames.
using System;

public static class Program
{
	public static void Main()
	{
		Game.Start();
		string line;
		while ((line = Console.ReadLine()) != null && Game.Run(line))
		{
		}
	}
}
