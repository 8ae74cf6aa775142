/*
 * Statement node for one case label in a switch, holding only the label's expression; the
 * statements that follow the label are not stored in this class.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Case statement
    /// </summary>
    [DebuggerDisplay("case {CaseExpression}:...")]
    public class CaseStatement : CodeStatement
    {
        private Expression _caseExpression;

        public CaseStatement(Expression caseExpression, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The expression passes through AddChild, and CaseExpression keeps what that call
            // returns.
            CaseExpression = AddChild(caseExpression);
        }

        public Expression CaseExpression
        {
            get { return _caseExpression; }
            private set { _caseExpression = value; }
        }
    }
}
