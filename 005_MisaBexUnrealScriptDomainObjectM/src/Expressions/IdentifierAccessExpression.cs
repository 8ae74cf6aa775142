using System.Diagnostics;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// A (dotted) name used in an expression. Identifier is the name when it has a single part, null
    /// otherwise.
    /// </summary>
    [DebuggerDisplay("{MultiPartIdentifier}")]
    public class IdentifierAccessExpression : MemberAccessExpression
    {
        public IdentifierAccessExpression(MultiPartIdentifier multiPartIdentifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            MultiPartIdentifier = AddChild(multiPartIdentifier);
        }

        public MultiPartIdentifier MultiPartIdentifier { get; private set; }

        public Identifier Identifier
        {
            get { return MultiPartIdentifier != null && MultiPartIdentifier.Items.Count == 1 ? MultiPartIdentifier.Items[0] : null; }
        }

        /// <summary>
        /// The dotted name.
        /// </summary>
        public override string ToString()
        {
            return MultiPartIdentifier != null ? MultiPartIdentifier.ToString() : base.ToString();
        }
    }
}
