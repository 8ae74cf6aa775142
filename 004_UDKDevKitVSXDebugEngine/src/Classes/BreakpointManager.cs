using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualStudio.Debugger.Interop;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// Keeps the engine's pending breakpoints and finds their bound breakpoints.
    /// </summary>
    internal class BreakpointManager
    {
        private readonly Engine engine;
        private readonly List<PendingBreakpoint> pendingBreakpoints = new List<PendingBreakpoint>();

        public BreakpointManager(Engine engine)
        {
            this.engine = engine;
        }

        public void CreatePendingBreakpoint(IDebugBreakpointRequest2 request, out IDebugPendingBreakpoint2 pendingBreakpoint)
        {
            var pending = new PendingBreakpoint(engine, this, request);
            lock (pendingBreakpoints)
            {
                pendingBreakpoints.Add(pending);
            }
            pendingBreakpoint = pending;
        }

        /// <summary>
        /// Every bound breakpoint of every pending breakpoint.
        /// </summary>
        public IList<BoundBreakpoint> FindAllBoundExceptions()
        {
            lock (pendingBreakpoints)
            {
                return pendingBreakpoints.SelectMany(pending => pending.BoundBreakpoints).ToList();
            }
        }

        /// <summary>
        /// Forgets the bound breakpoints without telling the game, which drops its own
        /// breakpoints when the debugger leaves.
        /// </summary>
        public void ClearBoundBreakpoints()
        {
            lock (pendingBreakpoints)
            {
                pendingBreakpoints.ForEach(pending => pending.ClearBoundBreakpoints());
            }
        }

        internal void Remove(PendingBreakpoint pending)
        {
            lock (pendingBreakpoints)
            {
                pendingBreakpoints.Remove(pending);
            }
        }
    }
}
