using System;
using System.Diagnostics;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;
using UDKDevKitVSXDebugEngine.Exceptions;

namespace UDKDevKitVSXDebugEngine.Utils
{
    /// <summary>
    /// Helpers for HRESULTs and process identities.
    /// </summary>
    public static class Core
    {
        /// <summary>
        /// The GUID identity of the program's process, or an empty GUID when the process has
        /// another kind of identity.
        /// </summary>
        public static Guid GetProcessId(IDebugProgram2 program)
        {
            IDebugProcess2 process;
            RequireOk(program.GetProcess(out process));
            return GetProcessId(process);
        }

        public static Guid GetProcessId(IDebugProcess2 process)
        {
            var id = new AD_PROCESS_ID[1];
            RequireOk(process.GetPhysicalProcessId(id));
            return id[0].ProcessIdType == (uint)enum_AD_PROCESS_ID.AD_PROCESS_ID_GUID ? id[0].guidProcessId : Guid.Empty;
        }

        /// <summary>
        /// Throws a <see cref="ComponentException"/> carrying hr unless it is S_OK.
        /// </summary>
        public static void CheckOk(int hr)
        {
            if (hr != Constants.S_OK)
            {
                throw new ComponentException(hr);
            }
        }

        /// <summary>
        /// Throws unless hr is S_OK: a call that must not fail has failed.
        /// </summary>
        public static void RequireOk(int hr)
        {
            if (hr != Constants.S_OK)
            {
                throw new InvalidOperationException("HRESULT 0x" + hr.ToString("X8"));
            }
        }

        /// <summary>
        /// Traces an exception that no caller expected and turns it into E_FAIL.
        /// </summary>
        public static int UnexpectedException(this Exception e)
        {
            Trace.WriteLine("Unexpected exception: " + e);
            return Constants.E_FAIL;
        }
    }
}
