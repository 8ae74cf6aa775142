/*
 * Lets unit tests reach the non-public members of the folder-scanning type in another assembly,
 * using reflection. The static constructor resolves that type once. A shadow wraps one live
 * instance in a PrivateObject, and each member here packs its parameter types and arguments and
 * forwards them by name. Assigning a callback here calls the target's own setter, so the delegate
 * is stored on the wrapped instance and not on this shadow.
 */
namespace MisaBex.UnrealScriptPackage.Environment
{
    using System;
    using MisaBex.UnrealScriptPackage.Environment;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System.Runtime.InteropServices;

    [Shadowing("MisaBex.UnrealScriptPackage.Environment.FileFolderIterator")]
    public class FileFolderIterator_Accessor : BaseShadow
    {

        /// <summary>
        /// Holds the resolved target type for every shadow of this class, and AttachShadow uses it
        /// to build each PrivateObject.
        /// </summary>
        protected static PrivateType m_privateType;

    static FileFolderIterator_Accessor()
    {
        // The type is found from an assembly-qualified name. If that assembly cannot load, the
        // static constructor throws and every member of this accessor fails with a
        // type-initialization error.
        m_privateType = new PrivateType("UnrealScriptPackage1_0, Version=1.0.0.0, Culture=neutral, PublicKeyToken=302d4a5709df79fe", "MisaBex.UnrealScriptPackage.Environment.FileFolderIterator");
    }

    public FileFolderIterator_Accessor(PrivateObject a)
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

    /// <summary>
    /// Wraps an existing object together with the resolved type. Later by-name lookups only find
    /// members when a is an instance of that type.
    /// </summary>
    public static FileFolderIterator_Accessor AttachShadow(object a)
    {
        return new FileFolderIterator_Accessor(new PrivateObject(a, m_privateType));
    }

        /// <summary>
        /// The number after the at sign matches the parameter count, here two. Together with the
        /// type array below, it tells overloads apart.
        /// </summary>
        [Shadowing("Scan@2")]
        public void Scan(string folderName, [Optional] string pattern)
        {
            // Invoke picks the target overload from these types, so they must follow the target's
            // signature in order. A null argument still matches because the lookup uses this
            // array, not the runtime value.
            var t = new Type[]{typeof(string), typeof(string)};
            var p = new object[]{folderName, pattern};
            m_privateObject.Invoke("Scan", t, p);
        }

        [Shadowing("OnFolderBegin")]
        public Action<string> OnFolderBegin
        {
            [Shadowing("get_OnFolderBegin@0")]
            get
            {
                // Empty type and argument arrays select the parameterless getter. The result is
                // cast back to Action<string>, and a null delegate passes through the cast
                // unchanged.
                var t = new Type[0];
                var p = new object[0];
                return (Action<string>)m_privateObject.Invoke("get_OnFolderBegin", t, p);
            }
            [Shadowing("set_OnFolderBegin@1")]
            set
            {
                // The value goes through the target's real setter, so any logic in that setter
                // runs as it would for an ordinary assignment.
                var t = new Type[]{typeof(Action<string>)};
                var p = new object[]{value};
                m_privateObject.Invoke("set_OnFolderBegin", t, p);
            }
        }

        [Shadowing("OnFile")]
        public Action<string> OnFile
        {
            [Shadowing("get_OnFile@0")]
            get
            {
                var t = new Type[0];
                var p = new object[0];
                return (Action<string>)m_privateObject.Invoke("get_OnFile", t, p);
            }
            [Shadowing("set_OnFile@1")]
            set
            {
                var t = new Type[]{typeof(Action<string>)};
                var p = new object[]{value};
                m_privateObject.Invoke("set_OnFile", t, p);
            }
        }

        [Shadowing("OnFolderEnd")]
        public Action<string> OnFolderEnd
        {
            [Shadowing("get_OnFolderEnd@0")]
            get
            {
                var t = new Type[0];
                var p = new object[0];
                return (Action<string>)m_privateObject.Invoke("get_OnFolderEnd", t, p);
            }
            [Shadowing("set_OnFolderEnd@1")]
            set
            {
                var t = new Type[]{typeof(Action<string>)};
                var p = new object[]{value};
                m_privateObject.Invoke("set_OnFolderEnd", t, p);
            }
        }
}
}
