/*
 * Presents the game's script as a single debugger thread with the fixed id 1. EnumFrameInfo turns
 * the engine's last call stack into frame infos, one StackFrame per entry, in the stack's order.
 * The other members report the engine's name and the fixed id, or refuse the request.
 */
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Classes;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// The game's one script thread; its frames are the call stack of the last stop.
    /// </summary>
    internal class Thread : IDebugThread2
    {
        private const uint ThreadId = 1;
        private readonly Engine engine;

        public Thread(Engine engine)
        {
            this.engine = engine;
        }

        public int EnumFrameInfo(enum_FRAMEINFO_FLAGS fields, uint radix, out IEnumDebugFrameInfo2 enumObject)
        {
            // Read at each call; a null stack yields an empty list of frames.
            var callStack = engine.DebugContext.CallStacks;
            var frames = new FRAMEINFO[callStack == null ? 0 : callStack.Count];
            for (int i = 0; i < frames.Length; i++)
            {
                // True is passed only for index 0, the first entry of the stack.
                new StackFrame(callStack[i], i == 0, engine, this).SetFrameInfo(fields, out frames[i]);
            }
            enumObject = new AD7FrameInfoEnum(frames);
            return Constants.S_OK;
        }

        public int GetName(out string name)
        {
            // The thread takes the engine's display name, the same string GetThreadProperties
            // reports.
            name = ResourceStrings.EngineName;
            return Constants.S_OK;
        }

        public int GetProgram(out IDebugProgram2 program)
        {
            // The engine object itself is the program.
            program = engine;
            return Constants.S_OK;
        }

        public int GetThreadId(out uint threadId)
        {
            threadId = ThreadId;
            return Constants.S_OK;
        }

        public int GetThreadProperties(enum_THREADPROPERTY_FIELDS fields, THREADPROPERTIES[] properties)
        {
            properties[0].dwThreadId = ThreadId;
            properties[0].bstrName = ResourceStrings.EngineName;
            // Only the id and name are filled, whatever fields were requested.
            properties[0].dwFields = enum_THREADPROPERTY_FIELDS.TPF_ID | enum_THREADPROPERTY_FIELDS.TPF_NAME;
            return Constants.S_OK;
        }

        public int CanSetNextStatement(IDebugStackFrame2 stackFrame, IDebugCodeContext2 codeContext)
        {
            // S_FALSE tells the debugger the next statement cannot be moved.
            return Constants.S_FALSE;
        }

        public int SetNextStatement(IDebugStackFrame2 stackFrame, IDebugCodeContext2 codeContext)
        {
            return Constants.E_NOTIMPL;
        }

        public int Suspend(out uint suspendCount)
        {
            suspendCount = 0;
            return Constants.E_NOTIMPL;
        }

        public int Resume(out uint suspendCount)
        {
            suspendCount = 0;
            return Constants.E_NOTIMPL;
        }

        public int SetThreadName(string name)
        {
            return Constants.E_NOTIMPL;
        }

        public int GetLogicalThread(IDebugStackFrame2 stackFrame, out IDebugLogicalThread2 logicalThread)
        {
            logicalThread = null;
            return Constants.E_NOTIMPL;
        }
    }
}
