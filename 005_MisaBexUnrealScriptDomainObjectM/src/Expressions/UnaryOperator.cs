/*
 * Subclasses Operator only to mark an operator as unary. It adds no state and forwards the type to
 * the public Operator constructor.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// A prefix or postfix operator: !, -, ~, ++, --.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class UnaryOperator : Operator
    {
        public UnaryOperator(OperatorTypes type, ILexLocationEx currentLocationSpan)
            : base(type, currentLocationSpan)
        {
        }
    }
}
