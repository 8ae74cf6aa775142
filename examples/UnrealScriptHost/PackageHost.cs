using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using MisaBex.UnrealScriptPackage;
using MisaBex.UnrealScriptPackage.LanguageService;
using MisaBex.UnrealScriptPackage.LanguageService.Ini;
using MisaBex.UnrealScriptPackage.Project;
using MisaBex.UnrealScriptPackage.ProjectFactory;
using VsHost;

namespace UnrealScriptHost
{
	/// <summary>
	/// The package's services and project factory as UnrealScriptPackage.Initialize creates them, on
	/// the host stand-ins. Initialize itself cannot run here (Package.SetSite needs WPF), so the
	/// package is not sited: the host's services go into its own container instead, and the steps
	/// of Initialize that do not need the site are taken in its order.
	/// </summary>
	public class PackageHost
	{
		public readonly UnrealScriptPackage Package = new UnrealScriptPackage();
		public readonly ServiceProvider Site;
		public readonly UnrealScriptLanguageService UnrealScript = new UnrealScriptLanguageService();
		public readonly IniLanguageService Ini = new IniLanguageService();

		public PackageHost()
		{
			this.Site = new ServiceProvider(this.Package);
			this.Site.ServeTo(this.Package);

			this.UnrealScript.SetSite(this.Site);
			((IServiceContainer)this.Package).AddService(typeof(UnrealScriptLanguageService), this.UnrealScript, true);
			this.Ini.SetSite(this.Site);
			((IServiceContainer)this.Package).AddService(typeof(IniLanguageService), this.Ini, true);

			// Package.RegisterProjectFactory: the factory is registered with the shell under its GUID.
			var factory = new UnrealScriptProjectFactory(this.Package);
			Guid type = typeof(UnrealScriptProjectFactory).GUID;
			uint cookie;
			ErrorHandler.ThrowOnFailure(((IVsProjectFactory)factory).SetSite(this.Site));
			ErrorHandler.ThrowOnFailure(this.Site.Solution.RegisterProjectType(ref type, factory, out cookie));

			new UnrealScriptSolutionListenerForProjectOpen(this.Package).Init();
		}

		/// <summary>
		/// The sample project (examples/SampleProject), found from the folder of this assembly up.
		/// </summary>
		public static string SampleFolder
		{
			get
			{
				for (var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(PackageHost).Assembly.Location)); dir != null; dir = dir.Parent)
				{
					string sample = Path.Combine(dir.FullName, "examples", "SampleProject");
					if (Directory.Exists(sample))
						return sample;
				}
				throw new DirectoryNotFoundException("examples/SampleProject");
			}
		}

		/// <summary>
		/// A view with its caret at the line and column, on a buffer holding the file's text.
		/// </summary>
		public static TextView View(string file, int line = 0, int column = 0)
		{
			return new TextView(TextBuffer.Open(file), line, column);
		}

		/// <summary>
		/// Opens a .udkproj in the solution, as File > Open does: through the project factory
		/// registered for the extension, after which the solution tells its listeners the project is
		/// open.
		/// </summary>
		public UnrealScriptProjectNode Open(string projectFile)
		{
			Guid type = typeof(UnrealScriptProjectFactory).GUID;
			Guid unknown = VSConstants.IID_IUnknown;
			IntPtr project;
			projectFile = Path.GetFullPath(projectFile);
			ErrorHandler.ThrowOnFailure(this.Site.Solution.CreateProject(ref type, projectFile, Path.GetDirectoryName(projectFile), Path.GetFileNameWithoutExtension(projectFile), (uint)__VSCREATEPROJFLAGS.CPF_OPENFILE, ref unknown, out project));
			return (UnrealScriptProjectNode)Marshal.GetObjectForIUnknown(project);
		}

		/// <summary>
		/// The colour attributes of each line of the buffer, as the editor gets them from the
		/// colorizer the language service gives the buffer: ColorizeLine with each line's text and
		/// the state the line before left.
		/// </summary>
		public static List<uint[]> Colorize(LanguageService service, TextBuffer buffer)
		{
			Colorizer colorizer = service.GetColorizer(buffer);
			var lines = new List<uint[]>();
			int state, count;
			colorizer.GetStartState(out state);
			buffer.GetLineCount(out count);
			for (int line = 0; line < count; line++)
			{
				string text = buffer[line];
				var attributes = new uint[text.Length + 1];
				IntPtr chars = Marshal.StringToHGlobalUni(text);
				try
				{
					state = colorizer.ColorizeLine(line, text.Length, chars, state, attributes);
				}
				finally
				{
					Marshal.FreeHGlobal(chars);
				}
				lines.Add(attributes);
			}
			return lines;
		}

		/// <summary>
		/// Waits for the language service's background parse (such as the full parse a project's
		/// opening starts) to end.
		/// </summary>
		public void WaitForParse()
		{
			IAsyncResult parse = this.UnrealScript.GetParseResult();
			if (parse != null)
				parse.AsyncWaitHandle.WaitOne(60000);
		}

		/// <summary>
		/// The scope the language service gives for a request at a position of the view (zero-based),
		/// as the editor asks for it.
		/// </summary>
		public UnrealScriptAuthoringScope Scope(ParseReason reason, TextView view, int line, int column)
		{
			string text;
			int lastLine, lastIndex;
			view.Buffer.GetLastLineIndex(out lastLine, out lastIndex);
			view.Buffer.GetLineText(0, 0, lastLine, lastIndex, out text);
			var request = new ParseRequest(line, column, new TokenInfo(), text, view.Buffer.FileName, reason, view, new AuthoringSink(reason, line, column, 100), true);
			return (UnrealScriptAuthoringScope)this.UnrealScript.ParseSource(request);
		}

		/// <summary>
		/// The .udkproj in the file's folder or the nearest folder above it.
		/// </summary>
		public static string ProjectOf(string file)
		{
			for (var dir = new DirectoryInfo(Path.GetDirectoryName(Path.GetFullPath(file))); dir != null; dir = dir.Parent)
			{
				FileInfo project = dir.GetFiles("*.udkproj").FirstOrDefault();
				if (project != null)
					return project.FullName;
			}
			throw new FileNotFoundException("No .udkproj above " + file);
		}

		/// <summary>
		/// Plays the installer: lays out an engine folder (root/Binaries/Win32 with the engine
		/// stand-in beside this program, root/Development/Src with a copy of the sample project),
		/// points UDKPath (HKLM\SOFTWARE\Example Vendor) at its Binaries\Win32 folder and creates the
		/// per-user settings key. Returns the copy's project file.
		/// </summary>
		public static string InstallEngine(string root)
		{
			string binaries = Path.Combine(root, "Binaries", "Win32");
			string source = Path.Combine(root, "Development", "Src");
			string here = Path.GetDirectoryName(typeof(PackageHost).Assembly.Location);
			Directory.CreateDirectory(binaries);
			foreach (string file in new[] { "udk.exe", "AutoDebugScript.txt", "MisaBex.UnrealScriptParser.dll", "MisaBex.UnrealScriptDomainObjectModel.dll", "UDKDevKitVSXCore.dll" })
				File.Copy(Path.Combine(here, file), Path.Combine(binaries, file), true);
			File.Copy(Path.Combine(here, "udk.exe"), Path.Combine(binaries, "udk.com"), true);
			Copy(SampleFolder, source);

			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Example Vendor"))
				key.SetValue("UDKPath", binaries);
			RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32).CreateSubKey(@"Software\Mr O. Duzhar").Close();
			return Path.Combine(source, "SampleSource.udkproj");
		}

		/// <summary>
		/// The game's log (UDKGame\Logs\Launch.log in the engine folder UDKPath names); a log of an
		/// earlier session is removed, so the next one starts it anew.
		/// </summary>
		public static string GameLog()
		{
			string log = Path.GetFullPath(Path.Combine(MisaBex.UnrealScriptPackage.Environment.Udk.GetExeFolder(), "..", "..", "UDKGame", "Logs", "Launch.log"));
			File.Delete(log);
			return log;
		}

		/// <summary>
		/// The game's log once the session has ended, or null when it has not ended in time.
		/// </summary>
		public static string WaitForGameLog(string log, int milliseconds)
		{
			for (int waited = 0; waited < milliseconds; waited += 100)
			{
				string text = File.Exists(log) ? File.ReadAllText(log) : string.Empty;
				if (text.Contains("Exit:"))
					return text;
				System.Threading.Thread.Sleep(100);
			}
			return null;
		}

		private static void Copy(string from, string to)
		{
			Directory.CreateDirectory(to);
			foreach (string file in Directory.GetFiles(from))
				File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
			foreach (string folder in Directory.GetDirectories(from))
				Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
		}
	}
}
