// Stand-in for Visual Studio's default debug port (the local machine): it hands the engine the
// process the launch names, and when the engine registers its program node it attaches the engine
// to that program at once, as the session debug manager does.
using System;
using Microsoft.VisualStudio.Debugger.Interop;

namespace DebugSessionManager
{
	public class DebugPort : IDebugDefaultPort2, IDebugPortNotify2
	{
		private const int S_OK = 0;
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private readonly IDebugEngine2 engine;
		private readonly IDebugEventCallback2 callback;
		private DebugProcess process;

		public DebugPort(IDebugEngine2 engine, IDebugEventCallback2 callback)
		{
			this.engine = engine;
			this.callback = callback;
		}

		public int GetProcess(AD_PROCESS_ID processId, out IDebugProcess2 process)
		{
			process = this.process = new DebugProcess(this, processId.guidProcessId);
			return S_OK;
		}

		public int GetPortNotify(out IDebugPortNotify2 portNotify)
		{
			portNotify = this;
			return S_OK;
		}

		public int AddProgramNode(IDebugProgramNode2 programNode)
		{
			var program = new DebugProgram(process, programNode);
			return engine.Attach(new IDebugProgram2[] { program }, new[] { programNode }, 1, callback, enum_ATTACH_REASON.ATTACH_REASON_LAUNCH);
		}

		public int RemoveProgramNode(IDebugProgramNode2 programNode) { return S_OK; }

		public int GetPortName(out string name) { name = "Local machine"; return S_OK; }

		public int GetPortId(out Guid portId) { portId = Guid.Empty; return E_NOTIMPL; }

		public int GetPortRequest(out IDebugPortRequest2 request) { request = null; return E_NOTIMPL; }

		public int GetPortSupplier(out IDebugPortSupplier2 supplier) { supplier = null; return E_NOTIMPL; }

		public int EnumProcesses(out IEnumDebugProcesses2 processes) { processes = null; return E_NOTIMPL; }

		public int GetServer(out IDebugCoreServer3 server) { server = null; return E_NOTIMPL; }

		public int QueryIsLocal() { return S_OK; }
	}
}
