/*
 * Gives test code reflective access to the internal static members of
 * MisaBex.UnrealScriptPackage.Environment.Udk. One PrivateType, resolved from the package
 * assembly's strong name, carries every call. Each method wrapper fills two parallel arrays with
 * the argument types and values and hands them to InvokeStatic. The two properties read or write a
 * static field by name. Every forwarding member is static, so tests can call them directly without
 * a target instance or an AttachShadow call.
 */
namespace MisaBex.UnrealScriptPackage.Environment
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [Shadowing("MisaBex.UnrealScriptPackage.Environment.Udk")]
    public class Udk_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Shared by every member of this class and assigned only in the static constructor, so any
        /// forwarding call sees the same resolved type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Runs once, before the first use of any member of this class; if the named assembly or
        /// type cannot be resolved, the failure surfaces as a TypeInitializationException on this
        /// access and every later one.
        /// </summary>
        static Udk_Accessor()
        {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Environment.Udk");
        }
        
        /// <summary>
        /// Gets a PrivateType object for manipulating the type across assemblies
        /// </summary>
        public static new PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        
        public Udk_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        
        /// <summary>
        /// Wraps the given object itself, with member lookup done on the Udk type, so instance
        /// calls made through the result act on that same object.
        /// </summary>
        public static new Udk_Accessor AttachShadow(object target)
        {
            return new Udk_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("GetSourceFolder@0")]
        public static string GetSourceFolder()
        {
            // An empty type array selects the parameterless overload, because reflection matches
            // the method on these declared types rather than on the argument values.
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            return ((string)(m_privateType.InvokeStatic("GetSourceFolder", paramTypes, paramValues)));
        }
        
        [Shadowing("RequestFolderPathAndSaveToRegister@2")]
        public static string RequestFolderPathAndSaveToRegister(string valueName, string endsWith)
        {
            // Both arrays are filled in signature order, valueName then endsWith; swapping them
            // would still resolve the method, because both parameters are strings, but would pass
            // the values to the wrong parameters.
            Type[] paramTypes = new Type[2];
            object[] paramValues = new object[2];
            paramTypes[0] = typeof(string);
            paramTypes[1] = typeof(string);
            paramValues[0] = valueName;
            paramValues[1] = endsWith;
            return ((string)(m_privateType.InvokeStatic("RequestFolderPathAndSaveToRegister", paramTypes, paramValues)));
        }
        
        [Shadowing("GetCurrentUserValue@1")]
        public static string GetCurrentUserValue(string valueName)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            // The declared type stays typeof(string) even when valueName is null, so a null
            // argument still resolves the one-string overload.
            paramTypes[0] = typeof(string);
            paramValues[0] = valueName;
            return ((string)(m_privateType.InvokeStatic("GetCurrentUserValue", paramTypes, paramValues)));
        }
        
        [Shadowing("GetExeFolder@1")]
        public static string GetExeFolder(bool reportMissing = true)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(bool);
            paramValues[0] = reportMissing;
            return ((string)(m_privateType.InvokeStatic("GetExeFolder", paramTypes, paramValues)));
        }
        
        [Shadowing("srcFolderEndings")]
        public static string srcFolderEndings
        {
            get
            {
                // The cast yields null when the field holds null, instead of throwing.
                return ((string)(m_privateType.GetStaticField("srcFolderEndings")));
            }
            set
            {
                // Writes the static field on the real type, so the new value stays in effect for
                // every later caller in the process until it is set again.
                m_privateType.SetStaticField("srcFolderEndings", value);
            }
        }
        
        [Shadowing("srcWin32FolderEndings")]
        public static string srcWin32FolderEndings
        {
            get
            {
                // Read and written in the same way as srcFolderEndings, through the static field
                // of the same name.
                return ((string)(m_privateType.GetStaticField("srcWin32FolderEndings")));
            }
            set
            {
                m_privateType.SetStaticField("srcWin32FolderEndings", value);
            }
        }
    }
}
