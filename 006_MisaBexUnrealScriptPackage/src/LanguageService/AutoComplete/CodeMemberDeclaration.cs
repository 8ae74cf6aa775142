using System.Diagnostics;

namespace MisaBex.UnrealScriptPackage.LanguageService.AutoComplete
{
    /// <summary>
    /// One entry of a completion list: the name inserted on commit, the text shown beside the list,
    /// and the glyph, an index into the editor's standard completion image list (see
    /// CommonImageList: 0 class, 72 function, 42 variable, ...).
    /// </summary>
    [DebuggerDisplay("{Name} ({ImageIndex})")]
    public class CodeMemberDeclaration
    {
        public CodeMemberDeclaration(string name, string description, int imageIndex)
        {
            Name = name;
            Description = description;
            ImageIndex = imageIndex;
        }

        public string Name { get; private set; }

        public string Description { get; private set; }

        public int ImageIndex { get; private set; }
    }
}
