using System;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Utils;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// Sends the engine's events to the debugger's event callback, with the engine as the
    /// program.
    /// </summary>
    internal class EngineCallback
    {
        private readonly Engine engine;
        private readonly IDebugEventCallback2 callback;

        public EngineCallback(Engine engine, IDebugEventCallback2 callback)
        {
            this.engine = engine;
            this.callback = callback;
        }

        public void Send(IDebugEvent2 eventObject, Guid iidEvent, IDebugThread2 thread)
        {
            uint attributes;
            Core.RequireOk(eventObject.GetAttributes(out attributes));
            Core.RequireOk(callback.Event(engine, null, engine, thread, eventObject, ref iidEvent, attributes));
        }
    }
}
