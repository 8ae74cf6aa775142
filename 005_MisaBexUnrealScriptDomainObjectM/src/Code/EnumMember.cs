/*
 * Represents one enum entry whose name comes from its identifier; its metadata, when present,
 * becomes a child so tree walks visit it.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Code
{
    /// <summary>
    /// One member of an enum, with its optional metadata.
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}")]
    public class EnumMember : BaseElement
    {
        public EnumMember(Identifier identifier, Metadata.Metadata metadata, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            // A null metadata leaves the property null and adds no child.
            Metadata = AddChild(metadata);
        }

        public Identifier Identifier { get; private set; }

        public Metadata.Metadata Metadata { get; private set; }

        public override string GetNamespace()
        {
            // Without an identifier the member has no name, so ToString falls back to its source
            // text.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }
    }
}
