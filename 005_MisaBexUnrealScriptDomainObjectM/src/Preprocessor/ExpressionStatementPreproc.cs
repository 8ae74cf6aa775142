/*
 * Wraps one expression as a code statement tied to a source location, keeping the expression as
 * the statement's only registered child.
 */
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    public class ExpressionStatementPreproc : CodeStatement
    {
		public ExpressionStatementPreproc(Expression expression, ILexLocationEx currentLocationSpan) : base(currentLocationSpan)
		{
			// The stored value is whatever AddChild returns, not the raw argument.
			Expression = AddChild(expression);
		}

		public Expression Expression { get; private set; }
	}
}
