/*
 * Pairs a default-property name with an argument list. Identifier and Expressions are both
 * children that are set once by the constructor. The debugger display dereferences
 * Identifier.Name, so a node built with a null identifier shows an evaluation error in the
 * debugger.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// A default property given with an argument list: Identifier(Expressions).
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}(...)")]
    public class InstanceDefaultPropertyExpression : Expression
    {
        public InstanceDefaultPropertyExpression(Identifier identifier, Expressions expressions,
                                                 ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The name is added before the argument list, following their order in the source
            // text.
            Identifier = AddChild(identifier);
            Expressions = AddChild(expressions);
        }

        public Identifier Identifier { get; private set; }

        public Expressions Expressions { get; private set; }
    }
}
