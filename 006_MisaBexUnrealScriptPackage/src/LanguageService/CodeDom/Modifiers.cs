/*
 * Lists the modifier kinds; None comes first, so it is the default value of the enum.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
	public enum Modifiers
	{
		None,
		Static,
		Global,
		Const,
		Default
	}
}
