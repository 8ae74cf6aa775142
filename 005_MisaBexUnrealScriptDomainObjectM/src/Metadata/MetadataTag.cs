/*
 * Holds one metadata entry as a node, with three constructors for its three forms. A tag can have
 * no value, a parsed Expression value, or an unparsed string value. Each constructor sets at most
 * one of Value and RawValue, so the member a caller should read depends on which constructor built
 * the tag.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Metadata
{
    /// <summary>
    /// One metadata entry: Identifier, with its value as an expression (Value) or as raw text
    /// (RawValue).
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}")]
    public class MetadataTag : BaseElement
    {
        /// <summary>
        /// Value-less form: Value and RawValue both stay null.
        /// </summary>
        public MetadataTag(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
        }

        public MetadataTag(Identifier identifier, Expression value, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            // Expression form: RawValue stays null.
            Value = AddChild(value);
        }

        public MetadataTag(Identifier identifier, string rawValue, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            // The raw text is stored as given and not passed through AddChild, so it is a plain
            // string rather than a child node; Value stays null.
            RawValue = rawValue;
        }

        public Identifier Identifier { get; private set; }

        public Expression Value { get; private set; }

        public string RawValue { get; private set; }
    }
}
