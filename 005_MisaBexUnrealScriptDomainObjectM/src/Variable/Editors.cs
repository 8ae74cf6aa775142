using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// The editor part of var(...) and state(...): the editor categories, none for an empty pair of
    /// brackets.
    /// </summary>
    [DebuggerDisplay("Editors ({Categories})")]
    public class Editors : BaseElement
    {
        public Editors(Identifiers categories, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Categories = AddChild(categories);
        }

        public Identifiers Categories { get; private set; }
    }
}
