using System.Collections.Generic;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Variable;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// A variable declaration of a class or struct body.
    /// </summary>
    [DebuggerDisplay("var {VariableDeclaration}")]
    public class GlobalVariableDeclarationStatement : CodeStatement
    {
        public GlobalVariableDeclarationStatement(VariableDeclaration variableDeclaration,
                                                  ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            VariableDeclaration = AddChild(variableDeclaration);
        }

        public VariableDeclaration VariableDeclaration { get; private set; }

        /// <summary>
        /// What the declaration adds to the scope: an enum or struct declared inline as its type, then
        /// each declared variable.
        /// </summary>
        public IEnumerable<BaseElement> GetNestedElements()
        {
            if (VariableDeclaration == null)
                yield break;
            if (VariableDeclaration.Type is EnumType || VariableDeclaration.Type is StructType)
                yield return VariableDeclaration.Type;
            if (VariableDeclaration.Variables == null)
                yield break;
            foreach (var variable in VariableDeclaration.Variables.Items)
                yield return variable;
        }
    }
}
