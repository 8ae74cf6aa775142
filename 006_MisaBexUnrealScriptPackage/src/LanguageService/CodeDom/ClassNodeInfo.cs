using System.Diagnostics;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// Kept in the Tag of every compile unit the CodeDomBuilder registers, so that an element can
    /// tell the file it was parsed from.
    /// </summary>
    [DebuggerDisplay("{FilePath}")]
    public class ClassNodeInfo
    {
        public ClassNodeInfo(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }
}
