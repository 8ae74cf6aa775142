/*
 * Gives tests access to non-public members of three scanner types through the MSTest reflection
 * helpers: Tokens (shaped like an enum, with a value__ field and static values), ScanBase and
 * IColorScan. Each wrapper builds a static PrivateType once, from an assembly name and a full type
 * name. Instances keep their wrapped object in m_privateObject, which BaseShadow holds. Static
 * members are read through the PrivateType and instance members through the PrivateObject, where
 * Invoke gets explicit argument types to find the right overload. AttachShadow turns a raw object
 * from the product assembly into its wrapper, and the static getters use it to return wrapped
 * values.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// Tokens is read as an enum: value__ is the CLR name of an enum's underlying value field, and
    /// EOF and maxParseToken are its static fields.
    /// </summary>
    [Shadowing("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Tokens")]
    public class Tokens_Accessor : BaseShadow {
        
        /// <summary>
        /// Shared by every instance and static member, and set once by the static constructor,
        /// which the runtime runs before the class is first used.
        /// </summary>
        protected static PrivateType m_privateType;

        static Tokens_Accessor() {
            // The type is found by name at run time, so renaming Tokens or its namespace, or
            // changing the assembly identity string, breaks this wrapper at run time instead of at
            // compile time.
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.Tokens");
        }
        
        /// <summary>
        /// Wraps a PrivateObject that already exists; AttachShadow builds its wrapper through this
        /// constructor.
        /// </summary>
        public Tokens_Accessor(PrivateObject a): 
                base(a) {
        }

        /// <summary>
        /// Creates a new instance of the shadowed type, passing null as the constructor argument
        /// list, and wraps it.
        /// </summary>
        public Tokens_Accessor() : 
                base(new PrivateObject(m_privateType.ReferencedType, (object[])null)) {
        }
        
        /// <summary>
        /// Exposes the PrivateType so callers can read static members directly.
        /// </summary>
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Wraps an object taken from the product assembly, such as a boxed Tokens value, so its
        /// members can be read through this accessor.
        /// </summary>
        public static Tokens_Accessor AttachShadow(object a) {
            return new Tokens_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("value__")]
        public int value__ {
            get {
                // The field is unboxed straight to int, so it must hold an int; a null here would
                // throw.
                return ((int)(m_privateObject.GetField("value__")));
            }
            set {
                m_privateObject.SetField("value__", value);
            }
        }

        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("EOF")]
        public static Tokens_Accessor EOF {
            get {
                object result;
                result = m_privateType.GetStaticField("EOF");
                // A null static field is returned as null instead of being wrapped, so callers get
                // null rather than an accessor around nothing.
                if ((result == null)) {
                    return ((Tokens_Accessor)(result));
                }
                else {
                    return AttachShadow(result);
                }
            }
        }

        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("maxParseToken")]
        public static Tokens_Accessor maxParseToken {
            get {
                object result;
                result = m_privateType.GetStaticField("maxParseToken");
                // Same null pass-through as EOF; only a non-null value goes through AttachShadow.
                if ((result == null)) {
                    return ((Tokens_Accessor)(result));
                }
                else {
                    return AttachShadow(result);
                }
            }
        }
    }
    
    /// <summary>
    /// A ScanBase_Accessor can only be made by wrapping an object that already exists; no
    /// constructor here creates a new instance.
    /// </summary>
    [Shadowing("MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBase")]
    public class ScanBase_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;

        static ScanBase_Accessor() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.ScanBase");
        }
        
        public ScanBase_Accessor(PrivateObject a): 
                base(a) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static ScanBase_Accessor AttachShadow(object a) {
            return new ScanBase_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// The number after @ matches the count of arguments passed, zero here, and the empty Type
        /// array makes Invoke choose the parameterless yylex.
        /// </summary>
        [Shadowing("yylex@0")]
        public virtual int yylex() {
            object[] inArgs = new object[0];
            Type[] inArgTypes = new Type[0];
            return ((int)(m_privateObject.Invoke("yylex", inArgTypes, inArgs)));
        }
        
        /// <summary>
        /// Invokes yywrap with no arguments and unboxes its result to bool.
        /// </summary>
        [Shadowing("yywrap@0")]
        public virtual bool yywrap() {
            object[] inArgs = new object[0];
            Type[] inArgTypes = new Type[0];
            return ((bool)(m_privateObject.Invoke("yywrap", inArgTypes, inArgs)));
        }

        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("CurrentSc")]
        public virtual int CurrentSc {
            // The property is reached by calling the CLR accessor methods get_CurrentSc and
            // set_CurrentSc by name, so the shadowed getter and setter logic runs, unlike the
            // GetField and SetField access used for value__.
            [Shadowing("get_CurrentSc@0")]
            get {
                object[] inArgs = new object[0];
                Type[] inArgTypes = new Type[0];
                return ((int)(m_privateObject.Invoke("get_CurrentSc", inArgTypes, inArgs)));
            }
            [Shadowing("set_CurrentSc@1")]
            set {
                object[] inArgs = new object[1];
                Type[] inArgTypes = new Type[1];
                // The declared int type selects the one-argument set_CurrentSc; the value is boxed
                // into inArgs.
                inArgTypes[0] = typeof(int);
                inArgs[0] = value;
                m_privateObject.Invoke("set_CurrentSc", inArgTypes, inArgs);
            }
        }

        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("EolState")]
        public virtual int EolState {
            // Uses the same accessor-method pattern as CurrentSc.
            [Shadowing("get_EolState@0")]
            get {
                object[] inArgs = new object[0];
                Type[] inArgTypes = new Type[0];
                return ((int)(m_privateObject.Invoke("get_EolState", inArgTypes, inArgs)));
            }
            [Shadowing("set_EolState@1")]
            set {
                object[] inArgs = new object[1];
                Type[] inArgTypes = new Type[1];
                inArgTypes[0] = typeof(int);
                inArgs[0] = value;
                m_privateObject.Invoke("set_EolState", inArgTypes, inArgs);
            }
        }
    }
    
    /// <summary>
    /// Unlike the other wrappers, this one has no Shadowing attribute and implements
    /// IColorScan_Accessor; wrapped objects are resolved against the IColorScan type.
    /// </summary>
    public class IColorScan_Impl : BaseShadow, IColorScan_Accessor {
        
        protected static PrivateType m_privateType;

        static IColorScan_Impl() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor.IColorScan");
        }
        
        public IColorScan_Impl(PrivateObject a): 
                base(a) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static IColorScan_Impl AttachShadow(object a) {
            return new IColorScan_Impl(new PrivateObject(a, m_privateType));
        }

        [Shadowing("SetSource@2")]
        public virtual void SetSource(string source, int offset) {
            // Both argument types are listed so the two-parameter SetSource is found even when
            // source is null, because a null value carries no type of its own.
            object[] inArgs = new object[2];
            Type[] inArgTypes = new Type[2];
            inArgTypes[0] = typeof(string);
            inArgs[0] = source;
            inArgTypes[1] = typeof(int);
            inArgs[1] = offset;
            m_privateObject.Invoke("SetSource", inArgTypes, inArgs);
        }
    }
}
