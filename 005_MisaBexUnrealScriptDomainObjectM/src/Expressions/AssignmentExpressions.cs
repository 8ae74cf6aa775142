using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Statements;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// The assignment expressions collection type.
    /// </summary>
    [DebuggerDisplay("AssignmentExpressions, Count: {Items.Count}")]
    public class AssignmentExpressions : BaseCollection<AssignmentExpression>
    {
        #region Constructors.

        /// <summary>
        /// Initializes a new instance of the <see cref="AssignmentExpressions"/> class. 
        /// </summary>
        /// <param name="assignmentExpression">The assignment expression.</param>
        /// <param name="currentLocationSpan">The current location span.</param>
        public AssignmentExpressions(AssignmentExpression assignmentExpression, ILexLocationEx currentLocationSpan)
            : base(assignmentExpression, currentLocationSpan)
        {
        }

        #endregion Constructors.
    }
}
