using System;
using Microsoft.VisualStudio.Shell.Interop;

namespace UnrealScriptHost
{
	/// <summary>
	/// start &lt;project.udkproj&gt; [Debug|Release]: Start Without Debugging (Ctrl+F5): the project's
	/// configuration is launched with DBGLAUNCH_NoDebug, which starts the game (udk.exe, found through
	/// UDKPath) with the project's additional command line arguments. The game's output goes nowhere
	/// (the package does not read it); the game stand-in writes its command line to the engine's
	/// log, UDKGame\Logs\Launch.log, which is printed once the game has ended.
	/// </summary>
	public static class StartCommand
	{
		public static int Run(string[] args)
		{
			var host = new PackageHost();
			var project = host.Open(args[1]);
			IVsCfg cfg;
			project.ConfigProvider.GetCfgOfName(args.Length > 2 ? args[2] : "Debug", "Win32", out cfg);
			string log = PackageHost.GameLog();
			int hr = ((IVsDebuggableProjectCfg)cfg).DebugLaunch((uint)__VSDBGLAUNCHFLAGS.DBGLAUNCH_NoDebug);
			Console.WriteLine("DebugLaunch: 0x" + hr.ToString("X8"));
			string text = PackageHost.WaitForGameLog(log, 30000);
			Console.WriteLine(text == null ? "The game wrote no log." : "Game log:" + Environment.NewLine + text);
			return hr == 0 && text != null ? 0 : 1;
		}
	}
}
