namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
	/// <summary>
	/// Необходимо для более гибкого использование NavigationContext в разных ситуациях.
	/// </summary>
	public interface ICodeNavigatorHelper
	{
		/// <summary>
		/// Returns the node to navigate to for the given context.
		/// </summary>
		NavigationContext GetNavigationNode(NavigationContext ctx);
	}
}
