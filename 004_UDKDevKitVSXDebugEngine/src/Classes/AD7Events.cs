/*
 * Builds each event the engine reports to the debugger and sends it through the engine's
 * EngineCallback. Every concrete event has a private constructor and a static Send, so callers
 * only fire an event and never keep it. The base class stores the event attributes and hands them
 * back in GetAttributes; the subclasses answer the extra questions their interface adds, such as
 * which breakpoints were hit or what text to print. The engine-create, program-create,
 * breakpoint-bound and program-destroy events go without a thread, and the others go on the
 * engine's one thread.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// An event of the engine with the attributes that tell the debugger how to handle it.
    /// </summary>
    internal abstract class AD7Event : IDebugEvent2
    {
        /// <summary>
        /// The flags that tell the debugger what kind of event this is: asynchronous events are
        /// only notices, async-stop events put the program into break mode, and synchronous events
        /// must be acknowledged by the debugger before the engine goes on.
        /// </summary>
        private readonly enum_EVENTATTRIBUTES attributes;

        protected AD7Event(enum_EVENTATTRIBUTES attributes)
        {
            this.attributes = attributes;
        }

        /// <summary>
        /// Sends the event under its interface's IID; the thread events go on the engine's one
        /// thread.
        /// </summary>
        protected static void Send(Engine engine, AD7Event eventObject, Type eventInterface, bool onThread = true)
        {
            // The IID is taken from the interface type's GUID attribute, so each Send must pass
            // the event interface its own class implements.
            engine.Callback.Send(eventObject, eventInterface.GUID, onThread ? engine.Thread : null);
        }

        int IDebugEvent2.GetAttributes(out uint eventAttributes)
        {
            eventAttributes = (uint)attributes;
            return Constants.S_OK;
        }
    }

    internal sealed class AD7EngineCreateEvent : AD7Event, IDebugEngineCreateEvent2
    {
        private readonly Engine engine;

        private AD7EngineCreateEvent(Engine engine) : base(enum_EVENTATTRIBUTES.EVENT_ASYNCHRONOUS)
        {
            this.engine = engine;
        }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7EngineCreateEvent(engine), typeof(IDebugEngineCreateEvent2), false);
        }

        int IDebugEngineCreateEvent2.GetEngine(out IDebugEngine2 engineObject)
        {
            // Hands back the engine this event was built with, which the debugger takes as the new
            // engine.
            engineObject = engine;
            return Constants.S_OK;
        }
    }

    internal sealed class AD7ProgramCreateEvent : AD7Event, IDebugProgramCreateEvent2
    {
        /// <summary>
        /// The program-create event carries nothing beyond its attributes; the debugger learns
        /// which program it is from the callback, which passes the engine as the program.
        /// </summary>
        private AD7ProgramCreateEvent() : base(enum_EVENTATTRIBUTES.EVENT_ASYNCHRONOUS) { }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7ProgramCreateEvent(), typeof(IDebugProgramCreateEvent2), false);
        }
    }

    internal sealed class AD7ThreadCreateEvent : AD7Event, IDebugThreadCreateEvent2
    {
        private AD7ThreadCreateEvent() : base(enum_EVENTATTRIBUTES.EVENT_ASYNCHRONOUS) { }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7ThreadCreateEvent(), typeof(IDebugThreadCreateEvent2));
        }
    }

    internal sealed class AD7LoadCompleteEvent : AD7Event, IDebugLoadCompleteEvent2
    {
        /// <summary>
        /// The load-complete, entry-point, step-complete, break and breakpoint events are stopping
        /// events, so the debugger enters break mode when one of them arrives.
        /// </summary>
        private AD7LoadCompleteEvent() : base(enum_EVENTATTRIBUTES.EVENT_ASYNC_STOP) { }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7LoadCompleteEvent(), typeof(IDebugLoadCompleteEvent2));
        }
    }

    /// <summary>
    /// The game's first stop: the debugger binds its breakpoints and continues.
    /// </summary>
    internal sealed class AD7EntryPointEvent : AD7Event, IDebugEntryPointEvent2
    {
        private AD7EntryPointEvent() : base(enum_EVENTATTRIBUTES.EVENT_ASYNC_STOP) { }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7EntryPointEvent(), typeof(IDebugEntryPointEvent2));
        }
    }

    internal sealed class AD7StepCompleteEvent : AD7Event, IDebugStepCompleteEvent2
    {
        private AD7StepCompleteEvent() : base(enum_EVENTATTRIBUTES.EVENT_ASYNC_STOP) { }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7StepCompleteEvent(), typeof(IDebugStepCompleteEvent2));
        }
    }

    internal sealed class AD7BreakEvent : AD7Event, IDebugBreakEvent2
    {
        private AD7BreakEvent() : base(enum_EVENTATTRIBUTES.EVENT_ASYNC_STOP) { }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7BreakEvent(), typeof(IDebugBreakEvent2));
        }
    }

    internal sealed class AD7BreakpointEvent : AD7Event, IDebugBreakpointEvent2
    {
        private readonly IDebugBoundBreakpoint2[] breakpoints;

        private AD7BreakpointEvent(IDebugBoundBreakpoint2[] breakpoints) : base(enum_EVENTATTRIBUTES.EVENT_ASYNC_STOP)
        {
            this.breakpoints = breakpoints;
        }

        public static void Send(Engine engine, IList<BoundBreakpoint> breakpoints)
        {
            // Copies the list into an array, so the event keeps its own set of breakpoints even if
            // the caller's list changes after the event is sent.
            Send(engine, new AD7BreakpointEvent(new List<IDebugBoundBreakpoint2>(breakpoints).ToArray()), typeof(IDebugBreakpointEvent2));
        }

        int IDebugBreakpointEvent2.EnumBreakpoints(out IEnumDebugBoundBreakpoints2 enumObject)
        {
            // Each call gives a new enumerator over the same array, starting at its first
            // breakpoint.
            enumObject = new AD7BoundBreakpointsEnum(breakpoints);
            return Constants.S_OK;
        }
    }

    internal sealed class AD7BreakpointBoundEvent : AD7Event, IDebugBreakpointBoundEvent2
    {
        private readonly PendingBreakpoint pendingBreakpoint;
        private readonly BoundBreakpoint boundBreakpoint;

        private AD7BreakpointBoundEvent(PendingBreakpoint pendingBreakpoint, BoundBreakpoint boundBreakpoint)
            : base(enum_EVENTATTRIBUTES.EVENT_ASYNCHRONOUS)
        {
            this.pendingBreakpoint = pendingBreakpoint;
            this.boundBreakpoint = boundBreakpoint;
        }

        public static void Send(Engine engine, PendingBreakpoint pendingBreakpoint, BoundBreakpoint boundBreakpoint)
        {
            Send(engine, new AD7BreakpointBoundEvent(pendingBreakpoint, boundBreakpoint), typeof(IDebugBreakpointBoundEvent2), false);
        }

        int IDebugBreakpointBoundEvent2.GetPendingBreakpoint(out IDebugPendingBreakpoint2 pending)
        {
            pending = pendingBreakpoint;
            return Constants.S_OK;
        }

        int IDebugBreakpointBoundEvent2.EnumBoundBreakpoints(out IEnumDebugBoundBreakpoints2 enumObject)
        {
            // The bound event always carries exactly one bound breakpoint, wrapped in a one-item
            // array for the enumerator.
            enumObject = new AD7BoundBreakpointsEnum(new IDebugBoundBreakpoint2[] { boundBreakpoint });
            return Constants.S_OK;
        }
    }

    internal sealed class AD7ProgramDestroyEvent : AD7Event, IDebugProgramDestroyEvent2
    {
        /// <summary>
        /// Synchronous, so the debugger must acknowledge the end of the program before the engine
        /// goes on.
        /// </summary>
        private AD7ProgramDestroyEvent() : base(enum_EVENTATTRIBUTES.EVENT_SYNCHRONOUS) { }

        public static void Send(Engine engine)
        {
            Send(engine, new AD7ProgramDestroyEvent(), typeof(IDebugProgramDestroyEvent2), false);
        }

        int IDebugProgramDestroyEvent2.GetExitCode(out uint exitCode)
        {
            // Reports exit code 0 for every end of the program.
            exitCode = 0;
            return Constants.S_OK;
        }
    }

    /// <summary>
    /// A line of the game's log for the debugger's output window.
    /// </summary>
    internal sealed class AD7OutputStringEvent : AD7Event, IDebugOutputStringEvent2
    {
        private readonly string text;

        private AD7OutputStringEvent(string text) : base(enum_EVENTATTRIBUTES.EVENT_ASYNCHRONOUS)
        {
            this.text = text;
        }

        public static void Send(Engine engine, string text)
        {
            Send(engine, new AD7OutputStringEvent(text), typeof(IDebugOutputStringEvent2));
        }

        int IDebugOutputStringEvent2.GetString(out string outputText)
        {
            // Appends a line break so that each log line sent appears on its own line in the
            // output window.
            outputText = text + Environment.NewLine;
            return Constants.S_OK;
        }
    }
}
