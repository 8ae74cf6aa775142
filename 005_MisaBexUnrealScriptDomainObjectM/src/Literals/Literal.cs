/*
 * Abstract base for the literal node types; it adds no members and only passes the source span on
 * to BaseElement.
 */
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Literals
{
    /// <summary>
    /// Base of the literal values.
    /// </summary>
    public abstract class Literal : BaseElement
    {
        protected Literal(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
