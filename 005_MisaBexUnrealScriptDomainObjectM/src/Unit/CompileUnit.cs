using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Unit
{
    /// <summary>
    /// The root of the tree built from one source file: the class or interface header and the class
    /// body.
    /// </summary>
    [DebuggerDisplay("Compile Unit {CodeDeclaration}")]
    public class CompileUnit : BaseElement
    {
        public CompileUnit(BaseElement codeDeclaration, CodeDeclarations codeBody, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            CodeDeclaration = AddChild(codeDeclaration);
            CodeBody = AddChild(codeBody);
        }

        public BaseElement CodeDeclaration { get; private set; }

        public CodeDeclarations CodeBody { get; private set; }

        /// <summary>
        /// The class body.
        /// </summary>
        public override CodeDeclarations GetCodeDeclarations()
        {
            return CodeBody;
        }

        /// <summary>
        /// The name of the declared class or interface.
        /// </summary>
        public override string GetNamespace()
        {
            return CodeDeclaration != null ? CodeDeclaration.GetNamespace() : base.GetNamespace();
        }
    }
}
