/*
 * Holds an operator as an OperatorTypes value with no children. The public constructor sets the
 * type, while the protected one leaves it for subclasses to set through the protected setter.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// An operator; ToString gives its source text.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class Operator : BaseElement
    {
        public Operator(OperatorTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
        }

        /// <summary>
        /// Type is left at the enum's default value here, so a subclass that chains to this
        /// constructor must assign it itself.
        /// </summary>
        protected Operator(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }

        public OperatorTypes Type { get; protected set; }
    }
}
