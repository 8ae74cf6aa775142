/*
 * Describes to the debugger where a bound breakpoint sits and in which program and thread it
 * applies, filling only the fields the caller asks for.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// Where a breakpoint is bound: a line range of a class, or no place at all for the game's
    /// break on None.
    /// </summary>
    internal class BreakpointResolution : IDebugBreakpointResolution2
    {
        private readonly Engine engine;

        public BreakpointResolution(Engine engine, DocumentContext documentContext)
        {
            this.engine = engine;
            DocumentContext = documentContext;
        }

        public DocumentContext DocumentContext { get; private set; }

        public int GetBreakpointType(enum_BP_TYPE[] breakpointType)
        {
            breakpointType[0] = enum_BP_TYPE.BPT_CODE;
            return Constants.S_OK;
        }

        public int GetResolutionInfo(enum_BPRESI_FIELDS fields, BP_RESOLUTION_INFO[] resolutionInfo)
        {
            // Starts with no field marked valid; each block below adds its flag only after it has
            // set the matching member, so the caller reads only what was filled.
            resolutionInfo[0].dwFields = 0;
            // A resolution without a document context, such as break on None, reports no location
            // at all.
            if ((fields & enum_BPRESI_FIELDS.BPRESI_BPRESLOCATION) != 0 && DocumentContext != null)
            {
                var codeContext = new MemoryAddress(engine, 0);
                codeContext.SetDocumentContext(DocumentContext);
                resolutionInfo[0].bpResLocation.bpType = (uint)enum_BP_TYPE.BPT_CODE;
                // The location is passed as a raw COM interface pointer because the union member
                // is an IntPtr; the pointer is to a code context that carries this resolution's
                // document context.
                resolutionInfo[0].bpResLocation.unionmember1 = Marshal.GetComInterfaceForObject(codeContext, typeof(IDebugCodeContext2));
                resolutionInfo[0].dwFields |= enum_BPRESI_FIELDS.BPRESI_BPRESLOCATION;
            }
            if ((fields & enum_BPRESI_FIELDS.BPRESI_PROGRAM) != 0)
            {
                resolutionInfo[0].pProgram = engine;
                resolutionInfo[0].dwFields |= enum_BPRESI_FIELDS.BPRESI_PROGRAM;
            }
            if ((fields & enum_BPRESI_FIELDS.BPRESI_THREAD) != 0)
            {
                resolutionInfo[0].pThread = engine.Thread;
                resolutionInfo[0].dwFields |= enum_BPRESI_FIELDS.BPRESI_THREAD;
            }
            return Constants.S_OK;
        }
    }
}
