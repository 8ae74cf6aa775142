using System.Diagnostics;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Common
{
    /// <summary>
    /// A dotted name such as Engine.Actor, one Identifier per part.
    /// </summary>
    [DebuggerDisplay("{ToString()}")]
    public class MultiPartIdentifier : BaseCollection<Identifier>
    {
        public MultiPartIdentifier(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(identifier, currentLocationSpan)
        {
        }

        /// <summary>
        /// The parts joined with dots.
        /// </summary>
        public override string ToString()
        {
            return string.Join(".", Items.Select(x => x.Name));
        }
    }
}
