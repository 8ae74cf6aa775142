using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// A type used where an access or a call starts, e.g. class&lt;Actor&gt;(x) or a cast.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class TypeMemberAccessExpression : MemberAccessExpression
    {
        public TypeMemberAccessExpression(TypeDeclaration type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = AddChild(type);
        }

        public TypeDeclaration Type { get; private set; }
    }
}
