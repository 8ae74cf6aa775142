// Stand-in for the session debug manager's event callback: it queues every event of the engine in
// the order it came (events come on the engine's threads) and continues synchronous events on the
// engine that sent them, as the session debug manager does once it has handled them.
using System;
using System.Collections.Concurrent;
using System.Linq;
using Microsoft.VisualStudio.Debugger.Interop;

namespace DebugSessionManager
{
	public class DebugEventCallback : IDebugEventCallback2
	{
		/// <summary>
		/// The events the engine sends, to name them by their interface.
		/// </summary>
		private static readonly Type[] EventTypes =
		{
			typeof(IDebugEngineCreateEvent2), typeof(IDebugProgramCreateEvent2), typeof(IDebugThreadCreateEvent2),
			typeof(IDebugLoadCompleteEvent2), typeof(IDebugEntryPointEvent2), typeof(IDebugBreakpointBoundEvent2),
			typeof(IDebugBreakpointEvent2), typeof(IDebugStepCompleteEvent2), typeof(IDebugBreakEvent2),
			typeof(IDebugOutputStringEvent2), typeof(IDebugProgramDestroyEvent2),
		};

		private readonly BlockingCollection<DebugEvent> events = new BlockingCollection<DebugEvent>();

		public int Event(IDebugEngine2 engine, IDebugProcess2 process, IDebugProgram2 program, IDebugThread2 thread, IDebugEvent2 eventObject, ref Guid iidEvent, uint attributes)
		{
			Guid iid = iidEvent;
			Type type = EventTypes.FirstOrDefault(t => t.GUID == iid);
			events.Add(new DebugEvent { Name = type == null ? iid.ToString() : type.Name.Substring(6, type.Name.Length - 7), Event = eventObject, Thread = thread });
			if ((attributes & (uint)enum_EVENTATTRIBUTES.EVENT_SYNCHRONOUS) != 0)
				engine.ContinueFromSynchronousEvent(eventObject);
			return 0;
		}

		/// <summary>
		/// The next event, or null after the timeout.
		/// </summary>
		public DebugEvent Next(int millisecondsTimeout)
		{
			DebugEvent next;
			return events.TryTake(out next, millisecondsTimeout) ? next : null;
		}
	}

	/// <summary>
	/// One event: its name (the interface without IDebug and 2, e.g. BreakpointEvent) and object.
	/// </summary>
	public class DebugEvent
	{
		public string Name;
		public IDebugEvent2 Event;
		public IDebugThread2 Thread;
	}
}
