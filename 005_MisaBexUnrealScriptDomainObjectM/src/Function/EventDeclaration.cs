/*
 * Syntax-tree node for an event declaration. Parameters, return type, body statements, specifiers
 * and the const specifier go to BaseFunctionDeclaration. The identifier is kept here and decides
 * the node's namespace.
 */
using System;
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Function
{
    /// <summary>
    /// Event methods look a lot like function methods.
    /// </summary>
    [DebuggerDisplay("Event {Identifier.Name}")]
    public class EventDeclaration : BaseFunctionDeclaration
    {
        private Identifier _identifier;

        public EventDeclaration(Identifier identifier, FunctionParameters parameters, TypeDeclaration type, CodeStatements statements,
                                FunctionSpecifiers specifiers, FunctionSpecifier constSpecifier, ILexLocationEx currentLocationSpan)
            : base(parameters, type, statements, specifiers, constSpecifier, currentLocationSpan)
        {
            // The identifier passes through AddChild, and the property keeps whatever that call
            // returns.
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier
        {
            get { return _identifier; }
            private set { _identifier = value; }
        }

        public override String GetNamespace()
        {
            // Falls back to the base namespace when no identifier was given.
            return Identifier != null ? Identifier.GetNamespace() : base.GetNamespace();
        }

        public override string GetNamespaceChain()
        {
            // Replaces the base chain with this node's own namespace only, which is the
            // identifier's namespace when one is present.
            return GetNamespace();
        }
    }
}
