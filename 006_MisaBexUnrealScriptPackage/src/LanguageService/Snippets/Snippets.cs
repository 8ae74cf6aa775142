/*
 * Offers snippet shortcuts to word completion. The first call to AddSnippets goes through the Lazy
 * and runs LoadSnippets once. LoadSnippets takes the folder from GetSnippetsFolder and turns each
 * snippet header with a shortcut into a completion entry. Every later call filters that cached
 * list by the typed prefix. When no snippet folder exists, the cached list is empty, so no call
 * adds anything.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using Microsoft.VisualStudio.Language.Intellisense;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete;

namespace MisaBex.UnrealScriptPackage.LanguageService.Snippets
{
    /// <summary>
    /// Snippet shortcuts in word completion. The snippets ship with the package in the folder its
    /// code-expansion registration names, Snippets\&lt;LCID&gt;\Unreal Script\ beside the package
    /// assembly; they are read once, from the folder of the user interface language or else the
    /// English one (1033).
    /// </summary>
    public static class Snippets
    {
        /// <summary>
        /// Snippet entries reuse the glyph group of C# expansions as their image, so they show the
        /// expansion icon in the completion list.
        /// </summary>
        public const int SnippetImageIndex = (int)StandardGlyphGroup.GlyphCSharpExpansion;

        /// <summary>
        /// The snippet file's elements live in this XML namespace, so each element lookup in
        /// LoadSnippets must use names qualified with it.
        /// </summary>
        private const string SnippetNamespace = "http://schemas.microsoft.com/VisualStudio/2005/CodeSnippet";

        /// <summary>
        /// The list is built on the first read of Value and shared afterwards; Lazy's default mode
        /// lets concurrent first callers trigger only one load.
        /// </summary>
        private static readonly Lazy<IList<CodeMemberDeclaration>> snippets =
            new Lazy<IList<CodeMemberDeclaration>>(LoadSnippets);

        public static void AddSnippets(UnrealScriptAuthoringScope unrealScriptAuthoringScope, string filter, ref AutoCompleteDeclarations declarations)
        {
            foreach (var snippet in snippets.Value)
            {
                // A null filter becomes empty, and every name starts with that, so all snippets
                // are added. The match ignores case: filter "fo" keeps the shortcuts "For" and
                // "foreach".
                if (snippet.Name.StartsWith(filter ?? string.Empty, StringComparison.InvariantCultureIgnoreCase))
                {
                    declarations.AddDeclaration(snippet);
                }
            }
        }

        /// <summary>
        /// One entry per snippet that has a shortcut.
        /// </summary>
        private static IList<CodeMemberDeclaration> LoadSnippets()
        {
            var result = new List<CodeMemberDeclaration>();
            var folder = GetSnippetsFolder();
            if (folder == null)
            {
                return result;
            }
            XNamespace ns = SnippetNamespace;
            foreach (var file in Directory.GetFiles(folder, "*.snippet"))
            {
                // Headers are taken from anywhere in the file, so a file holding several snippets
                // gives several entries.
                foreach (var header in XDocument.Load(file).Descendants(ns + "Header"))
                {
                    // The explicit string cast of a missing element yields null, so a header
                    // without a shortcut is skipped. A missing description stays null.
                    var shortcut = (string)header.Element(ns + "Shortcut");
                    if (!string.IsNullOrEmpty(shortcut))
                    {
                        var description = (string)header.Element(ns + "Description");
                        result.Add(new CodeMemberDeclaration(shortcut, description, SnippetImageIndex));
                    }
                }
            }
            return result;
        }

        private static string GetSnippetsFolder()
        {
            var packageFolder = Path.GetDirectoryName(typeof(Snippets).Assembly.Location);
            // The UI language is tried first, then English. For a German UI (LCID 1031),
            // Snippets\1031\Unreal Script is checked before Snippets\1033\Unreal Script.
            foreach (var lcid in new[] { CultureInfo.CurrentUICulture.LCID, 1033 })
            {
                var folder = Path.Combine(packageFolder, "Snippets", lcid.ToString(CultureInfo.InvariantCulture), "Unreal Script");
                if (Directory.Exists(folder))
                {
                    return folder;
                }
            }
            // Neither folder exists, so LoadSnippets returns an empty list.
            return null;
        }
    }
}
