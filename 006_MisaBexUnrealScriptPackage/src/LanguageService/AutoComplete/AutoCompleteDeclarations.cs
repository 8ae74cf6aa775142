using System;
using System.Collections.Generic;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;

namespace MisaBex.UnrealScriptPackage.LanguageService.AutoComplete
{
    /// <summary>
    /// The completion list of one request. Every completion path adds its entries here; the list
    /// holds each name once (the first one added wins, so a member hides the inherited one of the
    /// same name) and gives them to the completion window sorted by name, ignoring case.
    /// </summary>
    public class AutoCompleteDeclarations : Declarations
    {
        private readonly UnrealScriptLanguageService languageService;
        private readonly List<CodeMemberDeclaration> declarations = new List<CodeMemberDeclaration>();
        private readonly HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private bool sorted = true;

        public AutoCompleteDeclarations(UnrealScriptLanguageService languageService)
        {
            this.languageService = languageService;
        }

        public void AddDeclaration(CodeMemberDeclaration declaration)
        {
            if (declaration == null || string.IsNullOrEmpty(declaration.Name) || !names.Add(declaration.Name))
            {
                return;
            }
            declarations.Add(declaration);
            sorted = false;
        }

        public override int GetCount()
        {
            return declarations.Count;
        }

        public override string GetDisplayText(int index)
        {
            return GetDeclaration(index).Name;
        }

        public override string GetName(int index)
        {
            return GetDeclaration(index).Name;
        }

        public override string GetDescription(int index)
        {
            return GetDeclaration(index).Description;
        }

        public override int GetGlyph(int index)
        {
            return GetDeclaration(index).ImageIndex;
        }

        /// <summary>
        /// A snippet shortcut committed with Tab, Enter or a double click is replaced by its snippet;
        /// committed with any typed character it stays as text.
        /// </summary>
        public override char OnAutoComplete(IVsTextView textView, string committedText, char commitCharacter, int index)
        {
            if (index >= 0 && index < GetCount() && GetGlyph(index) == Snippets.Snippets.SnippetImageIndex &&
                char.IsControl(commitCharacter) && !string.IsNullOrEmpty(committedText))
            {
                var source = languageService.GetSource(textView);
                var expansionProvider = source != null ? source.GetExpansionProvider() : null;
                int line, col;
                if (expansionProvider != null && textView.GetCaretPos(out line, out col) == VSConstants.S_OK)
                {
                    // The committed shortcut ends at the caret.
                    var span = new TextSpan { iStartLine = line, iStartIndex = Math.Max(0, col - committedText.Length), iEndLine = line, iEndIndex = col };
                    string title, path;
                    if (expansionProvider.FindExpansionByShortcut(textView, committedText, span, true, out title, out path) == VSConstants.S_OK)
                    {
                        expansionProvider.InsertNamedExpansion(textView, title, path, span, false);
                    }
                }
            }
            return base.OnAutoComplete(textView, committedText, commitCharacter, index);
        }

        private CodeMemberDeclaration GetDeclaration(int index)
        {
            if (!sorted)
            {
                declarations.Sort((x, y) => StringComparer.OrdinalIgnoreCase.Compare(x.Name, y.Name));
                sorted = true;
            }
            return declarations[index];
        }
    }
}
