/*
 * Tree node for one var declaration: the shared type, the declared names, the specifiers and the
 * editor part, each added as a child. Access level is not stored but worked out on each read by
 * scanning the specifier list for private and protected kinds; public is whatever is neither.
 */
using System.Diagnostics;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Types;

namespace MisaBex.UnrealScriptDomainObjectModel.Variable
{
    /// <summary>
    /// var(Editor) Specifiers Type Name, Name...; The access level is read from the specifiers.
    /// </summary>
    [DebuggerDisplay("var {Type} {Variables}")]
    public class VariableDeclaration : BaseElement
    {
        public VariableDeclaration(TypeDeclaration type, VariableIdentifiers variables, VariableSpecifiers specifiers,
                                   Editors editor, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = AddChild(type);
            Variables = AddChild(variables);
            Specifiers = AddChild(specifiers);
            Editor = AddChild(editor);
        }

        public TypeDeclaration Type { get; private set; }

        public VariableIdentifiers Variables { get; private set; }

        public VariableSpecifiers Specifiers { get; private set; }

        public Editors Editor { get; private set; }

        public bool IsPrivate
        {
            // Both the Private and the PrivateBlock kinds count, so either one in the list makes
            // this true.
            get { return HasSpecifier(VariableSpecifierTypes.Private, VariableSpecifierTypes.PrivateBlock); }
        }

        public bool IsProtected
        {
            get { return HasSpecifier(VariableSpecifierTypes.Protected, VariableSpecifierTypes.ProtectedBlock); }
        }

        /// <summary>
        /// Variables are public unless declared private or protected.
        /// </summary>
        public bool IsPublic
        {
            // If both a private and a protected kind are present, IsPrivate and IsProtected are
            // both true and this is false; with no specifiers at all the declaration is public.
            get { return !IsPrivate && !IsProtected; }
        }

        public VariableIdentifier GetFirstVariable()
        {
            // Returns null both when there is no name list and when the list is empty.
            return Variables != null ? Variables.Items.FirstOrDefault() : null;
        }

        private bool HasSpecifier(params VariableSpecifierTypes[] types)
        {
            // A null Specifiers list answers false for every kind, which is what makes a
            // declaration without specifiers public; otherwise any one matching specifier
            // suffices.
            return Specifiers != null && Specifiers.Items.Any(x => types.Contains(x.Type));
        }
    }
}
