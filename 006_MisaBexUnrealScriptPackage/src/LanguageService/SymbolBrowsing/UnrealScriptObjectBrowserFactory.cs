/*
 * Builds an object-browser library, whose constructor loads its nodes, and registers it with the
 * object manager before returning it.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.SymbolBrowsing
{
	public class UnrealScriptObjectBrowserFactory
	{
	    public static UnrealScriptObjectBrowser Create(
			UnrealScriptLanguageService service,
			CodeDom.CodeDomBuilder codeDomBuilder)
		{
            UnrealScriptObjectBrowser library = new UnrealScriptObjectBrowser(service, codeDomBuilder);
			library.RegisterLibrary();
			return library;
	    }
	}
}
