using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// Base of the names and qualifiers an access or a call starts from.
    /// </summary>
    public abstract class MemberAccessExpression : Expression
    {
        protected MemberAccessExpression(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
