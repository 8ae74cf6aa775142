/*
 * Represents a macro used with arguments as an Expression, so it can stand wherever an expression
 * is allowed. It keeps the macro name and the argument list.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `Macro(Parameters): a macro used with arguments.
    /// </summary>
    [DebuggerDisplay("{Identifier.Name}(...)")]
    public class CallFunctionPreproc : Expression
    {
        public CallFunctionPreproc(Identifier identifier, Expressions.Expressions parameters,
                                   ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            // Each argument is held as an expression in the Expressions collection; the type is
            // fully qualified because Expressions is also the namespace name.
            Parameters = AddChild(parameters);
        }

        public Identifier Identifier { get; private set; }

        public Expressions.Expressions Parameters { get; private set; }
    }
}
