using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// A compound assignment such as += or $=: the operator BaseOperator applied and assigned. Type is
    /// the type of BaseOperator.
    /// </summary>
    [DebuggerDisplay("{Type}=")]
    public class AssignmentOperator : Operator
    {
        public AssignmentOperator(Operator baseOperator, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            BaseOperator = AddChild(baseOperator);
            Type = baseOperator != null ? baseOperator.Type : default(OperatorTypes);
        }

        public Operator BaseOperator { get; private set; }
    }
}
