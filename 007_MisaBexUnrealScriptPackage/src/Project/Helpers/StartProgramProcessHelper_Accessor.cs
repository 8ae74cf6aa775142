/*
 * Exposes the program-launch helper to tests: the file-name and argument strings come from its own
 * getters, and its grfLaunch field can be read or set. The PrivateObject is passed up to the base
 * process-helper accessor, so inherited and overriding members share one wrapped instance.
 */
namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting; 
    using MisaBex.UnrealScriptPackage.Project.Helpers; 

    [Shadowing("MisaBex.UnrealScriptPackage.Project.Helpers.StartProgramProcessHelper")]
    public class StartProgramProcessHelper_Accessor : ProcessHelperBase_Accessor 
    {

        /// <summary>
        /// A static field declared here is separate storage from anything the base accessor
        /// declares. It holds only this class's target type.
        /// </summary>
        protected static PrivateType m_privateType;

    static StartProgramProcessHelper_Accessor()
    {
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Project.Helpers.StartProgramProcessHelper");
    }

    public StartProgramProcessHelper_Accessor(PrivateObject a)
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

    public static StartProgramProcessHelper_Accessor AttachShadow(object a)
    {
        // Builds the PrivateObject with this class's own resolved type, not the base accessor's,
        // so lookups search the launch helper's members.
        return new StartProgramProcessHelper_Accessor(new PrivateObject(a, m_privateType));
    }

        [Shadowing("FileName")]
        public override string FileName
        {
            [Shadowing("get_FileName@0")]
            get
            {
                var t = new Type[0];
                var p = new object[0];
                return (string)m_privateObject.Invoke("get_FileName", t, p);
            }
        }

        [Shadowing("Arguments")]
        public override string Arguments
        {
            [Shadowing("get_Arguments@0")]
            get
            {
                var t = new Type[0];
                var p = new object[0];
                return (string)m_privateObject.Invoke("get_Arguments", t, p);
            }
        }

        [Shadowing("grfLaunch")]
        public uint grfLaunch
        {
            get
            {
                // Read and written as a raw field, without going through any property on the
                // target. The cast needs the field to be exactly uint.
                return (uint)m_privateObject.GetField("grfLaunch");
            }
            set
            {
                m_privateObject.SetField("grfLaunch", value);
            }
        }
}
}
