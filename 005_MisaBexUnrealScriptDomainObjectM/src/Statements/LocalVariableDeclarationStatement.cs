/*
 * Statement node for a local declaration that wraps one VariableDeclaration. That declaration
 * holds the type and every name declared in the statement.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Variable;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// local Type Name, Name...;
    /// </summary>
    [DebuggerDisplay("local {VariableDeclaration}")]
    public class LocalVariableDeclarationStatement : CodeStatement
    {
        public LocalVariableDeclarationStatement(VariableDeclaration variableDeclaration,
                                                 ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The constructor does no null check before AddChild.
            VariableDeclaration = AddChild(variableDeclaration);
        }

        public VariableDeclaration VariableDeclaration { get; private set; }
    }
}
