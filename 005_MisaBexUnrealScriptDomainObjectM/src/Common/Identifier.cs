/*
 * Stores a name's text; classes, interfaces and enum members read their own names from this leaf.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Common
{
    /// <summary>
    /// A name as written in the source.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class Identifier : BaseElement
    {
        public Identifier(string name, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string GetNamespace()
        {
            // Null becomes empty, the same value that BaseElement returns for unnamed elements.
            return Name ?? string.Empty;
        }
    }
}
