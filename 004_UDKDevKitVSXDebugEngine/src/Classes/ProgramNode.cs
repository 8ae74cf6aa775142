/*
 * Answers the debugger's questions about the game's program: which engine debugs it, which process
 * it belongs to (identified by a GUID rather than a system process id), and what it is called. The
 * older V7 members and the host name are not offered and return E_NOTIMPL.
 */
using System;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// The game's program as the engine registers it on the port: it names this engine, so the
    /// debugger attaches the engine to it, and the process identity the launch gave.
    /// </summary>
    internal class ProgramNode : IDebugProgramNode2
    {
        private readonly Guid processId;

        public ProgramNode(Guid processId)
        {
            this.processId = processId;
        }

        public int GetEngineInfo(out string engineName, out Guid engineGuid)
        {
            engineName = ResourceStrings.EngineName;
            // The GUID comes from Engine.EngineGuidId, so the debugger matches this program to
            // this engine.
            engineGuid = new Guid(Engine.EngineGuidId);
            return Constants.S_OK;
        }

        public int GetHostPid(AD_PROCESS_ID[] hostProcessId)
        {
            // Marks the identity as a GUID, so the debugger reads guidProcessId rather than the
            // numeric process id member.
            hostProcessId[0].ProcessIdType = (uint)enum_AD_PROCESS_ID.AD_PROCESS_ID_GUID;
            hostProcessId[0].guidProcessId = processId;
            return Constants.S_OK;
        }

        public int GetHostName(enum_GETHOSTNAME_TYPE hostNameType, out string hostName)
        {
            hostName = null;
            return Constants.E_NOTIMPL;
        }

        public int GetProgramName(out string programName)
        {
            // The program is reported under the same name as the engine.
            programName = ResourceStrings.EngineName;
            return Constants.S_OK;
        }

        int IDebugProgramNode2.Attach_V7(IDebugProgram2 pMDMProgram, IDebugEventCallback2 pCallback, uint dwReason)
        {
            return Constants.E_NOTIMPL;
        }

        int IDebugProgramNode2.DetachDebugger_V7()
        {
            return Constants.E_NOTIMPL;
        }

        int IDebugProgramNode2.GetHostMachineName_V7(out string hostMachineName)
        {
            hostMachineName = null;
            return Constants.E_NOTIMPL;
        }
    }
}
