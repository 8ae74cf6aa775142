using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Variable;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// Base of the type nodes. Built directly it wraps the type it is given (Prototype) with the
    /// specifiers written before it, as in array&lt;const native transient pointer&gt;.
    /// </summary>
    [DebuggerDisplay("Type {ToString()}")]
    public class TypeDeclaration : BaseElement
    {
        private TypeDeclaration _prototype;

        public TypeDeclaration(TypeDeclaration prototype, VariableSpecifiers specifiers,
                               ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Specifiers = AddChild(specifiers);
            _prototype = AddChild(prototype);
        }

        protected TypeDeclaration(ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
        }

        public VariableSpecifiers Specifiers { get; private set; }

        /// <summary>
        /// The type this one stands for or is built on: the wrapped type, the first type argument of
        /// array, class and delegate types; null for the others.
        /// </summary>
        public virtual TypeDeclaration Prototype
        {
            get { return _prototype; }
        }
    }
}
