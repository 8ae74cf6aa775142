/*
 * Records a calling qualifier as a FunctionCallingSpecifierTypes value, plus an optional
 * Identifier child for the qualified form. Two constructors choose between the bare form and the
 * named form, and neither value can change afterwards.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Expressions
{
    /// <summary>
    /// global or super; Identifier is the class of super(Class).
    /// </summary>
    [DebuggerDisplay("{Type}")]
    public class FunctionCallingSpecifier : BaseElement
    {
        /// <summary>
        /// In the bare form, Identifier is never assigned and stays null, so readers must check it
        /// before using the class name.
        /// </summary>
        public FunctionCallingSpecifier(FunctionCallingSpecifierTypes type, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
        }

        public FunctionCallingSpecifier(FunctionCallingSpecifierTypes type, Identifier identifier,
                                        ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Type = type;
            // Only this overload fills Identifier. It passes through AddChild, like the other
            // child nodes in the model.
            Identifier = AddChild(identifier);
        }

        public FunctionCallingSpecifierTypes Type { get; private set; }

        public Identifier Identifier { get; private set; }
    }
}
