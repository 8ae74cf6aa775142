using System.Runtime.InteropServices;

namespace MisaBex.UnrealScriptPackage
{
	/// <summary>
	/// The id of the analytics service (an IMyGoogleAnalitics) that the package offers to the shell;
	/// other packages ask the shell for it under this type.
	/// </summary>
	[Guid("4AE191B7-18F7-4AAA-BBD3-3D5F035BFACD")]
	public interface SMyGoogleAnalitics
	{
	}
}
