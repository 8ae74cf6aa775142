using System;

namespace UDKDevKitVSXDebugEngine.Definitions
{
    /// <summary>
    /// The debugger's property filters and the script language.
    /// </summary>
    public static class Guids
    {
        public static readonly Guid guidFilterLocalsPlusArgs = new Guid("e74721bb-10c0-40f5-807f-920d37f95419");
        public static readonly Guid guidFilterAllLocalsPlusArgs = new Guid("939729a8-4cb0-4647-9831-7ff465240d5f");
        public static readonly Guid guidFilterAllLocals = new Guid("196db21f-5f22-45a9-b5a3-32cddb30db06");
        public static readonly Guid guidFilterLocals = new Guid("b200f725-e725-4c53-b36a-1ec27aef12ef");
        public static readonly Guid guidFilterArgs = new Guid("804bccea-0475-4ae7-8a46-1862688ab863");

        /// <summary>
        /// The language of .uc files: the GUID of the package's script language service.
        /// </summary>
        public static readonly Guid guidLanguageUnrealScript = new Guid("3EF0D353-00AD-4A86-BBF1-9E1B55BA3FA0");
    }
}
