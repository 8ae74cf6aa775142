// Stand-in for Visual Studio's debugger as a shell service (IVsDebugger, the SVsShellDebugger
// service): it keeps the breakpoints set by name (InsertBreakpointByName adds one,
// RemoveBreakpointsByName removes every one of that name), each with the language that resolves
// the name. Members the jobs do not call return E_NOTIMPL.
using System;
using System.Collections.Generic;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using OLECMD = Microsoft.VisualStudio.OLE.Interop.OLECMD;

namespace VsHost
{
	public class ShellDebugger : IVsDebugger
	{
		private readonly List<KeyValuePair<Guid, string>> breakpoints = new List<KeyValuePair<Guid, string>>();

		/// <summary>
		/// The breakpoints set by name (language, name), in the order they were set.
		/// </summary>
		public IList<KeyValuePair<Guid, string>> Breakpoints
		{
			get { return this.breakpoints.AsReadOnly(); }
		}

		public int InsertBreakpointByName(ref Guid guidLanguage, string pszCodeLocationText)
		{
			this.breakpoints.Add(new KeyValuePair<Guid, string>(guidLanguage, pszCodeLocationText));
			return VSConstants.S_OK;
		}

		public int RemoveBreakpointsByName(ref Guid guidLanguage, string pszCodeLocationText)
		{
			Guid language = guidLanguage;
			this.breakpoints.RemoveAll(breakpoint => breakpoint.Key == language && breakpoint.Value == pszCodeLocationText);
			return VSConstants.S_OK;
		}

		public int ToggleBreakpointByName(ref Guid guidLanguage, string pszCodeLocationText) { return VSConstants.E_NOTIMPL; }
		public int IsBreakpointOnName(ref Guid guidLanguage, string pszCodeLocationText, out int pfIsBreakpoint) { pfIsBreakpoint = 0; return VSConstants.E_NOTIMPL; }
		public int GetMode(DBGMODE[] pdbgmode) { return VSConstants.E_NOTIMPL; }
		public int AdviseDebuggerEvents(IVsDebuggerEvents pSink, out uint pdwCookie) { pdwCookie = 0; return VSConstants.E_NOTIMPL; }
		public int UnadviseDebuggerEvents(uint dwCookie) { return VSConstants.E_NOTIMPL; }
		public int AdviseDebugEventCallback(object punkDebuggerEvents) { return VSConstants.E_NOTIMPL; }
		public int UnadviseDebugEventCallback(object punkDebuggerEvents) { return VSConstants.E_NOTIMPL; }
		public int AllowEditsWhileDebugging(ref Guid guidLanguageService) { return VSConstants.E_NOTIMPL; }
		public int LaunchDebugTargets(uint cTargets, IntPtr rgDebugTargetInfo) { return VSConstants.E_NOTIMPL; }
		public int ExecCmdForTextPos(VsTextPos[] pTextPos, ref Guid pguidCmdGroup, uint nCmdID, uint nCmdexecopt, IntPtr pvaIn, IntPtr pvaOut) { return VSConstants.E_NOTIMPL; }
		public int QueryStatusForTextPos(VsTextPos[] pTextPos, ref Guid pguidCmdGroup, uint cCmds, OLECMD[] prgCmds, IntPtr pCmdText) { return VSConstants.E_NOTIMPL; }
		public int GetDataTipValue(IVsTextLines pTextBuf, TextSpan[] pTS, string pszExpression, out string pbstrValue) { pbstrValue = null; return VSConstants.E_NOTIMPL; }
		public int GetENCUpdate(out object ppUpdate) { ppUpdate = null; return VSConstants.E_NOTIMPL; }
		public int ParseFileRedirection(string pszArgs, out string pbstrArgsProcessed, out IntPtr phStdInput, out IntPtr phStdOutput, out IntPtr phStdError) { pbstrArgsProcessed = null; phStdInput = phStdOutput = phStdError = IntPtr.Zero; return VSConstants.E_NOTIMPL; }
	}
}
