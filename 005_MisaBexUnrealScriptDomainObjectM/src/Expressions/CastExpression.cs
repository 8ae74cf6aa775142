/*
 * Models a cast as a node that holds the target type and the converted expression, both adopted as
 * children.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// Type(Expression)
    /// </summary>
    [DebuggerDisplay("{Type}({Expression})")]
    public class CastExpression : Expression
    {
        public CastExpression(TypeDeclaration type, Expression expression, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Type is the target type node, not the expression's own type; either argument may be
            // null and the property then stays null.
            Type = AddChild(type);
            Expression = AddChild(expression);
        }

        public TypeDeclaration Type { get; private set; }

        public Expression Expression { get; private set; }
    }
}
