/*
 * Lets tests drive and inspect an UnrealScriptScannerBraces through reflection. The wrapper also
 * implements the Visual Studio Package IScanner interface, so it can be passed to code that
 * expects a scanner. A static PrivateType finds the scanner class once, and instances come from
 * AttachShadow or an existing PrivateObject. The nested ParseState wrapper covers the scanner's
 * nested enum-shaped type and its three named values. SetSource is invoked as a method, while
 * buffer, offset and source are read and written directly as fields, so tests can set or check
 * scanner state without calling its methods.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.TextManager.Interop;
    
    
    [Shadowing("MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptScannerBraces")]
    public partial class UnrealScriptScannerBraces_Accessor : BaseShadow, Microsoft.VisualStudio.Package.IScanner {
        
        /// <summary>
        /// This field is separate from ParseState.m_privateType; each wrapper keeps its own.
        /// </summary>
        protected static PrivateType m_privateType;

        static UnrealScriptScannerBraces_Accessor() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptScannerBraces");
        }

        /// <summary>
        /// ParseState is read as an enum: value__ holds its underlying value, and InText, InQuotes
        /// and InComment are its static fields.
        /// </summary>
        [Shadowing("MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptScannerBraces+ParseState")]
        public class ParseState : BaseShadow {
            
            protected static PrivateType m_privateType;

            static ParseState() {
                // The + in the name is the CLR separator between an outer type and a nested type,
                // so this loads the nested ParseState and not a top-level type.
                m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptScannerBraces+ParseState");
            }

            public ParseState(PrivateObject a): 
                    base(a) {
            }

            /// <summary>
            /// Creates a new ParseState instance with no constructor arguments and wraps it.
            /// </summary>
            public ParseState() : 
                    base(new PrivateObject(m_privateType.ReferencedType, (object[])null)) {
            }

            public static PrivateType ShadowedType {
                get {
                    return m_privateType;
                }
            }
            
            public static ParseState AttachShadow(object a) {
                return new ParseState(new PrivateObject(a, m_privateType));
            }

            [Shadowing("value__")]
            public int value__ {
                get {
                    return ((int)(m_privateObject.GetField("value__")));
                }
                set {
                    m_privateObject.SetField("value__", value);
                }
            }

            [Shadowing("InText")]
            public static ParseState InText {
                get {
                    object result;
                    result = m_privateType.GetStaticField("InText");
                    // Null passes through as null; any other value is wrapped so tests can read
                    // its value__.
                    if ((result == null)) {
                        return ((ParseState)(result));
                    }
                    else {
                        return AttachShadow(result);
                    }
                }
            }

            [Shadowing("InQuotes")]
            public static ParseState InQuotes {
                get {
                    object result;
                    result = m_privateType.GetStaticField("InQuotes");
                    // Same null pass-through as InText.
                    if ((result == null)) {
                        return ((ParseState)(result));
                    }
                    else {
                        return AttachShadow(result);
                    }
                }
            }

            [Shadowing("InComment")]
            public static ParseState InComment {
                get {
                    object result;
                    result = m_privateType.GetStaticField("InComment");
                    // Same null pass-through as InText.
                    if ((result == null)) {
                        return ((ParseState)(result));
                    }
                    else {
                        return AttachShadow(result);
                    }
                }
            }
        }

        public UnrealScriptScannerBraces_Accessor(PrivateObject a): 
                base(a) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        public static UnrealScriptScannerBraces_Accessor AttachShadow(object a) {
            return new UnrealScriptScannerBraces_Accessor(new PrivateObject(a, m_privateType));
        }

        /// <summary>
        /// Calls the scanner's own SetSource by name with explicit string and int types, so its
        /// code runs; assigning source and offset through the properties below does not run it.
        /// </summary>
        [Shadowing("SetSource@2")]
        public void SetSource(string source, int offset) {
            object[] inArgs = new object[2];
            Type[] inArgTypes = new Type[2];
            inArgTypes[0] = typeof(string);
            inArgs[0] = source;
            inArgTypes[1] = typeof(int);
            inArgs[1] = offset;
            m_privateObject.Invoke("SetSource", inArgTypes, inArgs);
        }

        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("buffer")]
        public IVsTextBuffer buffer {
            get {
                // The raw field is cast to IVsTextBuffer, so a stored value of any other type
                // throws InvalidCastException.
                return ((IVsTextBuffer)(m_privateObject.GetField("buffer")));
            }
            set {
                m_privateObject.SetField("buffer", value);
            }
        }
        
        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("offset")]
        public int offset {
            get {
                return ((int)(m_privateObject.GetField("offset")));
            }
            set {
                // Writes the field directly, without going through SetSource.
                m_privateObject.SetField("offset", value);
            }
        }
        
        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("source")]
        public string source {
            get {
                // Returns whatever text the field holds, whether SetSource or the setter below put
                // it there.
                return ((string)(m_privateObject.GetField("source")));
            }
            set {
                m_privateObject.SetField("source", value);
            }
        }

        /// <summary>
        ///Property of the class
        ///</summary>
        [Shadowing("braces")]
        public static string braces {
            // Read-only: only a getter exists, and it reads a static field through the
            // PrivateType, so no scanner instance is needed.
            get {
                return ((string)(m_privateType.GetStaticField("braces")));
            }
        }
    }
}
