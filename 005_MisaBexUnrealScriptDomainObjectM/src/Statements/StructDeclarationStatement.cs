/*
 * Wraps a StructType as a statement and exposes the struct's members and name to code that walks
 * statements. It does this through the two overrides.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// A struct declaration of a class or struct body.
    /// </summary>
    [DebuggerDisplay("struct {Struct}")]
    public class StructDeclarationStatement : CodeStatement
    {
        public StructDeclarationStatement(StructType @struct, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Struct = AddChild(@struct);
        }

        public StructType Struct { get; private set; }

        /// <summary>
        /// The struct members.
        /// </summary>
        public override CodeDeclarations GetCodeDeclarations()
        {
            // Returns the struct's VariableDeclarations when a struct is held, and null otherwise.
            return Struct != null ? Struct.VariableDeclarations : null;
        }

        /// <summary>
        /// The struct name.
        /// </summary>
        public override string GetNamespace()
        {
            // Same null fallback as GetCodeDeclarations, except that it falls back to the base
            // result instead of returning null.
            return Struct != null ? Struct.GetNamespace() : base.GetNamespace();
        }
    }
}
