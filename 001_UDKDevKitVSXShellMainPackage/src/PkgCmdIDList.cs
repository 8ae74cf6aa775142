/*
 * Command IDs that, together with the command-set Guid, identify the package's menu commands.
 */
namespace UDKDevKitVSXShell.MainPackage
{
    static class PkgCmdIDList
    {
        public const uint cmdidHelpAbout =          0x100;
		public const uint cmdidBreakOnNone =     0x101;
    };
}
