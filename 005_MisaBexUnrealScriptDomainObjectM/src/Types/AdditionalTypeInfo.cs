/*
 * Holds the C++ type note attached to a variable or struct. There are three constructors, one per
 * content kind: a plain Identifier, a C++ namespaced identifier, or a list of template arguments.
 * Each constructor sets exactly one of Identifier, Namespace and TemplateArguments together with
 * Type, and leaves the other two null. Code reading this node has to pick the member that matches
 * Type, or check which one is non-null.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Types
{
    /// <summary>
    /// C++ type information in braces after a variable or before a struct name, e.g. {struct FName}:
    /// Type tells the form; Identifier, Namespace or TemplateArguments holds its content.
    /// </summary>
    [DebuggerDisplay("{{{Type}}}")]
    public class AdditionalTypeInfo : BaseElement
    {
        /// <summary>
        /// Identifier form: Namespace and TemplateArguments stay null.
        /// </summary>
        public AdditionalTypeInfo(Identifier identifier, AdditionalTypeInfoTypes type,
                                  ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            Type = type;
        }

        public AdditionalTypeInfo(CppNsIdentifier cppNamespace, AdditionalTypeInfoTypes type,
                                  ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Namespaced form: the value lands in the property named Namespace, not in Identifier.
            Namespace = AddChild(cppNamespace);
            Type = type;
        }

        public AdditionalTypeInfo(TypeDeclarations templateArguments, AdditionalTypeInfoTypes type,
                                  ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // Template form: the arguments are TypeDeclarations, so a template argument can itself
            // be any declared type.
            TemplateArguments = AddChild(templateArguments);
            Type = type;
        }

        public Identifier Identifier { get; private set; }

        public AdditionalTypeInfoTypes Type { get; private set; }

        public CppNsIdentifier Namespace { get; private set; }

        public TypeDeclarations TemplateArguments { get; private set; }
    }
}
