namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// Texts the engine shows in the debugger.
    /// </summary>
    internal static class ResourceStrings
    {
        /// <summary>
        /// The name of the engine and of its program.
        /// </summary>
        internal static string EngineName
        {
            get { return "UnrealScript"; }
        }
    }
}
