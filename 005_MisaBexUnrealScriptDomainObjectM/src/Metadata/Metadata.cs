/*
 * Wraps the tag list of one metadata block as a single node, so the block's own span stays
 * separate from the spans of its tags.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Metadata
{
    /// <summary>
    /// &lt;Tag=Value|...&gt; after a variable or enum member.
    /// </summary>
    [DebuggerDisplay("<{Tags}>")]
    public class Metadata : BaseElement
    {
        public Metadata(MetadataTags tags, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Tags is set once here from the AddChild result and is read-only afterwards.
            Tags = AddChild(tags);
        }

        public MetadataTags Tags { get; private set; }
    }
}
