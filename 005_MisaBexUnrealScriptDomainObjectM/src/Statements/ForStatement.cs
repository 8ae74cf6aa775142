/*
 * Statement node for a for loop that stores its three header parts and its body: an initialising
 * assignment, a condition, a step expression and the statement block.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// For loop statement
    /// </summary>
    [DebuggerDisplay("For ...")]
    public class ForStatement : CodeStatement
    {
        /// <summary>
        /// The initialiser is typed AssignmentExpression, so only an assignment can be held there,
        /// while condition and step accept any Expression.
        /// </summary>
        private AssignmentExpression _assignment;
        private CodeStatements _codeBlock;
        private Expression _condition;
        private Expression _incremental;

        public ForStatement(AssignmentExpression assignment, Expression condition, Expression incremental, CodeStatements codeBlock,
                            ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Children are added in source order: assignment, condition, step, then body. Each
            // property keeps what AddChild returns.
            Assignment = AddChild(assignment);
            Condition = AddChild(condition);
            Incremental = AddChild(incremental);
            CodeBlock = AddChild(codeBlock);
        }

        public AssignmentExpression Assignment
        {
            get { return _assignment; }
            private set { _assignment = value; }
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

        public Expression Incremental
        {
            get { return _incremental; }
            private set { _incremental = value; }
        }
    }
}
