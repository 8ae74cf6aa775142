/*
 * Lets tests call the error scanner's private line-handling methods and read or set its two
 * private fields through reflection. Each method is forwarded by name to one wrapped instance,
 * together with its text line, ProjectNode and, where taken, TaskErrorCategory. The fields are
 * read and written directly, so a test can seed them before a call and check them afterwards.
 */
namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
    using System;
    using Microsoft.VisualStudio.Shell;
    using Microsoft.VisualStudio.Project;
    using MisaBex.UnrealScriptPackage.Project.Helpers;
    using Microsoft.VisualStudio.TestTools.UnitTesting;

    [Shadowing("MisaBex.UnrealScriptPackage.Project.Helpers.ErrorsScanner")]
    public class ErrorsScanner_Accessor : BaseShadow
    {

        protected static PrivateType m_privateType;

    static ErrorsScanner_Accessor()
    {
        // This resolves once per accessor class. If it fails, every wrapper below fails with a
        // type-initialization error.
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Project.Helpers.ErrorsScanner");
    }

    public ErrorsScanner_Accessor(PrivateObject a)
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

    public static ErrorsScanner_Accessor AttachShadow(object a)
    {
        return new ErrorsScanner_Accessor(new PrivateObject(a, m_privateType));
    }

        [Shadowing("Clear@0")]
        public void Clear()
        {
            var t = new Type[0];
            var p = new object[0];
            m_privateObject.Invoke("Clear", t, p);
        }

        [Shadowing("Process@2")]
        public void Process(string line, ProjectNode procjectNode)
        {
            // Matching uses this type list only, so a subclass of ProjectNode, or a null line or
            // node, still resolves the same method.
            var t = new Type[]{typeof(string), typeof(ProjectNode)};
            var p = new object[]{line, procjectNode};
            m_privateObject.Invoke("Process", t, p);
        }

        [Shadowing("AnalyzeErrorOrWarning@3")]
        public void AnalyzeErrorOrWarning(string line, TaskErrorCategory taskErrorCategory, ProjectNode projectNode)
        {
            // TaskErrorCategory is an enum. It is boxed into the argument array and unboxed by
            // reflection for the target parameter of the same type.
            var t = new Type[]{typeof(string), typeof(TaskErrorCategory), typeof(ProjectNode)};
            var p = new object[]{line, taskErrorCategory, projectNode};
            m_privateObject.Invoke("AnalyzeErrorOrWarning", t, p);
        }

        [Shadowing("errorListProvider")]
        public ErrorListProvider errorListProvider
        {
            get
            {
                // Returns the provider object itself, not a shadow, so changes made through it
                // affect the scanner's own provider.
                return (ErrorListProvider)m_privateObject.GetField("errorListProvider");
            }
            set
            {
                m_privateObject.SetField("errorListProvider", value);
            }
        }

        [Shadowing("process")]
        public bool process
        {
            get
            {
                // The cast unboxes the stored value and works only while the private field is a
                // bool. Writes likewise need a bool.
                return (bool)m_privateObject.GetField("process");
            }
            set
            {
                m_privateObject.SetField("process", value);
            }
        }
}
}
