namespace UDKDevKitVSXCore.Classes
{
    /// <summary>
    /// Switches shared by the IPC classes.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Writes the IPC classes' debug messages to the debug output when set.
        /// </summary>
        public static bool DBG_ON = false;
    }
}
