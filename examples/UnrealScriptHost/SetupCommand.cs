using System;
using System.IO;

namespace UnrealScriptHost
{
	/// <summary>
	/// setup &lt;engine folder&gt;: plays the installer. Lays out the engine folder (Binaries\Win32 with
	/// the engine stand-in, Development\Src with a copy of the sample project), points the UDKPath
	/// setting at its Binaries\Win32 folder and creates the per-user settings key, as the
	/// installation does before the package builds or starts anything. Prints the copy's project.
	/// </summary>
	public static class SetupCommand
	{
		public static int Run(string[] args)
		{
			string project = PackageHost.InstallEngine(Path.GetFullPath(args[1]));
			Console.WriteLine("UDKPath: " + MisaBex.UnrealScriptPackage.Environment.Udk.GetExeFolder());
			Console.WriteLine("Source folder: " + MisaBex.UnrealScriptPackage.Environment.Udk.GetSourceFolder());
			Console.WriteLine("Project: " + project);
			return 0;
		}
	}
}
