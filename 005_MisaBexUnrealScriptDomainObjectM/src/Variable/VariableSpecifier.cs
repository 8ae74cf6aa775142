/*
 * Tree node for a single variable specifier keyword; VariableDeclaration reads its Type to decide
 * whether the declaration is private, protected or public.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// One specifier of a variable declaration.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class VariableSpecifier : BaseElement
    {
        public VariableSpecifier(VariableSpecifierTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // This is the only assignment; the private setter keeps the kind fixed after
            // construction.
            Type = type;
        }

        public VariableSpecifierTypes Type { get; private set; }
    }
}
