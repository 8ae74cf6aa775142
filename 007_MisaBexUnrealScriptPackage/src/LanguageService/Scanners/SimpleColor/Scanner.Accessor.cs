/*
 * Gives test code reach into the private methods, fields and nested types of the Scanner class
 * through the unit-testing library's PrivateType and PrivateObject. Static members go through a
 * PrivateType built once per class from an assembly-qualified name. Instance members go through
 * the inherited m_privateObject. Each wrapper packs a Type[] signature and an object[] argument
 * list, then invokes or reads the target by its exact name, so a mismatch shows up only at run
 * time. Values of nested types are wrapped in a shadow with AttachShadow on the way out and
 * unwrapped to their Target on the way in.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;


    /// <summary>
    /// Enables accessing internals of the class MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
    /// </summary>
    [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner")]
    public class Scanner_Accessor : ScanBase_Accessor, IColorScan_Accessor
    {
        /// <summary>
        /// One PrivateType describing the Scanner type, shared by every accessor instance; static
        /// members and AttachShadow both use it. Each nested shadow class declares its own field of
        /// this name, bound to its own nested type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Initializes static members of the Scanner_Accessor class.
        /// </summary>
        static Scanner_Accessor()
        {
            // Resolves the target from an assembly display name plus a full type name. If that
            // assembly or type cannot be resolved, this static constructor throws, and every later
            // use of Scanner_Accessor fails with TypeInitializationException. Changing the
            // scanner's namespace or class name, or the assembly's name, version or signing key,
            // means editing this string.
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner");
        }
        
        /// <summary>
        /// Initializes a new instance of the Scanner_Accessor class.
        /// </summary>
        /// <param name="targetInstance">The target instance.</param>
        public Scanner_Accessor(PrivateObject targetInstance) : 
                base(targetInstance)
        {
        }
        
        /// <summary>
        /// Gets the <see cref=" PrivateType "/> object for type Scanner that represents the private static members of the class.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                // Hands out the shared PrivateType itself, so a test can call GetStaticField or
                // InvokeStatic on Scanner members that this accessor does not wrap.
                return m_privateType;
            }
        }

        /// <summary>
        /// Attaches the shadow to the specified object.
        /// </summary>
        /// <param name="obj">Object instance</param>
        /// <returns>A <see cref=" Scanner_Accessor "/> shadow class associated with the specified object instance.</returns>
        public static Scanner_Accessor AttachShadow(object obj)
        {
            // Binds obj to the Scanner type description, so member lookups are made on Scanner
            // rather than on obj's own runtime type. obj has to be a Scanner instance; anything
            // else fails, at the latest when a member is first reached.
            PrivateObject privObj = new PrivateObject(obj, m_privateType);
            // Each call makes a new accessor. Two accessors attached to the same scanner share its
            // state, so a change made through one is seen through the other.
            return new Scanner_Accessor(privObj);
        }
        
        /// <summary>
        /// Gets or sets the currentSc.
        /// </summary>
        [ShadowingAttribute("CurrentSc")]
        public override int CurrentSc
        {
            // The attribute names the target accessor method, with its parameter count after the
            // @; every wrapped member below follows the same convention.
            [ShadowingAttribute("get_CurrentSc@0")]
            get
            {
                // Empty Type[] and object[] arrays mean a parameterless call. The arrays are
                // rebuilt on every access, so nothing carries over between calls.
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Calls the getter method get_CurrentSc rather than reading a field, so any logic
                // inside that getter runs. Because this overrides the base accessor's CurrentSc, a
                // call made through a base-typed reference also lands here. The int cast throws
                // InvalidCastException if the method returns anything but a boxed int.
                return ((int)(m_privateObject.Invoke("get_CurrentSc", paramTypes, paramValues)));
            }
            // The setter is tagged @1 because set_CurrentSc takes the new value as its single
            // argument.
            [ShadowingAttribute("set_CurrentSc@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                // The signature entry must stay typeof(int) to match set_CurrentSc's parameter;
                // reflection would not find the setter under another type.
                paramTypes[0] = typeof(int);
                paramValues[0] = ((int)(value));
                // Example: CurrentSc = 3 packs {typeof(int)} and {3} and invokes set_CurrentSc(3)
                // on the scanner; the void result is dropped.
                m_privateObject.Invoke("set_CurrentSc", paramTypes, paramValues);
            }
        }

        /// <summary>
        /// Gets the Buffer.
        /// </summary>
        [ShadowingAttribute("Buffer")]
        public ScanBuff Buffer
        {
            [ShadowingAttribute("get_Buffer@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // The ScanBuff comes back as the scanner returned it, not wrapped in a shadow. No
                // setter is offered, so the property can only be read through this accessor.
                return ((ScanBuff)(m_privateObject.Invoke("get_Buffer", paramTypes, paramValues)));
            }
        }

        /// <summary>
        /// This member is static and is accessed using m_privateType.
        /// </summary>
        /// <returns>A System.Int32 value.</returns>
        [ShadowingAttribute("GetMaxParseToken@0")]
        public static int GetMaxParseToken()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            // InvokeStatic on m_privateType needs no scanner instance, so this can run before any
            // Scanner is built or attached.
            return ((int)(m_privateType.InvokeStatic("GetMaxParseToken", paramTypes, paramValues)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner NextState against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("NextState@0")]
        public int NextState()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // The empty signature selects the parameterless NextState. The int cast assumes an int
            // result; a different return type would fail with InvalidCastException.
            return ((int)(m_privateObject.Invoke("NextState", signature, parameters)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner MkBuffCtx against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("MkBuffCtx@0")]
        public Scanner_Accessor.BufferContext MkBuffCtx()
        {
            // No arguments: MkBuffCtx takes none, as the @0 tag says.
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // The result is an object of Scanner's nested BufferContext type. It is kept as object
            // so that it can be wrapped, rather than cast, on the next line.
            object result = m_privateObject.Invoke("MkBuffCtx", signature, parameters);
            // A non-null result is wrapped in a Scanner_Accessor.BufferContext shadow so that its
            // fields can be read by name; a null result stays null and no shadow is built.
            return ((Scanner_Accessor.BufferContext)(result == null ? null : Scanner_Accessor.BufferContext.AttachShadow(result)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner RestoreBuffCtx against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("RestoreBuffCtx@1")]
        public void RestoreBuffCtx(Scanner_Accessor.BufferContext value)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            // The signature names the scanner's own Scanner.BufferContext, not the shadow type, so
            // reflection matches RestoreBuffCtx's real parameter.
            signature[0] = typeof(Scanner.BufferContext);
            // A shadow argument is unwrapped to the Target object it wraps; a non-shadow value is
            // passed as given, and null passes as null. So save = MkBuffCtx(), then scanning
            // ahead, then RestoreBuffCtx(save) hands the scanner back the very object that
            // MkBuffCtx produced.
            parameters[0] = ((value != null) ? ((object)(value is BaseShadow ? ((BaseShadow)((object)value)).Target : value)) : ((object)(value)));
            // RestoreBuffCtx returns nothing, so its effect shows only in the scanner state that
            // the field properties below read.
            m_privateObject.Invoke("RestoreBuffCtx", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner GetCode against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("GetCode@0")]
        public void GetCode()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Invoke gives null for a void method and that null is dropped. GetCode's effect can
            // be seen only through the scanner's fields, read by the properties further down.
            m_privateObject.Invoke("GetCode", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner MarkToken against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("MarkToken@0")]
        public void MarkToken()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Runs MarkToken on the attached scanner. Its effect shows in fields such as tokPos,
            // tokCol and tokLin, which the properties below read by name; a test can compare them
            // before and after this call.
            m_privateObject.Invoke("MarkToken", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner MarkEnd against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("MarkEnd@0")]
        public void MarkEnd()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Like MarkToken, this returns nothing. Its effect can be checked through the
            // scanner's tok* fields below, for instance tokEPos before and after the call.
            m_privateObject.Invoke("MarkEnd", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner Peek against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("Peek@0")]
        public int Peek()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Peek's int result is unboxed directly. A non-int return value would throw
            // InvalidCastException here rather than convert.
            return ((int)(m_privateObject.Invoke("Peek", signature, parameters)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner SetSource against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("SetSource@2")]
        public void SetSource(string source, int offset)
        {
            // Two-entry arrays: this overload is the only SetSource wrapper that sends a second
            // argument.
            Type[] signature = new Type[2];
            object[] parameters = new object[2];
            // The order {string, int} must match the scanner's declaration; swapped entries would
            // look for a SetSource(int, string) and find nothing.
            signature[0] = typeof(string);
            signature[1] = typeof(int);
            parameters[0] = ((string)(source));
            parameters[1] = ((int)(offset));
            // Example: SetSource("a b", 0) sends signature {string, int} and values {"a b", 0}, so
            // reflection picks this overload out of the three SetSource forms.
            m_privateObject.Invoke("SetSource", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner SetSource against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("SetSource@1")]
        public void SetSource(IList<string> source)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            // The declared IList<string> type, not the runtime type of source, selects the
            // overload, so a List<string> argument still reaches the IList<string> overload. The
            // tag SetSource@1 is shared with the Stream wrapper below; only this Type[] entry
            // tells the two apart.
            signature[0] = typeof(IList<string>);
            parameters[0] = ((IList<string>)(source));
            m_privateObject.Invoke("SetSource", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner SetSource against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("SetSource@1")]
        public void SetSource(Stream source)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            // Any Stream subclass, such as a MemoryStream over test text, is sent under the
            // declared Stream type, so this overload is chosen whatever the subclass is.
            signature[0] = typeof(Stream);
            parameters[0] = ((Stream)(source));
            m_privateObject.Invoke("SetSource", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner yylex against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("yylex@0")]
        public override int yylex()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Overrides the base accessor's yylex, so a loop written against the base accessor
            // still drives Scanner. Each call returns yylex's int result, which can be compared
            // with a Tokens member's value__.
            return ((int)(m_privateObject.Invoke("yylex", signature, parameters)));
        }

        /// <summary>
        /// Gets the yypos.
        /// </summary>
        [ShadowingAttribute("yypos")]
        public int yypos
        {
            [ShadowingAttribute("get_yypos@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Calls the property getter get_yypos by name, since the property is reached as
                // its accessor method; the result is unboxed to int.
                return ((int)(m_privateObject.Invoke("get_yypos", paramTypes, paramValues)));
            }
        }

        /// <summary>
        /// Gets the yyline.
        /// </summary>
        [ShadowingAttribute("yyline")]
        public int yyline
        {
            [ShadowingAttribute("get_yyline@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Same pattern as yypos. Reading yyline does not advance the scanner, as it only
                // calls the getter.
                return ((int)(m_privateObject.Invoke("get_yyline", paramTypes, paramValues)));
            }
        }

        /// <summary>
        /// Gets the yycol.
        /// </summary>
        [ShadowingAttribute("yycol")]
        public int yycol
        {
            [ShadowingAttribute("get_yycol@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Reads the getter get_yycol. Paired with yyline, it lets a test check where the
                // last token started or ended, whichever the scanner's getter reports.
                return ((int)(m_privateObject.Invoke("get_yycol", paramTypes, paramValues)));
            }
        }

        /// <summary>
        /// Gets the yytext.
        /// </summary>
        [ShadowingAttribute("yytext")]
        public string yytext
        {
            [ShadowingAttribute("get_yytext@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // The string cast passes null through unchanged, so a null yytext reaches the test
                // as null rather than as an exception.
                return ((string)(m_privateObject.Invoke("get_yytext", paramTypes, paramValues)));
            }
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner yyless against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("yyless@1")]
        public void yyless(int n)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            signature[0] = typeof(int);
            parameters[0] = ((int)(n));
            // The int argument is boxed into parameters[0] and the signature pins the (int)
            // overload of yyless.
            m_privateObject.Invoke("yyless", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner _yytrunc against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("_yytrunc@1")]
        public void _yytrunc(int n)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            signature[0] = typeof(int);
            parameters[0] = ((int)(n));
            // The leading underscore is part of the member name, and the lookup is by exact
            // string, so it must stay in the name passed to Invoke.
            m_privateObject.Invoke("_yytrunc", signature, parameters);
        }

        /// <summary>
        /// Gets the yyleng.
        /// </summary>
        [ShadowingAttribute("yyleng")]
        public int yyleng
        {
            [ShadowingAttribute("get_yyleng@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Reads yyleng through its getter method. A test can check it against yytext's
                // Length after a yylex call.
                return ((int)(m_privateObject.Invoke("get_yyleng", paramTypes, paramValues)));
            }
        }

        /// <summary>
        /// Gets or sets the YY_START.
        /// </summary>
        [ShadowingAttribute("YY_START")]
        public int YY_START
        {
            [ShadowingAttribute("get_YY_START@0")]
            get
            {
                Type[] paramTypes = new Type[0];
                object[] paramValues = new object[0];
                // Reads the getter of YY_START on the scanner; the int result can be compared with
                // the static state numbers INITIAL or comment below.
                return ((int)(m_privateObject.Invoke("get_YY_START", paramTypes, paramValues)));
            }
            [ShadowingAttribute("set_YY_START@1")]
            set
            {
                Type[] paramTypes = new Type[1];
                object[] paramValues = new object[1];
                paramTypes[0] = typeof(int);
                paramValues[0] = ((int)(value));
                // Writes through set_YY_START, so whatever the scanner's setter does with the
                // value runs; this differs from writing a field directly.
                m_privateObject.Invoke("set_YY_START", paramTypes, paramValues);
            }
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner BEGIN against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("BEGIN@1")]
        public void BEGIN(int next)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            signature[0] = typeof(int);
            parameters[0] = ((int)(next));
            // Example: BEGIN(Scanner_Accessor.comment) passes that static int as the single
            // argument; the signature {int} selects this method.
            m_privateObject.Invoke("BEGIN", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner Scan against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("Scan@0")]
        public int Scan()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Scan returns an int, unboxed here; as with the other wrappers, a different return
            // type throws InvalidCastException.
            return ((int)(m_privateObject.Invoke("Scan", signature, parameters)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner Recurse2 against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("Recurse2@2")]
        public Scanner_Accessor.Result Recurse2(ref Scanner_Accessor.Context ctx, int next)
        {
            Type[] signature = new Type[2];
            object[] parameters = new object[2];
            // MakeByRefType turns Scanner.Context into the by-ref type Scanner.Context&, which
            // reflection needs in order to match a ref parameter; plain typeof would not find
            // Recurse2.
            signature[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(Scanner.Context));
            signature[1] = typeof(int);
            // Unwraps the shadow so the scanner receives its own Context object; a null ctx is
            // passed as null.
            parameters[0] = ((ctx != null) ? ((object)(ctx is BaseShadow ? ((BaseShadow)((object)ctx)).Target : ctx)) : ((object)(ctx)));
            // next goes in boxed as an int, matching the second signature entry.
            parameters[1] = ((int)(next));
            // After Invoke, parameters[0] holds whatever Recurse2 left in its ref parameter,
            // because reflection writes by-ref results back into the argument array.
            object result = m_privateObject.Invoke("Recurse2", signature, parameters);
            // ctx is reassigned to a fresh shadow over that written-back value, so the caller's
            // variable no longer refers to the shadow it passed in. If the method left null, ctx
            // becomes null.
            ctx = ((Scanner_Accessor.Context)(parameters[0] == null ? null : Scanner_Accessor.Context.AttachShadow(parameters[0])));
            // The Result is wrapped the same way. Compare result.value__ with
            // Scanner_Accessor.Result.accept.value__ (or noMatch, contextFound) rather than
            // comparing shadows, since each AttachShadow call makes a new object.
            return ((Scanner_Accessor.Result)(result == null ? null : Scanner_Accessor.Result.AttachShadow(result)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner SaveStateAndPos against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("SaveStateAndPos@1")]
        public void SaveStateAndPos(ref Scanner_Accessor.Context ctx)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            // The same by-ref signature as Recurse2; without MakeByRefType the lookup would miss
            // SaveStateAndPos.
            signature[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(Scanner.Context));
            // A test can start with new Scanner_Accessor.Context(), whose Target is a
            // default-built Context, and pass it here by ref.
            parameters[0] = ((ctx != null) ? ((object)(ctx is BaseShadow ? ((BaseShadow)((object)ctx)).Target : ctx)) : ((object)(ctx)));
            m_privateObject.Invoke("SaveStateAndPos", signature, parameters);
            // After the call, ctx is a new shadow over the object the scanner left in the ref
            // parameter, which is the value to hand to RestoreStateAndPos later.
            ctx = ((Scanner_Accessor.Context)(parameters[0] == null ? null : Scanner_Accessor.Context.AttachShadow(parameters[0])));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner RestoreStateAndPos against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("RestoreStateAndPos@1")]
        public void RestoreStateAndPos(ref Scanner_Accessor.Context ctx)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            // By-ref signature again; the ref in this wrapper mirrors the scanner method's ref
            // parameter.
            signature[0] = Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow.MakeByRefType(typeof(Scanner.Context));
            // Passing the ctx that SaveStateAndPos produced unwraps to the same object the scanner
            // filled in, so the restore sees that saved data.
            parameters[0] = ((ctx != null) ? ((object)(ctx is BaseShadow ? ((BaseShadow)((object)ctx)).Target : ctx)) : ((object)(ctx)));
            m_privateObject.Invoke("RestoreStateAndPos", signature, parameters);
            // ctx is rewrapped after the call, just as in the two methods above, so any change the
            // scanner made to the ref parameter comes back to the test.
            ctx = ((Scanner_Accessor.Context)(parameters[0] == null ? null : Scanner_Accessor.Context.AttachShadow(parameters[0])));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner yy_clear_stack against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("yy_clear_stack@0")]
        public void yy_clear_stack()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Parameterless call; its result, if any, is dropped as void.
            m_privateObject.Invoke("yy_clear_stack", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner yy_top_state against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("yy_top_state@0")]
        public int yy_top_state()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Returns yy_top_state's int. A test can compare it with scStack's Peek(), read
            // through the scStack property below, to see what the scanner treats as the top.
            return ((int)(m_privateObject.Invoke("yy_top_state", signature, parameters)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner yy_push_state against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("yy_push_state@1")]
        public void yy_push_state(int state)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            signature[0] = typeof(int);
            parameters[0] = ((int)(state));
            // The signature {int} selects the push overload taking a state number.
            m_privateObject.Invoke("yy_push_state", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner yy_pop_state against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("yy_pop_state@0")]
        public void yy_pop_state()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Parameterless and void. Any exception the scanner raises here, such as from an empty
            // stack, is not caught by this wrapper.
            m_privateObject.Invoke("yy_pop_state", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner ECHO against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("ECHO@0")]
        public void ECHO()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Calls ECHO on the scanner and ignores the result, as the method is void.
            m_privateObject.Invoke("ECHO", signature, parameters);
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner TokenFor against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("TokenFor@1")]
        public int TokenFor(string text)
        {
            Type[] signature = new Type[1];
            object[] parameters = new object[1];
            signature[0] = typeof(string);
            parameters[0] = ((string)(text));
            // Sends text under the declared string type. The int result can be compared with a
            // Tokens member's value__, for example TokenFor(x) against Tokens.Identifier.value__.
            return ((int)(m_privateObject.Invoke("TokenFor", signature, parameters)));
        }
        
        /// <summary>
        /// Invokes MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner InitKeywords against MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner.
        /// </summary>
        [ShadowingAttribute("InitKeywords@0")]
        public void InitKeywords()
        {
            Type[] signature = new Type[0];
            object[] parameters = new object[0];
            // Parameterless call. Its effect can be checked through the keyword property below,
            // which reads the dictionary field directly.
            m_privateObject.Invoke("InitKeywords", signature, parameters);
        }

        /// <summary>
        /// Gets or sets the buffer.
        /// </summary>
        [ShadowingAttribute("buffer")]
        public ScanBuff buffer
        {
            get
            {
                // Reads the field buffer directly, bypassing the Buffer property above. The lookup
                // string is exact, so buffer and Buffer are different members.
                return ((ScanBuff)(m_privateObject.GetField("buffer")));
            }
            set
            {
                // Replaces the field outright. The scanner's later reads of buffer see the new
                // value, including null if one is written.
                m_privateObject.SetField("buffer", value);
            }
        }

        /// <summary>
        /// Gets or sets the currentScOrd.
        /// </summary>
        [ShadowingAttribute("currentScOrd")]
        public int currentScOrd
        {
            get
            {
                // Reads currentScOrd as a raw field, without going through any property logic the
                // scanner may have.
                return ((int)(m_privateObject.GetField("currentScOrd")));
            }
            set
            {
                // Writes straight into the field, so no setter code on the scanner runs.
                m_privateObject.SetField("currentScOrd", value);
            }
        }

        /// <summary>
        /// Gets or sets the keyword.
        /// </summary>
        [ShadowingAttribute("keyword")]
        public SortedDictionary<string, int> keyword
        {
            get
            {
                // The field value is fetched as object so that it can be checked for shadow
                // wrapping before it is cast.
                object returnValue = ((object)(m_privateObject.GetField("keyword")));
                Type type = typeof(System.Collections.Generic.SortedDictionary<string, int>);
                // Asks whether the declared type is itself a shadow class needing AttachShadow.
                // For SortedDictionary<string, int> it is not, so the field object passes through
                // unchanged.
                if ((type.IsSubclassOf(typeof(BaseShadow)) == true))
                {
                    System.Reflection.MethodInfo attachShadow = type.GetMethod("AttachShadow");
                    returnValue = attachShadow.Invoke(null, new object[] {
                            returnValue});
                }
                // Returns the scanner's own dictionary reference, not a copy, so adding or
                // removing entries through it changes the dictionary the scanner holds.
                return ((SortedDictionary<string, int>)(((System.Collections.Generic.SortedDictionary<string, int>)(returnValue))));
            }
            set
            {
                // Swaps in a whole new dictionary; the scanner uses whatever instance the field
                // holds at its next read.
                m_privateObject.SetField("keyword", value);
            }
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        [ShadowingAttribute("state")]
        public int state
        {
            get
            {
                // This is the scanner's own state field. Context.state in the nested Context
                // shadow is a separate member on another object.
                return ((int)(m_privateObject.GetField("state")));
            }
            set
            {
                // A direct field write that skips the YY_START setter or BEGIN; the two routes can
                // leave the scanner in different states.
                m_privateObject.SetField("state", value);
            }
        }

        /// <summary>
        /// Gets or sets the currentStart.
        /// </summary>
        [ShadowingAttribute("currentStart")]
        public int currentStart
        {
            get
            {
                // Read by exact name. A test can compare it with the start state it set through
                // BEGIN.
                return ((int)(m_privateObject.GetField("currentStart")));
            }
            set
            {
                // Field write with no side effects beyond the field itself.
                m_privateObject.SetField("currentStart", value);
            }
        }

        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        [ShadowingAttribute("code")]
        public int code
        {
            get
            {
                // The int field code, read directly. GetCode above is the method that may update
                // it; reading here does not call it.
                return ((int)(m_privateObject.GetField("code")));
            }
            set
            {
                // Direct write; the scanner sees the new value on its next read of code.
                m_privateObject.SetField("code", value);
            }
        }

        /// <summary>
        /// Gets or sets the cCol.
        /// </summary>
        [ShadowingAttribute("cCol")]
        public int cCol
        {
            get
            {
                // The scanner's cCol. Context.cCol and BufferContext.cColSv are separate fields on
                // other objects.
                return ((int)(m_privateObject.GetField("cCol")));
            }
            set
            {
                // Direct write with no validation; a negative value is stored as given.
                m_privateObject.SetField("cCol", value);
            }
        }

        /// <summary>
        /// Gets or sets the lNum.
        /// </summary>
        [ShadowingAttribute("lNum")]
        public int lNum
        {
            get
            {
                // The scanner's lNum field, read raw. Context.lNum is a different member on a
                // different object.
                return ((int)(m_privateObject.GetField("lNum")));
            }
            set
            {
                // Stored as given, with no range check in this accessor.
                m_privateObject.SetField("lNum", value);
            }
        }

        /// <summary>
        /// Gets or sets the tokPos.
        /// </summary>
        [ShadowingAttribute("tokPos")]
        public int tokPos
        {
            get
            {
                // Field read by name; a test can compare tokPos with tokEPos to get a token's span
                // in buffer positions.
                return ((int)(m_privateObject.GetField("tokPos")));
            }
            set
            {
                // Direct write of tokPos.
                m_privateObject.SetField("tokPos", value);
            }
        }

        /// <summary>
        /// Gets or sets the tokCol.
        /// </summary>
        [ShadowingAttribute("tokCol")]
        public int tokCol
        {
            get
            {
                // Raw field read of tokCol, next to tokLin, which is read below.
                return ((int)(m_privateObject.GetField("tokCol")));
            }
            set
            {
                m_privateObject.SetField("tokCol", value);
            }
        }

        /// <summary>
        /// Gets or sets the tokLin.
        /// </summary>
        [ShadowingAttribute("tokLin")]
        public int tokLin
        {
            get
            {
                // Raw read of tokLin, paired with tokCol above.
                return ((int)(m_privateObject.GetField("tokLin")));
            }
            set
            {
                m_privateObject.SetField("tokLin", value);
            }
        }

        /// <summary>
        /// Gets or sets the tokEPos.
        /// </summary>
        [ShadowingAttribute("tokEPos")]
        public int tokEPos
        {
            get
            {
                // Raw read of tokEPos. Example: tokPos 4 and tokEPos 9 give a span of 5 positions
                // between them.
                return ((int)(m_privateObject.GetField("tokEPos")));
            }
            set
            {
                m_privateObject.SetField("tokEPos", value);
            }
        }

        /// <summary>
        /// Gets or sets the tokECol.
        /// </summary>
        [ShadowingAttribute("tokECol")]
        public int tokECol
        {
            get
            {
                // Raw read of tokECol, paired with tokELin below.
                return ((int)(m_privateObject.GetField("tokECol")));
            }
            set
            {
                m_privateObject.SetField("tokECol", value);
            }
        }

        /// <summary>
        /// Gets or sets the tokELin.
        /// </summary>
        [ShadowingAttribute("tokELin")]
        public int tokELin
        {
            get
            {
                // Raw read of tokELin.
                return ((int)(m_privateObject.GetField("tokELin")));
            }
            set
            {
                m_privateObject.SetField("tokELin", value);
            }
        }

        /// <summary>
        /// Gets or sets the tokTxt.
        /// </summary>
        [ShadowingAttribute("tokTxt")]
        public string tokTxt
        {
            get
            {
                // Reads tokTxt; a null field comes back as null, since casting null to string is
                // allowed.
                return ((string)(m_privateObject.GetField("tokTxt")));
            }
            set
            {
                // Direct string write; null is accepted.
                m_privateObject.SetField("tokTxt", value);
            }
        }

        /// <summary>
        /// Gets or sets the scStack.
        /// </summary>
        [ShadowingAttribute("scStack")]
        public Stack<int> scStack
        {
            get
            {
                // Fetched as object first, for the same shadow-wrapping check as keyword.
                object returnValue = ((object)(m_privateObject.GetField("scStack")));
                Type type = typeof(Stack<int>);
                // Stack<int> is not a shadow class, so the field object is returned as is.
                if ((type.IsSubclassOf(typeof(BaseShadow)) == true))
                {
                    System.Reflection.MethodInfo attachShadow = type.GetMethod("AttachShadow");
                    returnValue = attachShadow.Invoke(null, new object[] {
                            returnValue});
                }
                // The scanner's own Stack<int>, not a copy: Push or Pop through it changes the
                // stack that yy_push_state and yy_pop_state work on.
                return ((Stack<int>)(((Stack<int>)(returnValue))));
            }
            set
            {
                // Replaces the stack instance in the scanner.
                m_privateObject.SetField("scStack", value);
            }
        }

        /// <summary>
        /// Gets or sets the ctx.
        /// </summary>
        [ShadowingAttribute("ctx")]
        public Scanner_Accessor.Context ctx
        {
            get
            {
                // The stored object is of Scanner's nested Context type.
                object returnValue = ((object)(m_privateObject.GetField("ctx")));
                // Wrapped in a new Context shadow on each read, so two reads give different
                // shadows over the same object; null stays null.
                return ((Scanner_Accessor.Context)(returnValue == null ? null : Scanner_Accessor.Context.AttachShadow(returnValue)));
            }
            set
            {
                // A shadow value is unwrapped to its Target before the write, so the scanner
                // stores its own Context object; a non-shadow value or null is written as given.
                m_privateObject.SetField("ctx", ((value != null) ? ((object)(value is BaseShadow ? ((BaseShadow)((object)value)).Target : value)) : ((object)(value))));
            }
        }

        /// <summary>
        /// Gets or sets the readPos.
        /// </summary>
        [ShadowingAttribute("readPos")]
        public int readPos
        {
            get
            {
                // Raw int field read of readPos.
                return ((int)(m_privateObject.GetField("readPos")));
            }
            set
            {
                // Direct write; the scanner reads from the new position only if it consults
                // readPos.
                m_privateObject.SetField("readPos", value);
            }
        }

        /// <summary>
        /// Gets or sets the parserMax.
        /// </summary>
        [ShadowingAttribute("parserMax")]
        public static int parserMax
        {
            get
            {
                // Static field, read through m_privateType with no instance.
                return ((int)(m_privateType.GetStaticField("parserMax")));
            }
            set
            {
                // Static, so a write reaches every Scanner in the process. A test that changes
                // parserMax should put the old value back, or later tests see the change.
                m_privateType.SetStaticField("parserMax", value);
            }
        }

        /// <summary>
        /// Gets or sets the startState.
        /// </summary>
        [ShadowingAttribute("startState")]
        public static int[] startState
        {
            get
            {
                // Fetched as object before the array cast.
                object returnValue = ((object)(m_privateType.GetStaticField("startState")));
                // A null field stays null; the cast of null to int[] changes nothing.
                if ((returnValue == null))
                {
                    returnValue = ((int[])(returnValue));
                }
                // Returns the static array object itself, not a copy, so writing an element
                // changes it for every scanner in the process.
                return ((int[])(((int[])(returnValue))));
            }
            set
            {
                // Replaces the static array for all scanners; restore it after a test that changes
                // it.
                m_privateType.SetStaticField("startState", value);
            }
        }

        /// <summary>
        /// Gets or sets the NxS.
        /// </summary>
        [ShadowingAttribute("NxS")]
        public static Scanner_Accessor.Table[] NxS
        {
            get
            {
                // The stored array holds elements of the scanner's own Table type, not shadows.
                object returnValue = ((object)(m_privateType.GetStaticField("NxS")));
                System.Array array;
                // A null array is returned as null, without conversion.
                if ((returnValue == null))
                {
                    array = ((System.Array)(returnValue));
                }
                else
                {
                    object original = returnValue;
                    array = ((System.Array)(original));
                    // The type the caller expects: an array of Table shadows.
                    System.Type castTargetType = typeof(Scanner_Accessor.Table[]);
                    // When the stored array is not already a Scanner_Accessor.Table[], a converted
                    // copy is built.
                    if ((castTargetType != original.GetType()))
                    {
                        System.Type sourceType = castTargetType;
                        // TransferArray builds a new array and wraps each element with
                        // Table.AttachShadow. Replacing a slot in the returned array therefore
                        // does not reach the scanner's static table.
                        array = BaseShadow.TransferArray(array, sourceType, new BaseShadow.ElementConverter(Scanner_Accessor.Table.AttachShadow));
                    }
                }
                // The cast is to the shadow array type, whichever branch produced the array.
                return ((Scanner_Accessor.Table[])(array));
            }
            set
            {
                // Null goes straight through to the field.
                System.Array newValue = value;
                if ((value != null))
                {
                    object original = newValue;
                    newValue = ((System.Array)(original));
                    // GetTargetType maps the Table shadow to the scanner's nested type, and
                    // MakeArrayType(..., 1) forms its one-dimensional array type.
                    System.Type castTargetType = BaseShadow.MakeArrayType(BaseShadow.GetTargetType(typeof(Scanner_Accessor.Table)), 1);
                    // A shadow array differs from that type, so each element has to be unwrapped
                    // into a new array.
                    if ((castTargetType != original.GetType()))
                    {
                        System.Type sourceType = castTargetType;
                        // GetTargetObject unwraps every element to the object its shadow wraps.
                        // The scanner gets a new array, so changing slots of the test's array
                        // afterwards does not reach it.
                        newValue = BaseShadow.TransferArray(newValue, sourceType, new BaseShadow.ElementConverter(BaseShadow.GetTargetObject));
                    }
                }
                // Static, so every scanner in the process sees the new table.
                m_privateType.SetStaticField("NxS", newValue);
            }
        }

        /// <summary>
        /// Gets the maxAccept.
        /// </summary>
        [ShadowingAttribute("maxAccept")]
        public static int maxAccept
        {
            get
            {
                // Read-only static int, fetched by name on every access with nothing cached.
                return ((int)(m_privateType.GetStaticField("maxAccept")));
            }
        }

        /// <summary>
        /// Gets the initial.
        /// </summary>
        [ShadowingAttribute("initial")]
        public static int initial
        {
            get
            {
                // Lowercase initial. The lookup is case-sensitive, so this and INITIAL below reach
                // different fields.
                return ((int)(m_privateType.GetStaticField("initial")));
            }
        }

        /// <summary>
        /// Gets the eofNum.
        /// </summary>
        [ShadowingAttribute("eofNum")]
        public static int eofNum
        {
            get
            {
                // Read-only static int, read by exact name.
                return ((int)(m_privateType.GetStaticField("eofNum")));
            }
        }

        /// <summary>
        /// Gets the goStart.
        /// </summary>
        [ShadowingAttribute("goStart")]
        public static int goStart
        {
            get
            {
                // Read-only static int; there is no setter here.
                return ((int)(m_privateType.GetStaticField("goStart")));
            }
        }

        /// <summary>
        /// Gets the INITIAL.
        /// </summary>
        [ShadowingAttribute("INITIAL")]
        public static int INITIAL
        {
            get
            {
                // Uppercase INITIAL, a different field from initial above because lookups match
                // case.
                return ((int)(m_privateType.GetStaticField("INITIAL")));
            }
        }

        /// <summary>
        /// Gets the comment.
        /// </summary>
        [ShadowingAttribute("comment")]
        public static int comment
        {
            get
            {
                // Static int comment on Scanner. Tokens.Comment and IN_COMMENT are other members
                // with other names.
                return ((int)(m_privateType.GetStaticField("comment")));
            }
        }

        /// <summary>
        /// Gets the IN_COMMENT.
        /// </summary>
        [ShadowingAttribute("IN_COMMENT")]
        public static int IN_COMMENT
        {
            get
            {
                // Read-only static int, fetched by name on each read.
                return ((int)(m_privateType.GetStaticField("IN_COMMENT")));
            }
        }
        
        /// <summary>
        /// A class for accessing the nested private MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner/Result
        /// </summary>
        [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Result")]
        public class Result : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
        {
            /// <summary>
            /// Inside Result, the name m_privateType means this nested field, not the outer Scanner
            /// one, since the nested declaration takes precedence.
            /// </summary>
            protected static PrivateType m_privateType;
            
            /// <summary>
            /// Initializes static members of the Result class.
            /// </summary>
            static Result()
            {
                // The + separates a nested type from its declaring type in reflection type names,
                // so this resolves Scanner's nested Result type.
                m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Result");
            }
            
            /// <summary>
            /// Initializes a new instance of the Result class.
            /// </summary>
            /// <param name="targetInstance">The target instance.</param>
            public Result(PrivateObject targetInstance) : 
                    base(targetInstance)
            {
            }

            /// <summary>
            /// Initializes a new instance of the Result class
            /// that can be used as a shadow class.
            /// </summary>
            public Result() : 
                    base(new PrivateObject(m_privateType.ReferencedType, null))
            {
            }
            
            /// <summary>
            /// Gets the <see cref=" PrivateType "/> object for type Result that represents the private static members of the class.
            /// </summary>
            public static PrivateType ShadowedType
            {
                get
                {
                    // The PrivateType of Result, for static lookups that no property here wraps.
                    return m_privateType;
                }
            }

            /// <summary>
            /// Attaches the shadow to the specified object.
            /// </summary>
            /// <param name="obj">Object instance</param>
            /// <returns>A <see cref=" Result "/> shadow class associated with the specified object instance.</returns>
            public static Scanner_Accessor.Result AttachShadow(object obj)
            {
                // Binds the object to Result's type description; the lookups on the new shadow go
                // to Result.
                PrivateObject privObj = new PrivateObject(obj, m_privateType);
                // Each call makes a new shadow, so shadows can only be compared through value__,
                // never by reference.
                return new Scanner_Accessor.Result(privObj);
            }

            /// <summary>
            /// Gets or sets the value__.
            /// </summary>
            [ShadowingAttribute("value__")]
            public int value__
            {
                get
                {
                    // value__ is the instance field that holds an enum's underlying number; this
                    // reads the number of the wrapped Result, such as the one Recurse2 returned.
                    return ((int)(m_privateObject.GetField("value__")));
                }
                set
                {
                    // Writes only the boxed copy the shadow wraps; the scanner's variable or
                    // return value that it came from is not changed.
                    m_privateObject.SetField("value__", value);
                }
            }

            /// <summary>
            /// Gets the accept.
            /// </summary>
            [ShadowingAttribute("accept")]
            public static Scanner_Accessor.Result accept
            {
                get
                {
                    // Static member read by name through Result's m_privateType.
                    object returnValue = ((object)(m_privateType.GetStaticField("accept")));
                    // Each read builds a new shadow, so Recurse2's result should be compared
                    // through value__ against accept.value__.
                    return ((Scanner_Accessor.Result)(returnValue == null ? null : Scanner_Accessor.Result.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the noMatch.
            /// </summary>
            [ShadowingAttribute("noMatch")]
            public static Scanner_Accessor.Result noMatch
            {
                get
                {
                    // Read by exact name; a rename in the scanner is found only when this runs.
                    object returnValue = ((object)(m_privateType.GetStaticField("noMatch")));
                    // Wraps noMatch in a fresh shadow; compare numbers through value__.
                    return ((Scanner_Accessor.Result)(returnValue == null ? null : Scanner_Accessor.Result.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the contextFound.
            /// </summary>
            [ShadowingAttribute("contextFound")]
            public static Scanner_Accessor.Result contextFound
            {
                get
                {
                    // Same pattern as accept and noMatch; contextFound.value__ is the number to
                    // test Recurse2's result against.
                    object returnValue = ((object)(m_privateType.GetStaticField("contextFound")));
                    // Null stays null; any other value gets a new Result shadow.
                    return ((Scanner_Accessor.Result)(returnValue == null ? null : Scanner_Accessor.Result.AttachShadow(returnValue)));
                }
            }
        }
        
        /// <summary>
        /// A class for accessing the nested private MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner/Tokens
        /// </summary>
        [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Tokens")]
        public class Tokens : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
        {
            /// <summary>
            /// Tokens' own PrivateType, separate from the outer Scanner one and from Result's.
            /// </summary>
            protected static PrivateType m_privateType;
            
            /// <summary>
            /// Initializes static members of the Tokens class.
            /// </summary>
            static Tokens()
            {
                // The + names Scanner's nested Tokens type in reflection's type-name syntax.
                m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Tokens");
            }
            
            /// <summary>
            /// Initializes a new instance of the Tokens class.
            /// </summary>
            /// <param name="targetInstance">The target instance.</param>
            public Tokens(PrivateObject targetInstance) : 
                    base(targetInstance)
            {
            }

            /// <summary>
            /// Initializes a new instance of the Tokens class
            /// that can be used as a shadow class.
            /// </summary>
            public Tokens() : 
                    base(new PrivateObject(m_privateType.ReferencedType, null))
            {
            }
            
            /// <summary>
            /// Gets the <see cref=" PrivateType "/> object for type Tokens that represents the private static members of the class.
            /// </summary>
            public static PrivateType ShadowedType
            {
                get
                {
                    // Exposes the shared PrivateType for reading Tokens members not listed here.
                    return m_privateType;
                }
            }

            /// <summary>
            /// Attaches the shadow to the specified object.
            /// </summary>
            /// <param name="obj">Object instance</param>
            /// <returns>A <see cref=" Tokens "/> shadow class associated with the specified object instance.</returns>
            public static Scanner_Accessor.Tokens AttachShadow(object obj)
            {
                // Member lookups on the resulting shadow go to the Tokens type.
                PrivateObject privObj = new PrivateObject(obj, m_privateType);
                // A new shadow every call; equality checks must go through value__.
                return new Scanner_Accessor.Tokens(privObj);
            }

            /// <summary>
            /// Gets or sets the value__.
            /// </summary>
            [ShadowingAttribute("value__")]
            public int value__
            {
                get
                {
                    // Reads the enum's underlying number from the wrapped boxed value.
                    return ((int)(m_privateObject.GetField("value__")));
                }
                set
                {
                    // Changes only the boxed copy held by this shadow.
                    m_privateObject.SetField("value__", value);
                }
            }

            /// <summary>
            /// Gets the EOF.
            /// </summary>
            [ShadowingAttribute("EOF")]
            public static Scanner_Accessor.Tokens EOF
            {
                get
                {
                    // EOF's value__ is the number a yylex loop can compare against to stop, for
                    // example while (acc.yylex() != Tokens.EOF.value__). Read it once before the
                    // loop, since each read repeats the reflection lookup.
                    object returnValue = ((object)(m_privateType.GetStaticField("EOF")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the maxParseToken.
            /// </summary>
            [ShadowingAttribute("maxParseToken")]
            public static Scanner_Accessor.Tokens maxParseToken
            {
                get
                {
                    // GetMaxParseToken above returns a plain int from a static method, while this
                    // returns the member itself as a shadow; use value__ to put the two on the
                    // same footing.
                    object returnValue = ((object)(m_privateType.GetStaticField("maxParseToken")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Comment.
            /// </summary>
            [ShadowingAttribute("Comment")]
            public static Scanner_Accessor.Tokens Comment
            {
                get
                {
                    // Tokens.Comment is not the static int comment on Scanner: lookups are
                    // case-sensitive and go to different types, so Comment and comment are
                    // separate names.
                    object returnValue = ((object)(m_privateType.GetStaticField("Comment")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the IntegerLiteral.
            /// </summary>
            [ShadowingAttribute("IntegerLiteral")]
            public static Scanner_Accessor.Tokens IntegerLiteral
            {
                get
                {
                    // Reads IntegerLiteral by name on every call and caches nothing. If the
                    // scanner renames or removes it, this getter fails only when a test runs it,
                    // not at compile time.
                    object returnValue = ((object)(m_privateType.GetStaticField("IntegerLiteral")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the RealLiteral.
            /// </summary>
            [ShadowingAttribute("RealLiteral")]
            public static Scanner_Accessor.Tokens RealLiteral
            {
                get
                {
                    // Each read of RealLiteral wraps a fresh boxed copy in a new shadow, so two
                    // reads are different objects; compare value__ numbers rather than references.
                    object returnValue = ((object)(m_privateType.GetStaticField("RealLiteral")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the CharacterLiteral.
            /// </summary>
            [ShadowingAttribute("CharacterLiteral")]
            public static Scanner_Accessor.Tokens CharacterLiteral
            {
                get
                {
                    // value__ on this shadow gives the int behind CharacterLiteral, the same type
                    // that yylex, Scan and TokenFor return here, so a test can compare them
                    // directly.
                    object returnValue = ((object)(m_privateType.GetStaticField("CharacterLiteral")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the StringLiteral.
            /// </summary>
            [ShadowingAttribute("StringLiteral")]
            public static Scanner_Accessor.Tokens StringLiteral
            {
                get
                {
                    // Writing value__ on the shadow for StringLiteral changes only the boxed copy
                    // it wraps; the member's value in the scanner is unaffected.
                    object returnValue = ((object)(m_privateType.GetStaticField("StringLiteral")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Identifier.
            /// </summary>
            [ShadowingAttribute("Identifier")]
            public static Scanner_Accessor.Tokens Identifier
            {
                get
                {
                    // Identifier is static, so it is read through Tokens.m_privateType with no
                    // Scanner instance or AttachShadow call needed; the property has no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Identifier")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_START.
            /// </summary>
            [ShadowingAttribute("Keyword_START")]
            public static Scanner_Accessor.Tokens Keyword_START
            {
                get
                {
                    // The string passed to GetStaticField must equal Keyword_START exactly, case
                    // included, and should match the ShadowingAttribute above; a mismatch is found
                    // only at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_START")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_abstract.
            /// </summary>
            [ShadowingAttribute("Keyword_abstract")]
            public static Scanner_Accessor.Tokens Keyword_abstract
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_abstract to the Tokens type
                    // description, so value__ lookups on the result go to Tokens; a null field
                    // value would come back as null.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_abstract")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ABT_Cubic.
            /// </summary>
            [ShadowingAttribute("Keyword_ABT_Cubic")]
            public static Scanner_Accessor.Tokens Keyword_ABT_Cubic
            {
                get
                {
                    // A test can assert that TokenFor on some text equals Keyword_ABT_Cubic's
                    // value__; this getter only supplies the member and does no text mapping of
                    // its own.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ABT_Cubic")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ABT_EaseInOutExponent2.
            /// </summary>
            [ShadowingAttribute("Keyword_ABT_EaseInOutExponent2")]
            public static Scanner_Accessor.Tokens Keyword_ABT_EaseInOutExponent2
            {
                get
                {
                    // The first Tokens member read runs the Tokens static constructor; if the
                    // scanner assembly cannot be loaded, reading Keyword_ABT_EaseInOutExponent2
                    // throws TypeInitializationException.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ABT_EaseInOutExponent2")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ABT_EaseInOutExponent3.
            /// </summary>
            [ShadowingAttribute("Keyword_ABT_EaseInOutExponent3")]
            public static Scanner_Accessor.Tokens Keyword_ABT_EaseInOutExponent3
            {
                get
                {
                    // The result is typed as the Scanner_Accessor.Tokens shadow, never as the
                    // scanner's own type; the number of Keyword_ABT_EaseInOutExponent3 is reached
                    // through value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ABT_EaseInOutExponent3")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ABT_EaseInOutExponent4.
            /// </summary>
            [ShadowingAttribute("Keyword_ABT_EaseInOutExponent4")]
            public static Scanner_Accessor.Tokens Keyword_ABT_EaseInOutExponent4
            {
                get
                {
                    // Keyword_ABT_EaseInOutExponent4 is looked up by its exact name on each call;
                    // nothing is cached, and a rename in the scanner shows up only at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ABT_EaseInOutExponent4")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ABT_EaseInOutExponent5.
            /// </summary>
            [ShadowingAttribute("Keyword_ABT_EaseInOutExponent5")]
            public static Scanner_Accessor.Tokens Keyword_ABT_EaseInOutExponent5
            {
                get
                {
                    // Two reads of Keyword_ABT_EaseInOutExponent5 give two distinct shadows over
                    // separate boxed copies, so compare value__ rather than references.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ABT_EaseInOutExponent5")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ABT_Linear.
            /// </summary>
            [ShadowingAttribute("Keyword_ABT_Linear")]
            public static Scanner_Accessor.Tokens Keyword_ABT_Linear
            {
                get
                {
                    // value__ turns Keyword_ABT_Linear into a plain int that can be compared with
                    // yylex or Scan results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ABT_Linear")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ABT_Sinusoidal.
            /// </summary>
            [ShadowingAttribute("Keyword_ABT_Sinusoidal")]
            public static Scanner_Accessor.Tokens Keyword_ABT_Sinusoidal
            {
                get
                {
                    // A write to value__ on the Keyword_ABT_Sinusoidal shadow stays inside that
                    // shadow's boxed copy and never reaches the scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ABT_Sinusoidal")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ACTORMAXSTEPHEIGHT.
            /// </summary>
            [ShadowingAttribute("Keyword_ACTORMAXSTEPHEIGHT")]
            public static Scanner_Accessor.Tokens Keyword_ACTORMAXSTEPHEIGHT
            {
                get
                {
                    // Read through the static PrivateType, so Keyword_ACTORMAXSTEPHEIGHT is
                    // available before any scanner is attached; there is no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ACTORMAXSTEPHEIGHT")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ActorReference.
            /// </summary>
            [ShadowingAttribute("Keyword_ActorReference")]
            public static Scanner_Accessor.Tokens Keyword_ActorReference
            {
                get
                {
                    // The name string and the ShadowingAttribute both say Keyword_ActorReference;
                    // keep them identical, case included, if the member is renamed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ActorReference")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_add.
            /// </summary>
            [ShadowingAttribute("Keyword_add")]
            public static Scanner_Accessor.Tokens Keyword_add
            {
                get
                {
                    // AttachShadow ties the boxed Keyword_add to Tokens' type description, so
                    // value__ resolves on Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_add")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AlphaBlendType.
            /// </summary>
            [ShadowingAttribute("Keyword_AlphaBlendType")]
            public static Scanner_Accessor.Tokens Keyword_AlphaBlendType
            {
                get
                {
                    // A test can compare TokenFor's result for some input with
                    // Keyword_AlphaBlendType.value__; the getter itself maps no text.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AlphaBlendType")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_always.
            /// </summary>
            [ShadowingAttribute("Keyword_always")]
            public static Scanner_Accessor.Tokens Keyword_always
            {
                get
                {
                    // If the Tokens static constructor failed, reading Keyword_always throws
                    // TypeInitializationException rather than returning null.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_always")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AnimSlotDesc.
            /// </summary>
            [ShadowingAttribute("Keyword_AnimSlotDesc")]
            public static Scanner_Accessor.Tokens Keyword_AnimSlotDesc
            {
                get
                {
                    // Keyword_AnimSlotDesc comes back as a Tokens shadow; read value__ to get its
                    // number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AnimSlotDesc")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AnimSlotInfo.
            /// </summary>
            [ShadowingAttribute("Keyword_AnimSlotInfo")]
            public static Scanner_Accessor.Tokens Keyword_AnimSlotInfo
            {
                get
                {
                    // Reads Keyword_AnimSlotInfo by name each time with no caching; a renamed
                    // member makes this throw only when run.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AnimSlotInfo")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_array.
            /// </summary>
            [ShadowingAttribute("Keyword_array")]
            public static Scanner_Accessor.Tokens Keyword_array
            {
                get
                {
                    // Each access to Keyword_array builds a new shadow, so reference equality
                    // between two reads is always false; use value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_array")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_arraycount.
            /// </summary>
            [ShadowingAttribute("Keyword_arraycount")]
            public static Scanner_Accessor.Tokens Keyword_arraycount
            {
                get
                {
                    // Keyword_arraycount.value__ is an int, directly comparable with what yylex
                    // returns through this accessor.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_arraycount")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Array_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_Array_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_Array_Mirror
            {
                get
                {
                    // Changing value__ on the Keyword_Array_Mirror shadow alters only its boxed
                    // copy, not the scanner's member.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Array_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ARR_OOM.
            /// </summary>
            [ShadowingAttribute("Keyword_ARR_OOM")]
            public static Scanner_Accessor.Tokens Keyword_ARR_OOM
            {
                get
                {
                    // Keyword_ARR_OOM is static; no instance or AttachShadow call on Scanner is
                    // required before reading it.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ARR_OOM")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ARR_Passed.
            /// </summary>
            [ShadowingAttribute("Keyword_ARR_Passed")]
            public static Scanner_Accessor.Tokens Keyword_ARR_Passed
            {
                get
                {
                    // The lookup string must match Keyword_ARR_Passed exactly; it is also the name
                    // in the ShadowingAttribute above.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ARR_Passed")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ARR_Unknown.
            /// </summary>
            [ShadowingAttribute("Keyword_ARR_Unknown")]
            public static Scanner_Accessor.Tokens Keyword_ARR_Unknown
            {
                get
                {
                    // The boxed Keyword_ARR_Unknown is bound to Tokens by AttachShadow, so later
                    // value__ reads look on Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ARR_Unknown")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AspectRatio16x9.
            /// </summary>
            [ShadowingAttribute("Keyword_AspectRatio16x9")]
            public static Scanner_Accessor.Tokens Keyword_AspectRatio16x9
            {
                get
                {
                    // Supplies Keyword_AspectRatio16x9 for comparisons such as TokenFor(text) ==
                    // value__; it does no mapping itself.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AspectRatio16x9")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AspectRatio4x3.
            /// </summary>
            [ShadowingAttribute("Keyword_AspectRatio4x3")]
            public static Scanner_Accessor.Tokens Keyword_AspectRatio4x3
            {
                get
                {
                    // Runs the Tokens static constructor on first use; a load failure makes
                    // Keyword_AspectRatio4x3 throw TypeInitializationException.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AspectRatio4x3")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AspectRatio5x4.
            /// </summary>
            [ShadowingAttribute("Keyword_AspectRatio5x4")]
            public static Scanner_Accessor.Tokens Keyword_AspectRatio5x4
            {
                get
                {
                    // Typed as the shadow class; the number behind Keyword_AspectRatio5x4 is
                    // reached through value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AspectRatio5x4")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_assert.
            /// </summary>
            [ShadowingAttribute("Keyword_assert")]
            public static Scanner_Accessor.Tokens Keyword_assert
            {
                get
                {
                    // Keyword_assert is fetched by exact name every call; a rename is caught only
                    // at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_assert")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_atomic.
            /// </summary>
            [ShadowingAttribute("Keyword_atomic")]
            public static Scanner_Accessor.Tokens Keyword_atomic
            {
                get
                {
                    // A new shadow is made per read of Keyword_atomic, so compare value__ numbers.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_atomic")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_atomicwhencooked.
            /// </summary>
            [ShadowingAttribute("Keyword_atomicwhencooked")]
            public static Scanner_Accessor.Tokens Keyword_atomicwhencooked
            {
                get
                {
                    // value__ on Keyword_atomicwhencooked gives an int matching the type of yylex,
                    // Scan and TokenFor results here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_atomicwhencooked")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_auto.
            /// </summary>
            [ShadowingAttribute("Keyword_auto")]
            public static Scanner_Accessor.Tokens Keyword_auto
            {
                get
                {
                    // Setting value__ on the Keyword_auto shadow changes only the copy it wraps.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_auto")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_autoexpandcategories.
            /// </summary>
            [ShadowingAttribute("Keyword_autoexpandcategories")]
            public static Scanner_Accessor.Tokens Keyword_autoexpandcategories
            {
                get
                {
                    // Static read through Tokens.m_privateType; Keyword_autoexpandcategories needs
                    // no scanner instance and has no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_autoexpandcategories")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_automated.
            /// </summary>
            [ShadowingAttribute("Keyword_automated")]
            public static Scanner_Accessor.Tokens Keyword_automated
            {
                get
                {
                    // Name string and ShadowingAttribute must both read Keyword_automated, case
                    // included.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_automated")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AXIS_BLANK.
            /// </summary>
            [ShadowingAttribute("Keyword_AXIS_BLANK")]
            public static Scanner_Accessor.Tokens Keyword_AXIS_BLANK
            {
                get
                {
                    // AttachShadow binds Keyword_AXIS_BLANK to Tokens so that value__ lookups land
                    // on the right type.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AXIS_BLANK")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AXIS_NONE.
            /// </summary>
            [ShadowingAttribute("Keyword_AXIS_NONE")]
            public static Scanner_Accessor.Tokens Keyword_AXIS_NONE
            {
                get
                {
                    // A test can check TokenFor's result against Keyword_AXIS_NONE.value__; the
                    // getter only hands back the member.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AXIS_NONE")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AXIS_X.
            /// </summary>
            [ShadowingAttribute("Keyword_AXIS_X")]
            public static Scanner_Accessor.Tokens Keyword_AXIS_X
            {
                get
                {
                    // A failed Tokens static constructor makes this read of Keyword_AXIS_X throw
                    // TypeInitializationException.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AXIS_X")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AXIS_Y.
            /// </summary>
            [ShadowingAttribute("Keyword_AXIS_Y")]
            public static Scanner_Accessor.Tokens Keyword_AXIS_Y
            {
                get
                {
                    // Returns a Tokens shadow for Keyword_AXIS_Y; its number is value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AXIS_Y")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_AXIS_Z.
            /// </summary>
            [ShadowingAttribute("Keyword_AXIS_Z")]
            public static Scanner_Accessor.Tokens Keyword_AXIS_Z
            {
                get
                {
                    // Keyword_AXIS_Z is looked up by name each time; nothing here caches it.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_AXIS_Z")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_BasedPosition.
            /// </summary>
            [ShadowingAttribute("Keyword_BasedPosition")]
            public static Scanner_Accessor.Tokens Keyword_BasedPosition
            {
                get
                {
                    // Every read of Keyword_BasedPosition yields a different shadow object;
                    // equality goes through value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_BasedPosition")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_BitArray_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_BitArray_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_BitArray_Mirror
            {
                get
                {
                    // Keyword_BitArray_Mirror.value__ gives an int to compare with yylex or Scan.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_BitArray_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_BoneAtom.
            /// </summary>
            [ShadowingAttribute("Keyword_BoneAtom")]
            public static Scanner_Accessor.Tokens Keyword_BoneAtom
            {
                get
                {
                    // Writing value__ through the Keyword_BoneAtom shadow leaves the scanner's
                    // member as it was.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_BoneAtom")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_bool.
            /// </summary>
            [ShadowingAttribute("Keyword_bool")]
            public static Scanner_Accessor.Tokens Keyword_bool
            {
                get
                {
                    // Static member read with no instance needed; Keyword_bool has no setter here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_bool")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Box.
            /// </summary>
            [ShadowingAttribute("Keyword_Box")]
            public static Scanner_Accessor.Tokens Keyword_Box
            {
                get
                {
                    // Keep the string Keyword_Box identical to the ShadowingAttribute name; the
                    // lookup is exact and case-sensitive.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Box")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_BoxSphereBounds.
            /// </summary>
            [ShadowingAttribute("Keyword_BoxSphereBounds")]
            public static Scanner_Accessor.Tokens Keyword_BoxSphereBounds
            {
                get
                {
                    // AttachShadow gives Keyword_BoxSphereBounds a shadow whose lookups go to
                    // Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_BoxSphereBounds")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_break.
            /// </summary>
            [ShadowingAttribute("Keyword_break")]
            public static Scanner_Accessor.Tokens Keyword_break
            {
                get
                {
                    // For a check like TokenFor(text) == Keyword_break.value__; the getter itself
                    // maps no text.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_break")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_byte.
            /// </summary>
            [ShadowingAttribute("Keyword_byte")]
            public static Scanner_Accessor.Tokens Keyword_byte
            {
                get
                {
                    // If the scanner assembly fails to load, Keyword_byte throws
                    // TypeInitializationException on first read.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_byte")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_case.
            /// </summary>
            [ShadowingAttribute("Keyword_case")]
            public static Scanner_Accessor.Tokens Keyword_case
            {
                get
                {
                    // Keyword_case arrives as the shadow type; use value__ for its number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_case")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_CIM_Constant.
            /// </summary>
            [ShadowingAttribute("Keyword_CIM_Constant")]
            public static Scanner_Accessor.Tokens Keyword_CIM_Constant
            {
                get
                {
                    // Keyword_CIM_Constant is read fresh by name on every call; a missing member
                    // throws only when run.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_CIM_Constant")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_CIM_CurveAuto.
            /// </summary>
            [ShadowingAttribute("Keyword_CIM_CurveAuto")]
            public static Scanner_Accessor.Tokens Keyword_CIM_CurveAuto
            {
                get
                {
                    // Distinct shadow per read of Keyword_CIM_CurveAuto; compare through value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_CIM_CurveAuto")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_CIM_CurveAutoClamped.
            /// </summary>
            [ShadowingAttribute("Keyword_CIM_CurveAutoClamped")]
            public static Scanner_Accessor.Tokens Keyword_CIM_CurveAutoClamped
            {
                get
                {
                    // value__ on Keyword_CIM_CurveAutoClamped yields an int, the same type
                    // TokenFor returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_CIM_CurveAutoClamped")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_CIM_CurveBreak.
            /// </summary>
            [ShadowingAttribute("Keyword_CIM_CurveBreak")]
            public static Scanner_Accessor.Tokens Keyword_CIM_CurveBreak
            {
                get
                {
                    // A value__ write on Keyword_CIM_CurveBreak changes the shadow's boxed copy
                    // only.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_CIM_CurveBreak")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_CIM_CurveUser.
            /// </summary>
            [ShadowingAttribute("Keyword_CIM_CurveUser")]
            public static Scanner_Accessor.Tokens Keyword_CIM_CurveUser
            {
                get
                {
                    // Reading Keyword_CIM_CurveUser needs no scanner object; the property is
                    // read-only.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_CIM_CurveUser")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_CIM_Linear.
            /// </summary>
            [ShadowingAttribute("Keyword_CIM_Linear")]
            public static Scanner_Accessor.Tokens Keyword_CIM_Linear
            {
                get
                {
                    // The lookup string Keyword_CIM_Linear must match the member name exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_CIM_Linear")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_class.
            /// </summary>
            [ShadowingAttribute("Keyword_class")]
            public static Scanner_Accessor.Tokens Keyword_class
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_class so value__ is read from Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_class")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_classgroup.
            /// </summary>
            [ShadowingAttribute("Keyword_classgroup")]
            public static Scanner_Accessor.Tokens Keyword_classgroup
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_classgroup.value__; no
                    // mapping happens here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_classgroup")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_client.
            /// </summary>
            [ShadowingAttribute("Keyword_client")]
            public static Scanner_Accessor.Tokens Keyword_client
            {
                get
                {
                    // Keyword_client throws TypeInitializationException if the Tokens static
                    // constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_client")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ClockwiseFrom.
            /// </summary>
            [ShadowingAttribute("Keyword_ClockwiseFrom")]
            public static Scanner_Accessor.Tokens Keyword_ClockwiseFrom
            {
                get
                {
                    // Keyword_ClockwiseFrom is returned as a shadow; value__ holds its number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ClockwiseFrom")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_coerce.
            /// </summary>
            [ShadowingAttribute("Keyword_coerce")]
            public static Scanner_Accessor.Tokens Keyword_coerce
            {
                get
                {
                    // Keyword_coerce is fetched by name each call; a rename fails only at run
                    // time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_coerce")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_collapsecategories.
            /// </summary>
            [ShadowingAttribute("Keyword_collapsecategories")]
            public static Scanner_Accessor.Tokens Keyword_collapsecategories
            {
                get
                {
                    // New shadow per read of Keyword_collapsecategories; reference comparison
                    // between reads is always false.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_collapsecategories")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_BlockAll.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_BlockAll")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_BlockAll
            {
                get
                {
                    // Keyword_COLLIDE_BlockAll.value__ is an int, comparable with yylex results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_BlockAll")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_BlockAllButWeapons.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_BlockAllButWeapons")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_BlockAllButWeapons
            {
                get
                {
                    // Writes to value__ on Keyword_COLLIDE_BlockAllButWeapons stay in the boxed
                    // copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_BlockAllButWeapons")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_BlockWeapons.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_BlockWeapons")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_BlockWeapons
            {
                get
                {
                    // Static read; Keyword_COLLIDE_BlockWeapons needs no scanner instance and has
                    // no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_BlockWeapons")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_BlockWeaponsKickable.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_BlockWeaponsKickable")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_BlockWeaponsKickable
            {
                get
                {
                    // String and attribute must both be Keyword_COLLIDE_BlockWeaponsKickable
                    // exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_BlockWeaponsKickable")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_CustomDefault.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_CustomDefault")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_CustomDefault
            {
                get
                {
                    // AttachShadow binds Keyword_COLLIDE_CustomDefault to Tokens for later value__
                    // reads.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_CustomDefault")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_NoCollision.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_NoCollision")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_NoCollision
            {
                get
                {
                    // Compare TokenFor results against Keyword_COLLIDE_NoCollision.value__; this
                    // getter only supplies the member.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_NoCollision")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_TouchAll.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_TouchAll")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_TouchAll
            {
                get
                {
                    // Keyword_COLLIDE_TouchAll throws TypeInitializationException if the Tokens
                    // type could not be set up.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_TouchAll")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_TouchAllButWeapons.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_TouchAllButWeapons")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_TouchAllButWeapons
            {
                get
                {
                    // Shadow-typed result; the number of Keyword_COLLIDE_TouchAllButWeapons is
                    // value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_TouchAllButWeapons")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_COLLIDE_TouchWeapons.
            /// </summary>
            [ShadowingAttribute("Keyword_COLLIDE_TouchWeapons")]
            public static Scanner_Accessor.Tokens Keyword_COLLIDE_TouchWeapons
            {
                get
                {
                    // Keyword_COLLIDE_TouchWeapons is looked up by name on each read, with nothing
                    // cached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_COLLIDE_TouchWeapons")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_CollisionImpactData.
            /// </summary>
            [ShadowingAttribute("Keyword_CollisionImpactData")]
            public static Scanner_Accessor.Tokens Keyword_CollisionImpactData
            {
                get
                {
                    // Each read of Keyword_CollisionImpactData creates a new shadow; compare
                    // value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_CollisionImpactData")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Color.
            /// </summary>
            [ShadowingAttribute("Keyword_Color")]
            public static Scanner_Accessor.Tokens Keyword_Color
            {
                get
                {
                    // Keyword_Color.value__ is an int of the same type that Scan returns here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Color")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_config.
            /// </summary>
            [ShadowingAttribute("Keyword_config")]
            public static Scanner_Accessor.Tokens Keyword_config
            {
                get
                {
                    // value__ writes on the Keyword_config shadow do not reach the scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_config")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_const.
            /// </summary>
            [ShadowingAttribute("Keyword_const")]
            public static Scanner_Accessor.Tokens Keyword_const
            {
                get
                {
                    // Keyword_const is read statically with no instance; there is no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_const")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_continue.
            /// </summary>
            [ShadowingAttribute("Keyword_continue")]
            public static Scanner_Accessor.Tokens Keyword_continue
            {
                get
                {
                    // Name string and ShadowingAttribute both say Keyword_continue and must stay
                    // in step.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_continue")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Cross.
            /// </summary>
            [ShadowingAttribute("Keyword_Cross")]
            public static Scanner_Accessor.Tokens Keyword_Cross
            {
                get
                {
                    // The boxed Keyword_Cross is bound to Tokens by AttachShadow.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Cross")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Cylinder.
            /// </summary>
            [ShadowingAttribute("Keyword_Cylinder")]
            public static Scanner_Accessor.Tokens Keyword_Cylinder
            {
                get
                {
                    // A test may compare TokenFor output with Keyword_Cylinder.value__; no mapping
                    // is done here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Cylinder")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_databinding.
            /// </summary>
            [ShadowingAttribute("Keyword_databinding")]
            public static Scanner_Accessor.Tokens Keyword_databinding
            {
                get
                {
                    // First Tokens access runs the static constructor; on failure
                    // Keyword_databinding throws TypeInitializationException.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_databinding")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DCLICK_Active.
            /// </summary>
            [ShadowingAttribute("Keyword_DCLICK_Active")]
            public static Scanner_Accessor.Tokens Keyword_DCLICK_Active
            {
                get
                {
                    // Keyword_DCLICK_Active comes back as the shadow type; read value__ for its
                    // number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DCLICK_Active")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DCLICK_Back.
            /// </summary>
            [ShadowingAttribute("Keyword_DCLICK_Back")]
            public static Scanner_Accessor.Tokens Keyword_DCLICK_Back
            {
                get
                {
                    // Keyword_DCLICK_Back is fetched by exact name each time; a rename surfaces
                    // only at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DCLICK_Back")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DCLICK_Done.
            /// </summary>
            [ShadowingAttribute("Keyword_DCLICK_Done")]
            public static Scanner_Accessor.Tokens Keyword_DCLICK_Done
            {
                get
                {
                    // A fresh shadow per read of Keyword_DCLICK_Done; compare numbers, not
                    // references.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DCLICK_Done")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DCLICK_Forward.
            /// </summary>
            [ShadowingAttribute("Keyword_DCLICK_Forward")]
            public static Scanner_Accessor.Tokens Keyword_DCLICK_Forward
            {
                get
                {
                    // Keyword_DCLICK_Forward.value__ gives an int comparable with yylex results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DCLICK_Forward")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DCLICK_Left.
            /// </summary>
            [ShadowingAttribute("Keyword_DCLICK_Left")]
            public static Scanner_Accessor.Tokens Keyword_DCLICK_Left
            {
                get
                {
                    // A value__ write on the Keyword_DCLICK_Left shadow changes only its boxed
                    // copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DCLICK_Left")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DCLICK_None.
            /// </summary>
            [ShadowingAttribute("Keyword_DCLICK_None")]
            public static Scanner_Accessor.Tokens Keyword_DCLICK_None
            {
                get
                {
                    // Keyword_DCLICK_None is static and read-only here; no scanner instance is
                    // needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DCLICK_None")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DCLICK_Right.
            /// </summary>
            [ShadowingAttribute("Keyword_DCLICK_Right")]
            public static Scanner_Accessor.Tokens Keyword_DCLICK_Right
            {
                get
                {
                    // The lookup string must equal Keyword_DCLICK_Right, case included, as in the
                    // attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DCLICK_Right")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DEBUGGER_Both.
            /// </summary>
            [ShadowingAttribute("Keyword_DEBUGGER_Both")]
            public static Scanner_Accessor.Tokens Keyword_DEBUGGER_Both
            {
                get
                {
                    // AttachShadow ties Keyword_DEBUGGER_Both to the Tokens description for
                    // value__ lookups.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DEBUGGER_Both")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DEBUGGER_NativeOnly.
            /// </summary>
            [ShadowingAttribute("Keyword_DEBUGGER_NativeOnly")]
            public static Scanner_Accessor.Tokens Keyword_DEBUGGER_NativeOnly
            {
                get
                {
                    // Supplies Keyword_DEBUGGER_NativeOnly for a check against TokenFor output; no
                    // mapping is done here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DEBUGGER_NativeOnly")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DEBUGGER_ScriptOnly.
            /// </summary>
            [ShadowingAttribute("Keyword_DEBUGGER_ScriptOnly")]
            public static Scanner_Accessor.Tokens Keyword_DEBUGGER_ScriptOnly
            {
                get
                {
                    // Keyword_DEBUGGER_ScriptOnly throws TypeInitializationException if Tokens
                    // could not be initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DEBUGGER_ScriptOnly")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_default.
            /// </summary>
            [ShadowingAttribute("Keyword_default")]
            public static Scanner_Accessor.Tokens Keyword_default
            {
                get
                {
                    // Keyword_default is returned as a shadow whose number is value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_default")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_defaultproperties.
            /// </summary>
            [ShadowingAttribute("Keyword_defaultproperties")]
            public static Scanner_Accessor.Tokens Keyword_defaultproperties
            {
                get
                {
                    // Keyword_defaultproperties is read by name on every call; nothing is cached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_defaultproperties")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DegToRad.
            /// </summary>
            [ShadowingAttribute("Keyword_DegToRad")]
            public static Scanner_Accessor.Tokens Keyword_DegToRad
            {
                get
                {
                    // New shadow per read of Keyword_DegToRad; equality must use value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DegToRad")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DegToUnrRot.
            /// </summary>
            [ShadowingAttribute("Keyword_DegToUnrRot")]
            public static Scanner_Accessor.Tokens Keyword_DegToUnrRot
            {
                get
                {
                    // Keyword_DegToUnrRot.value__ is an int of the type TokenFor returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DegToUnrRot")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_delegate.
            /// </summary>
            [ShadowingAttribute("Keyword_delegate")]
            public static Scanner_Accessor.Tokens Keyword_delegate
            {
                get
                {
                    // Writing value__ through the Keyword_delegate shadow leaves the scanner's
                    // member unchanged.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_delegate")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_dependson.
            /// </summary>
            [ShadowingAttribute("Keyword_dependson")]
            public static Scanner_Accessor.Tokens Keyword_dependson
            {
                get
                {
                    // Static read of Keyword_dependson; no setter and no instance needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_dependson")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_deprecated.
            /// </summary>
            [ShadowingAttribute("Keyword_deprecated")]
            public static Scanner_Accessor.Tokens Keyword_deprecated
            {
                get
                {
                    // Keep the name string and the attribute identical as Keyword_deprecated.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_deprecated")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_do.
            /// </summary>
            [ShadowingAttribute("Keyword_do")]
            public static Scanner_Accessor.Tokens Keyword_do
            {
                get
                {
                    // The boxed Keyword_do is bound to Tokens so value__ is found there.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_do")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_dontcollapsecategories.
            /// </summary>
            [ShadowingAttribute("Keyword_dontcollapsecategories")]
            public static Scanner_Accessor.Tokens Keyword_dontcollapsecategories
            {
                get
                {
                    // A test can compare TokenFor output with
                    // Keyword_dontcollapsecategories.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_dontcollapsecategories")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Dot.
            /// </summary>
            [ShadowingAttribute("Keyword_Dot")]
            public static Scanner_Accessor.Tokens Keyword_Dot
            {
                get
                {
                    // Keyword_Dot throws TypeInitializationException on first read if the Tokens
                    // static constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Dot")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_double.
            /// </summary>
            [ShadowingAttribute("Keyword_double")]
            public static Scanner_Accessor.Tokens Keyword_double
            {
                get
                {
                    // Keyword_double is typed as the shadow class; value__ holds the number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_double")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_duplicatetransient.
            /// </summary>
            [ShadowingAttribute("Keyword_duplicatetransient")]
            public static Scanner_Accessor.Tokens Keyword_duplicatetransient
            {
                get
                {
                    // Keyword_duplicatetransient is fetched by exact name each time; a missing
                    // member fails only when run.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_duplicatetransient")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_DynamicMap_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_DynamicMap_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_DynamicMap_Mirror
            {
                get
                {
                    // Each read of Keyword_DynamicMap_Mirror wraps a new boxed copy; compare
                    // value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_DynamicMap_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EAutomatedRunResult.
            /// </summary>
            [ShadowingAttribute("Keyword_EAutomatedRunResult")]
            public static Scanner_Accessor.Tokens Keyword_EAutomatedRunResult
            {
                get
                {
                    // Keyword_EAutomatedRunResult.value__ is an int comparable with yylex and Scan
                    // results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EAutomatedRunResult")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EAxis.
            /// </summary>
            [ShadowingAttribute("Keyword_EAxis")]
            public static Scanner_Accessor.Tokens Keyword_EAxis
            {
                get
                {
                    // value__ writes on the Keyword_EAxis shadow stay in its boxed copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EAxis")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ECollisionType.
            /// </summary>
            [ShadowingAttribute("Keyword_ECollisionType")]
            public static Scanner_Accessor.Tokens Keyword_ECollisionType
            {
                get
                {
                    // Keyword_ECollisionType is static and has no setter; no scanner needs to be
                    // attached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ECollisionType")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EDebugBreakType.
            /// </summary>
            [ShadowingAttribute("Keyword_EDebugBreakType")]
            public static Scanner_Accessor.Tokens Keyword_EDebugBreakType
            {
                get
                {
                    // The string and the ShadowingAttribute must both name Keyword_EDebugBreakType
                    // exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EDebugBreakType")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_edfindable.
            /// </summary>
            [ShadowingAttribute("Keyword_edfindable")]
            public static Scanner_Accessor.Tokens Keyword_edfindable
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_edfindable to Tokens for value__ reads.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_edfindable")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editconst.
            /// </summary>
            [ShadowingAttribute("Keyword_editconst")]
            public static Scanner_Accessor.Tokens Keyword_editconst
            {
                get
                {
                    // Compare TokenFor output with Keyword_editconst.value__; the getter maps no
                    // text.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editconst")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editconstarray.
            /// </summary>
            [ShadowingAttribute("Keyword_editconstarray")]
            public static Scanner_Accessor.Tokens Keyword_editconstarray
            {
                get
                {
                    // A Tokens initialization failure makes Keyword_editconstarray throw
                    // TypeInitializationException.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editconstarray")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editfixedsize.
            /// </summary>
            [ShadowingAttribute("Keyword_editfixedsize")]
            public static Scanner_Accessor.Tokens Keyword_editfixedsize
            {
                get
                {
                    // Keyword_editfixedsize comes back as a shadow; read value__ for its number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editfixedsize")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editinline.
            /// </summary>
            [ShadowingAttribute("Keyword_editinline")]
            public static Scanner_Accessor.Tokens Keyword_editinline
            {
                get
                {
                    // Keyword_editinline is looked up by name every call with no caching.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editinline")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editinlinenew.
            /// </summary>
            [ShadowingAttribute("Keyword_editinlinenew")]
            public static Scanner_Accessor.Tokens Keyword_editinlinenew
            {
                get
                {
                    // A new shadow is built per read of Keyword_editinlinenew; reference equality
                    // always fails.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editinlinenew")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editinlinenotify.
            /// </summary>
            [ShadowingAttribute("Keyword_editinlinenotify")]
            public static Scanner_Accessor.Tokens Keyword_editinlinenotify
            {
                get
                {
                    // Keyword_editinlinenotify.value__ gives an int matching the type yylex
                    // returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editinlinenotify")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editinlineuse.
            /// </summary>
            [ShadowingAttribute("Keyword_editinlineuse")]
            public static Scanner_Accessor.Tokens Keyword_editinlineuse
            {
                get
                {
                    // A value__ write via the Keyword_editinlineuse shadow changes only the copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editinlineuse")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_editoronly.
            /// </summary>
            [ShadowingAttribute("Keyword_editoronly")]
            public static Scanner_Accessor.Tokens Keyword_editoronly
            {
                get
                {
                    // Static, read-only access to Keyword_editoronly with no instance required.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_editoronly")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EDoubleClickDir.
            /// </summary>
            [ShadowingAttribute("Keyword_EDoubleClickDir")]
            public static Scanner_Accessor.Tokens Keyword_EDoubleClickDir
            {
                get
                {
                    // The lookup string Keyword_EDoubleClickDir must match the attribute and the
                    // member, case included.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EDoubleClickDir")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EInputEvent.
            /// </summary>
            [ShadowingAttribute("Keyword_EInputEvent")]
            public static Scanner_Accessor.Tokens Keyword_EInputEvent
            {
                get
                {
                    // AttachShadow binds Keyword_EInputEvent to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EInputEvent")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EInterpCurveMode.
            /// </summary>
            [ShadowingAttribute("Keyword_EInterpCurveMode")]
            public static Scanner_Accessor.Tokens Keyword_EInterpCurveMode
            {
                get
                {
                    // For assertions like TokenFor(text) == Keyword_EInterpCurveMode.value__; no
                    // mapping happens here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EInterpCurveMode")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EInterpMethodType.
            /// </summary>
            [ShadowingAttribute("Keyword_EInterpMethodType")]
            public static Scanner_Accessor.Tokens Keyword_EInterpMethodType
            {
                get
                {
                    // Keyword_EInterpMethodType throws TypeInitializationException if Tokens could
                    // not be initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EInterpMethodType")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_else.
            /// </summary>
            [ShadowingAttribute("Keyword_else")]
            public static Scanner_Accessor.Tokens Keyword_else
            {
                get
                {
                    // Keyword_else is a shadow; use value__ for the number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_else")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EMoveDir.
            /// </summary>
            [ShadowingAttribute("Keyword_EMoveDir")]
            public static Scanner_Accessor.Tokens Keyword_EMoveDir
            {
                get
                {
                    // Keyword_EMoveDir is read fresh by name on each call.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EMoveDir")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ENetRole.
            /// </summary>
            [ShadowingAttribute("Keyword_ENetRole")]
            public static Scanner_Accessor.Tokens Keyword_ENetRole
            {
                get
                {
                    // Distinct shadows per read of Keyword_ENetRole; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ENetRole")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_enum.
            /// </summary>
            [ShadowingAttribute("Keyword_enum")]
            public static Scanner_Accessor.Tokens Keyword_enum
            {
                get
                {
                    // Keyword_enum.value__ is an int, comparable with Scan output.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_enum")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_enumcount.
            /// </summary>
            [ShadowingAttribute("Keyword_enumcount")]
            public static Scanner_Accessor.Tokens Keyword_enumcount
            {
                get
                {
                    // Writing value__ on the Keyword_enumcount shadow does not alter the scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_enumcount")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_EPhysics.
            /// </summary>
            [ShadowingAttribute("Keyword_EPhysics")]
            public static Scanner_Accessor.Tokens Keyword_EPhysics
            {
                get
                {
                    // Keyword_EPhysics is static and read-only; no instance is needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_EPhysics")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ETickingGroup.
            /// </summary>
            [ShadowingAttribute("Keyword_ETickingGroup")]
            public static Scanner_Accessor.Tokens Keyword_ETickingGroup
            {
                get
                {
                    // Name string and attribute must both be Keyword_ETickingGroup exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ETickingGroup")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ETravelType.
            /// </summary>
            [ShadowingAttribute("Keyword_ETravelType")]
            public static Scanner_Accessor.Tokens Keyword_ETravelType
            {
                get
                {
                    // AttachShadow ties the boxed Keyword_ETravelType to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ETravelType")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_event.
            /// </summary>
            [ShadowingAttribute("Keyword_event")]
            public static Scanner_Accessor.Tokens Keyword_event
            {
                get
                {
                    // A test can assert that TokenFor on some text equals Keyword_event.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_event")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_exec.
            /// </summary>
            [ShadowingAttribute("Keyword_exec")]
            public static Scanner_Accessor.Tokens Keyword_exec
            {
                get
                {
                    // Keyword_exec throws TypeInitializationException if the Tokens static
                    // constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_exec")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_expands.
            /// </summary>
            [ShadowingAttribute("Keyword_expands")]
            public static Scanner_Accessor.Tokens Keyword_expands
            {
                get
                {
                    // Keyword_expands is returned as the shadow type; value__ carries the number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_expands")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_export.
            /// </summary>
            [ShadowingAttribute("Keyword_export")]
            public static Scanner_Accessor.Tokens Keyword_export
            {
                get
                {
                    // Keyword_export is fetched by name each read; a rename fails only at run
                    // time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_export")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_exportstructs.
            /// </summary>
            [ShadowingAttribute("Keyword_exportstructs")]
            public static Scanner_Accessor.Tokens Keyword_exportstructs
            {
                get
                {
                    // New shadow per read of Keyword_exportstructs; compare through value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_exportstructs")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_extends.
            /// </summary>
            [ShadowingAttribute("Keyword_extends")]
            public static Scanner_Accessor.Tokens Keyword_extends
            {
                get
                {
                    // Keyword_extends.value__ is an int of the same type that yylex returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_extends")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_false.
            /// </summary>
            [ShadowingAttribute("Keyword_false")]
            public static Scanner_Accessor.Tokens Keyword_false
            {
                get
                {
                    // value__ writes on the Keyword_false shadow stay in its boxed copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_false")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_FColorVertexBuffer_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_FColorVertexBuffer_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_FColorVertexBuffer_Mirror
            {
                get
                {
                    // Static read of Keyword_FColorVertexBuffer_Mirror; no setter and no instance.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_FColorVertexBuffer_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_final.
            /// </summary>
            [ShadowingAttribute("Keyword_final")]
            public static Scanner_Accessor.Tokens Keyword_final
            {
                get
                {
                    // Keep the string Keyword_final identical to the attribute name.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_final")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_float.
            /// </summary>
            [ShadowingAttribute("Keyword_float")]
            public static Scanner_Accessor.Tokens Keyword_float
            {
                get
                {
                    // AttachShadow binds Keyword_float so later value__ reads go to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_float")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_for.
            /// </summary>
            [ShadowingAttribute("Keyword_for")]
            public static Scanner_Accessor.Tokens Keyword_for
            {
                get
                {
                    // Compare TokenFor output with Keyword_for.value__; the getter does no
                    // mapping.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_for")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_forcescriptorder.
            /// </summary>
            [ShadowingAttribute("Keyword_forcescriptorder")]
            public static Scanner_Accessor.Tokens Keyword_forcescriptorder
            {
                get
                {
                    // Keyword_forcescriptorder throws TypeInitializationException on first read if
                    // Tokens failed to initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_forcescriptorder")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_foreach.
            /// </summary>
            [ShadowingAttribute("Keyword_foreach")]
            public static Scanner_Accessor.Tokens Keyword_foreach
            {
                get
                {
                    // Keyword_foreach is a shadow; its number is value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_foreach")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_function.
            /// </summary>
            [ShadowingAttribute("Keyword_function")]
            public static Scanner_Accessor.Tokens Keyword_function
            {
                get
                {
                    // Keyword_function is looked up by exact name every call, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_function")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_global.
            /// </summary>
            [ShadowingAttribute("Keyword_global")]
            public static Scanner_Accessor.Tokens Keyword_global
            {
                get
                {
                    // A fresh shadow per read of Keyword_global; equality must go through value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_global")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_globalconfig.
            /// </summary>
            [ShadowingAttribute("Keyword_globalconfig")]
            public static Scanner_Accessor.Tokens Keyword_globalconfig
            {
                get
                {
                    // Keyword_globalconfig.value__ yields an int comparable with TokenFor results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_globalconfig")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_goto.
            /// </summary>
            [ShadowingAttribute("Keyword_goto")]
            public static Scanner_Accessor.Tokens Keyword_goto
            {
                get
                {
                    // A value__ write on the Keyword_goto shadow changes only the wrapped copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_goto")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_guid.
            /// </summary>
            [ShadowingAttribute("Keyword_guid")]
            public static Scanner_Accessor.Tokens Keyword_guid
            {
                get
                {
                    // Keyword_guid is static and read-only here; no scanner is needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_guid")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_hidecategories.
            /// </summary>
            [ShadowingAttribute("Keyword_hidecategories")]
            public static Scanner_Accessor.Tokens Keyword_hidecategories
            {
                get
                {
                    // The lookup string must match Keyword_hidecategories exactly, as the
                    // attribute does.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_hidecategories")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_hidedropdown.
            /// </summary>
            [ShadowingAttribute("Keyword_hidedropdown")]
            public static Scanner_Accessor.Tokens Keyword_hidedropdown
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_hidedropdown to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_hidedropdown")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IE_Axis.
            /// </summary>
            [ShadowingAttribute("Keyword_IE_Axis")]
            public static Scanner_Accessor.Tokens Keyword_IE_Axis
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_IE_Axis.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IE_Axis")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IE_DoubleClick.
            /// </summary>
            [ShadowingAttribute("Keyword_IE_DoubleClick")]
            public static Scanner_Accessor.Tokens Keyword_IE_DoubleClick
            {
                get
                {
                    // Keyword_IE_DoubleClick throws TypeInitializationException if Tokens could
                    // not be initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IE_DoubleClick")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IE_Pressed.
            /// </summary>
            [ShadowingAttribute("Keyword_IE_Pressed")]
            public static Scanner_Accessor.Tokens Keyword_IE_Pressed
            {
                get
                {
                    // Keyword_IE_Pressed comes back as a shadow; read value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IE_Pressed")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IE_Released.
            /// </summary>
            [ShadowingAttribute("Keyword_IE_Released")]
            public static Scanner_Accessor.Tokens Keyword_IE_Released
            {
                get
                {
                    // Keyword_IE_Released is fetched by name on each call; a rename shows only at
                    // run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IE_Released")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IE_Repeat.
            /// </summary>
            [ShadowingAttribute("Keyword_IE_Repeat")]
            public static Scanner_Accessor.Tokens Keyword_IE_Repeat
            {
                get
                {
                    // Each read of Keyword_IE_Repeat builds a new shadow; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IE_Repeat")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_if.
            /// </summary>
            [ShadowingAttribute("Keyword_if")]
            public static Scanner_Accessor.Tokens Keyword_if
            {
                get
                {
                    // Keyword_if.value__ is an int comparable with yylex and Scan.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_if")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ignores.
            /// </summary>
            [ShadowingAttribute("Keyword_ignores")]
            public static Scanner_Accessor.Tokens Keyword_ignores
            {
                get
                {
                    // Writing value__ through the Keyword_ignores shadow leaves the scanner's
                    // member as is.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ignores")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_immutable.
            /// </summary>
            [ShadowingAttribute("Keyword_immutable")]
            public static Scanner_Accessor.Tokens Keyword_immutable
            {
                get
                {
                    // Static, read-only access to Keyword_immutable; no instance required.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_immutable")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_immutablewhencooked.
            /// </summary>
            [ShadowingAttribute("Keyword_immutablewhencooked")]
            public static Scanner_Accessor.Tokens Keyword_immutablewhencooked
            {
                get
                {
                    // Name string and attribute must both read Keyword_immutablewhencooked.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_immutablewhencooked")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ImpactInfo.
            /// </summary>
            [ShadowingAttribute("Keyword_ImpactInfo")]
            public static Scanner_Accessor.Tokens Keyword_ImpactInfo
            {
                get
                {
                    // AttachShadow ties Keyword_ImpactInfo to Tokens for value__ lookups.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ImpactInfo")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_implements.
            /// </summary>
            [ShadowingAttribute("Keyword_implements")]
            public static Scanner_Accessor.Tokens Keyword_implements
            {
                get
                {
                    // For checks like TokenFor(text) == Keyword_implements.value__; no mapping is
                    // done here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_implements")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_import.
            /// </summary>
            [ShadowingAttribute("Keyword_import")]
            public static Scanner_Accessor.Tokens Keyword_import
            {
                get
                {
                    // Keyword_import throws TypeInitializationException if the Tokens static
                    // constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_import")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IMT_UseBrokenTangentEval.
            /// </summary>
            [ShadowingAttribute("Keyword_IMT_UseBrokenTangentEval")]
            public static Scanner_Accessor.Tokens Keyword_IMT_UseBrokenTangentEval
            {
                get
                {
                    // Keyword_IMT_UseBrokenTangentEval is typed as the shadow; value__ gives its
                    // number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IMT_UseBrokenTangentEval")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IMT_UseFixedTangentEval.
            /// </summary>
            [ShadowingAttribute("Keyword_IMT_UseFixedTangentEval")]
            public static Scanner_Accessor.Tokens Keyword_IMT_UseFixedTangentEval
            {
                get
                {
                    // Keyword_IMT_UseFixedTangentEval is read by exact name each time, with
                    // nothing cached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IMT_UseFixedTangentEval")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IMT_UseFixedTangentEvalAndNewAutoTangents.
            /// </summary>
            [ShadowingAttribute("Keyword_IMT_UseFixedTangentEvalAndNewAutoTangents")]
            public static Scanner_Accessor.Tokens Keyword_IMT_UseFixedTangentEvalAndNewAutoTangents
            {
                get
                {
                    // A new shadow per read of Keyword_IMT_UseFixedTangentEvalAndNewAutoTangents;
                    // compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IMT_UseFixedTangentEvalAndNewAutoTangents")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_INDEX_NONE.
            /// </summary>
            [ShadowingAttribute("Keyword_INDEX_NONE")]
            public static Scanner_Accessor.Tokens Keyword_INDEX_NONE
            {
                get
                {
                    // Keyword_INDEX_NONE.value__ is an int of the type TokenFor returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_INDEX_NONE")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IndirectArray_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_IndirectArray_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_IndirectArray_Mirror
            {
                get
                {
                    // value__ writes on the Keyword_IndirectArray_Mirror shadow stay in its copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IndirectArray_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_inherits.
            /// </summary>
            [ShadowingAttribute("Keyword_inherits")]
            public static Scanner_Accessor.Tokens Keyword_inherits
            {
                get
                {
                    // Keyword_inherits is static with no setter; no instance needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_inherits")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_init.
            /// </summary>
            [ShadowingAttribute("Keyword_init")]
            public static Scanner_Accessor.Tokens Keyword_init
            {
                get
                {
                    // The string Keyword_init must match the attribute and the member exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_init")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InlinePointerArray_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_InlinePointerArray_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_InlinePointerArray_Mirror
            {
                get
                {
                    // AttachShadow binds Keyword_InlinePointerArray_Mirror to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InlinePointerArray_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_input.
            /// </summary>
            [ShadowingAttribute("Keyword_input")]
            public static Scanner_Accessor.Tokens Keyword_input
            {
                get
                {
                    // Compare TokenFor output with Keyword_input.value__; the getter maps no text.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_input")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_insert.
            /// </summary>
            [ShadowingAttribute("Keyword_insert")]
            public static Scanner_Accessor.Tokens Keyword_insert
            {
                get
                {
                    // Keyword_insert throws TypeInitializationException if Tokens failed to
                    // initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_insert")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_instanced.
            /// </summary>
            [ShadowingAttribute("Keyword_instanced")]
            public static Scanner_Accessor.Tokens Keyword_instanced
            {
                get
                {
                    // Keyword_instanced is returned as a shadow; use value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_instanced")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_int.
            /// </summary>
            [ShadowingAttribute("Keyword_int")]
            public static Scanner_Accessor.Tokens Keyword_int
            {
                get
                {
                    // Keyword_int is looked up by name on every call; a rename fails only when
                    // run.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_int")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_interface.
            /// </summary>
            [ShadowingAttribute("Keyword_interface")]
            public static Scanner_Accessor.Tokens Keyword_interface
            {
                get
                {
                    // Fresh shadow per read of Keyword_interface; reference comparison always
                    // fails.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_interface")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_interp.
            /// </summary>
            [ShadowingAttribute("Keyword_interp")]
            public static Scanner_Accessor.Tokens Keyword_interp
            {
                get
                {
                    // Keyword_interp.value__ is an int comparable with yylex output.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_interp")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurveFloat.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurveFloat")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurveFloat
            {
                get
                {
                    // A value__ write on the Keyword_InterpCurveFloat shadow changes only the
                    // copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurveFloat")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurveLinearColor.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurveLinearColor")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurveLinearColor
            {
                get
                {
                    // Static read of Keyword_InterpCurveLinearColor; read-only, no instance.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurveLinearColor")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurvePointFloat.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurvePointFloat")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurvePointFloat
            {
                get
                {
                    // Keep the string Keyword_InterpCurvePointFloat identical to the attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurvePointFloat")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurvePointLinearColor.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurvePointLinearColor")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurvePointLinearColor
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_InterpCurvePointLinearColor to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurvePointLinearColor")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurvePointQuat.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurvePointQuat")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurvePointQuat
            {
                get
                {
                    // A test can compare TokenFor output with
                    // Keyword_InterpCurvePointQuat.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurvePointQuat")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurvePointTwoVectors.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurvePointTwoVectors")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurvePointTwoVectors
            {
                get
                {
                    // Keyword_InterpCurvePointTwoVectors throws TypeInitializationException if
                    // Tokens failed to initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurvePointTwoVectors")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurvePointVector.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurvePointVector")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurvePointVector
            {
                get
                {
                    // Keyword_InterpCurvePointVector is a shadow; its number is value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurvePointVector")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurvePointVector2D.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurvePointVector2D")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurvePointVector2D
            {
                get
                {
                    // Keyword_InterpCurvePointVector2D is fetched by exact name each read,
                    // uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurvePointVector2D")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurveQuat.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurveQuat")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurveQuat
            {
                get
                {
                    // New shadow per read of Keyword_InterpCurveQuat; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurveQuat")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurveTwoVectors.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurveTwoVectors")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurveTwoVectors
            {
                get
                {
                    // Keyword_InterpCurveTwoVectors.value__ is an int comparable with Scan.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurveTwoVectors")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurveVector.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurveVector")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurveVector
            {
                get
                {
                    // value__ writes via the Keyword_InterpCurveVector shadow do not reach the
                    // scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurveVector")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InterpCurveVector2D.
            /// </summary>
            [ShadowingAttribute("Keyword_InterpCurveVector2D")]
            public static Scanner_Accessor.Tokens Keyword_InterpCurveVector2D
            {
                get
                {
                    // Keyword_InterpCurveVector2D is static and read-only.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InterpCurveVector2D")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_IntPoint.
            /// </summary>
            [ShadowingAttribute("Keyword_IntPoint")]
            public static Scanner_Accessor.Tokens Keyword_IntPoint
            {
                get
                {
                    // Name string and attribute must both be Keyword_IntPoint exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_IntPoint")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_intrinsic.
            /// </summary>
            [ShadowingAttribute("Keyword_intrinsic")]
            public static Scanner_Accessor.Tokens Keyword_intrinsic
            {
                get
                {
                    // AttachShadow ties Keyword_intrinsic to Tokens for value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_intrinsic")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_invariant.
            /// </summary>
            [ShadowingAttribute("Keyword_invariant")]
            public static Scanner_Accessor.Tokens Keyword_invariant
            {
                get
                {
                    // For assertions like TokenFor(text) == Keyword_invariant.value__; no mapping
                    // happens here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_invariant")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InvAspectRatio16x9.
            /// </summary>
            [ShadowingAttribute("Keyword_InvAspectRatio16x9")]
            public static Scanner_Accessor.Tokens Keyword_InvAspectRatio16x9
            {
                get
                {
                    // Keyword_InvAspectRatio16x9 throws TypeInitializationException if the Tokens
                    // static constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InvAspectRatio16x9")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InvAspectRatio4x3.
            /// </summary>
            [ShadowingAttribute("Keyword_InvAspectRatio4x3")]
            public static Scanner_Accessor.Tokens Keyword_InvAspectRatio4x3
            {
                get
                {
                    // Keyword_InvAspectRatio4x3 comes back as the shadow type; read value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InvAspectRatio4x3")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_InvAspectRatio5x4.
            /// </summary>
            [ShadowingAttribute("Keyword_InvAspectRatio5x4")]
            public static Scanner_Accessor.Tokens Keyword_InvAspectRatio5x4
            {
                get
                {
                    // Keyword_InvAspectRatio5x4 is read by name every call; a missing member shows
                    // at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_InvAspectRatio5x4")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_iterator.
            /// </summary>
            [ShadowingAttribute("Keyword_iterator")]
            public static Scanner_Accessor.Tokens Keyword_iterator
            {
                get
                {
                    // Each read of Keyword_iterator gives a distinct shadow; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_iterator")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_latent.
            /// </summary>
            [ShadowingAttribute("Keyword_latent")]
            public static Scanner_Accessor.Tokens Keyword_latent
            {
                get
                {
                    // Keyword_latent.value__ is an int of the type yylex returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_latent")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_length.
            /// </summary>
            [ShadowingAttribute("Keyword_length")]
            public static Scanner_Accessor.Tokens Keyword_length
            {
                get
                {
                    // A value__ write on the Keyword_length shadow changes only its copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_length")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_LinearColor.
            /// </summary>
            [ShadowingAttribute("Keyword_LinearColor")]
            public static Scanner_Accessor.Tokens Keyword_LinearColor
            {
                get
                {
                    // Static, read-only Keyword_LinearColor; no instance needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_LinearColor")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_local.
            /// </summary>
            [ShadowingAttribute("Keyword_local")]
            public static Scanner_Accessor.Tokens Keyword_local
            {
                get
                {
                    // The lookup string must equal Keyword_local, as the attribute does.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_local")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_localized.
            /// </summary>
            [ShadowingAttribute("Keyword_localized")]
            public static Scanner_Accessor.Tokens Keyword_localized
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_localized to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_localized")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Map_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_Map_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_Map_Mirror
            {
                get
                {
                    // Compare TokenFor output with Keyword_Map_Mirror.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Map_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Matrix.
            /// </summary>
            [ShadowingAttribute("Keyword_Matrix")]
            public static Scanner_Accessor.Tokens Keyword_Matrix
            {
                get
                {
                    // Keyword_Matrix throws TypeInitializationException if Tokens could not be
                    // initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Matrix")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MaxInt.
            /// </summary>
            [ShadowingAttribute("Keyword_MaxInt")]
            public static Scanner_Accessor.Tokens Keyword_MaxInt
            {
                get
                {
                    // Keyword_MaxInt is a shadow; value__ gives its number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MaxInt")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MD_Backward.
            /// </summary>
            [ShadowingAttribute("Keyword_MD_Backward")]
            public static Scanner_Accessor.Tokens Keyword_MD_Backward
            {
                get
                {
                    // Keyword_MD_Backward is fetched by exact name each time, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MD_Backward")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MD_Down.
            /// </summary>
            [ShadowingAttribute("Keyword_MD_Down")]
            public static Scanner_Accessor.Tokens Keyword_MD_Down
            {
                get
                {
                    // New shadow per read of Keyword_MD_Down; reference equality always fails.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MD_Down")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MD_Forward.
            /// </summary>
            [ShadowingAttribute("Keyword_MD_Forward")]
            public static Scanner_Accessor.Tokens Keyword_MD_Forward
            {
                get
                {
                    // Keyword_MD_Forward.value__ is comparable with TokenFor results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MD_Forward")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MD_Left.
            /// </summary>
            [ShadowingAttribute("Keyword_MD_Left")]
            public static Scanner_Accessor.Tokens Keyword_MD_Left
            {
                get
                {
                    // value__ writes on the Keyword_MD_Left shadow stay in the boxed copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MD_Left")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MD_Right.
            /// </summary>
            [ShadowingAttribute("Keyword_MD_Right")]
            public static Scanner_Accessor.Tokens Keyword_MD_Right
            {
                get
                {
                    // Keyword_MD_Right is static with no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MD_Right")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MD_Stationary.
            /// </summary>
            [ShadowingAttribute("Keyword_MD_Stationary")]
            public static Scanner_Accessor.Tokens Keyword_MD_Stationary
            {
                get
                {
                    // String and attribute must both read Keyword_MD_Stationary exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MD_Stationary")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MD_Up.
            /// </summary>
            [ShadowingAttribute("Keyword_MD_Up")]
            public static Scanner_Accessor.Tokens Keyword_MD_Up
            {
                get
                {
                    // AttachShadow binds Keyword_MD_Up to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MD_Up")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MINFLOORZ.
            /// </summary>
            [ShadowingAttribute("Keyword_MINFLOORZ")]
            public static Scanner_Accessor.Tokens Keyword_MINFLOORZ
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_MINFLOORZ.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MINFLOORZ")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_MultiMap_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_MultiMap_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_MultiMap_Mirror
            {
                get
                {
                    // Keyword_MultiMap_Mirror throws TypeInitializationException if Tokens failed
                    // to initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_MultiMap_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_name.
            /// </summary>
            [ShadowingAttribute("Keyword_name")]
            public static Scanner_Accessor.Tokens Keyword_name
            {
                get
                {
                    // Keyword_name is returned as a shadow; use value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_name")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_nameof.
            /// </summary>
            [ShadowingAttribute("Keyword_nameof")]
            public static Scanner_Accessor.Tokens Keyword_nameof
            {
                get
                {
                    // Keyword_nameof is looked up by name each call; a rename fails at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_nameof")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_native.
            /// </summary>
            [ShadowingAttribute("Keyword_native")]
            public static Scanner_Accessor.Tokens Keyword_native
            {
                get
                {
                    // Fresh shadow per read of Keyword_native; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_native")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_nativereplication.
            /// </summary>
            [ShadowingAttribute("Keyword_nativereplication")]
            public static Scanner_Accessor.Tokens Keyword_nativereplication
            {
                get
                {
                    // Keyword_nativereplication.value__ is an int comparable with yylex.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_nativereplication")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_NavReference.
            /// </summary>
            [ShadowingAttribute("Keyword_NavReference")]
            public static Scanner_Accessor.Tokens Keyword_NavReference
            {
                get
                {
                    // A value__ write on the Keyword_NavReference shadow changes only its copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_NavReference")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_new.
            /// </summary>
            [ShadowingAttribute("Keyword_new")]
            public static Scanner_Accessor.Tokens Keyword_new
            {
                get
                {
                    // Keyword_new is static and read-only; no instance needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_new")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_noclear.
            /// </summary>
            [ShadowingAttribute("Keyword_noclear")]
            public static Scanner_Accessor.Tokens Keyword_noclear
            {
                get
                {
                    // Keep Keyword_noclear identical in the string and the attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_noclear")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_noexport.
            /// </summary>
            [ShadowingAttribute("Keyword_noexport")]
            public static Scanner_Accessor.Tokens Keyword_noexport
            {
                get
                {
                    // AttachShadow ties Keyword_noexport to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_noexport")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_noexportheader.
            /// </summary>
            [ShadowingAttribute("Keyword_noexportheader")]
            public static Scanner_Accessor.Tokens Keyword_noexportheader
            {
                get
                {
                    // Compare TokenFor output with Keyword_noexportheader.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_noexportheader")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_noimport.
            /// </summary>
            [ShadowingAttribute("Keyword_noimport")]
            public static Scanner_Accessor.Tokens Keyword_noimport
            {
                get
                {
                    // Keyword_noimport throws TypeInitializationException if the Tokens static
                    // constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_noimport")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_none.
            /// </summary>
            [ShadowingAttribute("Keyword_none")]
            public static Scanner_Accessor.Tokens Keyword_none
            {
                get
                {
                    // Keyword_none is typed as the shadow; value__ has the number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_none")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_nontransactional.
            /// </summary>
            [ShadowingAttribute("Keyword_nontransactional")]
            public static Scanner_Accessor.Tokens Keyword_nontransactional
            {
                get
                {
                    // Keyword_nontransactional is read by exact name each read, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_nontransactional")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_nontransient.
            /// </summary>
            [ShadowingAttribute("Keyword_nontransient")]
            public static Scanner_Accessor.Tokens Keyword_nontransient
            {
                get
                {
                    // A new shadow per read of Keyword_nontransient; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_nontransient")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_noteditinlinenew.
            /// </summary>
            [ShadowingAttribute("Keyword_noteditinlinenew")]
            public static Scanner_Accessor.Tokens Keyword_noteditinlinenew
            {
                get
                {
                    // Keyword_noteditinlinenew.value__ is an int comparable with Scan.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_noteditinlinenew")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_notforconsole.
            /// </summary>
            [ShadowingAttribute("Keyword_notforconsole")]
            public static Scanner_Accessor.Tokens Keyword_notforconsole
            {
                get
                {
                    // value__ writes through the Keyword_notforconsole shadow don't reach the
                    // scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_notforconsole")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_notplaceable.
            /// </summary>
            [ShadowingAttribute("Keyword_notplaceable")]
            public static Scanner_Accessor.Tokens Keyword_notplaceable
            {
                get
                {
                    // Static, read-only Keyword_notplaceable.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_notplaceable")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_nousercreate.
            /// </summary>
            [ShadowingAttribute("Keyword_nousercreate")]
            public static Scanner_Accessor.Tokens Keyword_nousercreate
            {
                get
                {
                    // The lookup string must match Keyword_nousercreate exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_nousercreate")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_OctreeElementId.
            /// </summary>
            [ShadowingAttribute("Keyword_OctreeElementId")]
            public static Scanner_Accessor.Tokens Keyword_OctreeElementId
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_OctreeElementId to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_OctreeElementId")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_operator.
            /// </summary>
            [ShadowingAttribute("Keyword_operator")]
            public static Scanner_Accessor.Tokens Keyword_operator
            {
                get
                {
                    // For checks like TokenFor(text) == Keyword_operator.value__; no mapping is
                    // done here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_operator")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_optional.
            /// </summary>
            [ShadowingAttribute("Keyword_optional")]
            public static Scanner_Accessor.Tokens Keyword_optional
            {
                get
                {
                    // Keyword_optional throws TypeInitializationException if Tokens could not be
                    // initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_optional")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_out.
            /// </summary>
            [ShadowingAttribute("Keyword_out")]
            public static Scanner_Accessor.Tokens Keyword_out
            {
                get
                {
                    // Keyword_out comes back as a shadow; read value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_out")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_outer.
            /// </summary>
            [ShadowingAttribute("Keyword_outer")]
            public static Scanner_Accessor.Tokens Keyword_outer
            {
                get
                {
                    // Keyword_outer is fetched by name each call; a missing member fails at run
                    // time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_outer")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_perobjectconfig.
            /// </summary>
            [ShadowingAttribute("Keyword_perobjectconfig")]
            public static Scanner_Accessor.Tokens Keyword_perobjectconfig
            {
                get
                {
                    // Each read of Keyword_perobjectconfig creates a new shadow; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_perobjectconfig")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_perobjectlocalized.
            /// </summary>
            [ShadowingAttribute("Keyword_perobjectlocalized")]
            public static Scanner_Accessor.Tokens Keyword_perobjectlocalized
            {
                get
                {
                    // Keyword_perobjectlocalized.value__ is an int of the type TokenFor returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_perobjectlocalized")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PhysEffectInfo.
            /// </summary>
            [ShadowingAttribute("Keyword_PhysEffectInfo")]
            public static Scanner_Accessor.Tokens Keyword_PhysEffectInfo
            {
                get
                {
                    // A value__ write on the Keyword_PhysEffectInfo shadow changes only the copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PhysEffectInfo")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Custom.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Custom")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Custom
            {
                get
                {
                    // Keyword_PHYS_Custom is static with no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Custom")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Falling.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Falling")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Falling
            {
                get
                {
                    // Name string and attribute must both be Keyword_PHYS_Falling.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Falling")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Flying.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Flying")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Flying
            {
                get
                {
                    // AttachShadow ties Keyword_PHYS_Flying to Tokens for value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Flying")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Interpolating.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Interpolating")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Interpolating
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_PHYS_Interpolating.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Interpolating")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Ladder.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Ladder")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Ladder
            {
                get
                {
                    // Keyword_PHYS_Ladder throws TypeInitializationException if Tokens failed to
                    // initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Ladder")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_NavMeshWalking.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_NavMeshWalking")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_NavMeshWalking
            {
                get
                {
                    // Keyword_PHYS_NavMeshWalking is a shadow; its number is value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_NavMeshWalking")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_None.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_None")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_None
            {
                get
                {
                    // Keyword_PHYS_None is read by exact name each time, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_None")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Projectile.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Projectile")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Projectile
            {
                get
                {
                    // New shadow per read of Keyword_PHYS_Projectile; reference equality always
                    // fails.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Projectile")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_RigidBody.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_RigidBody")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_RigidBody
            {
                get
                {
                    // Keyword_PHYS_RigidBody.value__ is comparable with yylex.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_RigidBody")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Rotating.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Rotating")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Rotating
            {
                get
                {
                    // value__ writes on the Keyword_PHYS_Rotating shadow stay in its copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Rotating")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_SoftBody.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_SoftBody")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_SoftBody
            {
                get
                {
                    // Keyword_PHYS_SoftBody is static and read-only.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_SoftBody")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Spider.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Spider")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Spider
            {
                get
                {
                    // Keep Keyword_PHYS_Spider identical in the string and the attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Spider")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Swimming.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Swimming")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Swimming
            {
                get
                {
                    // AttachShadow binds Keyword_PHYS_Swimming to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Swimming")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Unused.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Unused")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Unused
            {
                get
                {
                    // Compare TokenFor output with Keyword_PHYS_Unused.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Unused")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_PHYS_Walking.
            /// </summary>
            [ShadowingAttribute("Keyword_PHYS_Walking")]
            public static Scanner_Accessor.Tokens Keyword_PHYS_Walking
            {
                get
                {
                    // Keyword_PHYS_Walking throws TypeInitializationException if the Tokens static
                    // constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_PHYS_Walking")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Pi.
            /// </summary>
            [ShadowingAttribute("Keyword_Pi")]
            public static Scanner_Accessor.Tokens Keyword_Pi
            {
                get
                {
                    // Keyword_Pi is the shadow type; value__ carries its number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Pi")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_placeable.
            /// </summary>
            [ShadowingAttribute("Keyword_placeable")]
            public static Scanner_Accessor.Tokens Keyword_placeable
            {
                get
                {
                    // Keyword_placeable is looked up by name each call; a rename shows only at run
                    // time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_placeable")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Plane.
            /// </summary>
            [ShadowingAttribute("Keyword_Plane")]
            public static Scanner_Accessor.Tokens Keyword_Plane
            {
                get
                {
                    // Fresh shadow per read of Keyword_Plane; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Plane")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_pointer.
            /// </summary>
            [ShadowingAttribute("Keyword_pointer")]
            public static Scanner_Accessor.Tokens Keyword_pointer
            {
                get
                {
                    // Keyword_pointer.value__ is an int comparable with Scan.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_pointer")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_postoperator.
            /// </summary>
            [ShadowingAttribute("Keyword_postoperator")]
            public static Scanner_Accessor.Tokens Keyword_postoperator
            {
                get
                {
                    // A value__ write on the Keyword_postoperator shadow changes only the copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_postoperator")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_preoperator.
            /// </summary>
            [ShadowingAttribute("Keyword_preoperator")]
            public static Scanner_Accessor.Tokens Keyword_preoperator
            {
                get
                {
                    // Keyword_preoperator is static with no setter; no instance needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_preoperator")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_private.
            /// </summary>
            [ShadowingAttribute("Keyword_private")]
            public static Scanner_Accessor.Tokens Keyword_private
            {
                get
                {
                    // The string must equal Keyword_private, case included, as in the attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_private")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_privatewrite.
            /// </summary>
            [ShadowingAttribute("Keyword_privatewrite")]
            public static Scanner_Accessor.Tokens Keyword_privatewrite
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_privatewrite to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_privatewrite")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_protected.
            /// </summary>
            [ShadowingAttribute("Keyword_protected")]
            public static Scanner_Accessor.Tokens Keyword_protected
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_protected.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_protected")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_protectedwrite.
            /// </summary>
            [ShadowingAttribute("Keyword_protectedwrite")]
            public static Scanner_Accessor.Tokens Keyword_protectedwrite
            {
                get
                {
                    // Keyword_protectedwrite throws TypeInitializationException if Tokens could
                    // not be initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_protectedwrite")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_public.
            /// </summary>
            [ShadowingAttribute("Keyword_public")]
            public static Scanner_Accessor.Tokens Keyword_public
            {
                get
                {
                    // Keyword_public comes back as a shadow; use value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_public")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Quat.
            /// </summary>
            [ShadowingAttribute("Keyword_Quat")]
            public static Scanner_Accessor.Tokens Keyword_Quat
            {
                get
                {
                    // Keyword_Quat is fetched by exact name each read, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Quat")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_qword.
            /// </summary>
            [ShadowingAttribute("Keyword_qword")]
            public static Scanner_Accessor.Tokens Keyword_qword
            {
                get
                {
                    // Each read of Keyword_qword gives a distinct shadow; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_qword")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RadToDeg.
            /// </summary>
            [ShadowingAttribute("Keyword_RadToDeg")]
            public static Scanner_Accessor.Tokens Keyword_RadToDeg
            {
                get
                {
                    // Keyword_RadToDeg.value__ is an int of the type yylex returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RadToDeg")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RadToUnrRot.
            /// </summary>
            [ShadowingAttribute("Keyword_RadToUnrRot")]
            public static Scanner_Accessor.Tokens Keyword_RadToUnrRot
            {
                get
                {
                    // value__ writes via the Keyword_RadToUnrRot shadow don't reach the scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RadToUnrRot")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RawDistribution.
            /// </summary>
            [ShadowingAttribute("Keyword_RawDistribution")]
            public static Scanner_Accessor.Tokens Keyword_RawDistribution
            {
                get
                {
                    // Static, read-only Keyword_RawDistribution.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RawDistribution")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RBSTATE_ANGVELSCALE.
            /// </summary>
            [ShadowingAttribute("Keyword_RBSTATE_ANGVELSCALE")]
            public static Scanner_Accessor.Tokens Keyword_RBSTATE_ANGVELSCALE
            {
                get
                {
                    // Name string and attribute must both read Keyword_RBSTATE_ANGVELSCALE
                    // exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RBSTATE_ANGVELSCALE")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RBSTATE_LINVELSCALE.
            /// </summary>
            [ShadowingAttribute("Keyword_RBSTATE_LINVELSCALE")]
            public static Scanner_Accessor.Tokens Keyword_RBSTATE_LINVELSCALE
            {
                get
                {
                    // AttachShadow ties Keyword_RBSTATE_LINVELSCALE to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RBSTATE_LINVELSCALE")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RB_NeedsUpdate.
            /// </summary>
            [ShadowingAttribute("Keyword_RB_NeedsUpdate")]
            public static Scanner_Accessor.Tokens Keyword_RB_NeedsUpdate
            {
                get
                {
                    // For checks like TokenFor(text) == Keyword_RB_NeedsUpdate.value__; no mapping
                    // is done here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RB_NeedsUpdate")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RB_None.
            /// </summary>
            [ShadowingAttribute("Keyword_RB_None")]
            public static Scanner_Accessor.Tokens Keyword_RB_None
            {
                get
                {
                    // Keyword_RB_None throws TypeInitializationException if Tokens failed to
                    // initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RB_None")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RB_Sleeping.
            /// </summary>
            [ShadowingAttribute("Keyword_RB_Sleeping")]
            public static Scanner_Accessor.Tokens Keyword_RB_Sleeping
            {
                get
                {
                    // Keyword_RB_Sleeping is typed as the shadow; read value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RB_Sleeping")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_reliable.
            /// </summary>
            [ShadowingAttribute("Keyword_reliable")]
            public static Scanner_Accessor.Tokens Keyword_reliable
            {
                get
                {
                    // Keyword_reliable is looked up by name on every call; a missing member fails
                    // only when run.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_reliable")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_remove.
            /// </summary>
            [ShadowingAttribute("Keyword_remove")]
            public static Scanner_Accessor.Tokens Keyword_remove
            {
                get
                {
                    // New shadow per read of Keyword_remove; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_remove")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RenderCommandFence.
            /// </summary>
            [ShadowingAttribute("Keyword_RenderCommandFence")]
            public static Scanner_Accessor.Tokens Keyword_RenderCommandFence
            {
                get
                {
                    // Keyword_RenderCommandFence.value__ is comparable with TokenFor results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RenderCommandFence")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RenderCommandFence_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_RenderCommandFence_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_RenderCommandFence_Mirror
            {
                get
                {
                    // A value__ write on the Keyword_RenderCommandFence_Mirror shadow changes only
                    // its copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RenderCommandFence_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_replace.
            /// </summary>
            [ShadowingAttribute("Keyword_replace")]
            public static Scanner_Accessor.Tokens Keyword_replace
            {
                get
                {
                    // Keyword_replace is static and read-only.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_replace")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_replication.
            /// </summary>
            [ShadowingAttribute("Keyword_replication")]
            public static Scanner_Accessor.Tokens Keyword_replication
            {
                get
                {
                    // Keep Keyword_replication identical in the string and the attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_replication")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_repnotify.
            /// </summary>
            [ShadowingAttribute("Keyword_repnotify")]
            public static Scanner_Accessor.Tokens Keyword_repnotify
            {
                get
                {
                    // AttachShadow binds Keyword_repnotify to Tokens for value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_repnotify")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_repretry.
            /// </summary>
            [ShadowingAttribute("Keyword_repretry")]
            public static Scanner_Accessor.Tokens Keyword_repretry
            {
                get
                {
                    // Compare TokenFor output with Keyword_repretry.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_repretry")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_REP_RBLOCATION_ERROR_TOLERANCE_SQ.
            /// </summary>
            [ShadowingAttribute("Keyword_REP_RBLOCATION_ERROR_TOLERANCE_SQ")]
            public static Scanner_Accessor.Tokens Keyword_REP_RBLOCATION_ERROR_TOLERANCE_SQ
            {
                get
                {
                    // Keyword_REP_RBLOCATION_ERROR_TOLERANCE_SQ throws TypeInitializationException
                    // if the Tokens static constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_REP_RBLOCATION_ERROR_TOLERANCE_SQ")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_return.
            /// </summary>
            [ShadowingAttribute("Keyword_return")]
            public static Scanner_Accessor.Tokens Keyword_return
            {
                get
                {
                    // Keyword_return comes back as the shadow type; its number is value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_return")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RigidBodyContactInfo.
            /// </summary>
            [ShadowingAttribute("Keyword_RigidBodyContactInfo")]
            public static Scanner_Accessor.Tokens Keyword_RigidBodyContactInfo
            {
                get
                {
                    // Keyword_RigidBodyContactInfo is read by exact name each time, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RigidBodyContactInfo")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_RigidBodyState.
            /// </summary>
            [ShadowingAttribute("Keyword_RigidBodyState")]
            public static Scanner_Accessor.Tokens Keyword_RigidBodyState
            {
                get
                {
                    // Fresh shadow per read of Keyword_RigidBodyState; reference equality always
                    // fails.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_RigidBodyState")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_rng.
            /// </summary>
            [ShadowingAttribute("Keyword_rng")]
            public static Scanner_Accessor.Tokens Keyword_rng
            {
                get
                {
                    // Keyword_rng is a Tokens member, unrelated to the rng field of the Table
                    // shadow below; the two lookups go to different types. Its value__ is an int.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_rng")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ROLE_Authority.
            /// </summary>
            [ShadowingAttribute("Keyword_ROLE_Authority")]
            public static Scanner_Accessor.Tokens Keyword_ROLE_Authority
            {
                get
                {
                    // value__ writes on the Keyword_ROLE_Authority shadow stay in its copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ROLE_Authority")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ROLE_AutonomousProxy.
            /// </summary>
            [ShadowingAttribute("Keyword_ROLE_AutonomousProxy")]
            public static Scanner_Accessor.Tokens Keyword_ROLE_AutonomousProxy
            {
                get
                {
                    // Keyword_ROLE_AutonomousProxy is static with no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ROLE_AutonomousProxy")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ROLE_None.
            /// </summary>
            [ShadowingAttribute("Keyword_ROLE_None")]
            public static Scanner_Accessor.Tokens Keyword_ROLE_None
            {
                get
                {
                    // The lookup string must match Keyword_ROLE_None exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ROLE_None")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ROLE_SimulatedProxy.
            /// </summary>
            [ShadowingAttribute("Keyword_ROLE_SimulatedProxy")]
            public static Scanner_Accessor.Tokens Keyword_ROLE_SimulatedProxy
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_ROLE_SimulatedProxy to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ROLE_SimulatedProxy")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_rot.
            /// </summary>
            [ShadowingAttribute("Keyword_rot")]
            public static Scanner_Accessor.Tokens Keyword_rot
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_rot.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_rot")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Rotator.
            /// </summary>
            [ShadowingAttribute("Keyword_Rotator")]
            public static Scanner_Accessor.Tokens Keyword_Rotator
            {
                get
                {
                    // Keyword_Rotator throws TypeInitializationException if Tokens could not be
                    // initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Rotator")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_safereplace.
            /// </summary>
            [ShadowingAttribute("Keyword_safereplace")]
            public static Scanner_Accessor.Tokens Keyword_safereplace
            {
                get
                {
                    // Keyword_safereplace is a shadow; value__ gives its number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_safereplace")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_self.
            /// </summary>
            [ShadowingAttribute("Keyword_self")]
            public static Scanner_Accessor.Tokens Keyword_self
            {
                get
                {
                    // Keyword_self is fetched by name each call; a rename fails at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_self")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_server.
            /// </summary>
            [ShadowingAttribute("Keyword_server")]
            public static Scanner_Accessor.Tokens Keyword_server
            {
                get
                {
                    // Each read of Keyword_server builds a new shadow; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_server")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Set_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_Set_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_Set_Mirror
            {
                get
                {
                    // Keyword_Set_Mirror.value__ is an int comparable with yylex.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Set_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_showcategories.
            /// </summary>
            [ShadowingAttribute("Keyword_showcategories")]
            public static Scanner_Accessor.Tokens Keyword_showcategories
            {
                get
                {
                    // A value__ write on the Keyword_showcategories shadow changes only the copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_showcategories")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_SHVector.
            /// </summary>
            [ShadowingAttribute("Keyword_SHVector")]
            public static Scanner_Accessor.Tokens Keyword_SHVector
            {
                get
                {
                    // Static, read-only Keyword_SHVector.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_SHVector")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_SHVectorRGB.
            /// </summary>
            [ShadowingAttribute("Keyword_SHVectorRGB")]
            public static Scanner_Accessor.Tokens Keyword_SHVectorRGB
            {
                get
                {
                    // String and attribute must both be Keyword_SHVectorRGB exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_SHVectorRGB")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_simulated.
            /// </summary>
            [ShadowingAttribute("Keyword_simulated")]
            public static Scanner_Accessor.Tokens Keyword_simulated
            {
                get
                {
                    // AttachShadow ties Keyword_simulated to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_simulated")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_singular.
            /// </summary>
            [ShadowingAttribute("Keyword_singular")]
            public static Scanner_Accessor.Tokens Keyword_singular
            {
                get
                {
                    // For assertions like TokenFor(text) == Keyword_singular.value__; no mapping
                    // happens here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_singular")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_skip.
            /// </summary>
            [ShadowingAttribute("Keyword_skip")]
            public static Scanner_Accessor.Tokens Keyword_skip
            {
                get
                {
                    // Keyword_skip throws TypeInitializationException if Tokens failed to
                    // initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_skip")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_SparseArray_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_SparseArray_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_SparseArray_Mirror
            {
                get
                {
                    // Keyword_SparseArray_Mirror is returned as a shadow; read value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_SparseArray_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_state.
            /// </summary>
            [ShadowingAttribute("Keyword_state")]
            public static Scanner_Accessor.Tokens Keyword_state
            {
                get
                {
                    // Keyword_state is a Tokens member; the scanner's int field state and
                    // Context.state are separate members, reached through other shadows.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_state")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_static.
            /// </summary>
            [ShadowingAttribute("Keyword_static")]
            public static Scanner_Accessor.Tokens Keyword_static
            {
                get
                {
                    // Keyword_static is looked up by exact name each call, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_static")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_stop.
            /// </summary>
            [ShadowingAttribute("Keyword_stop")]
            public static Scanner_Accessor.Tokens Keyword_stop
            {
                get
                {
                    // New shadow per read of Keyword_stop; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_stop")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_strictconfig.
            /// </summary>
            [ShadowingAttribute("Keyword_strictconfig")]
            public static Scanner_Accessor.Tokens Keyword_strictconfig
            {
                get
                {
                    // Keyword_strictconfig.value__ is an int of the type Scan returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_strictconfig")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_string.
            /// </summary>
            [ShadowingAttribute("Keyword_string")]
            public static Scanner_Accessor.Tokens Keyword_string
            {
                get
                {
                    // value__ writes via the Keyword_string shadow don't reach the scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_string")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_struct.
            /// </summary>
            [ShadowingAttribute("Keyword_struct")]
            public static Scanner_Accessor.Tokens Keyword_struct
            {
                get
                {
                    // Keyword_struct is static with no setter; no instance needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_struct")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_structcpptext.
            /// </summary>
            [ShadowingAttribute("Keyword_structcpptext")]
            public static Scanner_Accessor.Tokens Keyword_structcpptext
            {
                get
                {
                    // Keep Keyword_structcpptext identical in the string and the attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_structcpptext")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_structdefaultproperties.
            /// </summary>
            [ShadowingAttribute("Keyword_structdefaultproperties")]
            public static Scanner_Accessor.Tokens Keyword_structdefaultproperties
            {
                get
                {
                    // AttachShadow binds Keyword_structdefaultproperties to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_structdefaultproperties")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_super.
            /// </summary>
            [ShadowingAttribute("Keyword_super")]
            public static Scanner_Accessor.Tokens Keyword_super
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_super.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_super")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_switch.
            /// </summary>
            [ShadowingAttribute("Keyword_switch")]
            public static Scanner_Accessor.Tokens Keyword_switch
            {
                get
                {
                    // Keyword_switch throws TypeInitializationException if the Tokens static
                    // constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_switch")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TAlphaBlend.
            /// </summary>
            [ShadowingAttribute("Keyword_TAlphaBlend")]
            public static Scanner_Accessor.Tokens Keyword_TAlphaBlend
            {
                get
                {
                    // Keyword_TAlphaBlend is typed as the shadow; value__ has the number.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TAlphaBlend")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TextureMipBulkData_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_TextureMipBulkData_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_TextureMipBulkData_Mirror
            {
                get
                {
                    // Keyword_TextureMipBulkData_Mirror is read by name each time; a missing
                    // member fails when run.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TextureMipBulkData_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TG_DuringAsyncWork.
            /// </summary>
            [ShadowingAttribute("Keyword_TG_DuringAsyncWork")]
            public static Scanner_Accessor.Tokens Keyword_TG_DuringAsyncWork
            {
                get
                {
                    // Fresh shadow per read of Keyword_TG_DuringAsyncWork; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TG_DuringAsyncWork")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TG_EffectsUpdateWork.
            /// </summary>
            [ShadowingAttribute("Keyword_TG_EffectsUpdateWork")]
            public static Scanner_Accessor.Tokens Keyword_TG_EffectsUpdateWork
            {
                get
                {
                    // Keyword_TG_EffectsUpdateWork.value__ is comparable with yylex results.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TG_EffectsUpdateWork")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TG_PostAsyncWork.
            /// </summary>
            [ShadowingAttribute("Keyword_TG_PostAsyncWork")]
            public static Scanner_Accessor.Tokens Keyword_TG_PostAsyncWork
            {
                get
                {
                    // A value__ write on the Keyword_TG_PostAsyncWork shadow changes only its
                    // copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TG_PostAsyncWork")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TG_PostUpdateWork.
            /// </summary>
            [ShadowingAttribute("Keyword_TG_PostUpdateWork")]
            public static Scanner_Accessor.Tokens Keyword_TG_PostUpdateWork
            {
                get
                {
                    // Keyword_TG_PostUpdateWork is static and read-only.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TG_PostUpdateWork")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TG_PreAsyncWork.
            /// </summary>
            [ShadowingAttribute("Keyword_TG_PreAsyncWork")]
            public static Scanner_Accessor.Tokens Keyword_TG_PreAsyncWork
            {
                get
                {
                    // The lookup string must equal Keyword_TG_PreAsyncWork, as the attribute does.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TG_PreAsyncWork")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_ThreadSafeCounter.
            /// </summary>
            [ShadowingAttribute("Keyword_ThreadSafeCounter")]
            public static Scanner_Accessor.Tokens Keyword_ThreadSafeCounter
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_ThreadSafeCounter to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_ThreadSafeCounter")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TimerData.
            /// </summary>
            [ShadowingAttribute("Keyword_TimerData")]
            public static Scanner_Accessor.Tokens Keyword_TimerData
            {
                get
                {
                    // Compare TokenFor output with Keyword_TimerData.value__; the getter maps no
                    // text.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TimerData")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TPOV.
            /// </summary>
            [ShadowingAttribute("Keyword_TPOV")]
            public static Scanner_Accessor.Tokens Keyword_TPOV
            {
                get
                {
                    // Keyword_TPOV throws TypeInitializationException if Tokens could not be
                    // initialized.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TPOV")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TRACEFLAG_Blocking.
            /// </summary>
            [ShadowingAttribute("Keyword_TRACEFLAG_Blocking")]
            public static Scanner_Accessor.Tokens Keyword_TRACEFLAG_Blocking
            {
                get
                {
                    // Keyword_TRACEFLAG_Blocking comes back as a shadow; use value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TRACEFLAG_Blocking")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TRACEFLAG_Bullet.
            /// </summary>
            [ShadowingAttribute("Keyword_TRACEFLAG_Bullet")]
            public static Scanner_Accessor.Tokens Keyword_TRACEFLAG_Bullet
            {
                get
                {
                    // Keyword_TRACEFLAG_Bullet is fetched by exact name each read, uncached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TRACEFLAG_Bullet")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TRACEFLAG_PhysicsVolumes.
            /// </summary>
            [ShadowingAttribute("Keyword_TRACEFLAG_PhysicsVolumes")]
            public static Scanner_Accessor.Tokens Keyword_TRACEFLAG_PhysicsVolumes
            {
                get
                {
                    // Each read of Keyword_TRACEFLAG_PhysicsVolumes gives a new shadow; compare
                    // value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TRACEFLAG_PhysicsVolumes")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TRACEFLAG_SkipMovers.
            /// </summary>
            [ShadowingAttribute("Keyword_TRACEFLAG_SkipMovers")]
            public static Scanner_Accessor.Tokens Keyword_TRACEFLAG_SkipMovers
            {
                get
                {
                    // Keyword_TRACEFLAG_SkipMovers.value__ is an int comparable with Scan.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TRACEFLAG_SkipMovers")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TraceHitInfo.
            /// </summary>
            [ShadowingAttribute("Keyword_TraceHitInfo")]
            public static Scanner_Accessor.Tokens Keyword_TraceHitInfo
            {
                get
                {
                    // value__ writes on the Keyword_TraceHitInfo shadow stay in its boxed copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TraceHitInfo")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_transient.
            /// </summary>
            [ShadowingAttribute("Keyword_transient")]
            public static Scanner_Accessor.Tokens Keyword_transient
            {
                get
                {
                    // Keyword_transient is static with no setter.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_transient")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_travel.
            /// </summary>
            [ShadowingAttribute("Keyword_travel")]
            public static Scanner_Accessor.Tokens Keyword_travel
            {
                get
                {
                    // Name string and attribute must both read Keyword_travel exactly.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_travel")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TRAVEL_Absolute.
            /// </summary>
            [ShadowingAttribute("Keyword_TRAVEL_Absolute")]
            public static Scanner_Accessor.Tokens Keyword_TRAVEL_Absolute
            {
                get
                {
                    // AttachShadow ties Keyword_TRAVEL_Absolute to Tokens for value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TRAVEL_Absolute")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TRAVEL_Partial.
            /// </summary>
            [ShadowingAttribute("Keyword_TRAVEL_Partial")]
            public static Scanner_Accessor.Tokens Keyword_TRAVEL_Partial
            {
                get
                {
                    // A test can compare TokenFor output with Keyword_TRAVEL_Partial.value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TRAVEL_Partial")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TRAVEL_Relative.
            /// </summary>
            [ShadowingAttribute("Keyword_TRAVEL_Relative")]
            public static Scanner_Accessor.Tokens Keyword_TRAVEL_Relative
            {
                get
                {
                    // Keyword_TRAVEL_Relative throws TypeInitializationException if Tokens failed
                    // to initialize.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TRAVEL_Relative")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_true.
            /// </summary>
            [ShadowingAttribute("Keyword_true")]
            public static Scanner_Accessor.Tokens Keyword_true
            {
                get
                {
                    // Keyword_true is a shadow; its number is value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_true")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_TwoVectors.
            /// </summary>
            [ShadowingAttribute("Keyword_TwoVectors")]
            public static Scanner_Accessor.Tokens Keyword_TwoVectors
            {
                get
                {
                    // Keyword_TwoVectors is looked up by name on every call; a rename shows only
                    // at run time.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_TwoVectors")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_unreliable.
            /// </summary>
            [ShadowingAttribute("Keyword_unreliable")]
            public static Scanner_Accessor.Tokens Keyword_unreliable
            {
                get
                {
                    // New shadow per read of Keyword_unreliable; reference equality always fails.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_unreliable")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_UnrRotToDeg.
            /// </summary>
            [ShadowingAttribute("Keyword_UnrRotToDeg")]
            public static Scanner_Accessor.Tokens Keyword_UnrRotToDeg
            {
                get
                {
                    // Keyword_UnrRotToDeg.value__ is an int of the type TokenFor returns.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_UnrRotToDeg")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_UnrRotToRad.
            /// </summary>
            [ShadowingAttribute("Keyword_UnrRotToRad")]
            public static Scanner_Accessor.Tokens Keyword_UnrRotToRad
            {
                get
                {
                    // A value__ write on the Keyword_UnrRotToRad shadow changes only the copy.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_UnrRotToRad")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_until.
            /// </summary>
            [ShadowingAttribute("Keyword_until")]
            public static Scanner_Accessor.Tokens Keyword_until
            {
                get
                {
                    // Keyword_until is static and read-only; no instance needed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_until")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_UntypedBulkData_Mirror.
            /// </summary>
            [ShadowingAttribute("Keyword_UntypedBulkData_Mirror")]
            public static Scanner_Accessor.Tokens Keyword_UntypedBulkData_Mirror
            {
                get
                {
                    // Keep Keyword_UntypedBulkData_Mirror identical in the string and the
                    // attribute.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_UntypedBulkData_Mirror")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_var.
            /// </summary>
            [ShadowingAttribute("Keyword_var")]
            public static Scanner_Accessor.Tokens Keyword_var
            {
                get
                {
                    // AttachShadow binds the boxed Keyword_var to Tokens.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_var")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_vect.
            /// </summary>
            [ShadowingAttribute("Keyword_vect")]
            public static Scanner_Accessor.Tokens Keyword_vect
            {
                get
                {
                    // For checks like TokenFor(text) == Keyword_vect.value__; no mapping is done
                    // here.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_vect")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Vector.
            /// </summary>
            [ShadowingAttribute("Keyword_Vector")]
            public static Scanner_Accessor.Tokens Keyword_Vector
            {
                get
                {
                    // Keyword_Vector throws TypeInitializationException if the Tokens static
                    // constructor failed.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Vector")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Vector2D.
            /// </summary>
            [ShadowingAttribute("Keyword_Vector2D")]
            public static Scanner_Accessor.Tokens Keyword_Vector2D
            {
                get
                {
                    // Keyword_Vector2D is returned as the shadow type; read value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Vector2D")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_Vector4.
            /// </summary>
            [ShadowingAttribute("Keyword_Vector4")]
            public static Scanner_Accessor.Tokens Keyword_Vector4
            {
                get
                {
                    // Keyword_Vector4 is read by exact name each time, with nothing cached.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_Vector4")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_virtual.
            /// </summary>
            [ShadowingAttribute("Keyword_virtual")]
            public static Scanner_Accessor.Tokens Keyword_virtual
            {
                get
                {
                    // Each read of Keyword_virtual creates a new shadow; compare value__.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_virtual")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_while.
            /// </summary>
            [ShadowingAttribute("Keyword_while")]
            public static Scanner_Accessor.Tokens Keyword_while
            {
                get
                {
                    // Keyword_while.value__ is an int comparable with yylex output.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_while")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_within.
            /// </summary>
            [ShadowingAttribute("Keyword_within")]
            public static Scanner_Accessor.Tokens Keyword_within
            {
                get
                {
                    // value__ writes via the Keyword_within shadow do not reach the scanner.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_within")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }

            /// <summary>
            /// Gets the Keyword_END.
            /// </summary>
            [ShadowingAttribute("Keyword_END")]
            public static Scanner_Accessor.Tokens Keyword_END
            {
                get
                {
                    // Keyword_END is static and read-only like the other members; it is fetched by
                    // exact name, and its number is value__ on the returned shadow.
                    object returnValue = ((object)(m_privateType.GetStaticField("Keyword_END")));
                    return ((Scanner_Accessor.Tokens)(returnValue == null ? null : Scanner_Accessor.Tokens.AttachShadow(returnValue)));
                }
            }
        }
        
        /// <summary>
        /// A class for accessing the nested private MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner/Table
        /// </summary>
        [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Table")]
        public class Table : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
        {
            /// <summary>
            /// Table's own PrivateType, bound to Scanner's nested Table type and used by
            /// AttachShadow and by the NxS conversion.
            /// </summary>
            protected static PrivateType m_privateType;
            
            /// <summary>
            /// Initializes static members of the Table class.
            /// </summary>
            static Table()
            {
                // The + in the type name selects Scanner's nested Table type.
                m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Table");
            }
            
            /// <summary>
            /// Initializes a new instance of the Table class.
            /// </summary>
            /// <param name="targetInstance">The target instance.</param>
            public Table(PrivateObject targetInstance) : 
                    base(targetInstance)
            {
            }

            /// <summary>
            /// Initializes a new instance of the Table class
            /// that can be used as a shadow class.
            /// </summary>
            public Table() : 
                    base(new PrivateObject(m_privateType.ReferencedType, null))
            {
            }
            
            /// <summary>
            /// Gets the <see cref=" PrivateType "/> object for type Table that represents the private static members of the class.
            /// </summary>
            public static PrivateType ShadowedType
            {
                get
                {
                    // Exposes Table's PrivateType for static lookups not wrapped here.
                    return m_privateType;
                }
            }

            /// <summary>
            /// Attaches the shadow to the specified object.
            /// </summary>
            /// <param name="obj">Object instance</param>
            /// <returns>A <see cref=" Table "/> shadow class associated with the specified object instance.</returns>
            public static Scanner_Accessor.Table AttachShadow(object obj)
            {
                // The NxS getter passes this method to TransferArray, so it runs once per array
                // element.
                PrivateObject privObj = new PrivateObject(obj, m_privateType);
                // Each element of a converted NxS array gets its own new shadow.
                return new Scanner_Accessor.Table(privObj);
            }

            /// <summary>
            /// Gets or sets the min.
            /// </summary>
            [ShadowingAttribute("min")]
            public int min
            {
                get
                {
                    // Read by the exact field name min on the wrapped Table; the lookup fails at
                    // run time if no such field exists.
                    return ((int)(m_privateObject.GetField("min")));
                }
                set
                {
                    // Writes min on the object this shadow wraps.
                    m_privateObject.SetField("min", value);
                }
            }

            /// <summary>
            /// Gets or sets the rng.
            /// </summary>
            [ShadowingAttribute("rng")]
            public int rng
            {
                get
                {
                    // Reads rng from the wrapped Table. This is a field on Table, unrelated to
                    // Tokens.Keyword_rng.
                    return ((int)(m_privateObject.GetField("rng")));
                }
                set
                {
                    // Writes rng on the wrapped object.
                    m_privateObject.SetField("rng", value);
                }
            }

            /// <summary>
            /// Gets or sets the dflt.
            /// </summary>
            [ShadowingAttribute("dflt")]
            public int dflt
            {
                get
                {
                    // Reads dflt from the wrapped Table by exact name.
                    return ((int)(m_privateObject.GetField("dflt")));
                }
                set
                {
                    // Writes dflt on the wrapped object.
                    m_privateObject.SetField("dflt", value);
                }
            }

            /// <summary>
            /// Gets or sets the nxt.
            /// </summary>
            [ShadowingAttribute("nxt")]
            public sbyte[] nxt
            {
                get
                {
                    // Fetched as object before the sbyte[] cast.
                    object returnValue = ((object)(m_privateObject.GetField("nxt")));
                    // A null array stays null; the cast in the branch changes nothing.
                    if ((returnValue == null))
                    {
                        returnValue = ((sbyte[])(returnValue));
                    }
                    // Returns the array the wrapped Table holds, not a copy, so writing an element
                    // changes that array wherever it is referenced, including through the
                    // scanner's NxS when the Table came from there.
                    return ((sbyte[])(((sbyte[])(returnValue))));
                }
                set
                {
                    // Replaces the array reference on the wrapped Table only.
                    m_privateObject.SetField("nxt", value);
                }
            }
        }
        
        /// <summary>
        /// A class for accessing the nested private MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner/Context
        /// </summary>
        [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Context")]
        public class Context : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
        {
            /// <summary>
            /// Context's own PrivateType, used by AttachShadow and by the parameterless constructor
            /// to build a fresh Context.
            /// </summary>
            protected static PrivateType m_privateType;
            
            /// <summary>
            /// Initializes static members of the Context class.
            /// </summary>
            static Context()
            {
                // Resolves Scanner's nested Context type; Recurse2, SaveStateAndPos,
                // RestoreStateAndPos and the ctx property all wrap values through it.
                m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+Context");
            }
            
            /// <summary>
            /// Initializes a new instance of the Context class.
            /// </summary>
            /// <param name="targetInstance">The target instance.</param>
            public Context(PrivateObject targetInstance) : 
                    base(targetInstance)
            {
            }

            /// <summary>
            /// Initializes a new instance of the Context class
            /// that can be used as a shadow class.
            /// </summary>
            public Context() : 
                    base(new PrivateObject(m_privateType.ReferencedType, null))
            {
            }
            
            /// <summary>
            /// Gets the <see cref=" PrivateType "/> object for type Context that represents the private static members of the class.
            /// </summary>
            public static PrivateType ShadowedType
            {
                get
                {
                    // Exposes Context's PrivateType for lookups not wrapped here.
                    return m_privateType;
                }
            }

            /// <summary>
            /// Attaches the shadow to the specified object.
            /// </summary>
            /// <param name="obj">Object instance</param>
            /// <returns>A <see cref=" Context "/> shadow class associated with the specified object instance.</returns>
            public static Scanner_Accessor.Context AttachShadow(object obj)
            {
                // Used by Recurse2, the two state methods and the ctx getter to rewrap the object
                // the scanner hands back.
                PrivateObject privObj = new PrivateObject(obj, m_privateType);
                // A new shadow per call, so after a ref call the caller's ctx is a different
                // shadow even if the underlying object is the same.
                return new Scanner_Accessor.Context(privObj);
            }

            /// <summary>
            /// Gets or sets the bPos.
            /// </summary>
            [ShadowingAttribute("bPos")]
            public int bPos
            {
                get
                {
                    // Reads bPos from the Context this shadow wraps, not from the scanner.
                    return ((int)(m_privateObject.GetField("bPos")));
                }
                set
                {
                    // The write goes to the wrapped Context. It reaches the scanner when that
                    // object is handed back, for instance through RestoreStateAndPos(ref ctx) or
                    // the ctx setter.
                    m_privateObject.SetField("bPos", value);
                }
            }

            /// <summary>
            /// Gets or sets the rPos.
            /// </summary>
            [ShadowingAttribute("rPos")]
            public int rPos
            {
                get
                {
                    // Reads rPos from the wrapped Context.
                    return ((int)(m_privateObject.GetField("rPos")));
                }
                set
                {
                    // Writes rPos on the wrapped Context only.
                    m_privateObject.SetField("rPos", value);
                }
            }

            /// <summary>
            /// Gets or sets the cCol.
            /// </summary>
            [ShadowingAttribute("cCol")]
            public int cCol
            {
                get
                {
                    // This is Context's cCol, a different member from the scanner's own cCol of
                    // the same name.
                    return ((int)(m_privateObject.GetField("cCol")));
                }
                set
                {
                    // Changes cCol on the wrapped Context, not on the scanner.
                    m_privateObject.SetField("cCol", value);
                }
            }

            /// <summary>
            /// Gets or sets the lNum.
            /// </summary>
            [ShadowingAttribute("lNum")]
            public int lNum
            {
                get
                {
                    // Context's lNum, separate from the scanner's lNum field.
                    return ((int)(m_privateObject.GetField("lNum")));
                }
                set
                {
                    // Writes lNum on the wrapped Context.
                    m_privateObject.SetField("lNum", value);
                }
            }

            /// <summary>
            /// Gets or sets the state.
            /// </summary>
            [ShadowingAttribute("state")]
            public int state
            {
                get
                {
                    // Context's state, separate from the scanner's own state field and from
                    // Tokens.Keyword_state.
                    return ((int)(m_privateObject.GetField("state")));
                }
                set
                {
                    // Writes state on the wrapped Context.
                    m_privateObject.SetField("state", value);
                }
            }

            /// <summary>
            /// Gets or sets the cChr.
            /// </summary>
            [ShadowingAttribute("cChr")]
            public int cChr
            {
                get
                {
                    // Reads cChr from the wrapped Context by exact name.
                    return ((int)(m_privateObject.GetField("cChr")));
                }
                set
                {
                    // Writes cChr on the wrapped Context.
                    m_privateObject.SetField("cChr", value);
                }
            }
        }
        
        /// <summary>
        /// A class for accessing the nested private MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner/BufferContext
        /// </summary>
        [ShadowingAttribute("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+BufferContext")]
        public class BufferContext : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow
        {
            /// <summary>
            /// BufferContext's own PrivateType, used to wrap what MkBuffCtx returns.
            /// </summary>
            protected static PrivateType m_privateType;
            
            /// <summary>
            /// Initializes static members of the BufferContext class.
            /// </summary>
            static BufferContext()
            {
                // Resolves Scanner's nested BufferContext type, the type RestoreBuffCtx's
                // signature also names.
                m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Scanner+BufferContext");
            }
            
            /// <summary>
            /// Initializes a new instance of the BufferContext class.
            /// </summary>
            /// <param name="targetInstance">The target instance.</param>
            public BufferContext(PrivateObject targetInstance) : 
                    base(targetInstance)
            {
            }

            /// <summary>
            /// Initializes a new instance of the BufferContext class
            /// that can be used as a shadow class.
            /// </summary>
            public BufferContext() : 
                    base(new PrivateObject(m_privateType.ReferencedType, null))
            {
            }
            
            /// <summary>
            /// Gets the <see cref=" PrivateType "/> object for type BufferContext that represents the private static members of the class.
            /// </summary>
            public static PrivateType ShadowedType
            {
                get
                {
                    // Exposes BufferContext's PrivateType.
                    return m_privateType;
                }
            }

            /// <summary>
            /// Attaches the shadow to the specified object.
            /// </summary>
            /// <param name="obj">Object instance</param>
            /// <returns>A <see cref=" BufferContext "/> shadow class associated with the specified object instance.</returns>
            public static Scanner_Accessor.BufferContext AttachShadow(object obj)
            {
                // MkBuffCtx's result comes through here, binding it to the BufferContext type
                // description.
                PrivateObject privObj = new PrivateObject(obj, m_privateType);
                // A new shadow each call; its Target is what RestoreBuffCtx unwraps and passes
                // back.
                return new Scanner_Accessor.BufferContext(privObj);
            }

            /// <summary>
            /// Gets or sets the buffSv.
            /// </summary>
            [ShadowingAttribute("buffSv")]
            public ScanBuff buffSv
            {
                get
                {
                    // buffSv holds a ScanBuff and is returned without a shadow wrapper. A test can
                    // compare it with the scanner's Buffer after a restore.
                    return ((ScanBuff)(m_privateObject.GetField("buffSv")));
                }
                set
                {
                    // Changing buffSv before RestoreBuffCtx changes what that restore hands back
                    // to the scanner, since the same object is passed.
                    m_privateObject.SetField("buffSv", value);
                }
            }

            /// <summary>
            /// Gets or sets the chrSv.
            /// </summary>
            [ShadowingAttribute("chrSv")]
            public int chrSv
            {
                get
                {
                    // Reads chrSv from the wrapped BufferContext.
                    return ((int)(m_privateObject.GetField("chrSv")));
                }
                set
                {
                    // Writes chrSv; the change reaches the scanner only through a later
                    // RestoreBuffCtx with this object.
                    m_privateObject.SetField("chrSv", value);
                }
            }

            /// <summary>
            /// Gets or sets the cColSv.
            /// </summary>
            [ShadowingAttribute("cColSv")]
            public int cColSv
            {
                get
                {
                    // cColSv lives on the BufferContext and is separate from the scanner's cCol.
                    return ((int)(m_privateObject.GetField("cColSv")));
                }
                set
                {
                    // Writes cColSv on the wrapped object only.
                    m_privateObject.SetField("cColSv", value);
                }
            }

            /// <summary>
            /// Gets or sets the lNumSv.
            /// </summary>
            [ShadowingAttribute("lNumSv")]
            public int lNumSv
            {
                get
                {
                    // lNumSv lives on the BufferContext, separate from the scanner's lNum.
                    return ((int)(m_privateObject.GetField("lNumSv")));
                }
                set
                {
                    // Writes lNumSv; it affects the scanner only when this BufferContext is
                    // restored.
                    m_privateObject.SetField("lNumSv", value);
                }
            }
        }
    }
}
