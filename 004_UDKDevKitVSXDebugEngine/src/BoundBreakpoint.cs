using System;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;
using UDKDevKitVSXDebugEngine.Exceptions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// Represent a concrete instance of a <see cref="PendingBreakpoint"/> instance.
    /// That is being build only after the file has been parsed for the current project
    /// in order to find the exact location of the breakpoint.
    /// </summary>
    public class BoundBreakpoint : IDebugBoundBreakpoint2
    {
        #region Fields
        /// <summary>
        /// Contains a reference to the parent <see cref="PendingBreakpoint"/> class.
        /// </summary>
        private PendingBreakpoint pendingBreakpoint;

        /// <summary>
        /// Contains a reference to the instance of <see cref="BreakpointResolution"/>
        /// class that allow to resolve this <see cref="BoundBreakpoint"/> breakpoint.
        /// </summary>
        private BreakpointResolution breakpointResolution;

        /// <summary>
        /// Contains a reference to the current managed <see cref="Engine"/> class.
        /// </summary>
        private Engine engine;

        /// <summary>
        /// Contains a value indicating whether breakpoint has been enabled.
        /// </summary>
        private bool enabled;

        /// <summary>
        /// Contains a value indicating whether breakpoint has been deleted.
        /// </summary>
        private bool deleted;

        /// <summary>
        /// Contains the number of times this breakpoint hit by the debugger.
        /// </summary>
        private uint hitCount;

        /// <summary>
        /// Contains the currently active breakpoint condition.
        /// </summary>
        private BP_CONDITION bpCondition;

        /// <summary>
        /// Contains the currently active passcount style.
        /// </summary>
        private BP_PASSCOUNT bpPasscountStyle;

        /// <summary>
        /// Contains the original condition value when the breakpoint has been
        /// hit, this will be checked against the condition style.
        /// </summary>
        private string originalConditionValue;
        #endregion
        #region Constructors and Destructors
        /// <summary>
        /// Initialize a new instance of <see cref="BoundBreakpoint"/> class.
        /// </summary>
        /// <param name="engine">
        /// The managed debugger <see cref="Engine"/> class.
        /// </param>
        /// <param name="pendingBreakpoint">
        /// The parent <see cref="PendingBreakpoint"/> instance.
        /// </param>
        /// <param name="breakpointResolution">
        /// The instance of <see cref="BreakpointResolution"/> which allow to resolve this breakpoint.
        /// </param>
        internal BoundBreakpoint(Engine engine, PendingBreakpoint pendingBreakpoint, BreakpointResolution breakpointResolution)
        {
            if (engine == null)
            {
                throw new ArgumentNullException("engine");
            }
            
            if (pendingBreakpoint == null)
            {
                throw new ArgumentNullException("pendingBreakpoint");
            }

            if (breakpointResolution == null)
            {
                throw new ArgumentNullException("breakpointResolution");
            }

            // A new bound breakpoint starts enabled and not deleted, with a hit count of zero. Its
            // pass count and condition keep their default values until the debugger sets them.
            this.engine = engine;
            this.pendingBreakpoint = pendingBreakpoint;
            this.breakpointResolution = breakpointResolution;
            this.enabled = true;
            this.deleted = false;
            this.hitCount = 0;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Query the underlying <see cref="BreakpointResolution"/> instance
        /// in order to test whether provided class name and line belong
        /// to it or not.
        /// </summary>
        /// <param name="className">
        /// The class name which might belong to the <see cref="BreakpointResolution"/>
        /// instance.
        /// </param>
        /// <param name="line">
        /// The line which might belong to the <see cref="BreakpointResolution"/>
        /// instance.
        /// </param>
        /// <returns>
        /// True if parameters belong to the underlying document context class false
        /// otherwise.
        /// </returns>
        internal bool BelongTo(string className, uint line)
        {
            // A resolution without a document context cannot be matched, so it never claims a hit.
            var docEntry = this.breakpointResolution.DocumentContext;
            
            if (docEntry == null)
            {
                return false;
            }

            // The class comparison is ordinal and case-sensitive, while the line test is left to
            // the document context's range check.
            return docEntry.ClassName.Equals(className) && docEntry.IsInReange(line);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Query the current breakpoint applied style from VSX. These are based on
        /// PassCount and Condition objects which themselfs are based on 
        /// boolean and hitcount conditions.
        /// </summary>
        internal bool ShouldBeRaised
        {
            get
            {
                // A pass-count style takes precedence: when one is set, the condition is never
                // evaluated. Both apply only when the pass-count style is none.
                switch (this.bpPasscountStyle.stylePassCount)
                {
                    case enum_BP_PASSCOUNT_STYLE.BP_PASSCOUNT_EQUAL_OR_GREATER:
                        // Example: with a pass count of 3, hits 3, 4, 5 and later break and hits 1
                        // and 2 do not.
                        return this.hitCount >= this.bpPasscountStyle.dwPassCount;

                    case enum_BP_PASSCOUNT_STYLE.BP_PASSCOUNT_EQUAL:
                        return this.hitCount == this.bpPasscountStyle.dwPassCount;

                    case enum_BP_PASSCOUNT_STYLE.BP_PASSCOUNT_MOD:
                        // Example: with a pass count of 4, hits 4, 8 and 12 break. A pass count of
                        // zero makes this modulo throw DivideByZeroException.
                        return (this.hitCount % this.bpPasscountStyle.dwPassCount) == 0;

                    default:
                        switch (this.bpCondition.styleCondition)
                        {
                            case enum_BP_COND_STYLE.BP_COND_WHEN_CHANGED:
                                {
                                    // The condition is evaluated again on every query, and the
                                    // stored value is updated only when the result differs, so
                                    // each change breaks exactly once and an unchanged value
                                    // does not break.
                                    string newValue = this.GetEval(this.bpCondition.bstrCondition);
                                    if (this.originalConditionValue != newValue)
                                    {
                                        this.originalConditionValue = newValue;
                                        return true;
                                    }
                                    return false;
                                }

                            case enum_BP_COND_STYLE.BP_COND_WHEN_TRUE:
                                var eval = new Extentions.EqualExpression(this.bpCondition.bstrCondition, this.engine);
                                // Only a boxed boolean true passes; any other result, including
                                // null or the string "true", suppresses the break.
                                return (true.Equals(eval.Evaluate()));
                        }
                        break;
                }
                
                // With no pass-count style and no condition the breakpoint always breaks.
                return true;
            }
        }
        #endregion
        #region IDebugBoundBreakpoint2 Members
        int IDebugBoundBreakpoint2.Delete()
        {
            // Delete is idempotent, so the parent pending breakpoint is told only once even if the
            // debugger calls it again.
            if (!this.deleted)
            {
                this.deleted = true;
                this.pendingBreakpoint.OnBoundBreakpointDeleted(this);
            }

            return Constants.S_OK;
        }

        /// <summary>
        /// Changes the enabled state of this breakpoint.
        /// </summary>
        /// <param name="fEnable">
        /// Non-zero to enable the breakpoint; zero to disable the breakpoint.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.Enable(int fEnable)
        {
            // Any non-zero value enables, following the COM BOOL convention.
            this.enabled = fEnable != 0;
            return Constants.S_OK;
        }

        /// <summary>
        /// Returns an object that describes how the breakpoint has been bound in 
        /// the debuggee.
        /// </summary>
        /// <param name="ppBPResolution">
        /// When this methid returns, contains a 
        ///   <see cref="IDebugBreakpointResolution2"/> object that describes how this 
        ///   breakpoint is set in the program being debugged.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.GetBreakpointResolution(out IDebugBreakpointResolution2 ppBPResolution)
        {
            ppBPResolution = this.breakpointResolution;
            return Constants.S_OK;
        }

        /// <summary>
        /// Returns the pending breakpoint that created this bound breakpoint.
        /// </summary>
        /// <param name="ppPendingBreakpoint">
        /// When this method succeed contains a reference to a
        /// <see cref="IDebugPendingBreakpoint2"/> object instance.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.GetPendingBreakpoint(out IDebugPendingBreakpoint2 ppPendingBreakpoint)
        {
            ppPendingBreakpoint = this.pendingBreakpoint;
            return Constants.S_OK;
        }

        /// <summary>
        /// Returns the breakpoint state. The state indicates whether the 
        /// breakpoint is enabled or disabled and whether it is deleted.
        /// </summary>
        /// <param name="pState">
        /// A reference to the enum_BP_STATE instance that indicates the state 
        /// of the breakpoint.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.GetState(enum_BP_STATE[] pState)
        {
            pState[0] = enum_BP_STATE.BPS_NONE;

            // Deleted wins over enabled: a deleted breakpoint reports BPS_DELETED whatever its
            // enabled flag says.
            if (this.deleted)
            {
                pState[0] = enum_BP_STATE.BPS_DELETED;
            }
            else if (this.enabled)
            {
                pState[0] = enum_BP_STATE.BPS_ENABLED;
            }
            else if (!this.enabled)
            {
                pState[0] = enum_BP_STATE.BPS_DISABLED;
            }

            return Constants.S_OK;
        }

        /// <summary>
        /// Returns the breakpoint hit count. The hit count is the number of 
        /// times a bound breakpoint is hit regardless of whether the hit 
        /// actually caused the program to stop.
        /// </summary>
        /// <param name="pdwHitCount">
        /// When this method succeeds, contains the hit count.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.GetHitCount(out uint pdwHitCount)
        {
            pdwHitCount = this.hitCount;
            return Constants.S_OK;
        }

        /// <summary>
        /// Sets the breakpoint condition. The breakpoint condition is an 
        /// expression that must evaluate to true before the breakpoint 
        /// condition is hit.
        /// </summary>
        /// <param name="bpCondition">
        /// A <see cref="BP_CONDITION"/> instance that identifies the breakpoint condition 
        /// to set.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.SetCondition(BP_CONDITION bpCondition)
        {
            this.bpCondition = bpCondition;

            // The baseline is captured when the condition is set, so the first WHEN_CHANGED check
            // compares against the value at that moment. This needs a live debug context to
            // evaluate.
            if (this.bpCondition.styleCondition == enum_BP_COND_STYLE.BP_COND_WHEN_CHANGED)
            {
                this.originalConditionValue = this.GetEval(this.bpCondition.bstrCondition);
            }

            return Constants.S_OK;
        }

        /// <summary>
        /// Handle expression evaluation against the internal debugger engine.
        /// </summary>
        /// <param name="bstrCondition">
        /// The statement which should be parsed.
        /// </param>
        /// <returns>
        /// A unformatted string that describe the result.
        /// </returns>
        private string GetEval(string bstrCondition)
        {
            object value = new DebuggerExpression(bstrCondition, engine).Evaluate();
            // A null result becomes an empty string, so a null value and an empty value count as
            // equal for change detection.
            return value != null ? value.ToString() : string.Empty;
        }

        /// <summary>
        /// Sets the breakpoint hit count. The breakpoint hit count is the 
        /// number of times a bound breakpoint is hit regardless of whether 
        /// the hit actually caused the program to stop.
        /// </summary>
        /// <param name="dwHitCount">
        /// The breakpoint hit count to set.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.SetHitCount(uint dwHitCount)
        {
            // The hit count is only ever written here and never incremented in this class, so the
            // pass-count tests depend on whoever calls this.
            this.hitCount = dwHitCount;            
            return Constants.S_OK;
        }

        /// <summary>
        /// Sets the breakpoint pass count. The breakpoint pass count identifies 
        /// the number of times that an attempt is made to execute the instruction 
        /// at the breakpoint location before the breakpoint is hit. Each attempt 
        /// causes the breakpoint hit count to decrement.
        /// </summary>
        /// <param name="bpPassCount">
        /// The breakpoint pass count to set.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugBoundBreakpoint2.SetPassCount(BP_PASSCOUNT bpPassCount)
        {
            // Setting a pass-count style turns off condition checking in ShouldBeRaised, because
            // conditions are only consulted in its default branch.
            this.bpPasscountStyle = bpPassCount;
            return Constants.S_OK;
        } 
        #endregion
    }
}
