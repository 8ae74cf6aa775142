namespace UDKDevKitVSXDebugEngine.Definitions
{
    /// <summary>
    /// HRESULT values the engine returns to the debugger.
    /// </summary>
    public static class Constants
    {
        public const int S_OK = 0;
        public const int S_FALSE = 1;
        public const int E_NOTIMPL = unchecked((int)0x80004001);
        public const int E_FAIL = unchecked((int)0x80004005);
    }
}
