// Stand-in for the game engine's launcher (udk.exe, and udk.com, which is a copy of it): "make" runs
// the script compiler (Make), anything else starts a game session (Game).
using System;

namespace Udk
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length > 0 && string.Equals(args[0], "make", StringComparison.OrdinalIgnoreCase))
				return Make.Run(args);

			return Game.Run(args);
		}
	}
}
