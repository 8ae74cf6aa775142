using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using System;
using System.Runtime.InteropServices;

namespace MisaBex.UnrealScriptPackage.LanguageService.Ini
{
    
    /// <summary>
    /// The service is identified by this GUID, and GetLanguagePreferences also uses it as the key
    /// for this language's settings.
    /// </summary>
    [Guid("D46DA3C1-44DE-43CF-820A-426EF9C97073")]
    public class IniLanguageService : Microsoft.VisualStudio.Package.LanguageService
    {
        /// <summary>
        /// Order matters. GetColorableItem returns entries by array position, so positions 1 to 5
        /// must line up with the TokenColor values the scanner uses (Keyword, Comment, Identifier,
        /// String, Number). IniScanner casts 6 and 7 to reach Delimiter and Declared Types.
        /// </summary>
        private ColorableItem[] colorableItemsList = new ColorableItem[]{
			new ColorableItem(
				"Unreal Script - Text",	// Name shown in VS Text Editor Fonts and Colors section 
				"Unreal Script - Text",	// Name shown in VS Fonts & Colors section 
				COLORINDEX.CI_SYSPLAINTEXT_FG,
				COLORINDEX.CI_USERTEXT_BK,
				System.Drawing.Color.WhiteSmoke,
				System.Drawing.Color.Empty,
				FONTFLAGS.FF_DEFAULT
            ),
			new ColorableItem(
				"Unreal Script - Keyword",	// Name shown in VS Text Editor Fonts and Colors section 
				"Unreal Script - Keyword",	// Name shown in VS Fonts & Colors section 
				COLORINDEX.CI_BLUE,
				COLORINDEX.CI_USERTEXT_BK,
                System.Drawing.Color.CornflowerBlue,
                System.Drawing.Color.Empty,
				FONTFLAGS.FF_DEFAULT
            ),
            new ColorableItem(
                "Unreal Script - Comment",	// Name shown in VS Text Editor Fonts and Colors section 
                "Unreal Script - Comment",	// Name shown in VS Fonts & Colors section 
                COLORINDEX.CI_DARKGREEN,
                COLORINDEX.CI_USERTEXT_BK,
                System.Drawing.Color.Green,
                System.Drawing.Color.Empty,
                FONTFLAGS.FF_DEFAULT
            ),
            new ColorableItem(
                "Unreal Script - Identifier",	// Name shown in VS Text Editor Fonts and Colors section 
                "Unreal Script - Identifier",	// Name shown in VS Fonts & Colors section 
                COLORINDEX.CI_USERTEXT_FG,
                COLORINDEX.CI_USERTEXT_BK,
                System.Drawing.Color.WhiteSmoke,
                System.Drawing.Color.Empty,
                FONTFLAGS.FF_DEFAULT
            ),
            new ColorableItem(
                "Unreal Script - String",  // Name shown in VS Text Editor Fonts and Colors section 
                "Unreal Script - String",   // Name shown in VS Fonts & Colors section 
                COLORINDEX.CI_MAROON,
                COLORINDEX.CI_USERTEXT_BK,
                System.Drawing.Color.IndianRed,
                System.Drawing.Color.Empty,
                FONTFLAGS.FF_DEFAULT
            ),
            new ColorableItem(
                "Unreal Script - Number",	// Name shown in VS Text Editor Fonts and Colors section 
                "Unreal Script - Number",	// Name shown in VS Fonts & Colors section 
                COLORINDEX.CI_BROWN,
                COLORINDEX.CI_USERTEXT_BK,
                System.Drawing.Color.IndianRed,
                System.Drawing.Color.Empty,
                FONTFLAGS.FF_BOLD
            ),
            new ColorableItem(
                "Unreal Script - Delimiter",	// Name shown in VS Text Editor Fonts and Colors section 
                "Unreal Script - Delimiter",	// Name shown in VS Fonts & Colors section 
                COLORINDEX.CI_BROWN,
                COLORINDEX.CI_USERTEXT_BK,
                System.Drawing.Color.IndianRed,
                System.Drawing.Color.Empty,
                FONTFLAGS.FF_DEFAULT
            ),
            new ColorableItem(
                "Unreal Script - Declared Types",	// Name shown in VS Text Editor Fonts and Colors section 
                "Unreal Script - Declared Types",	// Name shown in VS Fonts & Colors section 
                COLORINDEX.CI_AQUAMARINE,
                COLORINDEX.CI_USERTEXT_BK,
                System.Drawing.Color.ForestGreen,
                System.Drawing.Color.Empty,
                FONTFLAGS.FF_DEFAULT
            ),
        };

        private LanguagePreferences preferences;

		public IniLanguageService()
		{
		}

		public override string Name
		{
			// Also passed as the language name when the preferences object is built.
			get { return "Ini"; }
		}

		public override TypeAndMemberDropdownBars CreateDropDownHelper(IVsTextView forView)
		{
			return new IniSectionsAndVariablesDropdownBars(forView, this);
		}

		/// <summary>
		/// Takes the character at idx on line and walks backwards through delimiter tokens to the
		/// bracket that opens it. A character without a pair returns false. Example: on "[Core]"
		/// with idx 5, the search finds '[' at 0 and span covers columns 0 to 1.
		/// </summary>
		public bool FindOpeningBraceMatching(Source source, int line, int idx, out TextSpan span)
		{
			span = new TextSpan();

			if (line < 0 || idx < 0)
				return false;

			String text;

			// Reads exactly one character. A nonzero result, such as idx past the line end, means
			// no match.
			if (source.GetTextLines().GetLineText(line, idx, line, idx + 1, out text) != 0)
				return false;

			int tchar = text[0];
			// Holds the opening counterpart of tchar, e.g. ']' gives '['. A space means tchar has
			// no pair.
			int closing_token = IniSource.OpeningPairDelimeter(tchar);

			if (closing_token == (int)' ')
				return false;

			// Depth of unmatched brackets. Another bracket like tchar raises it, its counterpart
			// lowers it, and zero marks the match.
			int nBraceCount = 1;
			do
			{
				int len;

				ErrorHandler.ThrowOnFailure(source.GetTextLines().GetLengthOfLine(line, out len));

				// -1 means scan the whole line from its last column. Otherwise idx is clamped to the
				// line length.
				if (idx == -1)
					idx = len - 1;
				else
					idx = Math.Min(idx, len);

				if (len == 0)
				{
					idx = -1;
					line--;
					continue;
				}

				TokenInfo[] infos = source.GetColorizer().GetLineInfo(source.GetTextLines(), line, source.ColorState);
				if (infos == null || infos.Length == 0)
				{
					idx = -1;
					line--;
					continue;
				}

				TokenInfo info = new TokenInfo();
				int i = source.GetTokenInfoAt(infos, idx, ref info);
				if (i < 0)
				{
					idx = -1;
					line--;
					continue;
				}

				// Steps past a delimiter at idx, such as the starting bracket, so it is not
				// counted against itself.
				if (infos[i].Type == TokenType.Delimiter)
					i--;

				if (i < 0)
				{
					idx = -1;
					line--;
					continue;
				}

				while (i >= 0)
				{
					// search backwards for special tokens
					while (i >= 0 && infos[i].Type != TokenType.Delimiter) i--;
					if (i < 0)
						break;

					// we're at a special token
					int token2 = infos[i].Token;

					// if matching inc idx
					if (token2 == closing_token)
					{
						nBraceCount--;
						if (nBraceCount == 0)
						{
							span.iStartLine = line;
							span.iStartIndex = infos[i].StartIndex;
							span.iEndLine = line;
							// EndIndex is inclusive, so +1 makes an end-exclusive span over the
							// single bracket.
							span.iEndIndex = infos[i].EndIndex + 1;
							return true;
						}
					}

					// if our brace then dec idx
					if (token2 == tchar)
						nBraceCount++;

					i--;
				}

				// didn't find a brace on this line
				idx = -1;
				line--;
			} while (line >= 0);

			return false;
		}

		/// <summary>
		/// Works like FindOpeningBraceMatching in the other direction. From an opening bracket at
		/// idx, it scans forward line by line, up to the last line, for the closing bracket.
		/// </summary>
		public bool FindClosingBraceMatching(Source source, int line, int idx, out TextSpan span)
		{
			span = new TextSpan();

			if (line < 0 || idx < 0)
				return false;

			String text;

			if (source.GetTextLines().GetLineText(line, idx, line, idx + 1, out text) != 0)
				return false;

			int tchar = text[0];
			// Closing counterpart of tchar. A space means no pair.
			int closing_token = IniSource.ClosingPairDelimeter(tchar);

			if (closing_token == (int)' ')
				return false;

			int maxLines = source.GetLineCount();
			int nBraceCount = 1;

			do
			{
				int len;

				ErrorHandler.ThrowOnFailure(source.GetTextLines().GetLengthOfLine(line, out len));

				if (idx == -1)
					idx = len;
				else
					idx = Math.Min(idx, len);

				if (len == 0)
				{
					idx = -1;
					line++;
					continue;
				}

				TokenInfo[] infos = source.GetColorizer().GetLineInfo(source.GetTextLines(), line, source.ColorState);
				if (infos == null || infos.Length == 0)
				{
					idx = -1;
					line++;
					continue;
				}

				TokenInfo info = new TokenInfo();
				int i = source.GetTokenInfoAt(infos, idx, ref info);
				if (i < 0)
				{
					idx = -1;
					line++;
					continue;
				}

				if (infos[i].Type == TokenType.Delimiter)
					i++;

				if(i >= infos.Length)
				{
					idx = -1;
					line++;
					continue;
				}

				while (i < infos.Length)
				{
					// search for special tokens
					while (i < infos.Length && infos[i].Type != TokenType.Delimiter) i++;
					if (i == infos.Length)
						break;

					// we're at a special token
					int token2 = infos[i].Token;

					// if matching dec idx
					if (token2 == closing_token)
					{
						nBraceCount--;
						if (nBraceCount == 0)
						{
							span.iStartLine = line;
							span.iStartIndex = infos[i].StartIndex;
							span.iEndLine = line;
							span.iEndIndex = infos[i].EndIndex + 1;
							return true;
						}
					}

					// if our brace then inc idx
					if (token2 == tchar)
						nBraceCount++;

					i++;
				}

				// didn't find a brace on this line
				idx = -1;
				line++;
			} while (line < maxLines);

			return false;
		}

		/// <summary>
		/// Out-of-range indexes return E_INVALIDARG with a null item rather than throwing.
		/// </summary>
		public override int GetColorableItem(int index, out IVsColorableItem item)
		{
			int result = VSConstants.E_INVALIDARG;
			item = null;
			if (colorableItemsList != null && index >= 0 && index < colorableItemsList.Length)
			{
				item = colorableItemsList[index];
				result = VSConstants.S_OK;
			}

			return result;
		}

		// Language service should be able to provide filter for the "Open File" dialog
		public override string GetFormatFilterList()
		{
			// The description and the pattern are separated by a newline.
			return "Ini files (*.ini)\n*.ini";
		}

		public override int GetItemCount(out int count)
		{
			count = 0;
			if (colorableItemsList != null && colorableItemsList.Length > 0)
			{
				count = colorableItemsList.Length - 1;
			}

			return VSConstants.S_OK;
		}

		/// <summary>
		/// Built once on first request and cached for the lifetime of the service.
		/// </summary>
		public override LanguagePreferences GetLanguagePreferences()
		{
			if (this.preferences == null)
			{
				this.preferences = new LanguagePreferences(this.Site, typeof(IniLanguageService).GUID, this.Name);
				this.preferences.EnableCodeSense = true;
				this.preferences.EnableCommenting = true;
				this.preferences.EnableAsyncCompletion = true;
				this.preferences.EnableMatchBraces = true;
				this.preferences.EnableMatchBracesAtCaret = true;
				this.preferences.EnableShowMatchingBrace = true;
				this.preferences.AutoOutlining = true;
				// Milliseconds allowed for hidden-region processing.
				this.preferences.MaxRegionTime = 333;
				// Runs after the defaults above are assigned, so settings it loads can override
				// them.
				this.preferences.Init();
			}

			return this.preferences;
		}
		public override IScanner GetScanner(IVsTextLines buffer)
		{
			// A new scanner per buffer. It carries the current line text and offset between calls.
			return new IniScanner(buffer);
		}
		public override Source CreateSource(IVsTextLines buffer)
		{
			// ParseSource only outlines and matches braces when the source is an IniSource, so a
			// plain Source here would turn both off.
			return new IniSource(this, buffer, GetColorizer(buffer));
		}

		public override AuthoringScope ParseSource(ParseRequest req)
		{
			switch (req.Reason)
			{
				case ParseReason.Check:
					{
						IniSource source = GetSource(req.View) as IniSource;
						if (source != null)
						{
							// Outlining is recomputed from the colorizer on every Check parse.
							foreach (TextSpan hiddenRegion in source.GetAllOutlinings())
							{
								// Single-line spans, such as a section with no keys, are not
								// folded.
								if (hiddenRegion.iStartLine != hiddenRegion.iEndLine)
								{
									req.Sink.ProcessHiddenRegions = true;
									req.Sink.AddHiddenRegion(hiddenRegion);
								}
							}
						}
					}
					break;

				case ParseReason.HighlightBraces:
					{
						if (req.Sink.BraceMatching)
						{
							IniSource source = GetSource(req.View) as IniSource;
							if (source != null)
							{
								TextSpan span;
								// Col - 1 is the character just left of the caret. The opening
								// search runs first, so a closing bracket before the caret is
								// matched backwards. Otherwise an opening bracket is matched
								// forwards.
								if (FindOpeningBraceMatching(source, req.Line, req.Col - 1, out span) ||
									FindClosingBraceMatching(source, req.Line, req.Col - 1, out span))
								{
									// Marks the one character before the caret as the other half
									// of the pair.
									TextSpan req_span = new TextSpan
									{
										iStartLine = req.Sink.Line,
										iStartIndex = req.Sink.Column - 1,
										iEndLine = req.Sink.Line,
										iEndIndex = req.Sink.Column
									};

									req.Sink.MatchPair(new TextSpan
									{
										iStartLine = span.iStartLine,
										iStartIndex = span.iStartIndex,
										iEndLine = span.iEndLine,
										iEndIndex = span.iEndIndex
									}, req_span, 1);

									req.Sink.FoundMatchingBrace = true;
								}
							}
						}
					}
					break;
			}

			// No completion or quick info is offered, so every request gets an empty scope.
			return new UnrealScriptAuthoringScopeEmpty();
		}

		public override void OnIdle(bool periodic)
		{
			Source source = GetSource(LastActiveTextView);
			// A LastParseTime of Int32.MaxValue is reset to 0 before the base idle handling, so
			// that handling sees the last parse as long past.
			if (source != null && source.LastParseTime == Int32.MaxValue)
			{
				source.LastParseTime = 0;
			}

			base.OnIdle(periodic);
		}

	}
}
