/*
 * Statement node for a foreach loop, holding the iterator expression and the block run for each
 * item it yields.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// For each statement
    /// </summary>
    [DebuggerDisplay("For Each ...")]
    public class ForEachStatement : CodeStatement
    {
        private CodeStatements _codeBlock;
        private Expression _iterator;

        public ForEachStatement(Expression iterator, CodeStatements codeBlock, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Iterator is added as a child before the body, matching their order in the source;
            // both properties keep what AddChild returns.
            Iterator = AddChild(iterator);
            CodeBlock = AddChild(codeBlock);
        }

        public CodeStatements CodeBlock
        {
            get { return _codeBlock; }
            private set { _codeBlock = value; }
        }

        public Expression Iterator
        {
            get { return _iterator; }
            private set { _iterator = value; }
        }
    }
}
