namespace MisaBex.UnrealScriptPackage.Project
{
	/// <summary>
	/// Icons of the script files in the project tree, as indices in the project's stock image list
	/// (its script-file and text-file images).
	/// </summary>
	public enum UnrealScriptProjectImageName
	{
		File = 28,
		IncludeFile = 29,
	}
}
