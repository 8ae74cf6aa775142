/*
 * Groups EnumMember items in a typed base collection, with a debugger label and a constructor
 * seeded with one member.
 */
using System;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// The debugger summary reads Items.Count from the base class.
    /// </summary>
    [DebuggerDisplay("Enum Members, Count: {Items.Count}")]
    public class EnumMembers : MisaBex.UnrealScriptDomainObjectModel.BaseCollection<EnumMember>
    {
        /// <summary>
        /// Forwards the initial member and its location span to the base constructor unchanged.
        /// </summary>
        public EnumMembers(EnumMember enumMember, ILexLocationEx currentLocationSpan) : base(enumMember,
            currentLocationSpan)
        {

        }
    }

}
