/*
 * Extends BaseFunctionDeclaration with a name. Parameters, return type, body, specifiers and the
 * const specifier are passed to the base. GetNamespace then reports the function's name in place
 * of the base behaviour.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// A function, event or delegate declaration; the kind is in the specifiers.
    /// </summary>
    [DebuggerDisplay("function {Identifier.Name}")]
    public class FunctionDeclaration : BaseFunctionDeclaration
    {
        public FunctionDeclaration(Identifier identifier, FunctionParameters parameters, TypeDeclaration returnType,
                                   CodeStatements statements, FunctionSpecifiers specifiers,
                                   FunctionSpecifier constSpecifier, ILexLocationEx currentLocationSpan)
            : base(parameters, returnType, statements, specifiers, constSpecifier, currentLocationSpan)
        {
            // The base constructor runs first, so the identifier is added after every part the
            // base handles.
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier { get; private set; }

        public override string GetNamespace()
        {
            // When a name exists, the namespace comes from the identifier's own GetNamespace.
            // Otherwise it falls back to the base, so a nameless declaration still returns
            // whatever the base yields.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }
    }
}
