/*
 * Statement node for a do-until loop that keeps its condition and its body block as children.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Do until loop statement
    /// </summary>
    [DebuggerDisplay("Do ... Until")]
    public class DoUntilStatement : CodeStatement
    {
        private CodeStatements _codeBlock;
        private Expression _condition;

        public DoUntilStatement(Expression condition, CodeStatements codeBlock, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The condition is added before the body block, although the body comes first in the
            // source; the properties keep what AddChild returns.
            Condition = AddChild(condition);
            CodeBlock = AddChild(codeBlock);
        }

        public CodeStatements CodeBlock
        {
            get { return _codeBlock; }
            private set { _codeBlock = value; }
        }

        public Expression Condition
        {
            get { return _condition; }
            private set { _condition = value; }
        }
    }
}
