using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// The expressions collection type.
    /// </summary>
    [DebuggerDisplay("Expressions, Count: {Items.Count}")]
    public class Expressions : BaseCollection<Expression>
    {
        #region Constructors.

        /// <summary>
        /// Initializes a new instance of the <see cref="Expressions"/> class. 
        /// </summary>
        public Expressions(Expression valueExpression, ILexLocationEx currentLocationSpan)
            : base(valueExpression, currentLocationSpan)
        {
        }

        #endregion Constructors.
    }
}
