/*
 * Opens up the project configuration for tests. The buildable-config lookup, configuration
 * property reads and debug launch are forwarded by reflection, and its three private fields can be
 * read or replaced. The out parameter of get_BuildableProjectCfg is bridged in two steps: a by-ref
 * parameter type is declared, and the value is read back from the argument array after the call.
 */
namespace MisaBex.UnrealScriptPackage.Project
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Microsoft.VisualStudio.Project;
    using MisaBex.UnrealScriptPackage.Project;
    using Microsoft.VisualStudio.Shell.Interop;
    using Microsoft.VisualStudio.Shell;

    [Shadowing("MisaBex.UnrealScriptPackage.Project.UnrealScriptProjectConfig")]
    public class UnrealScriptProjectConfig_Accessor : BaseShadow
    {

        protected static PrivateType m_privateType;

    static UnrealScriptProjectConfig_Accessor()
    {
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Project.UnrealScriptProjectConfig");
    }

    public UnrealScriptProjectConfig_Accessor(PrivateObject a)
        : base(a)
    {
    }

    public static PrivateType ShadowedType
    {
        get
        {
            return m_privateType;
        }
    }

    public static UnrealScriptProjectConfig_Accessor AttachShadow(object a)
    {
        return new UnrealScriptProjectConfig_Accessor(new PrivateObject(a, m_privateType));
    }

        [Shadowing("get_BuildableProjectCfg@1")]
        public virtual int get_BuildableProjectCfg(out IVsBuildableProjectCfg pb)
        {
        	// MakeByRefType makes the lookup match an out parameter. Without it, reflection would
        	// search for a by-value overload and fail to find this method.
        	var t = new Type[]{typeof(IVsBuildableProjectCfg).MakeByRefType()};
        	// The slot starts as null. After Invoke it holds whatever the target wrote to its out
        	// parameter, because reflection copies by-ref results back into this array.
        	var p = new object[]{null};
			var ret =(int)m_privateObject.Invoke("get_BuildableProjectCfg", t, p);
            // The cast throws if the target wrote an object that does not implement
            // IVsBuildableProjectCfg.
            pb = (IVsBuildableProjectCfg)p[0];
            return ret;
        }

        [Shadowing("GetConfigurationProperty@2")]
        public virtual string GetConfigurationProperty(string propertyName, bool resetCache)
        {
        	// The types must stay string then bool for the lookup to succeed. resetCache is
        	// forwarded exactly as given.
        	var t = new Type[]{typeof(string), typeof(bool)};
        	var p = new object[]{propertyName, resetCache};
            return (string)m_privateObject.Invoke("GetConfigurationProperty", t, p);
        }

        [Shadowing("DebugLaunch@1")]
        public virtual int DebugLaunch(uint grfLaunch)
        {
            // grfLaunch is boxed as uint and must match the target parameter exactly. An int from
            // a test is converted by C# when it calls this wrapper, not by reflection.
            var t = new Type[]{typeof(uint)};
        	var p = new object[]{grfLaunch};
            return (int)m_privateObject.Invoke("DebugLaunch", t, p);
        }

        [Shadowing("project")]
        public ProjectNode project
        {
            get
            {
                return (ProjectNode)m_privateObject.GetField("project");
            }
            set
            {
                m_privateObject.SetField("project", value);
            }
        }

        [Shadowing("configuration")]
        public string configuration
        {
            get
            {
                return (string)m_privateObject.GetField("configuration");
            }
            set
            {
                m_privateObject.SetField("configuration", value);
            }
        }

        [Shadowing("buildableCfg")]
        public BuildableProjectConfig buildableCfg
        {
            get
            {
                // Reading the field does not run get_BuildableProjectCfg, so the result is the
                // field's value as it stands at that moment.
                return (BuildableProjectConfig)m_privateObject.GetField("buildableCfg");
            }
            set
            {
                m_privateObject.SetField("buildableCfg", value);
            }
        }
}
}
