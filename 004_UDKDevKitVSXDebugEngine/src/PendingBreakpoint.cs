/*
 * Turns one breakpoint request from the debugger into bound breakpoints and game commands. CanBind
 * and Bind both read the requested place through TryGetLocation. Bind then builds a bound
 * breakpoint and copies the request's condition, pass count and the current enabled state onto it.
 * It records the breakpoint, raises the bound event and finally tells the game to set it. Enable,
 * SetCondition, SetPassCount and Delete forward to each recorded bound breakpoint, working on a
 * copy of the lock-guarded list. Once Delete has run, Bind refuses and GetState reports deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Classes;
using UDKDevKitVSXDebugEngine.Definitions;
using UDKDevKitVSXDebugEngine.Utils;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// A breakpoint the user asked for: a line of a .uc file, which the game gets as
    /// <c>addbreakpoint Package.Class line</c> with a one-based line, or the function breakpoint
    /// named <c>breakonnone</c>, which turns on the game's break on "Accessed None".
    /// </summary>
    internal class PendingBreakpoint : IDebugPendingBreakpoint2
    {
        private const string BreakOnNoneName = "breakonnone";

        private readonly Engine engine;
        private readonly BreakpointManager manager;
        private readonly IDebugBreakpointRequest2 request;
        /// <summary>
        /// Every access locks the list; outside code sees only copies through BoundBreakpoints.
        /// </summary>
        private readonly List<BoundBreakpoint> boundBreakpoints = new List<BoundBreakpoint>();
        private bool enabled = true;
        private bool deleted;

        public PendingBreakpoint(Engine engine, BreakpointManager manager, IDebugBreakpointRequest2 request)
        {
            this.engine = engine;
            this.manager = manager;
            this.request = request;
        }

        public IList<BoundBreakpoint> BoundBreakpoints
        {
            get
            {
                lock (boundBreakpoints)
                {
                    // A copy, so the loops in Delete, Enable and the other forwarders keep working
                    // even if the list changes under them, e.g. through OnBoundBreakpointDeleted.
                    return boundBreakpoints.ToList();
                }
            }
        }

        private BP_REQUEST_INFO GetRequestInfo(enum_BPREQI_FIELDS fields)
        {
            var info = new BP_REQUEST_INFO[1];
            // Any HRESULT other than S_OK throws InvalidOperationException, so a request that
            // cannot describe itself stops the binding.
            Core.RequireOk(request.GetRequestInfo(fields, info));
            return info[0];
        }

        /// <summary>
        /// Reads the place the request names: true with a line range of a .uc file, or true with
        /// null for break on None; false for any other place.
        /// </summary>
        private bool TryGetLocation(out DocumentContext documentContext)
        {
            documentContext = null;
            var location = GetRequestInfo(enum_BPREQI_FIELDS.BPREQI_BPLOCATION).bpLocation;
            switch ((enum_BP_LOCATION_TYPE)location.bpLocationType)
            {
                case enum_BP_LOCATION_TYPE.BPLT_CODE_FILE_LINE:
                    var position = (IDebugDocumentPosition2)Marshal.GetObjectForIUnknown(location.unionmember2);
                    string fileName;
                    var begin = new TEXT_POSITION[1];
                    var end = new TEXT_POSITION[1];
                    Core.RequireOk(position.GetFileName(out fileName));
                    Core.RequireOk(position.GetRange(begin, end));
                    // Only .uc files bind; a breakpoint in any other file makes CanBind and Bind
                    // return S_FALSE.
                    if (!fileName.EndsWith(".uc", StringComparison.OrdinalIgnoreCase))
                        return false;
                    // The end line is raised to at least the begin line, e.g. begin 5 and end 3
                    // gives the range 5 to 5.
                    documentContext = new DocumentContext(fileName, begin[0].dwLine, Math.Max(begin[0].dwLine, end[0].dwLine));
                    return true;

                case enum_BP_LOCATION_TYPE.BPLT_CODE_FUNC_OFFSET:
                    string functionName;
                    Core.RequireOk(((IDebugFunctionPosition2)Marshal.GetObjectForIUnknown(location.unionmember2)).GetFunctionName(out functionName));
                    // Case is ignored, so a function breakpoint named BreakOnNone also matches;
                    // any other function name does not bind.
                    return BreakOnNoneName.Equals(functionName, StringComparison.OrdinalIgnoreCase);
            }
            return false;
        }

        /// <summary>
        /// Sets or clears the breakpoint in the game.
        /// </summary>
        private void TellGame(DocumentContext documentContext, bool set)
        {
            if (documentContext == null)
                engine.VSCommandSender.BreakOnNone(set);
            else if (set)
                engine.VSCommandSender.AddBreakpoint(documentContext.ClassPath, documentContext.CurrentDebuggingStatementLine + 1);
            else
                engine.VSCommandSender.RemoveBreakpoint(documentContext.ClassPath, documentContext.CurrentDebuggingStatementLine + 1);
        }

        internal void OnBoundBreakpointDeleted(BoundBreakpoint boundBreakpoint)
        {
            lock (boundBreakpoints)
            {
                boundBreakpoints.Remove(boundBreakpoint);
            }
            IDebugBreakpointResolution2 resolution;
            ((IDebugBoundBreakpoint2)boundBreakpoint).GetBreakpointResolution(out resolution);
            // The game is told to clear by the place kept in the resolution Bind made, so a break
            // on None breakpoint turns that mode off.
            TellGame(((BreakpointResolution)resolution).DocumentContext, false);
        }

        internal void ClearBoundBreakpoints()
        {
            // Only forgets the bound breakpoints; unlike OnBoundBreakpointDeleted it sends nothing
            // to the game.
            lock (boundBreakpoints)
            {
                boundBreakpoints.Clear();
            }
        }

        public int CanBind(out IEnumDebugErrorBreakpoints2 errors)
        {
            errors = null;
            DocumentContext documentContext;
            return TryGetLocation(out documentContext) ? Constants.S_OK : Constants.S_FALSE;
        }

        public int Bind()
        {
            DocumentContext documentContext;
            // A deleted breakpoint never binds again; each successful call adds one more bound
            // breakpoint and sends one more game command.
            if (deleted || !TryGetLocation(out documentContext))
                return Constants.S_FALSE;

            var bound = new BoundBreakpoint(engine, this, new BreakpointResolution(engine, documentContext));
            var info = GetRequestInfo(enum_BPREQI_FIELDS.BPREQI_CONDITION | enum_BPREQI_FIELDS.BPREQI_PASSCOUNT);
            // A condition is copied only when the request fills that field with a style other than
            // none; the pass count needs only its field. The bound breakpoint then takes the
            // pending one's enabled state, so one disabled earlier starts disabled.
            if ((info.dwFields & enum_BPREQI_FIELDS.BPREQI_CONDITION) != 0 && info.bpCondition.styleCondition != enum_BP_COND_STYLE.BP_COND_NONE)
                ((IDebugBoundBreakpoint2)bound).SetCondition(info.bpCondition);
            if ((info.dwFields & enum_BPREQI_FIELDS.BPREQI_PASSCOUNT) != 0)
                ((IDebugBoundBreakpoint2)bound).SetPassCount(info.bpPassCount);
            ((IDebugBoundBreakpoint2)bound).Enable(enabled ? 1 : 0);
            lock (boundBreakpoints)
            {
                boundBreakpoints.Add(bound);
            }
            AD7BreakpointBoundEvent.Send(engine, this, bound);
            // The game hears of the breakpoint only after it is recorded and announced to the
            // debugger.
            TellGame(documentContext, true);
            return Constants.S_OK;
        }

        public int Delete()
        {
            // Set first, so any later Bind returns S_FALSE and GetState reports deleted.
            deleted = true;
            foreach (IDebugBoundBreakpoint2 bound in BoundBreakpoints)
                bound.Delete();
            manager.Remove(this);
            return Constants.S_OK;
        }

        public int Enable(int enable)
        {
            // Kept so bound breakpoints made by later Bind calls start in the same state.
            enabled = enable != 0;
            foreach (IDebugBoundBreakpoint2 bound in BoundBreakpoints)
                bound.Enable(enable);
            return Constants.S_OK;
        }

        public int SetCondition(BP_CONDITION condition)
        {
            foreach (IDebugBoundBreakpoint2 bound in BoundBreakpoints)
                bound.SetCondition(condition);
            return Constants.S_OK;
        }

        public int SetPassCount(BP_PASSCOUNT passCount)
        {
            foreach (IDebugBoundBreakpoint2 bound in BoundBreakpoints)
                bound.SetPassCount(passCount);
            return Constants.S_OK;
        }

        public int GetState(PENDING_BP_STATE_INFO[] state)
        {
            // Deleted wins over the enabled flag.
            state[0].state = deleted ? enum_PENDING_BP_STATE.PBPS_DELETED : enabled ? enum_PENDING_BP_STATE.PBPS_ENABLED : enum_PENDING_BP_STATE.PBPS_DISABLED;
            return Constants.S_OK;
        }

        public int GetBreakpointRequest(out IDebugBreakpointRequest2 breakpointRequest)
        {
            breakpointRequest = request;
            return Constants.S_OK;
        }

        public int Virtualize(int virtualize)
        {
            return Constants.S_OK;
        }

        public int EnumBoundBreakpoints(out IEnumDebugBoundBreakpoints2 enumObject)
        {
            // A snapshot taken now; bound breakpoints added later do not appear in it.
            enumObject = new AD7BoundBreakpointsEnum(BoundBreakpoints.ToArray<IDebugBoundBreakpoint2>());
            return Constants.S_OK;
        }

        public int EnumErrorBreakpoints(enum_BP_ERROR_TYPE errorType, out IEnumDebugErrorBreakpoints2 enumObject)
        {
            enumObject = null;
            return Constants.E_NOTIMPL;
        }
    }
}
