using System;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;
using UDKDevKitVSXDebugEngine.Exceptions;
using UDKDevKitVSXDebugEngine.Utils;
namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// Class which allow to handle the information about the current 
    /// <see cref="StackFrame"/> during debugging time.
    /// </summary>
    internal class StackFrame : IDebugStackFrame2, IDebugExpressionContext2
    {
        #region Fields
        /// <summary>
        /// Contains a reference to current <see cref="Engine"/> instance.
        /// </summary>
        private readonly Engine engine;

        /// <summary>
        /// Contains a reference to current <see cref="Thread"/> instance.
        /// </summary>
        private readonly Thread thread;

        /// <summary>
        /// Contains the name of the current method in which we are.
        /// </summary>
        private string name;

        /// <summary>
        /// Contains a value indicating whether the source for current
        /// stack frame is available or not.
        /// </summary>
        private bool hasSource;

        /// <summary>
        /// Contains a value indicating whether current stack frame is
        /// the current one.
        /// </summary>
        private bool current;
        #endregion
        #region Constructors and Destructors
        /// <summary>
        /// Initialize a new instance of <see cref="StackFrame"/> class.
        /// </summary>
        /// <param name="name">
        /// The name of the method relative to this frame.
        /// </param>
        /// <param name="current">
        /// True if the frame is the current one, false otherwise.
        /// </param>
        /// <param name="engine">
        /// An instance of Engine which represent the caller engine to this
        /// stack frame.
        /// </param>
        /// <param name="thread">
        /// An instance of <see cref="Thread"/> class which represent the
        /// thread which this <see cref="StackFrame"/> belongs to.
        /// </param>
        public StackFrame(string name, bool current, Engine engine, Thread thread)
        {
            // Both engine and thread are required up front because Name, the frame info and every
            // interface method dereference them, so a null would only surface later as an
            // unexpected exception.
            if (engine == null)
            {
                throw new ArgumentNullException("engine");
            }

            if (thread == null)
            {
                throw new ArgumentNullException("thread");
            }

            // The name may be null or empty; the Name property falls back to the call stack in
            // that case, so it is stored as given.
            this.engine = engine;
            this.thread = thread;
            this.name = name;
            this.current = current;
            // Every frame is created with source available, so the hasSource-guarded branches
            // below always take the source path for now.
            this.hasSource = true;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets a value containing the name of the method relative to
        /// this frame.
        /// </summary>
        public string Name
        {
            get
            {
                // A frame created without a name borrows the first call-stack entry, and "N\A" is
                // shown only when no call stack has been received yet.
                if (string.IsNullOrEmpty(this.name))
                {
                    // Index 0 is read without a length check, so an empty but non-null CallStacks
                    // collection throws here rather than falling back to "N\A".
                    return this.engine.DebugContext.CallStacks != null ?
                        this.engine.DebugContext.CallStacks[0] : "N\\A";
                }
                else
                {
                    return this.name;
                }
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Set up the given <see cref="FRAMEINFO"/> instance with information
        /// about current <see cref="StackFrame"/>.
        /// </summary>
        /// <param name="dwFieldSpec">
        /// The field specifier.
        /// </param>
        /// <param name="frameInfo">
        /// The given instance of <see cref="FRAMEINFO"/>
        /// </param>
        public void SetFrameInfo(enum_FRAMEINFO_FLAGS dwFieldSpec, out FRAMEINFO frameInfo)
        {
            // FRAMEINFO is rebuilt on every call so that only the fields flagged below are marked
            // valid; the caller must ignore any field whose bit is not set in m_dwValidFields.
            frameInfo = new FRAMEINFO();

            if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_FUNCNAME) != 0)
            {
                // Without source, the function name stays null but FIF_FUNCNAME is still reported
                // as valid, so the caller receives an empty name rather than a missing field.
                if (this.hasSource)
                {
                    // set up frame name; the game's call stack names already hold the package
                    // and class, the module part FIF_FUNCNAME_MODULE asks for
                    frameInfo.m_bstrFuncName = this.Name;

                    // if line are requested
                    if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_FUNCNAME_LINES) != 0 && this.current)
                    {
                        // Only the current frame knows its line, because the single document
                        // context describes the statement being executed. The stored line is
                        // zero-based, so internal line 41 appears as "Line:42".
                        frameInfo.m_bstrFuncName += " Line:" + (this.engine.DebugContext.DocumentContext.CurrentDebuggingStatementLine + 1);
                    }
                }

                frameInfo.m_dwValidFields |= enum_FRAMEINFO_FLAGS.FIF_FUNCNAME;
            }

            if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_MODULE) != 0)
            {
                // All frames report the class of the shared document context, so in the Call Stack
                // window every frame shows the class of the executing statement.
                frameInfo.m_bstrModule = this.engine.DebugContext.DocumentContext.ClassName;
                frameInfo.m_dwValidFields |= enum_FRAMEINFO_FLAGS.FIF_MODULE;
            }

            if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_STACKRANGE) != 0)
            {
                // Script frames have no native address range, so both bounds are zero, matching
                // GetPhysicalStackRange.
                frameInfo.m_addrMin = 0;
                frameInfo.m_addrMax = 0;
                frameInfo.m_dwValidFields |= enum_FRAMEINFO_FLAGS.FIF_STACKRANGE;
            }

            if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_FRAME) != 0)
            {
                // The debugger uses this reference to call back into the frame for locals,
                // expressions and code contexts.
                frameInfo.m_pFrame = this;
                frameInfo.m_dwValidFields |= enum_FRAMEINFO_FLAGS.FIF_FRAME;
            }

            if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_DEBUGINFO) != 0)
            {
                frameInfo.m_fHasDebugInfo = this.hasSource ? 1 : 0;
                frameInfo.m_dwValidFields |= enum_FRAMEINFO_FLAGS.FIF_DEBUGINFO;
            }

            if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_STALECODE) != 0)
            {
                frameInfo.m_fStaleCode = 0;
                frameInfo.m_dwValidFields |= enum_FRAMEINFO_FLAGS.FIF_STALECODE;
            }

            if ((dwFieldSpec & enum_FRAMEINFO_FLAGS.FIF_FUNCNAME_LANGUAGE) != 0)
            {
                // Keep this in step with the language string returned by GetLanguageInfo.
                frameInfo.m_bstrLanguage = "Unreal Script";
                frameInfo.m_dwValidFields |= enum_FRAMEINFO_FLAGS.FIF_FUNCNAME_LANGUAGE;
            }
        }
        /// <summary>
        /// Create a group of <see cref="Property"/> instances and make
        /// up an <see cref="IEnumDebugPropertyInfo2"/> instance out of it.
        /// </summary>
        /// <param name="elementsReturned">
        /// If succeed, it will contain the total number of instances returned.
        /// </param>
        /// <param name="enumObject">
        /// If succeed, the container where the instances will be allocated.
        /// </param>
        /// <param name="locals">
        /// A value indicating if locals property are needed to be returned
        /// by this method.
        /// </param>
        /// <param name="globals">
        /// A value indicating if globals are needed to be returned by this
        /// method.
        /// </param>
        /// <param name="watches">
        /// A value indicating if the watch elements are needed to be returned
        /// by this method.
        /// </param>
        void CreateProperties(
            out uint elementsReturned,
            out IEnumDebugPropertyInfo2 enumObject,
            bool locals = true,
            bool globals = true,
            bool watches = true)
        {
            // Sizes the array with a first pass that applies the same flag and null tests as the
            // filling pass below; if these two passes stop agreeing, the index goes out of range.
            elementsReturned = 0;

            if (locals && engine.DebugContext.Locals != null)
                elementsReturned += (uint) engine.DebugContext.Locals.Count;

            if (globals && engine.DebugContext.Globals != null)
                elementsReturned += (uint) engine.DebugContext.Globals.Count;

            if (watches && engine.DebugContext.Watches != null)
                elementsReturned += (uint) engine.DebugContext.Watches.Count;

            // With nothing to show, this is a zero-length array and the enumerator is empty rather
            // than null.
            var retValue = new DEBUG_PROPERTY_INFO[elementsReturned];

            int index = 0;

            if (locals && engine.DebugContext.Locals != null)
            {
                foreach (var local in engine.DebugContext.Locals)
                {
                    // A local is built with the default flags, a global with the second argument
                    // true and a watch with the third true; the order locals, globals, watches
                    // sets the display order.
                    var property = new Property(local);
                    retValue[index++] = property.ConstructDebugPropertyInfo(
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_NAME |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_TYPE |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_ATTRIB |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_VALUE);
                }
            }

            if (globals && engine.DebugContext.Globals != null)
            {
                foreach (var global in engine.DebugContext.Globals)
                {
                    var property = new Property(global, true);
                    retValue[index++] = property.ConstructDebugPropertyInfo(
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_NAME |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_TYPE |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_ATTRIB |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_VALUE);
                }
            }

            if (watches && engine.DebugContext.Watches != null)
            {
                foreach (var watch in engine.DebugContext.Watches)
                {
                    var property = new Property(watch, false, true);
                    retValue[index++] = property.ConstructDebugPropertyInfo(
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_NAME |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_TYPE |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_ATTRIB |
                        enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_VALUE);
                }
            }

            // Callers get an enumerator over a snapshot: later changes to the debug context
            // collections do not affect it.
            enumObject = new AD7PropertyInfoEnum(retValue);
        }
        #endregion
        #region IDebugStackFrame2 Members
        /// <summary>
        /// Enumerates the children of a <see cref="IDebugProperty2"/>, 
        /// which corresponds to a variable in the program being debugged. 
        /// This is typically local variables, arguments or class variables.
        /// </summary>
        /// <param name="dwFields">
        /// A member of the <see cref="enum_DEBUGPROP_INFO_FLAGS"/> enumeration 
        /// specifying the information to be retrieved for each child object of 
        /// the given property.
        /// </param>
        /// <param name="nRadix">
        /// The default radix used to format any of the requested properties that are 
        /// numeric in nature.For example, all properties that return names like 
        /// Calling Convention are not affected by this. However, Size, Value, and other 
        /// numeric properties are.
        /// </param>
        /// <param name="guidFilter">
        /// <para>An array of guids that determines which of the standard 
        /// child properties are returned.</para>
        /// <para>GUID_FILTER_REGISTERS retrieves only Registers pseudo 
        /// children of a group child.</para>
        /// <para>GUID_FILTER_AUTOS retrieves only Autos pseudo children  of 
        /// a group child.</para>
        /// <para>GUID_FILTER_LOCALS retrieves only Locals pseudo children  
        /// of a group child.</para>
        /// <para>GUID_FILTER_ARGS retrieves only Arguments pseudo children  
        /// of a group child.</para>
        /// <para>GUID_FILTER_LOCALS_PLUS_ARGS retrieves only Locals and 
        /// Arguments pseudo children of a group child.</para>
        /// <para>GUID_FILTER_GLOBALS retrieves only Globals pseudo children
        /// of a group child.</para>
        /// <para>GUID_FILTER_STATICS retrieves only Statics pseudo children
        /// of a group child.</para>
        /// <para>GUID_FILTER_METHODS retrieves only Methods pseudo children 
        /// of a group child.</para>
        /// <para>GUID_FILTER_PUBLIC retrieves only Public pseudo children  
        /// of a group child.</para>
        /// <para>GUID_FILTER_PRIVATE retrieves only Private pseudo children 
        /// of a group child.</para>
        /// <para>GUID_FILTER_PROTECTED retrieves only Public pseudo children  
        /// of a group child.</para>
        /// <para>GUID_FILTER_BASECLASS retrieves only BaseClass pseudo children  
        /// of a group child.</para>
        /// <para>GUID_FILTER_VIRTUALS retrieves only Virtuals pseudo children  
        /// of a group child.</para>
        /// <para>GUID_FILTER_NONPUBLIC retrieves only Non Public pseudo children
        /// of a group child.</para>
        /// </param>
        /// <param name="dwTimeout">
        /// If this function does not complete in the timeout, this function 
        /// will return S_MORE_DATA and an enumerator will be returned which 
        /// allows the debugger to get the requested information. 
        /// For the sync debug engine (SDM) the dwTimeout constant is 
        /// CEE_ENUM_SYNC_TIMEOUT.
        /// </param>
        /// <param name="elementsReturned">
        /// Deprecated. Number of elements returned.
        /// </param>
        /// <param name="enumObject">
        /// When this method returns, contains an 
        /// <see cref="IEnumDebugPropertyInfo2"/> object that contains 
        /// information about the local variables or arguments in the 
        /// <see cref="StackFrame"/>.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.EnumProperties(enum_DEBUGPROP_INFO_FLAGS dwFields, uint nRadix, ref Guid guidFilter,
                                             uint dwTimeout, out uint elementsReturned,
                                             out IEnumDebugPropertyInfo2 enumObject)
        {
            elementsReturned = 0;
            enumObject = null;
            int retValue;
            try
            {
                // These broad filters return everything. The two narrower filters below currently
                // make the same call with all three groups on, so Locals and Args windows show
                // globals and watches too.
                if (guidFilter == Guids.guidFilterLocalsPlusArgs ||
                    guidFilter == Guids.guidFilterAllLocalsPlusArgs ||
                    guidFilter == Guids.guidFilterAllLocals)
                {
                    CreateProperties(out elementsReturned, out enumObject);
                    retValue = Constants.S_OK;
                }
                else if (guidFilter == Guids.guidFilterLocals)
                {
                    CreateProperties(out elementsReturned, out enumObject, true, true, true);
                    retValue = Constants.S_OK;
                }
                else if (guidFilter == Guids.guidFilterArgs)
                {
                    CreateProperties(out elementsReturned, out enumObject, true, true, true);
                    retValue = Constants.S_OK;
                }
                else
                {
                    // Any other filter, such as registers or autos, is refused rather than
                    // answered with an empty list.
                    retValue = Constants.E_NOTIMPL;
                }
            }
            catch (ComponentException errorEx)
            {

                // Component errors carry their own HRESULT, which is returned to the debugger as
                // is. Other exceptions are turned into a failure code so that none crosses the COM
                // boundary.
                return errorEx.HResult;
            }
            catch (Exception ex)
            {
                return ex.UnexpectedException();
            }
            return retValue;
        }

        /// <summary>
        /// Gets a property that describes the stack frame as a whole; script frames have none.
        /// </summary>
        /// <param name="property">
        /// Always a null reference.
        /// </param>
        /// <returns>
        /// <see cref="Constants.E_NOTIMPL"/>.
        /// </returns>
        int IDebugStackFrame2.GetDebugProperty(out IDebugProperty2 property)
        {
            property = null;
            return Constants.E_NOTIMPL;
        }

        /// <summary>
        /// Retrieves a code context that describes the specific source 
        /// and instruction location in the stack frame.
        /// </summary>
        /// <param name="codeContext">
        /// When this method succeeded, contains a <see cref="IDebugCodeContext2"/> 
        /// object that describes the code location.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetCodeContext(out IDebugCodeContext2 codeContext)
        {
            codeContext = null;
            try
            {
                // Address 0 is a placeholder; the location is taken from the document context set
                // on the next line.
                var memoryAddress = new MemoryAddress(this.engine, 0);

                if (this.hasSource)
                {
                    memoryAddress.SetDocumentContext(this.engine.DebugContext.DocumentContext);
                    codeContext = memoryAddress;
                    return Constants.S_OK;
                }

                // Without source this still reports success but leaves codeContext null, so the
                // caller must check the out value and not rely only on the return code.
                return Constants.S_OK;
            }
            catch (ComponentException errorEx)
            {

                return errorEx.HResult;
            }
            catch (Exception ex)
            {
                return ex.UnexpectedException();
            }
        }

        /// <summary>
        /// Retrieves an <see cref="IDebugDocumentContext2"/> object that 
        /// represents the source document for the stack frame.
        /// </summary>
        /// <param name="docContext">
        /// When successful, contains an <see cref="IDebugDocumentContext2"/> object 
        /// that represents the source document.
        /// </param>
        /// <returns>
        ///  If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetDocumentContext(out IDebugDocumentContext2 docContext)
        {
            docContext = null;

            try
            {
                // Unlike GetCodeContext, having no source here gives S_FALSE with a null context,
                // which tells the caller there is no document.
                if (this.hasSource)
                {
                    docContext = this.engine.DebugContext.DocumentContext;
                    return Constants.S_OK;
                }
            }
            catch (ComponentException errorEx)
            {

                return errorEx.HResult;
            }
            catch (Exception ex)
            {
                return ex.UnexpectedException();
            }

            return Constants.S_FALSE;
        }

        /// <summary>
        /// Retrieves an 
        /// <see cref="IDebugExpressionContext2"/> object that represents 
        /// the stack frame.
        /// </summary>
        /// <param name="ppExprCxt">
        /// When this method succeeded, contains an 
        /// <see cref="IDebugExpressionContext2"/> object representing the 
        /// stack frame.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetExpressionContext(out IDebugExpressionContext2 ppExprCxt)
        {
            // The frame itself acts as the expression context, so watches parsed through it use
            // the engine's shared debug context and not frame-specific state.
            ppExprCxt = this;
            return Constants.S_OK;
        }

        /// <summary>
        /// Gets the description of a stack frame. This description can be 
        /// displayed in a user interface element, such as the Call Stack 
        /// window.
        /// </summary>
        /// <param name="dwFieldSpec">
        /// A member of the <see cref="enum_FRAMEINFO_FLAGS"/> enumeration 
        /// that specifies the fields of the pFrameInfo structure that 
        /// are to be filled in.
        /// </param>
        /// <param name="nRadix">
        /// Number base in which any returned numbers are to be displayed. 
        /// Could be 8 (octal), 10 (decimal), 16 (hexadecimal).
        /// </param>
        /// <param name="pFrameInfo">
        /// When this method succeeded, contains a FRAMEINFO structure that 
        /// is filled in according to the flags specified in fields.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetInfo(enum_FRAMEINFO_FLAGS dwFieldSpec, uint nRadix, FRAMEINFO[] pFrameInfo)
        {
            try
            {
                // Only the first element of the caller-supplied array is filled; a null or empty
                // array throws, and that exception is mapped to a failure code below.
                this.SetFrameInfo(dwFieldSpec, out pFrameInfo[0]);
                return Constants.S_OK;
            }
            catch (ComponentException errorEx)
            {

                return errorEx.HResult;
            }
            catch (Exception ex)
            {
                return ex.UnexpectedException();
            }
        }

        /// <summary>
        /// Retrieves the programming language of a stack frame.
        /// </summary>
        /// <param name="pbstrLanguage">
        /// Returns a string containing the name of the programming language 
        /// specified in the GUID returned in  pguidLanguage.
        ///</param>
        /// <param name="pguidLanguage">
        /// Returns a GUID specifying the programming language type.
        /// </param>
        /// <returns>
        ///If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetLanguageInfo(ref string pbstrLanguage, ref Guid pguidLanguage)
        {
            // Must match the language string written in SetFrameInfo and the GUID the rest of the
            // engine registers for the script language.
            pbstrLanguage = "Unreal Script";
            pguidLanguage = Guids.guidLanguageUnrealScript;
            return Constants.S_OK;
        }

        /// <summary>
        /// Retrieves the description and context of a stack frame.
        /// </summary>
        /// <param name="name">
        /// When this method succeeded, contains a string that represent 
        /// the name containing this stack frame.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetName(out string name)
        {
            name = null;
            try
            {
                name = this.Name;
                return Constants.S_OK;
            }
            catch (ComponentException errorEx)
            {

                return errorEx.HResult;
            }
            catch (Exception ex)
            {
                return ex.UnexpectedException();
            }
        }

        /// <summary>
        /// Retrieves the physical stack range.
        /// </summary>
        /// <param name="addrMin">
        /// When this method succeeded, contains the start address of the 
        /// stack.
        /// </param>
        /// <param name="addrMax">
        /// When this method succeeded, contains the end address of the stack.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetPhysicalStackRange(out ulong addrMin, out ulong addrMax)
        {
            // Script frames have no physical stack, so a zero range is reported as success.
            addrMin = 0;
            addrMax = 0;
            return Constants.S_OK;
        }

        /// <summary>
        /// Gets the thread associated with an expression context.
        /// </summary>
        /// <param name="thread">
        /// When this method succeeded, contains the <see cref="IDebugThread2"/> object 
        /// that represents the thread.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugStackFrame2.GetThread(out IDebugThread2 thread)
        {
            thread = this.thread;
            return Constants.S_OK;
        }
        #endregion
        #region IDebugExpressionContext2 Members
        /// <summary>
        /// Gets the name of the expression context. An expression context 
        /// represents the scope or stack frame in which a given expression 
        /// is evaluated.
        /// </summary>
        /// <param name="pbstrName">
        /// When this method succeeded contains a string value that represents 
        /// the name of the expression context. 
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugExpressionContext2.GetName(out string pbstrName)
        {
            // Example: "{ Tick, Pawn.uc, Pawn }". The file and class always come from the current
            // statement's document context, whichever frame this is.
            pbstrName = "{ " + this.Name + ", " +
                        this.engine.DebugContext.DocumentContext.FileName + ", " +
                        this.engine.DebugContext.DocumentContext.ClassName + " }";
            return Constants.S_OK;
        }

        /// <summary>
        /// Parses a text-based expression for evaluation.
        /// </summary>
        /// <param name="pszCode">
        /// The text of the expression.
        /// </param>
        /// <param name="dwFlags">
        /// A member of the <see cref="enum_PARSEFLAGS"/> enumeration that 
        /// specifies how to interpret the text.
        /// </param>
        /// <param name="nRadix">
        /// The radix to use in parsing numeric terms. 8 (octal), 10 (decimal), 16 (hexadecimal).
        /// </param>
        /// <param name="ppExpr">
        /// When this method succeeeded, contains an 
        /// <see cref="IDebugExpression2"/>, which represent a <see cref="IDebugExpressionContext2"/> 
        /// object instance.
        /// </param>
        /// <param name="pbstrError">
        /// When this method failed, contains a human-readable error message 
        /// describing the error.
        /// </param>
        /// <param name="pichError">
        /// Reserved. Was: When this method failed and 
        /// <paramref name="pbstrError"/> is not a null reference (Nothing in Visual Basic), 
        /// contains the number of characters in pszCode that processing had reached 
        /// when the error occurred. Setting pichError to zero forces the debugger to 
        /// display the error message only.
        /// </param>
        /// <returns>
        /// If successful, returns 
        /// <see cref="Constants.S_OK"/>. 
        /// If an erorr occur returns a failure code.
        /// </returns>
        int IDebugExpressionContext2.ParseText(string pszCode, enum_PARSEFLAGS dwFlags, uint nRadix,
                                               out IDebugExpression2 ppExpr,
                                               out string pbstrError, out uint pichError)
        {
            // Parsing only builds the expression object and does no checking here, so errors in
            // the text show up when it is evaluated and never through pbstrError.
            pbstrError = "";
            pichError = 0;
            ppExpr = null;

            try
            {
                // The engine is passed so the expression is evaluated against the live debug
                // context later, not against a copy taken now.
                ppExpr = new DebuggerExpression(pszCode, this.engine);
                return Constants.S_OK;
            }
            catch (ComponentException errorEx)
            {

                return errorEx.HResult;
            }
            catch (Exception ex)
            {
                return ex.UnexpectedException();
            }
        }
        #endregion
    }
}
