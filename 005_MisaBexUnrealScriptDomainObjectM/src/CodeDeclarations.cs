using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel
{
    /// <summary>
    /// The declarations of a class body or of a struct body, in source order.
    /// </summary>
    [DebuggerDisplay("Code Declarations, Count: {Items.Count}")]
    public class CodeDeclarations : BaseCollection<CodeStatement>
    {
        public CodeDeclarations(CodeStatement codeStatement, ILexLocationEx currentLocationSpan)
            : base(codeStatement, currentLocationSpan)
        {
        }
    }
}
