/*
 * Lets tests call two members of UnrealScriptAuthoringScope, which return Visual Studio Package
 * Declarations and Methods, by invoking them through reflection on a wrapped instance. The static
 * PrivateType finds the class once by assembly name and full type name. AttachShadow turns an
 * instance of that class into this wrapper, which then forwards each call through
 * m_privateObject.Invoke. Each call builds matching arrays of values and declared types, so Invoke
 * finds the overload with exactly those parameters.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [Shadowing("MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptAuthoringScope")]
    public class UnrealScriptAuthoringScope_Accessor : BaseShadow {
        
        protected static PrivateType m_privateType;

        static UnrealScriptAuthoringScope_Accessor() {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.LanguageService.UnrealScriptAuthoringScope");
        }
        
        public UnrealScriptAuthoringScope_Accessor(PrivateObject a): 
                base(a) {
        }
        
        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }
        
        /// <summary>
        /// Besides passing in a PrivateObject, this is the only way to get this accessor, so tests
        /// need a real scope object first.
        /// </summary>
        public static UnrealScriptAuthoringScope_Accessor AttachShadow(object a) {
            return new UnrealScriptAuthoringScope_Accessor(new PrivateObject(a, m_privateType));
        }

        [Shadowing("GetDeclarations@5")]
        public virtual Microsoft.VisualStudio.Package.Declarations GetDeclarations(Microsoft.VisualStudio.TextManager.Interop.IVsTextView view, int line, int col, Microsoft.VisualStudio.Package.TokenInfo info, Microsoft.VisualStudio.Package.ParseReason reason) {
            // inArgTypes[i] describes inArgs[i]. The declared types keep overload lookup working
            // when view or info is null, and reason is boxed as its enum type.
            object[] inArgs = new object[5];
            Type[] inArgTypes = new Type[5];
            inArgTypes[0] = typeof(Microsoft.VisualStudio.TextManager.Interop.IVsTextView);
            inArgs[0] = view;
            inArgTypes[1] = typeof(int);
            inArgs[1] = line;
            inArgTypes[2] = typeof(int);
            inArgs[2] = col;
            inArgTypes[3] = typeof(Microsoft.VisualStudio.Package.TokenInfo);
            inArgs[3] = info;
            inArgTypes[4] = typeof(Microsoft.VisualStudio.Package.ParseReason);
            inArgs[4] = reason;
            // The result is cast, not converted, so it must be a Declarations or null.
            return ((Microsoft.VisualStudio.Package.Declarations)(m_privateObject.Invoke("GetDeclarations", inArgTypes, inArgs)));
        }
        
        [Shadowing("GetMethods@3")]
        public virtual Microsoft.VisualStudio.Package.Methods GetMethods(int line, int col, string name) {
            // Same pattern with three parameters: line and col as int, then the name string.
            object[] inArgs = new object[3];
            Type[] inArgTypes = new Type[3];
            inArgTypes[0] = typeof(int);
            inArgs[0] = line;
            inArgTypes[1] = typeof(int);
            inArgs[1] = col;
            inArgTypes[2] = typeof(string);
            inArgs[2] = name;
            return ((Microsoft.VisualStudio.Package.Methods)(m_privateObject.Invoke("GetMethods", inArgTypes, inArgs)));
        }
    }
}
