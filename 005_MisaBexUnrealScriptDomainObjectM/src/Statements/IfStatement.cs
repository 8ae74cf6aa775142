/*
 * Statement node for an if statement with its condition, its then block, and an optional else
 * block. All three are passed through AddChild.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// if (Condition) CodeBlock else Else; Else is null without an else part.
    /// </summary>
    [DebuggerDisplay("if ({Condition}) ...")]
    public class IfStatement : CodeStatement
    {
        public IfStatement(Expression condition, CodeStatements codeBlock, CodeStatements @else,
                           ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Condition = AddChild(condition);
            CodeBlock = AddChild(codeBlock);
            // When there is no else part, @else arrives null; the constructor passes it to
            // AddChild as well and does no null check of its own.
            Else = AddChild(@else);
        }

        public Expression Condition { get; private set; }

        public CodeStatements CodeBlock { get; private set; }

        public CodeStatements Else { get; private set; }
    }
}
