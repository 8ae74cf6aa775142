/*
 * Statement node for a switch with its condition and one code block. Case labels are not separate
 * members of this node.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// switch (Condition) { CodeBlock }; the case labels are statements of the block.
    /// </summary>
    [DebuggerDisplay("switch ({Condition}) ...")]
    public class SwitchStatement : CodeStatement
    {
        public SwitchStatement(Expression condition, CodeStatements codeBlock, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Condition = AddChild(condition);
            // The whole body is a single CodeStatements child, so any case grouping must be worked
            // out from its statements.
            CodeBlock = AddChild(codeBlock);
        }

        public Expression Condition { get; private set; }

        public CodeStatements CodeBlock { get; private set; }
    }
}
