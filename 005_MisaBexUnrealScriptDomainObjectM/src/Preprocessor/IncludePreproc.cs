/*
 * Statement node for an `include directive. The path is stored only as a string.
 */
using System.Diagnostics;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptDomainObjectModel.Preprocessor
{
    /// <summary>
    /// `include(Path); Path is the text as written.
    /// </summary>
    [DebuggerDisplay("`include({Path})")]
    public class IncludePreproc : CodeStatement
    {
        public IncludePreproc(string path, ILexLocationEx currentLocationSpan)
            : base(currentLocationSpan)
        {
            // The path is not resolved, normalised or checked here, and it is not passed through
            // AddChild.
            Path = path;
        }

        public string Path { get; private set; }
    }
}
