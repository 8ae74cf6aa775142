/*
 * Exposes a COM-visible program provider that reports no processes or programs of its own. Process
 * data queries write a trace line and answer S_FALSE, and program node lookups fail with
 * E_NOTIMPL. Locale changes and event-watch requests are accepted with S_OK without keeping any
 * state, so calls may come in any order.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Debugger.Interop;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// ComVisible and the fixed Guid give the class a stable COM identity through which it can be
    /// created.
    /// </summary>
    [ComVisible(true)]
    [Guid("C480698C-792C-4619-8640-FA93F291BF01")]
    public class ProgramProvider : IDebugProgramProvider2
    {
        /// <summary>
        /// COM activation needs this public parameterless constructor; it only writes a trace line.
        /// </summary>
        public ProgramProvider()
        {
            Trace.WriteLine("Program Provider: new class.");
        }

        int IDebugProgramProvider2.GetProviderProcessData(enum_PROVIDER_FLAGS Flags, IDebugDefaultPort2 port,
                                                          AD_PROCESS_ID ProcessId, CONST_GUID_ARRAY EngineFilter,
                                                          PROVIDER_PROCESS_DATA[] processArray)
        {
            Trace.WriteLine("IDebugProgramProvider2::GetProviderProcessData");
            // S_FALSE reports success while leaving processArray unfilled.
            return Definitions.Constants.S_FALSE;
        }

        int IDebugProgramProvider2.GetProviderProgramNode(enum_PROVIDER_FLAGS Flags, IDebugDefaultPort2 port,
                                                          AD_PROCESS_ID ProcessId, ref System.Guid guidEngine,
                                                          ulong programId,
                                                          out IDebugProgramNode2 programNode)
        {
            // The out parameter must be assigned even on failure; null pairs with E_NOTIMPL so no
            // node is returned.
            programNode = null;
            return Definitions.Constants.E_NOTIMPL;
        }

        int IDebugProgramProvider2.SetLocale(ushort wLangID)
        {
            return Definitions.Constants.S_OK;
        }

        int IDebugProgramProvider2.WatchForProviderEvents(enum_PROVIDER_FLAGS Flags, IDebugDefaultPort2 port,
                                                          AD_PROCESS_ID ProcessId, CONST_GUID_ARRAY EngineFilter,
                                                          ref System.Guid guidLaunchingEngine,
                                                          IDebugPortNotify2 ad7EventCallback)
        {
            // The callback is not stored, so this class sends it no events.
            return Definitions.Constants.S_OK;
        }
    }
}
