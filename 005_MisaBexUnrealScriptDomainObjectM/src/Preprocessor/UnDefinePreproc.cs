/*
 * Statement node for an `undefine directive. It keeps only the name of the macro being removed.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `undefine(Name)
    /// </summary>
    [DebuggerDisplay("`undefine({Identifier.Name})")]
    public class UnDefinePreproc : CodeStatement
    {
        public UnDefinePreproc(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The name goes through AddChild like the other single-identifier nodes.
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier { get; private set; }
    }
}
