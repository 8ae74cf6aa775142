/*
 * Holds one function parameter as four children: its type, name, specifier collection and default
 * value. All four are set once by the constructor. GetNamespace derives the parameter's namespace
 * from its name, and ArrayFunctionParameter extends the class with a size.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// Specifiers Type Name = DefaultValue
    /// </summary>
    [DebuggerDisplay("{Type} {Identifier.Name}")]
    public class FunctionParameter : BaseElement
    {
        /// <summary>
        /// The arguments are stored as given. Nothing here requires specifiers or a default value,
        /// so readers should expect either to be null when the parser supplies none.
        /// </summary>
        public FunctionParameter(TypeDeclaration type, Identifier identifier, FunctionParameterSpecifiers specifiers,
                                 Expression defaultValue, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Children are added in source order: type, then name, then specifiers, then default
            // value.
            Type = AddChild(type);
            Identifier = AddChild(identifier);
            Specifiers = AddChild(specifiers);
            DefaultValue = AddChild(defaultValue);
        }

        public TypeDeclaration Type { get; private set; }

        public Identifier Identifier { get; private set; }

        public FunctionParameterSpecifiers Specifiers { get; private set; }

        public Expression DefaultValue { get; private set; }

        public override string GetNamespace()
        {
            // Uses the identifier's namespace when one is present, and the base implementation
            // otherwise. That way a missing name does not throw here.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }
    }
}
