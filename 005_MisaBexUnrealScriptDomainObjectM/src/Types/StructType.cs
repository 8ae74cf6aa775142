/*
 * Tree node for a struct declaration: name, member declarations, struct specifiers, the extends
 * clause and C++ type information, each kept as a child. It overrides two base lookups:
 * GetCodeDeclarations returns the member declarations, the same hook CompileUnit uses for its
 * class body, and GetNamespace answers from the struct's name node.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Variable;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// struct Specifiers Name extends Parent { members }. ClassSpecifier holds the extends clause,
    /// AdditionalTypeInfo the C++ type information written before the name.
    /// </summary>
    [DebuggerDisplay("struct {Identifier.Name}")]
    public class StructType : TypeDeclaration
    {
        public StructType(Identifier identifier, CodeDeclarations variableDeclarations,
                          StructSpecifiers structSpecifiers, ClassSpecifier classSpecifier,
                          AdditionalTypeInfo additionalTypeInfo, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            VariableDeclarations = AddChild(variableDeclarations);
            StructSpecifiers = AddChild(structSpecifiers);
            ClassSpecifier = AddChild(classSpecifier);
            AdditionalTypeInfo = AddChild(additionalTypeInfo);
        }

        public Identifier Identifier { get; private set; }

        public CodeDeclarations VariableDeclarations { get; private set; }

        public StructSpecifiers StructSpecifiers { get; private set; }

        public ClassSpecifier ClassSpecifier { get; private set; }

        public AdditionalTypeInfo AdditionalTypeInfo { get; private set; }

        /// <summary>
        /// The struct members.
        /// </summary>
        public override CodeDeclarations GetCodeDeclarations()
        {
            // Returns the stored members as they are, even when null; this override has no
            // fallback to the base.
            return VariableDeclarations;
        }

        public override string GetNamespace()
        {
            // As in EnumType, the base answer is used only when the struct has no name node.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }
    }
}
