// Stand-in for Visual Studio's text view (IVsTextView) over a text buffer: it has a caret (and a
// selection, empty at the caret unless one is set), hands out its buffer and text, and gives the
// word at a position as the editor does (a run of letters, digits and underscores). Members the
// jobs do not call return E_NOTIMPL.
using System;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.TextManager.Interop;

namespace VsHost
{
	/// <summary>
	/// Keeps an anchor and the caret as the two ends of the selection and reads text and words
	/// straight from its TextBuffer. Moving the caret resets the anchor to it, so SetSelection has
	/// to move the caret before it sets the anchor.
	/// </summary>
	public class TextView : IVsTextView
	{
		private readonly TextBuffer buffer;
		private int anchorLine, anchorColumn;

		public TextView(TextBuffer buffer, int line = 0, int column = 0)
		{
			this.buffer = buffer;
			this.SetCaretPos(line, column);
		}

		public TextBuffer Buffer
		{
			get { return this.buffer; }
		}

		public int CaretLine { get; private set; }

		public int CaretColumn { get; private set; }

		#region called members
		public int GetBuffer(out IVsTextLines ppBuffer)
		{
			ppBuffer = this.buffer;
			return VSConstants.S_OK;
		}

		public int GetCaretPos(out int piLine, out int piColumn)
		{
			piLine = this.CaretLine;
			piColumn = this.CaretColumn;
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Moves the caret, which also empties the selection.
		/// </summary>
		public int SetCaretPos(int iLine, int iColumn)
		{
			this.CaretLine = this.anchorLine = iLine;
			this.CaretColumn = this.anchorColumn = iColumn;
			return VSConstants.S_OK;
		}

		public int GetSelection(out int piAnchorLine, out int piAnchorCol, out int piEndLine, out int piEndCol)
		{
			piAnchorLine = this.anchorLine;
			piAnchorCol = this.anchorColumn;
			piEndLine = this.CaretLine;
			piEndCol = this.CaretColumn;
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Selects from the anchor to the end, which is where the caret goes.
		/// </summary>
		public int SetSelection(int iAnchorLine, int iAnchorCol, int iEndLine, int iEndCol)
		{
			this.SetCaretPos(iEndLine, iEndCol);
			this.anchorLine = iAnchorLine;
			this.anchorColumn = iAnchorCol;
			return VSConstants.S_OK;
		}

		public int GetTextStream(int iTopLine, int iTopCol, int iBottomLine, int iBottomCol, out string pbstrText)
		{
			return this.buffer.GetLineText(iTopLine, iTopCol, iBottomLine, iBottomCol, out pbstrText);
		}

		/// <summary>
		/// The word the position is in or just after; S_FALSE with an empty span at the position
		/// when there is none.
		/// </summary>
		public int GetWordExtent(int iLine, int iCol, uint dwFlags, TextSpan[] pSpan)
		{
			int length;
			// dwFlags is ignored here, while the editor uses the flags and the language service to
			// decide what a word is; for "ab_c d" at column 2 the span here runs from 0 to 4.
			if (ErrorHandler.Failed(this.buffer.GetLengthOfLine(iLine, out length)) || iCol > length)
				return VSConstants.E_INVALIDARG;

			string text = this.buffer[iLine];
			int start = iCol, end = iCol;
			while (start > 0 && IsWordChar(text[start - 1]))
				start--;
			while (end < length && IsWordChar(text[end]))
				end++;
			pSpan[0] = new TextSpan { iStartLine = iLine, iStartIndex = start, iEndLine = iLine, iEndIndex = end };
			return start == end ? VSConstants.S_FALSE : VSConstants.S_OK;
		}
		#endregion

		private static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		#region not called
		public int Initialize(IVsTextLines pBuffer, IntPtr hwndParent, uint InitFlags, INITVIEW[] pInitView) { return VSConstants.E_NOTIMPL; }
		public int CloseView() { return VSConstants.E_NOTIMPL; }
		public int GetSelectionSpan(TextSpan[] pSpan) { return VSConstants.E_NOTIMPL; }
		/// <summary>
		/// Throws NotImplementedException here, where the editor returns stream or box mode.
		/// </summary>
		public TextSelMode GetSelectionMode() { throw new NotImplementedException(); }
		public int SetSelectionMode(TextSelMode iSelMode) { return VSConstants.E_NOTIMPL; }
		public int ClearSelection(int fMoveToAnchor) { return VSConstants.E_NOTIMPL; }
		public int CenterLines(int iTopLine, int iCount) { return VSConstants.E_NOTIMPL; }
		public int GetSelectedText(out string pbstrText) { pbstrText = null; return VSConstants.E_NOTIMPL; }
		public int GetSelectionDataObject(out IDataObject ppIDataObject) { ppIDataObject = null; return VSConstants.E_NOTIMPL; }
		public int SetBuffer(IVsTextLines pBuffer) { return VSConstants.E_NOTIMPL; }
		public IntPtr GetWindowHandle() { throw new NotImplementedException(); }
		public int GetScrollInfo(int iBar, out int piMinUnit, out int piMaxUnit, out int piVisibleUnits, out int piFirstVisibleUnit) { piMinUnit = piMaxUnit = piVisibleUnits = piFirstVisibleUnit = 0; return VSConstants.E_NOTIMPL; }
		public int SetScrollPosition(int iBar, int iFirstVisibleUnit) { return VSConstants.E_NOTIMPL; }
		public int AddCommandFilter(IOleCommandTarget pNewCmdTarg, out IOleCommandTarget ppNextCmdTarg) { ppNextCmdTarg = null; return VSConstants.E_NOTIMPL; }
		public int RemoveCommandFilter(IOleCommandTarget pCmdTarg) { return VSConstants.E_NOTIMPL; }
		public int UpdateCompletionStatus(IVsCompletionSet pCompSet, uint dwFlags) { return VSConstants.E_NOTIMPL; }
		public int UpdateTipWindow(IVsTipWindow pTipWindow, uint dwFlags) { return VSConstants.E_NOTIMPL; }
		public int RestrictViewRange(int iMinLine, int iMaxLine, IVsViewRangeClient pClient) { return VSConstants.E_NOTIMPL; }
		public int ReplaceTextOnLine(int iLine, int iStartCol, int iCharsToReplace, string pszNewText, int iNewLen) { return VSConstants.E_NOTIMPL; }
		public int GetLineAndColumn(int iPos, out int piLine, out int piIndex) { piLine = piIndex = 0; return VSConstants.E_NOTIMPL; }
		public int GetNearestPosition(int iLine, int iCol, out int piPos, out int piVirtualSpaces) { piPos = piVirtualSpaces = 0; return VSConstants.E_NOTIMPL; }
		public int UpdateViewFrameCaption() { return VSConstants.E_NOTIMPL; }
		public int CenterColumns(int iLine, int iLeftCol, int iColCount) { return VSConstants.E_NOTIMPL; }
		public int PositionCaretForEditing(int iLine, int cIndentLevels) { return VSConstants.E_NOTIMPL; }
		public int GetPointOfLineColumn(int iLine, int iCol, POINT[] ppt) { return VSConstants.E_NOTIMPL; }
		public int GetLineHeight(out int piLineHeight) { piLineHeight = 0; return VSConstants.E_NOTIMPL; }
		public int HighlightMatchingBrace(uint dwFlags, uint cSpans, TextSpan[] rgBaseSpans) { return VSConstants.E_NOTIMPL; }
		public int SendExplicitFocus() { return VSConstants.E_NOTIMPL; }
		public int SetTopLine(int iBaseLine) { return VSConstants.E_NOTIMPL; }
		public int EnsureSpanVisible(TextSpan span) { return VSConstants.E_NOTIMPL; }
		#endregion
	}
}
