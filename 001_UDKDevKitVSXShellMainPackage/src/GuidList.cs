/*
 * Identifiers for the package and its command set; the set's Guid combines with command IDs to
 * name menu commands.
 */
using System;

namespace UDKDevKitVSXShell.MainPackage
{
    static class GuidList
    {
        public const string guidMainPackagePkgString = "11d85273-20d9-4d06-985b-0c935b8e6f3e";
		public const string guidMainPackageCmdSetString = "07b1a776-f1f8-4ada-a634-5d21f10d42b7";
		public static readonly Guid guidMainPackageCmdSet = new Guid(guidMainPackageCmdSetString);
    };
}
