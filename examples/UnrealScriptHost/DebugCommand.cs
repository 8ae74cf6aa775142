/*
 * Runs a debug session of the UnrealScript debug engine against a game process in a fixed order:
 * launch and resume, pass load complete to the entry point, bind a line breakpoint and continue to
 * it, inspect, step over a line, swap to a breakonnone breakpoint, then terminate. Run owns the
 * game process and kills it if it is still running when Session ends. Session and WaitFor share
 * the static callback: WaitFor reads its events in arrival order. Show prints each engine call's
 * HRESULT without checking it, so the sequence goes on after a failing call. ShowStack and
 * ShowVariables read the top frame of the thread an awaited event carries.
 */
using System;
using System.Diagnostics;
using System.IO;
using DebugSessionManager;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine;

namespace UnrealScriptHost
{
	/// <summary>
	/// debug [&lt;source folder&gt;]: plays Visual Studio's session debug manager for a session of the
	/// sample game. It starts the game (udk.exe -autodebug, the stand-in beside this program) and
	/// the debug engine, sets a breakpoint on a line of SamplePawn.uc, continues to it, shows the
	/// call stack, the locals and a watch, steps over a line, breaks on None, and stops the
	/// session. It prints each call, its answer and each event.
	/// </summary>
	public static class DebugCommand
	{
		/// <summary>
		/// Milliseconds, used for each event wait and for the wait on the game's exit.
		/// </summary>
		private const int Timeout = 10000;
		/// <summary>
		/// Static so WaitFor can read the events the engine reports to the callback handed to the
		/// port and to LaunchSuspended.
		/// </summary>
		private static DebugEventCallback callback;

		public static int Run(string[] args)
		{
			// With no folder argument, the source folder is SampleProject, four levels above the
			// program's directory.
			string sourceFolder = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "SampleProject"));
			string pawnFile = Path.Combine(sourceFolder, "SampleGame", "Classes", "SamplePawn.uc");
			string udk = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "udk.exe");

			var engine = new Engine();
			callback = new DebugEventCallback();
			var port = new DebugPort(engine, callback);

			Console.WriteLine("Start: " + udk + " -autodebug");
			// Output is redirected and read asynchronously, so the game's lines appear among the
			// event lines with a "game:" prefix.
			var game = Process.Start(new ProcessStartInfo(udk, "-autodebug") { UseShellExecute = false, RedirectStandardOutput = true });
			game.OutputDataReceived += (sender, e) => { if (e.Data != null) Console.WriteLine("  game: " + e.Data); };
			game.BeginOutputReadLine();

			try
			{
				return Session(engine, port, udk, sourceFolder, pawnFile, game);
			}
			finally
			{
				// This runs also when Session throws, for example on a WaitFor timeout.
				if (!game.HasExited)
					game.Kill();
			}
		}

		private static int Session(Engine engine, DebugPort port, string udk, string sourceFolder, string pawnFile, Process game)
		{
			IDebugProcess2 process;
			Show("LaunchSuspended (source folder " + sourceFolder + ")", ((IDebugEngineLaunch2)engine).LaunchSuspended(null, port, udk, "-autodebug", sourceFolder, null, null, enum_LAUNCH_FLAGS.LAUNCH_DEBUG, 0, 0, 0, callback, out process));
			Show("ResumeProcess", ((IDebugEngineLaunch2)engine).ResumeProcess(process));
			// Continues the thread of the load complete event; the entry point event is awaited
			// next.
			Show("Continue (after load complete)", engine.Continue(WaitFor("LoadCompleteEvent").Thread));
			var entry = WaitFor("EntryPointEvent");
			ShowStack(entry.Thread);

			IDebugPendingBreakpoint2 line;
			Show("CreatePendingBreakpoint SamplePawn.uc line 12", ((IDebugEngine2)engine).CreatePendingBreakpoint(BreakpointRequest.AtLine(pawnFile, 11), out line));
			Show("Bind", line.Bind());
			Show("Continue", engine.Continue(entry.Thread));
			var stop = WaitFor("BreakpointEvent");
			ShowStack(stop.Thread);
			ShowVariables(stop.Thread);

			Show("Step over", engine.Step(stop.Thread, enum_STEPKIND.STEP_OVER, enum_STEPUNIT.STEP_LINE));
			ShowStack(WaitFor("StepCompleteEvent").Thread);

			IDebugPendingBreakpoint2 none;
			// Deleting the line breakpoint first leaves breakonnone as the only bound breakpoint
			// when execution continues.
			Show("Delete the line breakpoint", line.Delete());
			Show("CreatePendingBreakpoint breakonnone", ((IDebugEngine2)engine).CreatePendingBreakpoint(BreakpointRequest.AtFunction("breakonnone"), out none));
			Show("Bind", none.Bind());
			Show("Continue", engine.Continue(stop.Thread));
			ShowStack(WaitFor("BreakEvent").Thread);

			Show("TerminateProcess", ((IDebugEngineLaunch2)engine).TerminateProcess(process));
			WaitFor("ProgramDestroyEvent");
			game.WaitForExit(Timeout);
			Console.WriteLine(game.HasExited ? "The game has ended." : "The game did not end.");
			return game.HasExited ? 0 : 1;
		}

		private static void Show(string call, int hr)
		{
			// Zero prints S_OK; any other HRESULT prints as eight hex digits of its two's
			// complement, for example -2147467259 as 0x80004005.
			Console.WriteLine(call + ": " + (hr == 0 ? "S_OK" : "0x" + hr.ToString("X8")));
		}

		/// <summary>
		/// Prints the events up to the one named, and returns it.
		/// </summary>
		private static DebugEvent WaitFor(string name)
		{
			while (true)
			{
				// Each event that does not match the name is printed and dropped, so a matching
				// event that arrives during an earlier WaitFor is lost and the later wait times
				// out.
				DebugEvent next = callback.Next(Timeout);
				if (next == null)
					throw new TimeoutException("No " + name + " came.");
				string text;
				var output = next.Event as IDebugOutputStringEvent2;
				// Output string events also print their text with trailing whitespace trimmed.
				Console.WriteLine("  event: " + next.Name + (output != null && output.GetString(out text) == 0 ? ": " + text.TrimEnd() : string.Empty));
				if (next.Name == name)
					return next;
			}
		}

		private static void ShowStack(IDebugThread2 thread)
		{
			IEnumDebugFrameInfo2 frames;
			// The 10 is the radix for numbers in the frame info.
			thread.EnumFrameInfo(enum_FRAMEINFO_FLAGS.FIF_FUNCNAME | enum_FRAMEINFO_FLAGS.FIF_FUNCNAME_MODULE | enum_FRAMEINFO_FLAGS.FIF_FUNCNAME_LINES | enum_FRAMEINFO_FLAGS.FIF_FRAME, 10, out frames);
			var frame = new FRAMEINFO[1];
			uint fetched = 0;
			Console.WriteLine("Call stack:");
			// Next returns 0 while it fetches a frame, so the loop stops at the end of the
			// enumeration.
			while (frames.Next(1, frame, ref fetched) == 0)
				Console.WriteLine("  " + frame[0].m_bstrFuncName);

			// Rewinds to the top frame, whose document context gives the current statement; dwLine
			// is zero-based, hence the +1.
			frames.Reset();
			frames.Next(1, frame, ref fetched);
			IDebugDocumentContext2 document;
			string file;
			var begin = new TEXT_POSITION[1];
			var end = new TEXT_POSITION[1];
			frame[0].m_pFrame.GetDocumentContext(out document);
			document.GetName(enum_GETNAME_TYPE.GN_FILENAME, out file);
			document.GetStatementRange(begin, end);
			Console.WriteLine("Source: " + file + ", line " + (begin[0].dwLine + 1));
		}

		private const enum_DEBUGPROP_INFO_FLAGS Fields = enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_STANDARD | enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_PROP;

		private static void ShowVariables(IDebugThread2 thread)
		{
			IEnumDebugFrameInfo2 frames;
			var frame = new FRAMEINFO[1];
			uint fetched = 0;
			thread.EnumFrameInfo(enum_FRAMEINFO_FLAGS.FIF_FRAME, 10, out frames);
			frames.Next(1, frame, ref fetched);

			IEnumDebugPropertyInfo2 properties;
			Guid filter = new Guid("e74721bb-10c0-40f5-807f-920d37f95419");
			frame[0].m_pFrame.EnumProperties(Fields, 10, ref filter, 0, out fetched, out properties);
			Console.WriteLine("Locals and globals:");
			ShowProperties(properties, "  ");

			IDebugExpressionContext2 context;
			IDebugExpression2 expression;
			IDebugProperty2 result;
			string error;
			uint errorAt;
			frame[0].m_pFrame.GetExpressionContext(out context);
			// Parses the watch text in the top frame's context with radix 10.
			context.ParseText("Armor", 0, 10, out expression, out error, out errorAt);
			Show("Watch Armor: EvaluateSync", expression.EvaluateSync(0, 0, null, out result));
			var info = new DEBUG_PROPERTY_INFO[1];
			result.GetPropertyInfo(Fields, 10, 0, null, 0, info);
			Console.WriteLine("  " + info[0].bstrName + " = " + info[0].bstrValue);
		}

		private static void ShowProperties(IEnumDebugPropertyInfo2 properties, string indent)
		{
			var info = new DEBUG_PROPERTY_INFO[1];
			uint fetched;
			while (properties.Next(1, info, out fetched) == 0)
			{
				Console.WriteLine(indent + info[0].bstrName + " (" + info[0].bstrType + ") = " + info[0].bstrValue);
				// Expandable values have their children enumerated with an empty filter and
				// printed one indent deeper, so the recursion follows the nesting of the values.
				if ((info[0].dwAttrib & enum_DBG_ATTRIB_FLAGS.DBG_ATTRIB_OBJ_IS_EXPANDABLE) != 0)
				{
					IEnumDebugPropertyInfo2 children;
					Guid none = Guid.Empty;
					info[0].pProperty.EnumChildren(Fields, 10, ref none, 0, null, 0, out children);
					ShowProperties(children, indent + "  ");
				}
			}
		}
	}
}
