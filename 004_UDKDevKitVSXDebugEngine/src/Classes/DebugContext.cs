using System.Collections.Generic;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// What the game reported at its last stop; the frames, variables and expressions read it.
    /// </summary>
    internal class DebugContext
    {
        /// <summary>
        /// The functions of the call stack, innermost first, e.g. <c>SampleGame.SamplePawn.TakeHit</c>.
        /// </summary>
        public IList<string> CallStacks { get; set; }

        /// <summary>
        /// The class and the zero-based line of the statement shown.
        /// </summary>
        public DocumentContext DocumentContext { get; set; }

        public IList<WatchEntry> Locals { get; set; }

        public IList<WatchEntry> Globals { get; set; }

        /// <summary>
        /// The user watches the game evaluated, named by their expression.
        /// </summary>
        public IList<WatchEntry> Watches { get; set; }
    }
}
