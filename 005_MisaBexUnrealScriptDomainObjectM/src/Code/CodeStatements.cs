using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Code
{
    /// <summary>
    /// UnrealScript function statements.
    /// </summary>
    [DebuggerDisplay("Function Body Statements, Count: {Items.Count}")]
    public class CodeStatements : BaseCollection<CodeStatement>
    {
        #region Constructors.

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeStatements"/> class. 
        /// </summary>
        public CodeStatements(CodeStatement codeStatement, ILexLocationEx currentLocationSpan)
            : base(codeStatement, currentLocationSpan)
        {
        }

        #endregion Constructors.
    }
}
