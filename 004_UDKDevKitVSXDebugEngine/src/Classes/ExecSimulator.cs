using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.VisualStudio.Debugger.Interop;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// Turns the game's events (<see cref="UDKConduitEventsListener"/>) into the state of the
    /// <see cref="DebugContext"/> and into the debugger's events. Events that come before the
    /// debugger resumed the process wait until it has.
    /// </summary>
    internal class ExecSimulator
    {
        private readonly Engine engine;
        private readonly object sync = new object();
        private readonly List<Action> deferred = new List<Action>();
        private readonly Dictionary<int, WatchEntry>[] watchIds = { new Dictionary<int, WatchEntry>(), new Dictionary<int, WatchEntry>(), new Dictionary<int, WatchEntry>() };
        private readonly List<WatchEntry>[] watchLists = new List<WatchEntry>[3];
        private string classPath;
        private List<string> callStack;
        private bool resumed;
        private bool started;
        private bool destroyed;

        public ExecSimulator(Engine engine)
        {
            this.engine = engine;
        }

        public void RaiseDebugEventsOnResumeProcess()
        {
            lock (sync)
            {
                AD7ThreadCreateEvent.Send(engine);
                AD7LoadCompleteEvent.Send(engine);
                resumed = true;
                deferred.ForEach(raise => raise());
                deferred.Clear();
            }
        }

        public void RaiseDebugEventsOnTerminateProcess()
        {
            lock (sync)
            {
                if (!destroyed)
                {
                    destroyed = true;
                    AD7ProgramDestroyEvent.Send(engine);
                }
            }
        }

        /// <summary>
        /// Sends addwatch and waits until the game has sent its user watches again; false when
        /// it did not in time (the game only answers while it is stopped).
        /// </summary>
        internal bool RequestWatch(string expression, int millisecondsTimeout)
        {
            lock (sync)
            {
                engine.VSCommandSender.AddWatch(expression);
                return System.Threading.Monitor.Wait(sync, millisecondsTimeout);
            }
        }

        private void Raise(Action raise)
        {
            if (resumed)
                raise();
            else
                deferred.Add(raise);
        }

        /// <summary>
        /// One event line of the game, split at its tabs.
        /// </summary>
        internal void OnGameEvent(string[] fields)
        {
            lock (sync)
            {
                var context = engine.DebugContext;
                switch (fields[0])
                {
                    case "EditorLoadClass":
                        classPath = fields[1];
                        break;
                    case "EditorGotoLine":
                        context.DocumentContext = DocumentContext.FromGame(engine.SourcePath, classPath, int.Parse(fields[1]));
                        break;
                    case "ClearAWatch":
                        int kind = int.Parse(fields[1]);
                        watchIds[kind].Clear();
                        watchLists[kind] = new List<WatchEntry>();
                        break;
                    case "AddAWatch":
                        var ids = watchIds[int.Parse(fields[1])];
                        var entry = new WatchEntry(fields[4], fields[5]);
                        ids[int.Parse(fields[2])] = entry;
                        int parent = int.Parse(fields[3]);
                        (parent == -1 ? watchLists[int.Parse(fields[1])] : ids[parent].Children).Add(entry);
                        break;
                    case "UnlockList":
                        switch (fields[1])
                        {
                            case "0": context.Locals = watchLists[0]; break;
                            case "1": context.Globals = watchLists[1]; break;
                            default:
                                context.Watches = watchLists[2];
                                System.Threading.Monitor.PulseAll(sync);
                                break;
                        }
                        break;
                    case "CallStackClear":
                        callStack = new List<string>();
                        break;
                    case "CallStackAdd":
                        // The game sends the outermost function first; the frames read the
                        // innermost first.
                        callStack.Insert(0, fields[1]);
                        break;
                    case "ShowDllForm":
                        if (callStack != null)
                        {
                            context.CallStacks = callStack;
                            callStack = null;
                            // Decided on its own thread: a breakpoint condition may ask the
                            // game for a watch, whose answer comes on this one.
                            Raise(() => _ = Task.Run(() => { lock (sync) RaiseStop(); }));
                        }
                        break;
                    case "AddLineToLog":
                        Raise(() => AD7OutputStringEvent.Send(engine, fields[1]));
                        break;
                }
            }
        }

        /// <summary>
        /// Tells the debugger why the game stopped: its first stop is the entry point, a stop
        /// after a step completes it, a stop on an enabled breakpoint whose condition and pass
        /// count hold is a breakpoint (one that does not hold lets the game go on), any other
        /// stop is a break.
        /// </summary>
        private void RaiseStop()
        {
            if (!started)
            {
                started = true;
                AD7EntryPointEvent.Send(engine);
                return;
            }
            if (!engine.IsContinueOnGo)
            {
                AD7StepCompleteEvent.Send(engine);
                return;
            }

            var document = engine.DebugContext.DocumentContext;
            var hits = engine.FindAllBoundExceptions().Where(bp => bp.BelongTo(document.ClassName, document.CurrentDebuggingStatementLine)).ToList();
            var raised = hits.Where(bp =>
            {
                IDebugBoundBreakpoint2 bound = bp;
                uint hitCount;
                var state = new enum_BP_STATE[1];
                bound.GetHitCount(out hitCount);
                bound.SetHitCount(hitCount + 1);
                bound.GetState(state);
                return state[0] == enum_BP_STATE.BPS_ENABLED && bp.ShouldBeRaised;
            }).ToList();

            if (raised.Count > 0)
                AD7BreakpointEvent.Send(engine, raised);
            else if (hits.Count > 0)
                engine.VSCommandSender.Continue();
            else
                AD7BreakEvent.Send(engine);
        }
    }
}
