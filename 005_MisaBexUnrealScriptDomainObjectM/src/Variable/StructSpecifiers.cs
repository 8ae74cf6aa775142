/*
 * Collection type for StructSpecifier nodes, built on BaseCollection and adding no logic of its
 * own.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    [DebuggerDisplay("Struct Specifiers, Count: {Items.Count}")]
    public class StructSpecifiers : BaseCollection<StructSpecifier>
    {
        /// <summary>
        /// Needs one specifier and its location span, which are passed to the base constructor as
        /// given.
        /// </summary>
        public StructSpecifiers(StructSpecifier structSpecifier, ILexLocationEx currentLocationSpan) : base(
            structSpecifier, currentLocationSpan)
        {
        }
    }
}
