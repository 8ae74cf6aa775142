/*
 * Tree node for a single struct specifier keyword, holding its kind as a StructSpecifierTypes
 * value; StructType gathers these through its StructSpecifiers child.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// One specifier of a struct declaration.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class StructSpecifier : BaseElement
    {
        public StructSpecifier(StructSpecifierTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // This is the only assignment; the private setter keeps the kind fixed.
            Type = type;
        }

        public StructSpecifierTypes Type { get; private set; }
    }
}
