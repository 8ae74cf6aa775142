/*
 * Tree node for one declared variable name, which ArrayVariableIdentifier extends for static
 * arrays. It keeps the name, C++ type information and metadata as children and answers
 * GetNamespace from its name node.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// One declared variable name, with its optional C++ type information and metadata.
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}")]
    public class VariableIdentifier : BaseElement
    {
        public VariableIdentifier(Identifier identifier, AdditionalTypeInfo additionalTypeInfo,
                                  Metadata.Metadata metadata, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            AdditionalTypeInfo = AddChild(additionalTypeInfo);
            // Metadata is attached per name, so each name in one declaration can carry its own.
            Metadata = AddChild(metadata);
        }

        public Identifier Identifier { get; private set; }

        public AdditionalTypeInfo AdditionalTypeInfo { get; private set; }

        public Metadata.Metadata Metadata { get; private set; }

        public override string GetNamespace()
        {
            // The base answer is used only when the name node is null, in the same way as EnumType
            // and StructType.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }
    }
}
