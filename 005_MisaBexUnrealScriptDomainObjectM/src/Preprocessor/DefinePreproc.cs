/*
 * Represents a `define directive as a code statement, with one constructor per form: name with
 * parameters and body, name with body, or name only. Members that a constructor does not set stay
 * null.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `define Name(Parameters) Body; Body is the raw text of the definition.
    /// </summary>
    [DebuggerDisplay("`define {Identifier.Name}")]
    public class DefinePreproc : CodeStatement
    {
        /// <summary>
        /// Body is kept as raw text and is never parsed into nodes, while the name and the
        /// parameters are passed through AddChild.
        /// </summary>
        public DefinePreproc(Identifier identifier, Identifiers parameters, string body,
                             ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            Parameters = AddChild(parameters);
            Body = body;
        }

        /// <summary>
        /// Body-only form: Parameters stays null, which tells this form apart from a macro defined
        /// with an empty parameter list.
        /// </summary>
        public DefinePreproc(Identifier identifier, string body, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
            Body = body;
        }

        /// <summary>
        /// Name-only form: Parameters and Body both stay null.
        /// </summary>
        public DefinePreproc(Identifier identifier, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            Identifier = AddChild(identifier);
        }

        public Identifier Identifier { get; private set; }

        public Identifiers Parameters { get; private set; }

        public string Body { get; private set; }
    }
}
