/*
 * Fills the section and key drop-down bars for an ini editor from the colorizer's tokens. Keyword
 * tokens (section names) become the types and Identifier tokens (keys) become the members. On each
 * sync every line of the buffer is rescanned. The member list is narrowed to the keys of the
 * section that contains the caret. OnItemChosen checks that the chosen entry still lies inside the
 * buffer before the base class moves the caret there.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Language.Intellisense;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using System.Collections;


namespace MisaBex.UnrealScriptPackage.LanguageService.Ini
{
    public class IniSectionsAndVariablesDropdownBars : TypeAndMemberDropdownBars
    {
        /// <summary>
        /// Replaced on every synchronisation, so OnItemChosen measures the view that was last
        /// synchronised.
        /// </summary>
        private IVsTextView textView;

        public IniSectionsAndVariablesDropdownBars(IVsTextView textView, Microsoft.VisualStudio.Package.LanguageService languageService) : base(languageService)
        {
            this.textView = textView;
        }

        /// <summary>
        /// Called by the drop down when the user makes a selection.  This
        /// method will then position the cursor at the selection the user
        /// has made.
        /// </summary>
        public override int OnItemChosen(int combo, int entry)
        {
            DropDownMember member = GetMember(combo, entry);
            if (member == null)
            {
                return VSConstants.E_FAIL;
            }

            int lastLine;
            int lastIndex;
            int lastLineLength;

            bool result = IniSource.GetTextSizes(textView, out lastLine, out lastIndex, out lastLineLength);
            if (!result)
            {
                return VSConstants.E_FAIL;
            }

            // A span past the current end of the buffer can come from an entry built before text
            // was deleted. It is refused so the base class never tries to navigate out of range.
            if ((member.Span.iEndLine > lastLine)
                || (member.Span.iEndLine == lastLine && lastLineLength < member.Span.iEndIndex))
            {
                return VSConstants.E_FAIL;
            }

            return base.OnItemChosen(combo, entry);
        }
        public override bool OnSynchronizeDropdowns(
           Microsoft.VisualStudio.Package.LanguageService languageService,
           IVsTextView textView,
           int line,
           int col,
           ArrayList dropDownTypes,
           ArrayList dropDownMembers,
           ref int selectedType,
           ref int selectedMember
           )
        {
            bool result = false;

            this.textView = textView;

            // Clear the dropdown list.
            dropDownTypes.Clear();
            dropDownMembers.Clear();
            selectedType = -1;
            selectedMember = -1;

            Source source = languageService.GetSource(this.textView);
            if (source != null)
            {
                bool find_selected = false;

                int lastLine;
                int lastIndex;
                int lastLineLength;

                if (IniSource.GetTextSizes(this.textView, out lastLine, out lastIndex, out lastLineLength))
                {
                    // Only the first Keyword or Identifier token on each line is used, because
                    // both branches break. Each line adds at most one entry.
                    for (int i = 0; i <= lastLine; ++i)
                    {
                        TokenInfo[] infos = source.GetColorizer().GetLineInfo(source.GetTextLines(), i, source.ColorState);
                        if (infos == null || infos.Length == 0)
                            continue;

                        foreach (var info in infos)
                        {
                            if (info.Type == TokenType.Keyword) // handle section name
                            {
                                // A section at or above the caret line drops the keys collected so
                                // far, so only keys after the last such section remain. A section
                                // below the caret sets find_selected, which stops any later keys
                                // from being added.
                                if (i <= line)
                                {
                                    dropDownMembers.Clear();
                                }
                                else
                                {
                                    find_selected = true;
                                }

                                TextSpan span = new TextSpan();
                                span.iStartLine = i;
                                span.iEndLine = i;
                                span.iStartIndex = info.StartIndex;
                                // iEndIndex is the inclusive end of the token. GetText below takes
                                // an exclusive end, hence EndIndex + 1.
                                span.iEndIndex = info.EndIndex;

                                dropDownTypes.Add(new DropDownMember(source.GetText(i, info.StartIndex, i, info.EndIndex + 1),
                                    span, (int)StandardGlyphGroup.GlyphGroupModule, DROPDOWNFONTATTR.FONTATTR_BOLD));

                                result = true;

                                if (i <= line)
                                {
                                    selectedType = dropDownTypes.Count - 1;
                                }
                                break;
                            }
                            
                            if (info.Type == TokenType.Identifier && !find_selected) // handle parameters name
                            {
                                TextSpan span = new TextSpan();
                                span.iStartLine = i;
                                span.iEndLine = i;
                                span.iStartIndex = info.StartIndex;
                                span.iEndIndex = info.EndIndex;

                                dropDownMembers.Add(new DropDownMember(source.GetText(i, info.StartIndex, i, info.EndIndex + 1),
                                    span, (int)StandardGlyphGroup.GlyphGroupProperty,
                                        DROPDOWNFONTATTR.FONTATTR_BOLD));

                                result = true;

                                // A key is selected only when the caret is on that key's own line.
                                // On any other line selectedMember stays -1.
                                if (i == line)
                                {
                                    selectedMember = dropDownMembers.Count - 1;
                                }
                                break;
                            }
                        }
                    }
                }
            }

            // True when at least one section or key was added.
            return result;
        }
    }// class IniSectionsAndVariablesDropdownBars

}
