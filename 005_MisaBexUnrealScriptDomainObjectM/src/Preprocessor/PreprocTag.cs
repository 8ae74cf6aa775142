/*
 * Represents a macro used without arguments as an Expression node holding only the macro name.
 * CallFunctionPreproc is the form with arguments.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `Macro: a macro used without arguments.
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}")]
    public class PreprocTag : Expression
    {
        public PreprocTag(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier { get; private set; }
    }
}
