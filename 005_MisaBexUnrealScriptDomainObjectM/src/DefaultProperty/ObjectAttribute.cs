/*
 * Carries only a source span and has no name, so its ToString, and so its debugger display, is the
 * source text.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.DefaultProperty
{
    /// <summary>
    /// An item of ObjectAttributes.
    /// </summary>
    [DebuggerDisplay("{ToString()}")]
    public class ObjectAttribute : BaseElement
    {
        public ObjectAttribute(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }
    }
}
