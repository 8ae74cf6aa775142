/*
 * Declares a delegate over a character block, index and count, and a token enum with EOF and a
 * maximum value.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
	// -----------------------------------------------------------------
	public delegate int BlockReader(char[] block, int index, int number);

	enum Tokens
	{
		EOF,
		maxParseToken = int.MaxValue
	}
}
