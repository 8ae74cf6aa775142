/*
 * Statement node for a state declaration. It gathers the state's name, body statements,
 * specifiers, ignores list, extends clause and editor part, each as a child node. It overrides
 * GetNamespace so that lookups inside the state use the state's name.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.State;
using MisaBex.UnrealScriptDomainObjectModel.Variable;

namespace MisaBex.UnrealScriptDomainObjectModel.Statements
{
    /// <summary>
    /// Specifiers state(Editor) Name extends Parent { ignores ...; Statements }. ClassSpecifier holds
    /// the extends clause.
    /// </summary>
    [DebuggerDisplay("state {Identifier.Name}")]
    public class StateDeclarationStatement : CodeStatement
    {
        /// <summary>
        /// Every part goes through AddChild in the order shown below, and the constructor does no
        /// null check of its own. The parameter order differs from the written order of the source,
        /// so callers must match the parameter names.
        /// </summary>
        public StateDeclarationStatement(Identifier identifier, CodeStatements statements, StateSpecifiers specifiers,
                                         StateIgnores ignores, ClassSpecifier classSpecifier, Editors editor,
                                         ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            Statements = AddChild(statements);
            Specifiers = AddChild(specifiers);
            Ignores = AddChild(ignores);
            ClassSpecifier = AddChild(classSpecifier);
            Editor = AddChild(editor);
        }

        public Identifier Identifier { get; private set; }

        public CodeStatements Statements { get; private set; }

        public StateSpecifiers Specifiers { get; private set; }

        public StateIgnores Ignores { get; private set; }

        public ClassSpecifier ClassSpecifier { get; private set; }

        public Editors Editor { get; private set; }

        public override string GetNamespace()
        {
            // The state's namespace is the namespace of its name Identifier. When Identifier is
            // null, it falls back to the CodeStatement result.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }
    }
}
