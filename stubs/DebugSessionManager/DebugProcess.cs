// Stand-in for the session debug manager's process object: it carries the GUID identity the engine
// gave it and the port it lives on.
using System;
using Microsoft.VisualStudio.Debugger.Interop;

namespace DebugSessionManager
{
	public class DebugProcess : IDebugProcess2
	{
		private const int S_OK = 0;
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private readonly IDebugPort2 port;
		private readonly Guid processId;

		public DebugProcess(IDebugPort2 port, Guid processId)
		{
			this.port = port;
			this.processId = processId;
		}

		public int GetPhysicalProcessId(AD_PROCESS_ID[] id)
		{
			id[0].ProcessIdType = (uint)enum_AD_PROCESS_ID.AD_PROCESS_ID_GUID;
			id[0].guidProcessId = processId;
			return S_OK;
		}

		public int GetProcessId(out Guid id) { id = processId; return S_OK; }

		public int GetPort(out IDebugPort2 processPort) { processPort = port; return S_OK; }

		public int GetInfo(enum_PROCESS_INFO_FIELDS fields, PROCESS_INFO[] info) { return E_NOTIMPL; }

		public int EnumPrograms(out IEnumDebugPrograms2 programs) { programs = null; return E_NOTIMPL; }

		/// <summary>
		/// Any name type gives the fixed "udk.exe" in this stub, whereas Visual Studio's process
		/// object names the actual process in the form the type asks for.
		/// </summary>
		public int GetName(enum_GETNAME_TYPE type, out string name) { name = "udk.exe"; return S_OK; }

		public int GetServer(out IDebugCoreServer2 server) { server = null; return E_NOTIMPL; }

		public int Terminate() { return E_NOTIMPL; }

		public int Attach(IDebugEventCallback2 callback, Guid[] engines, uint count, int[] results) { return E_NOTIMPL; }

		public int CanDetach() { return E_NOTIMPL; }

		public int Detach() { return E_NOTIMPL; }

		public int GetAttachedSessionName(out string name) { name = null; return E_NOTIMPL; }

		public int EnumThreads(out IEnumDebugThreads2 threads) { threads = null; return E_NOTIMPL; }

		public int CauseBreak() { return E_NOTIMPL; }
	}
}
