/*
 * Statement node for a conditional `if directive that holds its condition as a parsed Expression
 * tree.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `if(Condition)
    /// </summary>
    [DebuggerDisplay("`if({Condition})")]
    public class IfPreproc : CodeStatement
    {
        public IfPreproc(Expression condition, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The condition goes through AddChild, and the constructor does no null check of its
            // own.
            Condition = AddChild(condition);
        }

        public Expression Condition { get; private set; }
    }
}
