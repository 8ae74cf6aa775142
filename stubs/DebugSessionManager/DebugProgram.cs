// Stand-in for the session debug manager's program object: the program of a registered program
// node, with its own identity, its process and the engine the node names.
using System;
using Microsoft.VisualStudio.Debugger.Interop;

namespace DebugSessionManager
{
	public class DebugProgram : IDebugProgram2
	{
		private const int S_OK = 0;
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private readonly IDebugProcess2 process;
		private readonly IDebugProgramNode2 node;
		private readonly Guid programId = Guid.NewGuid();

		public DebugProgram(IDebugProcess2 process, IDebugProgramNode2 node)
		{
			this.process = process;
			this.node = node;
		}

		public int GetEngineInfo(out string engineName, out Guid engineGuid) { return node.GetEngineInfo(out engineName, out engineGuid); }

		public int GetProgramId(out Guid id) { id = programId; return S_OK; }

		public int GetProcess(out IDebugProcess2 programProcess) { programProcess = process; return S_OK; }

		public int GetName(out string name) { return node.GetProgramName(out name); }

		/// <summary>
		/// Listing threads gives E_NOTIMPL and null in this stub, as do terminating and stepping,
		/// while Visual Studio's program object lists the program's threads.
		/// </summary>
		public int EnumThreads(out IEnumDebugThreads2 threads) { threads = null; return E_NOTIMPL; }

		public int Terminate() { return E_NOTIMPL; }

		public int Attach(IDebugEventCallback2 callback) { return E_NOTIMPL; }

		public int CanDetach() { return E_NOTIMPL; }

		public int Detach() { return E_NOTIMPL; }

		public int GetDebugProperty(out IDebugProperty2 property) { property = null; return E_NOTIMPL; }

		public int Execute() { return E_NOTIMPL; }

		public int Continue(IDebugThread2 thread) { return E_NOTIMPL; }

		public int Step(IDebugThread2 thread, enum_STEPKIND kind, enum_STEPUNIT unit) { return E_NOTIMPL; }

		public int CauseBreak() { return E_NOTIMPL; }

		public int EnumCodeContexts(IDebugDocumentPosition2 position, out IEnumDebugCodeContexts2 contexts) { contexts = null; return E_NOTIMPL; }

		public int GetMemoryBytes(out IDebugMemoryBytes2 bytes) { bytes = null; return E_NOTIMPL; }

		public int GetDisassemblyStream(enum_DISASSEMBLY_STREAM_SCOPE scope, IDebugCodeContext2 context, out IDebugDisassemblyStream2 stream) { stream = null; return E_NOTIMPL; }

		public int EnumModules(out IEnumDebugModules2 modules) { modules = null; return E_NOTIMPL; }

		public int GetENCUpdate(out object update) { update = null; return E_NOTIMPL; }

		public int EnumCodePaths(string hint, IDebugCodeContext2 start, IDebugStackFrame2 frame, int source, out IEnumCodePaths2 paths, out IDebugCodeContext2 safety) { paths = null; safety = null; return E_NOTIMPL; }

		public int WriteDump(enum_DUMPTYPE type, string url) { return E_NOTIMPL; }
	}
}
