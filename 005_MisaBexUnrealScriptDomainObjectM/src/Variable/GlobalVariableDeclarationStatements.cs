/*
 * Collection type for GlobalVariableDeclarationStatement nodes, built on BaseCollection with no
 * behaviour of its own beyond construction and debugger display.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Statements;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// In the debugger this shows the count read from the inherited Items member instead of the
    /// type name.
    /// </summary>
    [DebuggerDisplay("Global Variable Declaration Statements, Count: {Items.Count}")]
    public class GlobalVariableDeclarationStatements : BaseCollection<GlobalVariableDeclarationStatement>
    {
        /// <summary>
        /// A first statement and its location span are required; both are forwarded to the base
        /// unchanged.
        /// </summary>
        public GlobalVariableDeclarationStatements(GlobalVariableDeclarationStatement variableDeclarationStatement,
            ILexLocationEx currentLocationSpan) : base(variableDeclarationStatement, currentLocationSpan)
        {
        }
    }
}
