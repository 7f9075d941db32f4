// The start: a console program that does the engine's part. It loads the menu, then runs the
// commands typed on standard input (see README) until the input ends.
using System;

public static class Program
{
	public static void Main ()
	{
		Host.Start ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (Console.IsInputRedirected)
				Console.WriteLine ("> " + line);
			Host.Run (line);
		}
	}
}
