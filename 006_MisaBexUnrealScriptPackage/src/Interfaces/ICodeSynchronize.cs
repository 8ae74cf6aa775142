/*
 * Declares two contracts. One moves a text view to a given line and column. The other exposes
 * parsed elements, brace location pairs and an invalid span, with lookups of elements and tokens
 * by line or position.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;


namespace MisaBex.UnrealScriptPackage.Interfaces
{
	public interface ICodeSynchronize
	{
		// Methods
		void Synchronize(IVsTextView textView,int line, int col);
	}
	public interface IIndexedTokensAndElementsInterface
	{
		IList<BaseElement> Elements { get; }
		/// <summary>
		/// Maps one token location to another; both keys and values are location objects.
		/// </summary>
		IDictionary<ILexLocationEx, ILexLocationEx> MatchedBraces { get; }
		TextSpan ParsingInvalidSpan { get; }
		BaseElement FindClosestDomElementByLineColumn(int line, int col);
		IEnumerable<BaseElement> GetElements(int line);
		IEnumerable<ILexLocationEx> GetTokens(int line);

		bool IsValid { get; }
	}
}
