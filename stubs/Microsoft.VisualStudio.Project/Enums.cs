// Stand-in for the small types of the Managed Package Framework for Projects (MPFProj):
// MSBuildResult, QueryStatusResult, VsMenus and AutomationBrowsableAttribute.
using System;

namespace Microsoft.VisualStudio.Project
{
	/// <summary>
	/// Result of a build run by the project.
	/// </summary>
	public enum MSBuildResult
	{
		Suspended,
		Resumed,
		Failed,
		Successful,
	}

	/// <summary>
	/// What a node answers for a command in QueryStatusOnNode; the flags are those of OLECMDF.
	/// </summary>
	[Flags]
	public enum QueryStatusResult
	{
		NOTSUPPORTED = 0,
		SUPPORTED = 1,
		ENABLED = 2,
		LATCHED = 4,
		NINCHED = 8,
		INVISIBLE = 16,
	}

	/// <summary>
	/// Command groups of the shell's menus.
	/// </summary>
	public class VsMenus
	{
		public static readonly Guid guidStandardCommandSet97 = new Guid("5efc7975-14bc-11cf-9b2b-00aa00573819");
	}

	/// <summary>
	/// Tells whether a property of a properties object is shown to automation.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
	public sealed class AutomationBrowsableAttribute : Attribute
	{
		public AutomationBrowsableAttribute(bool browsable)
		{
			this.Browsable = browsable;
		}

		public bool Browsable { get; private set; }
	}
}
