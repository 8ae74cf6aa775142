/*
 * Represents a struct's structdefaultproperties block as one statement holding its entries in an
 * Expressions collection.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// The structdefaultproperties block of a struct.
    /// </summary>
    [DebuggerDisplay("structdefaultproperties")]
    public class StructDefaultProperties : CodeStatement
    {
        public StructDefaultProperties(Expressions.Expressions expressions, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Expressions = AddChild(expressions);
        }

        public Expressions.Expressions Expressions { get; private set; }

        /// <summary>
        /// Returns fixed text, so the output of ToString cannot tell two blocks apart.
        /// </summary>
        public override string ToString()
        {
            return "structdefaultproperties";
        }
    }
}
