using System;
using Microsoft.VisualStudio.Language.Intellisense;
using MisaBex.UnrealScriptPackage.Enums;

namespace MisaBex.UnrealScriptPackage.LanguageService.AutoComplete
{
    /// <summary>
    /// Keyword entries of the completion list.
    /// </summary>
    public static class AutoComplete
    {
        private const int KeywordImageIndex = (int)StandardGlyphGroup.GlyphKeyword;

        /// <summary>
        /// The keywords that may stand between a class and the member it reaches:
        /// Class.default.Property, Class.static.Function(), Class.const.Name.
        /// </summary>
        private static readonly string[] classSubTypesKeywords = { "default", "static", "const" };

        /// <summary>
        /// Adds the language's keywords (written in lower case, as UnrealScript code is) that start
        /// with filter, ignoring case.
        /// </summary>
        public static void AddKeywords(UnrealScriptAuthoringScope unrealScriptAuthoringScope, string filter, ref AutoCompleteDeclarations declarations)
        {
            foreach (var name in Enum.GetNames(typeof(SimpleKeywards)))
            {
                var keyword = name.ToLowerInvariant();
                if (keyword.StartsWith(filter ?? string.Empty, StringComparison.InvariantCultureIgnoreCase))
                {
                    declarations.AddDeclaration(new CodeMemberDeclaration(keyword, "keyword " + keyword, KeywordImageIndex));
                }
            }
        }

        public static void AddClassSubTypesKeywords(ref AutoCompleteDeclarations declarations)
        {
            foreach (var keyword in classSubTypesKeywords)
            {
                declarations.AddDeclaration(new CodeMemberDeclaration(keyword, "keyword " + keyword, KeywordImageIndex));
            }
        }
    }
}
