/*
 * Lets tests run the buildable configuration's build steps and inspect the two objects it holds.
 * The build methods forward by reflection to one wrapped instance, passing the output pane,
 * options, MSBuild result and target name through unchanged. Reading or replacing config and
 * callbacks works on the private fields themselves. A test can therefore plant a configuration or
 * a set of event sinks before a build call and examine them afterwards.
 */
namespace MisaBex.UnrealScriptPackage.Project
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using MisaBex.UnrealScriptPackage.Project;
    using Microsoft.VisualStudio.Project;
    using Microsoft.VisualStudio.Shell.Interop;
    using Microsoft.VisualStudio.Shell;

    [Shadowing("MisaBex.UnrealScriptPackage.Project.UnrealScriptBuildableProjectConfig")]
    public class UnrealScriptBuildableProjectConfig_Accessor : BaseShadow
    {

        protected static PrivateType m_privateType;

    static UnrealScriptBuildableProjectConfig_Accessor()
    {
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Project.UnrealScriptBuildableProjectConfig");
    }

    public UnrealScriptBuildableProjectConfig_Accessor(PrivateObject a)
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

    public static UnrealScriptBuildableProjectConfig_Accessor AttachShadow(object a)
    {
        return new UnrealScriptBuildableProjectConfig_Accessor(new PrivateObject(a, m_privateType));
    }

        [Shadowing("StartBuild@2")]
        public virtual int StartBuild(IVsOutputWindowPane pane, uint options)
        {
            // The types must match StartBuild's parameters in order. A null pane still resolves
            // because the lookup uses this array.
            var t = new Type[]{typeof(IVsOutputWindowPane), typeof(uint)};
        	var p = new object[]{pane, options};
            return (int)m_privateObject.Invoke("StartBuild", t, p);
        }

        [Shadowing("NotifyBuildBegin@0")]
        public bool NotifyBuildBegin()
        {
            var t = new Type[0];
        	var p = new object[0];
            // Reflection boxes the bool result, and this cast unboxes it. A return of any other
            // type would make the cast throw.
            return (bool)m_privateObject.Invoke("NotifyBuildBegin", t, p);
        }

        [Shadowing("NotifyBuildEnd@2")]
        public void NotifyBuildEnd(MSBuildResult result, string buildTarget)
        {
            // MSBuildResult is boxed here and unboxed by reflection for the target. buildTarget
            // may be null without changing which method is found.
            var t = new Type[]{typeof(MSBuildResult), typeof(string)};
        	var p = new object[]{result, buildTarget};
            m_privateObject.Invoke("NotifyBuildEnd", t, p);
        }

        [Shadowing("Build@3")]
        public void Build(uint options, IVsOutputWindowPane output, string target)
        {
            // Build takes options first and the output pane second, the reverse of StartBuild.
            // This array must follow that order exactly.
            var t = new Type[]{typeof(uint), typeof(IVsOutputWindowPane), typeof(string)};
        	var p = new object[]{options, output, target};
            m_privateObject.Invoke("Build", t, p);
        }

        [Shadowing("config")]
        public ProjectConfig config
        {
            get
            {
                // The ProjectConfig comes back as the real object, not a shadow, so only its
                // accessible members can be used.
                return (ProjectConfig)m_privateObject.GetField("config");
            }
            set
            {
                m_privateObject.SetField("config", value);
            }
        }

        [Shadowing("callbacks")]
        public EventSinkCollection callbacks
        {
            get
            {
                // A reference to the target's own collection is returned, so adding to it changes
                // what the target holds. Assigning through the setter replaces the whole
                // collection instead.
                return (EventSinkCollection)m_privateObject.GetField("callbacks");
            }
            set
            {
                m_privateObject.SetField("callbacks", value);
            }
        }
}
}
