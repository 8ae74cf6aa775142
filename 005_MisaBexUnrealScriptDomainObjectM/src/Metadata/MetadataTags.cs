/*
 * Collection node for MetadataTag items; the constructor hands its first tag and source span
 * straight to BaseCollection and adds no behaviour of its own.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Metadata
{
    /// <summary>
    /// <see cref="MetadataTag"/>s
    /// </summary>
    [DebuggerDisplay("Metadata Tags, Count: {Items.Count}")]
    public class MetadataTags : BaseCollection<MetadataTag>
    {
        public MetadataTags(MetadataTag metadataTag, ILexLocationEx currentLocationSpan) : base(metadataTag, currentLocationSpan)
        {
            
        }
    }
}
