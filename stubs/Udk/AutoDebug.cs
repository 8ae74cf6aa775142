// Stand-in for the game's debugger interface (udk.exe -autodebug): it plays the game of a small
// script (AutoDebugScript.txt beside this program) over the debug engine's two pipes, as the game
// does through its debugger interface. It stops at once at the script's first line and then obeys
// the engine's commands (pipe UnrealScriptDebuggerCommands); each stop, and everything else it
// reports, goes to the engine as one event line (pipe UnrealScriptDebuggerEvents, in the format
// UDKConduitEventsListener documents). The script plays in a loop, one line per tick, as a game
// runs its ticks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UDKDevKitVSXCore.Classes;

namespace Udk
{
	public class AutoDebug
	{
		private const int TickMilliseconds = 50;

		private enum Mode { Stopped, Running, StepInto, StepOver, StepOut }

		private class Variable
		{
			public string Name;
			public string Value;
			public List<Variable> Children = new List<Variable>();
		}

		private class Frame
		{
			public string Function;
			public string Object;
			public int Line;
			public List<Variable> Locals = new List<Variable>();

			public string ClassPath
			{
				get { return Function.Substring(0, Function.LastIndexOf('.')); }
			}
		}

		private class CommandListener : IpcCommandListener
		{
			private readonly AutoDebug game;

			public CommandListener(AutoDebug game) : base("UnrealScriptDebuggerCommands")
			{
				this.game = game;
			}

			protected override void OnProcessCommand(string command)
			{
				game.OnCommand(command);
			}

			protected override void OnClose()
			{
				game.OnCommand("stopdebugging");
			}
		}

		private class EventSender : IpcCommandSender
		{
			public EventSender() : base("UnrealScriptDebuggerEvents") { }

			public void Line(string line)
			{
				Send(line);
			}
		}

		private readonly object sync = new object();
		private readonly List<string[]> script;
		private readonly List<Frame> stack = new List<Frame>();
		private readonly Dictionary<string, List<Variable>> globals = new Dictionary<string, List<Variable>>();
		private readonly HashSet<string> breakpoints = new HashSet<string>();
		private readonly List<string> watches = new List<string>();
		private readonly EventSender events = new EventSender();
		private CommandListener commands;
		private int next;
		private string warning;
		private Mode mode = Mode.Stopped;
		private int startDepth;
		private bool breakRequested;
		private bool breakOnNone;
		private bool ended;

		/// <summary>
		/// Script lines are tab-separated; empty lines and lines starting with # are skipped.
		/// </summary>
		private AutoDebug(IEnumerable<string> scriptLines)
		{
			script = scriptLines.Where(line => line.Trim().Length > 0 && !line.StartsWith("#")).Select(line => line.Split('\t')).ToList();
		}

		/// <summary>
		/// Plays the script until the debugger detaches.
		/// </summary>
		public static void Play(string scriptPath)
		{
			new AutoDebug(File.ReadAllLines(scriptPath)).Run();
		}

		private void Run()
		{
			commands = new CommandListener(this);
			lock (sync)
			{
				NextLine();
				SendStop();
				while (!ended)
				{
					if (mode == Mode.Stopped)
					{
						Monitor.Wait(sync);
						continue;
					}
					Monitor.Wait(sync, TickMilliseconds);
					if (mode == Mode.Stopped || ended)
						continue;
					NextLine();
					if (warning != null)
						Send("AddLineToLog", "ScriptWarning: " + warning);
					if (ShouldStop())
					{
						mode = Mode.Stopped;
						breakRequested = false;
						SendStop();
					}
				}
			}
		}

		private Frame Current
		{
			get { return stack[stack.Count - 1]; }
		}

		/// <summary>
		/// Plays the script up to its next line: "call Package.Class.Function Object" enters a
		/// function, "return" leaves it, "local name value" and "global name value" set a variable
		/// of the function or of its object (a name "A>B" is the entry B inside A), "line n
		/// [warning]" runs line n of the function, where the warning says it accessed None. After
		/// the last line the script starts again.
		/// </summary>
		private void NextLine()
		{
			while (true)
			{
				if (next == script.Count)
				{
					next = 0;
					stack.Clear();
				}
				string[] entry = script[next++];
				switch (entry[0])
				{
					case "call":
						stack.Add(new Frame { Function = entry[1], Object = entry[2] });
						break;
					case "return":
						stack.RemoveAt(stack.Count - 1);
						break;
					case "local":
						Set(Current.Locals, entry[1], entry[2]);
						break;
					case "global":
						if (!globals.ContainsKey(Current.Object))
							globals[Current.Object] = new List<Variable>();
						Set(globals[Current.Object], entry[1], entry[2]);
						break;
					case "line":
						Current.Line = int.Parse(entry[1]);
						warning = entry.Length > 2 ? entry[2] : null;
						return;
				}
			}
		}

		private static void Set(List<Variable> variables, string path, string value)
		{
			Variable variable = null;
			foreach (string name in path.Split('>'))
			{
				variable = variables.FirstOrDefault(v => v.Name == name);
				if (variable == null)
					variables.Add(variable = new Variable { Name = name });
				variables = variable.Children;
			}
			variable.Value = value;
		}

		private bool ShouldStop()
		{
			int depth = stack.Count;
			return breakRequested || mode == Mode.StepInto
				|| (mode == Mode.StepOver && depth <= startDepth) || (mode == Mode.StepOut && depth < startDepth)
				|| breakpoints.Contains(Current.ClassPath.ToUpperInvariant() + " " + Current.Line)
				|| (warning != null && breakOnNone);
		}

		private void Send(params object[] fields)
		{
			events.Line(string.Join("\t", fields));
		}

		/// <summary>
		/// A full stop: the innermost frame, its variables, the call stack, then the stop signal.
		/// </summary>
		private void SendStop()
		{
			SendFrame(0);
			Send("CallStackClear");
			foreach (Frame frame in stack)
				Send("CallStackAdd", frame.Function);
			Send("ShowDllForm");
		}

		/// <summary>
		/// Shows frame n (0 is the innermost): its class, line and object, and its three lists.
		/// </summary>
		private void SendFrame(int n)
		{
			Frame frame = stack[stack.Count - 1 - n];
			Send("EditorLoadClass", frame.ClassPath);
			Send("EditorGotoLine", frame.Line, 1);
			Send("SetCurrentObjectName", frame.Object);
			SendLists(frame, 1, 0, 2);
		}

		private void SendLists(Frame frame, params int[] kinds)
		{
			foreach (int kind in kinds)
				Send("LockList", kind);
			foreach (int kind in kinds)
				Send("ClearAWatch", kind);
			foreach (int kind in kinds)
			{
				int id = 0;
				if (kind == 0)
					frame.Locals.ForEach(v => SendVariable(kind, -1, v.Name, v, ref id));
				else if (kind == 1 && globals.ContainsKey(frame.Object))
					globals[frame.Object].ForEach(v => SendVariable(kind, -1, v.Name, v, ref id));
				else if (kind == 2)
					watches.ForEach(w => SendVariable(kind, -1, w, Find(frame, w), ref id));
			}
			foreach (int kind in kinds)
				Send("UnlockList", kind);
		}

		private void SendVariable(int kind, int parent, string name, Variable variable, ref int id)
		{
			int own = id++;
			Send("AddAWatch", kind, own, parent, name, variable == null ? "Error: unknown variable" : variable.Value);
			if (variable != null)
				foreach (Variable child in variable.Children)
					SendVariable(kind, own, child.Name, child, ref id);
		}

		/// <summary>
		/// A watch names a variable of the frame or of its object, without its type.
		/// </summary>
		private Variable Find(Frame frame, string expression)
		{
			var all = new List<Variable>(frame.Locals);
			if (globals.ContainsKey(frame.Object))
				all.AddRange(globals[frame.Object]);
			for (int i = 0; i < all.Count; i++)
			{
				if (string.Equals(all[i].Name.Split(new[] { " ( " }, StringSplitOptions.None)[0], expression, StringComparison.OrdinalIgnoreCase))
					return all[i];
				all.AddRange(all[i].Children);
			}
			return null;
		}

		/// <summary>
		/// One command of the debugger: a command word, then its arguments.
		/// </summary>
		private void OnCommand(string command)
		{
			lock (sync)
			{
				string[] words = command.Split(new[] { ' ' }, 2);
				string argument = words.Length > 1 ? words[1] : string.Empty;
				string[] arguments = argument.Split(' ');
				switch (words[0].ToLowerInvariant())
				{
					case "go":
						Resume(Mode.Running);
						break;
					case "stepinto":
						Resume(Mode.StepInto);
						break;
					case "stepover":
						Resume(Mode.StepOver);
						break;
					case "stepoutof":
						Resume(Mode.StepOut);
						break;
					case "break":
						breakRequested = mode != Mode.Stopped;
						break;
					case "addbreakpoint":
						breakpoints.Add(arguments[0].ToUpperInvariant() + " " + arguments[1]);
						Send("AddBreakpoint", arguments[0].ToUpperInvariant(), arguments[1]);
						break;
					case "removebreakpoint":
						breakpoints.Remove(arguments[0].ToUpperInvariant() + " " + arguments[1]);
						Send("RemoveBreakpoint", arguments[0].ToUpperInvariant(), arguments[1]);
						break;
					case "breakonnone":
						breakOnNone = argument == "1";
						break;
					case "addwatch":
						watches.Add(argument);
						RefreshWatches();
						break;
					case "removewatch":
						watches.Remove(argument);
						RefreshWatches();
						break;
					case "clearwatch":
						watches.Clear();
						RefreshWatches();
						break;
					case "changestack":
						if (mode == Mode.Stopped)
							SendFrame(int.Parse(argument));
						break;
					case "stopdebugging":
						if (!ended)
						{
							ended = true;
							Send("AddLineToLog", "Log: Detaching UnrealScript Debugger (currently detached)");
							events.Line("Close");
							events.Close();
							commands.StopListening();
						}
						break;
				}
				Monitor.PulseAll(sync);
			}
		}

		private void Resume(Mode newMode)
		{
			if (mode == Mode.Stopped)
			{
				mode = newMode;
				startDepth = stack.Count;
			}
		}

		private void RefreshWatches()
		{
			if (mode == Mode.Stopped)
				SendLists(Current, 2);
		}
	}
}
