/*
 * Represents element access as two child expressions, Target and Index. Both are set once in the
 * constructor and are read-only afterwards.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// Target[Index]
    /// </summary>
    [DebuggerDisplay("{Target}[{Index}]")]
    public class IndexAccessExpression : Expression
    {
        public IndexAccessExpression(Expression target, Expression index, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Target = AddChild(target);
            Index = AddChild(index);
        }

        public Expression Target { get; private set; }

        /// <summary>
        /// Index can be any Expression. Nothing here checks its type or range; that is left to
        /// later code.
        /// </summary>
        public Expression Index { get; private set; }
    }
}
