/*
 * Opens the configuration provider's non-public members to tests through reflection. The instance
 * wrappers forward the configuration and platform queries to the wrapped provider through
 * m_privateObject. GetPlatforms instead goes through InvokeStatic on the shared PrivateType and
 * needs no instance. The caller-allocated arrays are passed as references, so whatever the target
 * writes into names, actual, a or flags is visible to the caller once the call returns. Two field
 * properties read or replace the provider's configuration list and its project node.
 */
namespace MisaBex.UnrealScriptPackage.Project
{
    using Microsoft.VisualStudio.Shell.Interop;
    using System;
    using Microsoft.VisualStudio.Project;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    [Shadowing("MisaBex.UnrealScriptPackage.Project.UnrealScriptConfigProvider")]
    public class UnrealScriptConfigProvider_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Assigned once by the static constructor. It serves both the static GetPlatforms call and
        /// the PrivateObject that AttachShadow builds.
        /// </summary>
        protected static PrivateType m_privateType;
        
        static UnrealScriptConfigProvider_Accessor()
        {
            m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Project.UnrealScriptConfigProvider");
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
        
        public UnrealScriptConfigProvider_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        
        /// <summary>
        /// Wraps the given object itself, with member lookup on UnrealScriptConfigProvider, so
        /// every instance call acts on that same provider.
        /// </summary>
        public static new UnrealScriptConfigProvider_Accessor AttachShadow(object target)
        {
            return new UnrealScriptConfigProvider_Accessor(new PrivateObject(target, m_privateType));
        }
        
        [Shadowing("GetPlatformNames@3")]
        public virtual int GetPlatformNames(uint celt, string[] names, uint[] actual)
        {
            // The declared types must match the target signature exactly, uint then string[] then
            // uint[]; a wrong entry makes the lookup find no method.
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(string[]);
            paramTypes[2] = typeof(uint[]);
            paramValues[0] = celt;
            paramValues[1] = names;
            // The actual array is passed by reference, so any count the provider writes into it
            // can be read by the caller afterwards.
            paramValues[2] = actual;
            return ((int)(m_privateObject.Invoke("GetPlatformNames", paramTypes, paramValues)));
        }
        
        [Shadowing("GetSupportedPlatformNames@3")]
        public virtual int GetSupportedPlatformNames(uint celt, string[] names, uint[] actual)
        {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(string[]);
            paramTypes[2] = typeof(uint[]);
            paramValues[0] = celt;
            paramValues[1] = names;
            paramValues[2] = actual;
            return ((int)(m_privateObject.Invoke("GetSupportedPlatformNames", paramTypes, paramValues)));
        }
        
        [Shadowing("GetCfgs@4")]
        public virtual int GetCfgs(uint celt, IVsCfg[] a, uint[] actual, uint[] flags)
        {
            Type[] paramTypes = new Type[4];
            object[] paramValues = new object[4];
            paramTypes[0] = typeof(uint);
            // The declared type is fixed to IVsCfg[] regardless of the array passed in, so
            // overload lookup never depends on the runtime value or on a null argument.
            paramTypes[1] = typeof(IVsCfg[]);
            paramTypes[2] = typeof(uint[]);
            paramTypes[3] = typeof(uint[]);
            paramValues[0] = celt;
            paramValues[1] = a;
            paramValues[2] = actual;
            // flags is the fourth entry, matching the four-parameter signature given in the
            // Shadowing name.
            paramValues[3] = flags;
            return ((int)(m_privateObject.Invoke("GetCfgs", paramTypes, paramValues)));
        }
        
        [Shadowing("GetCfgNames@3")]
        public virtual int GetCfgNames(uint celt, string[] names, uint[] actual)
        {
            Type[] paramTypes = new Type[3];
            object[] paramValues = new object[3];
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(string[]);
            paramTypes[2] = typeof(uint[]);
            paramValues[0] = celt;
            paramValues[1] = names;
            paramValues[2] = actual;
            return ((int)(m_privateObject.Invoke("GetCfgNames", paramTypes, paramValues)));
        }
        
        [Shadowing("CreateProjectConfiguration@1")]
        public virtual ProjectConfig CreateProjectConfiguration(string configName)
        {
            Type[] paramTypes = new Type[1];
            object[] paramValues = new object[1];
            paramTypes[0] = typeof(string);
            paramValues[0] = configName;
            // The returned object is cast to ProjectConfig from the project base library, and a
            // null result stays null.
            return ((ProjectConfig)(m_privateObject.Invoke("CreateProjectConfiguration", paramTypes, paramValues)));
        }
        
        [Shadowing("GetPlatforms@4")]
        public static int GetPlatforms(uint celt, string[] names, uint[] actual, string[] platforms)
        {
            Type[] paramTypes = new Type[4];
            object[] paramValues = new object[4];
            paramTypes[0] = typeof(uint);
            paramTypes[1] = typeof(string[]);
            paramTypes[2] = typeof(uint[]);
            paramTypes[3] = typeof(string[]);
            paramValues[0] = celt;
            paramValues[1] = names;
            paramValues[2] = actual;
            paramValues[3] = platforms;
            // A static call with no wrapped instance, so it can be exercised without any provider
            // object existing.
            return ((int)(m_privateType.InvokeStatic("GetPlatforms", paramTypes, paramValues)));
        }
        
        [Shadowing("unrealScriptConfigList")]
        public string[] unrealScriptConfigList
        {
            get
            {
                // Returns the array the provider holds, not a copy, so editing its elements
                // changes the provider's own list.
                return ((string[])(m_privateObject.GetField("unrealScriptConfigList")));
            }
            set
            {
                // Replaces the whole array reference on the wrapped provider; no other field is
                // touched.
                m_privateObject.SetField("unrealScriptConfigList", value);
            }
        }
        
        [Shadowing("projectNode")]
        public global::MisaBex.UnrealScriptPackage.ProjectFactory.UnrealScriptProjectNode projectNode
        {
            get
            {
                // Typed as the project node class from the ProjectFactory namespace. Setting it
                // rebinds the provider to another node without going through its constructor.
                return ((global::MisaBex.UnrealScriptPackage.ProjectFactory.UnrealScriptProjectNode)(m_privateObject.GetField("projectNode")));
            }
            set
            {
                m_privateObject.SetField("projectNode", value);
            }
        }
    }
}
