/*
 * Source for ini buffers. It supplies static helpers for bracket pairing and buffer size, used by
 * the language service's brace matching and by the drop-down bars. It also computes outlining
 * regions, one per section, and sets ';' as the line comment used by comment and uncomment
 * commands.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using System;
using System.Collections.Generic;

namespace MisaBex.UnrealScriptPackage.LanguageService.Ini
{
	//
	// Holds an IVsTextLines for a source file being displayed
	//

	public class IniSource : Source
	{
		public IniSource(Microsoft.VisualStudio.Package.LanguageService service, IVsTextLines textLines, Colorizer colorizer)
			: base(service, textLines, colorizer)
		{
		}

		public static int ClosingPairDelimeter(int token)
		{
			if (token == '{') return '}';
			if (token == '[') return ']';
			if (token == '(') return ')';

			// A space means the character is not a bracket; the brace-matching code tests for this
			// value.
			return (int)' ';
		}

		public static bool GetText(IVsTextView textView, out int lastLine, out int lastIndex, out int lastLineLength, out String text)
		{
			GetTextSizes(textView, out lastLine, out lastIndex, out lastLineLength);

			textView.GetTextStream(0, 0, lastLine, lastLineLength, out text);

			return true;
		}

		public static bool GetTextSizes(IVsTextView textView, out int lastLine, out int lastIndex, out int lastLineLength)
		{
			lastLine = 0;
			lastIndex = 0;
			lastLineLength = 0;

			IVsTextLines textLines;
			// When the buffer cannot be obtained, false is returned and all three sizes stay 0.
			if (textView.GetBuffer(out textLines) != VSConstants.S_OK)
				return false;

			textLines.GetLastLineIndex(out lastLine, out lastIndex);
			textLines.GetLengthOfLine(lastLine, out lastLineLength);

			return true;
		}

		public static int OpeningPairDelimeter(int token)
		{
			if (token == '}') return '{';
			if (token == ']') return '[';
			if (token == ')') return '(';

			return (int)' ';
		}

		public IEnumerable<TextSpan> GetAllOutlinings()
		{
			IVsTextLines lines = GetTextLines();

			int lineCount = 0;
			if (lines.GetLineCount(out lineCount) == VSConstants.S_OK)
			{
				// Holds the span of the section still being built; it is null until the first
				// section line.
				TextSpan? previousSection = null;


				for (int i = 0; i < lineCount; i++)
				{
					TokenInfo[] tokenInfos = GetColorizer().GetLineInfo(GetTextLines(), i, ColorState);
					if (tokenInfos == null || tokenInfos.Length == 0)
						continue;

					foreach (var tokenInfo in tokenInfos)
					{
						if (tokenInfo.Type == TokenType.Keyword)
						{
							if (previousSection != null)
							{
								yield return previousSection.Value;
							}

							// The span starts at the line's first token, the '[', and ends on the
							// section name.
							TextSpan span = new TextSpan
							{
								iStartLine = i,
								iEndLine = i,
								iStartIndex = tokenInfos[0].StartIndex,
								iEndIndex = tokenInfo.EndIndex,
							};

							previousSection = span;
							break;
						}

						if (tokenInfo.Type == TokenType.Identifier)
						{
							if (previousSection != null)
							{
								TextSpan span = new TextSpan
								{
									iStartLine = previousSection.Value.iStartLine,
									iEndLine = i,
									iStartIndex = previousSection.Value.iStartIndex,
									iEndIndex = tokenInfos[tokenInfos.Length -1].EndIndex + 1,
								};

								previousSection = span;
							}
							break;
						}

					}
				}

				// The last section is only yielded once all lines are read.
				if (previousSection != null)
				{
					yield return previousSection.Value;
				}
			}
		}

		public override CommentInfo GetCommentFormat()
		{
			CommentInfo info = new CommentInfo();
			info.LineStart = ";";
			info.UseLineComments = true;

			return info;
		}
	}
}
