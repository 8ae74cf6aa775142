// Stand-in for Visual Studio's status bar (IVsStatusbar): when given a writer, it shows each text
// set there. Members the jobs do not call return E_NOTIMPL.
using System.IO;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace VsHost
{
	/// <summary>
	/// SetText writes the text to Echo, or drops it when Echo is null, and keeps nothing, so
	/// GetText can't read it back as it can from the shell's status bar.
	/// </summary>
	public class Statusbar : IVsStatusbar
	{
		public TextWriter Echo { get; set; }

		public int SetText(string pszText)
		{
			if (this.Echo != null)
				this.Echo.WriteLine("Status bar: " + pszText);
			return VSConstants.S_OK;
		}

		public int Clear() { return VSConstants.E_NOTIMPL; }
		public int GetText(out string pszText) { pszText = null; return VSConstants.E_NOTIMPL; }
		public int Progress(ref uint pdwCookie, int fInProgress, string pwszLabel, uint nComplete, uint nTotal) { return VSConstants.E_NOTIMPL; }
		public int Animation(int fOnOff, ref object pvIcon) { return VSConstants.E_NOTIMPL; }
		public int SetSelMode(ref object pvSelMode) { return VSConstants.E_NOTIMPL; }
		public int SetInsMode(ref object pvInsMode) { return VSConstants.E_NOTIMPL; }
		public int SetLineChar(ref object pvLine, ref object pvChar) { return VSConstants.E_NOTIMPL; }
		public int SetXYWH(ref object pvX, ref object pvY, ref object pvW, ref object pvH) { return VSConstants.E_NOTIMPL; }
		public int SetLineColChar(ref object pvLine, ref object pvCol, ref object pvChar) { return VSConstants.E_NOTIMPL; }
		public int IsCurrentUser(IVsStatusbarUser pUser, ref int pfCurrent) { return VSConstants.E_NOTIMPL; }
		public int SetColorText(string pszText, uint crForeColor, uint crBackColor) { return VSConstants.E_NOTIMPL; }
		public int FreezeOutput(int fFreeze) { return VSConstants.E_NOTIMPL; }
		public int IsFrozen(out int pfFrozen) { pfFrozen = 0; return VSConstants.E_NOTIMPL; }
		public int GetFreezeCount(out int plCount) { plCount = 0; return VSConstants.E_NOTIMPL; }
	}
}
