/*
 * Wraps a BaseFunctionDeclaration so that it can appear in a statement list. It forwards namespace
 * lookups to that declaration.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// A function, event, delegate or operator declaration of a class or state body.
    /// </summary>
    [DebuggerDisplay("{FunctionDeclaration}")]
    public class FunctionDeclarationStatement : CodeStatement
    {
        public FunctionDeclarationStatement(BaseFunctionDeclaration functionDeclaration,
                                            ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            FunctionDeclaration = AddChild(functionDeclaration);
        }

        public BaseFunctionDeclaration FunctionDeclaration { get; private set; }

        /// <summary>
        /// The function name.
        /// </summary>
        public override string GetNamespace()
        {
            // If no declaration is held, it falls back to the CodeStatement result instead of
            // failing on null.
            return FunctionDeclaration != null ? FunctionDeclaration.GetNamespace() : base.GetNamespace();
        }
    }
}
