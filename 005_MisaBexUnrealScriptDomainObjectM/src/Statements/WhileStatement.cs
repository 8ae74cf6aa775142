/*
 * Statement node for a while loop. It holds the condition and the loop body.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// while (Condition) CodeBlock
    /// </summary>
    [DebuggerDisplay("while ({Condition}) ...")]
    public class WhileStatement : CodeStatement
    {
        public WhileStatement(Expression condition, CodeStatements codeBlock, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Condition = AddChild(condition);
            // The body is a CodeStatements collection, the same kind IfStatement uses for its
            // blocks; the constructor does no null check of its own.
            CodeBlock = AddChild(codeBlock);
        }

        public Expression Condition { get; private set; }

        public CodeStatements CodeBlock { get; private set; }
    }
}
