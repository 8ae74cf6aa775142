/*
 * Extends BaseFunctionDeclaration with an Operator in place of a name. Parameters, return type,
 * body and specifiers are still passed to the base. The override of GetNamespace makes the
 * operator's text act as the declaration's name.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// A binary operator declaration: operator(Precedence) Type Operator(A, B).
    /// </summary>
    [DebuggerDisplay("operator {Operator}")]
    public class OperatorDeclaration : BaseFunctionDeclaration
    {
        /// <summary>
        /// The operator argument is typed Operator, so any Operator node is accepted; nothing
        /// checks that it is a binary one.
        /// </summary>
        public OperatorDeclaration(Operator @operator, FunctionParameters parameters, TypeDeclaration returnType,
                                   CodeStatements statements, FunctionSpecifiers specifiers,
                                   FunctionSpecifier constSpecifier, ILexLocationEx currentLocationSpan)
            : base(parameters, returnType, statements, specifiers, constSpecifier, currentLocationSpan)
        {
            Operator = AddChild(@operator);
        }

        public Operator Operator { get; private set; }

        /// <summary>
        /// The operator's source text, e.g. "+".
        /// </summary>
        public override string GetNamespace()
        {
            // The namespace is Operator.ToString(), so two declarations of the same symbol, such
            // as "+" for different operand types, yield the same string. When Operator is null it
            // falls back to base.
            return Operator != null ? Operator.ToString() : base.GetNamespace();
        }
    }
}
