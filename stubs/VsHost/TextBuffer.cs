// Stand-in for Visual Studio's text buffer (IVsTextLines) of an open document: it holds the text as
// lines, answers the line and text queries the language services make, and locks as the editor's
// buffer does (a count, since nothing else edits it here). Members the jobs do not call return
// E_NOTIMPL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.TextManager.Interop;

namespace VsHost
{
	/// <summary>
	/// Splits the text once into a list of lines and answers every read from that list. The lock
	/// methods only count up and down, and an unlock at a count of zero fails with E_UNEXPECTED.
	/// </summary>
	public class TextBuffer : IVsTextLines
	{
		private readonly List<string> lines;

		public TextBuffer(string text, string fileName = null)
		{
			// Only \r\n and \n end a line here, so a lone \r stays inside a line, whereas the
			// editor's buffer also breaks lines at a lone carriage return.
			this.lines = text.Replace("\r\n", "\n").Split('\n').ToList();
			this.FileName = fileName;
		}

		/// <summary>
		/// The file's text in a buffer named by its full path.
		/// </summary>
		public static TextBuffer Open(string fileName)
		{
			return new TextBuffer(File.ReadAllText(fileName), Path.GetFullPath(fileName));
		}

		public string FileName { get; private set; }

		public int LockCount { get; private set; }

		/// <summary>
		/// A line's text, without its end of line.
		/// </summary>
		public string this[int line]
		{
			get { return this.lines[line]; }
		}

		#region called members
		public int GetLineCount(out int piLineCount)
		{
			piLineCount = this.lines.Count;
			return VSConstants.S_OK;
		}

		public int GetLengthOfLine(int iLine, out int piLength)
		{
			piLength = 0;
			if (iLine < 0 || iLine >= this.lines.Count)
				return VSConstants.E_INVALIDARG;
			piLength = this.lines[iLine].Length;
			return VSConstants.S_OK;
		}

		public int GetLastLineIndex(out int piLine, out int piIndex)
		{
			piLine = this.lines.Count - 1;
			piIndex = this.lines[piLine].Length;
			return VSConstants.S_OK;
		}

		/// <summary>
		/// The text from one position to another, lines joined by the system's end of line; a
		/// position outside the text is an invalid argument.
		/// </summary>
		public int GetLineText(int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, out string pbstrBuf)
		{
			pbstrBuf = null;
			if (iStartLine < 0 || iEndLine >= this.lines.Count || iStartLine > iEndLine
				|| iStartIndex < 0 || iStartIndex > this.lines[iStartLine].Length || iEndIndex < 0 || iEndIndex > this.lines[iEndLine].Length
				|| (iStartLine == iEndLine && iStartIndex > iEndIndex))
				return VSConstants.E_INVALIDARG;

			if (iStartLine == iEndLine)
			{
				pbstrBuf = this.lines[iStartLine].Substring(iStartIndex, iEndIndex - iStartIndex);
				return VSConstants.S_OK;
			}

			var text = new List<string> { this.lines[iStartLine].Substring(iStartIndex) };
			text.AddRange(this.lines.Skip(iStartLine + 1).Take(iEndLine - iStartLine - 1));
			text.Add(this.lines[iEndLine].Substring(0, iEndIndex));
			// Lines are joined with Environment.NewLine rather than with each line's own break as
			// the editor's buffer returns it; for lines "ab" and "cd", GetLineText(0, 1, 1, 1)
			// gives "b" + Environment.NewLine + "c".
			pbstrBuf = string.Join(Environment.NewLine, text);
			return VSConstants.S_OK;
		}

		public int LockBuffer()
		{
			this.LockCount++;
			return VSConstants.S_OK;
		}

		public int UnlockBuffer()
		{
			if (this.LockCount == 0)
				return VSConstants.E_UNEXPECTED;
			this.LockCount--;
			return VSConstants.S_OK;
		}

		public int LockBufferEx(uint dwFlags)
		{
			return this.LockBuffer();
		}

		public int UnlockBufferEx(uint dwFlags)
		{
			return this.UnlockBuffer();
		}
		#endregion

		#region not called
		public int InitializeContent(string pszText, int iLength) { return VSConstants.E_NOTIMPL; }
		public int GetSize(out int piLength) { piLength = 0; return VSConstants.E_NOTIMPL; }
		public int GetStateFlags(out uint pdwReadOnlyFlags) { pdwReadOnlyFlags = 0; return VSConstants.E_NOTIMPL; }
		public int SetStateFlags(uint dwReadOnlyFlags) { return VSConstants.E_NOTIMPL; }
		public int GetPositionOfLine(int iLine, out int piPosition) { piPosition = 0; return VSConstants.E_NOTIMPL; }
		public int GetPositionOfLineIndex(int iLine, int iIndex, out int piPosition) { piPosition = 0; return VSConstants.E_NOTIMPL; }
		public int GetLineIndexOfPosition(int iPosition, out int piLine, out int piColumn) { piLine = 0; piColumn = 0; return VSConstants.E_NOTIMPL; }
		public int GetLanguageServiceID(out Guid pguidLangService) { pguidLangService = Guid.Empty; return VSConstants.E_NOTIMPL; }
		public int SetLanguageServiceID(ref Guid guidLangService) { return VSConstants.E_NOTIMPL; }
		public int GetUndoManager(out IOleUndoManager ppUndoManager) { ppUndoManager = null; return VSConstants.E_NOTIMPL; }
		public int Reserved1() { return VSConstants.E_NOTIMPL; }
		public int Reserved2() { return VSConstants.E_NOTIMPL; }
		public int Reserved3() { return VSConstants.E_NOTIMPL; }
		public int Reserved4() { return VSConstants.E_NOTIMPL; }
		public int Reload(int fUndoable) { return VSConstants.E_NOTIMPL; }
		public int Reserved5() { return VSConstants.E_NOTIMPL; }
		public int Reserved6() { return VSConstants.E_NOTIMPL; }
		public int Reserved7() { return VSConstants.E_NOTIMPL; }
		public int Reserved8() { return VSConstants.E_NOTIMPL; }
		public int Reserved9() { return VSConstants.E_NOTIMPL; }
		public int Reserved10() { return VSConstants.E_NOTIMPL; }
		public int GetMarkerData(int iTopLine, int iBottomLine, MARKERDATA[] pMarkerData) { return VSConstants.E_NOTIMPL; }
		public int ReleaseMarkerData(MARKERDATA[] pMarkerData) { return VSConstants.E_NOTIMPL; }
		public int GetLineData(int iLine, LINEDATA[] pLineData, MARKERDATA[] pMarkerData) { return VSConstants.E_NOTIMPL; }
		public int ReleaseLineData(LINEDATA[] pLineData) { return VSConstants.E_NOTIMPL; }
		public int CopyLineText(int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, IntPtr pszBuf, ref int pcchBuf) { return VSConstants.E_NOTIMPL; }
		/// <summary>
		/// The text can't change here, since ReplaceLines does nothing, whereas the editor's buffer
		/// replaces the span.
		/// </summary>
		public int ReplaceLines(int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, IntPtr pszText, int iNewLen, TextSpan[] pChangedSpan) { return VSConstants.E_NOTIMPL; }
		public int CanReplaceLines(int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, int iNewLen) { return VSConstants.E_NOTIMPL; }
		public int CreateLineMarker(int iMarkerType, int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, IVsTextMarkerClient pClient, IVsTextLineMarker[] ppMarker) { return VSConstants.E_NOTIMPL; }
		public int EnumMarkers(int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, int iMarkerType, uint dwFlags, out IVsEnumLineMarkers ppEnum) { ppEnum = null; return VSConstants.E_NOTIMPL; }
		public int FindMarkerByLineIndex(int iMarkerType, int iStartingLine, int iStartingIndex, uint dwFlags, out IVsTextLineMarker ppMarker) { ppMarker = null; return VSConstants.E_NOTIMPL; }
		public int AdviseTextLinesEvents(IVsTextLinesEvents pSink, out uint pdwCookie) { pdwCookie = 0; return VSConstants.E_NOTIMPL; }
		public int UnadviseTextLinesEvents(uint dwCookie) { return VSConstants.E_NOTIMPL; }
		public int GetPairExtents(TextSpan[] pSpanIn, TextSpan[] pSpanOut) { return VSConstants.E_NOTIMPL; }
		public int ReloadLines(int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, IntPtr pszText, int iNewLen, TextSpan[] pChangedSpan) { return VSConstants.E_NOTIMPL; }
		public int IVsTextLinesReserved1(int iLine, LINEDATA[] pLineData, int fAttributes) { return VSConstants.E_NOTIMPL; }
		public int GetLineDataEx(uint dwFlags, int iLine, int iStartIndex, int iEndIndex, LINEDATAEX[] pLineData, MARKERDATA[] pMarkerData) { return VSConstants.E_NOTIMPL; }
		public int ReleaseLineDataEx(LINEDATAEX[] pLineData) { return VSConstants.E_NOTIMPL; }
		public int CreateEditPoint(int iLine, int iIndex, out object ppEditPoint) { ppEditPoint = null; return VSConstants.E_NOTIMPL; }
		public int ReplaceLinesEx(uint dwFlags, int iStartLine, int iStartIndex, int iEndLine, int iEndIndex, IntPtr pszText, int iNewLen, TextSpan[] pChangedSpan) { return VSConstants.E_NOTIMPL; }
		public int CreateTextPoint(int iLine, int iIndex, out object ppTextPoint) { ppTextPoint = null; return VSConstants.E_NOTIMPL; }
		#endregion
	}
}
