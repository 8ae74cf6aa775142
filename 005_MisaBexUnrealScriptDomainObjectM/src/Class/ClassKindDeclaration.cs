using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Class
{
    /// <summary>
    /// The header of a class or an interface: its name and its specifiers (extends, dependson,
    /// config...).
    /// </summary>
    public abstract class ClassKindDeclaration : BaseElement
    {
        protected ClassKindDeclaration(Identifier name, ClassSpecifiers specifiers, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Name = AddChild(name);
            Specifiers = AddChild(specifiers);
        }

        public Identifier Name { get; private set; }

        public ClassSpecifiers Specifiers { get; private set; }

        public override string GetNamespace()
        {
            return Name != null ? Name.GetNamespace() : base.GetNamespace();
        }
    }
}
