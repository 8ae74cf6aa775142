using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Code
{
    /// <summary>
    /// Base of every item of a class body, struct body, state body or function body.
    /// </summary>
    public abstract class CodeStatement : BaseElement
    {
        protected CodeStatement(ILexLocationEx currentLocationSpan) : base(currentLocationSpan)
        {
        }
    }
}
