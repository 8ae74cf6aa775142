using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// Base of the expression nodes; ToString gives the source text.
    /// </summary>
    public abstract class Expression : BaseElement
    {
        protected Expression(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
