using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Class
{
    /// <summary>
    /// One specifier of a class header. Parameter holds its argument when it has one: the parent name
    /// of extends and within (a MultiPartIdentifier), the names of dependson, implements and the
    /// category lists (Identifiers). A struct or state uses it for its extends clause.
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class ClassSpecifier : BaseElement
    {
        public ClassSpecifier(ClassSpecifierTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
        }

        public ClassSpecifier(ClassSpecifierTypes type, BaseElement parameter, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
            Parameter = AddChild(parameter);
        }

        public ClassSpecifierTypes Type { get; private set; }

        public BaseElement Parameter { get; private set; }
    }
}
