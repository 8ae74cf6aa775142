// Stand-in for the session debug manager's breakpoint requests: a line of a source file, as F9
// sets it, or a function breakpoint by name, as IVsDebugger.InsertBreakpointByName sets it.
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Debugger.Interop;

namespace DebugSessionManager
{
	public class BreakpointRequest : IDebugBreakpointRequest2, IDebugDocumentPosition2, IDebugFunctionPosition2
	{
		private const int S_OK = 0;
		private const int E_NOTIMPL = unchecked((int)0x80004001);
		private readonly enum_BP_LOCATION_TYPE locationType;
		private readonly string name;
		private readonly uint line;

		private BreakpointRequest(enum_BP_LOCATION_TYPE locationType, string name, uint line)
		{
			this.locationType = locationType;
			this.name = name;
			this.line = line;
		}

		/// <summary>
		/// A breakpoint on a zero-based line of a file.
		/// </summary>
		public static BreakpointRequest AtLine(string fileName, uint line)
		{
			return new BreakpointRequest(enum_BP_LOCATION_TYPE.BPLT_CODE_FILE_LINE, fileName, line);
		}

		public static BreakpointRequest AtFunction(string functionName)
		{
			return new BreakpointRequest(enum_BP_LOCATION_TYPE.BPLT_CODE_FUNC_OFFSET, functionName, 0);
		}

		public int GetLocationType(enum_BP_LOCATION_TYPE[] type)
		{
			type[0] = locationType;
			return S_OK;
		}

		public int GetRequestInfo(enum_BPREQI_FIELDS fields, BP_REQUEST_INFO[] info)
		{
			info[0].dwFields = fields & enum_BPREQI_FIELDS.BPREQI_BPLOCATION;
			info[0].bpLocation.bpLocationType = (uint)locationType;
			// The position (this object, as a document or a function position): the engine takes it
			// back with Marshal.GetObjectForIUnknown.
			info[0].bpLocation.unionmember2 = Marshal.GetIUnknownForObject(this);
			return S_OK;
		}

		public int GetFileName(out string fileName) { fileName = name; return S_OK; }

		public int GetRange(TEXT_POSITION[] begin, TEXT_POSITION[] end)
		{
			begin[0].dwLine = end[0].dwLine = line;
			return S_OK;
		}

		public int GetFunctionName(out string functionName) { functionName = name; return S_OK; }

		public int GetOffset(TEXT_POSITION[] position) { return S_OK; }

		public int GetDocument(out IDebugDocument2 document) { document = null; return E_NOTIMPL; }

		public int IsPositionInDocument(IDebugDocument2 document) { return E_NOTIMPL; }
	}
}
