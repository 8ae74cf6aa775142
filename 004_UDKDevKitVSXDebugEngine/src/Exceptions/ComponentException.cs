using System;

namespace UDKDevKitVSXDebugEngine.Exceptions
{
    /// <summary>
    /// A failed call whose HRESULT is handed back to the debugger as it is.
    /// </summary>
    public class ComponentException : Exception
    {
        public ComponentException(int hr)
        {
            this.HResult = hr;
        }
    }
}
