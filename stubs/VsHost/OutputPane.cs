// Stand-in for a pane of Visual Studio's Output window (IVsOutputWindowPane), such as the Build pane
// the build manager hands a project's build: it keeps what is written to it and, when given a
// writer, shows it there as it comes. Members the jobs do not call return E_NOTIMPL.
using System.IO;
using System.Text;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace VsHost
{
	public class OutputPane : IVsOutputWindowPane
	{
		private readonly StringBuilder text = new StringBuilder();
		private readonly TextWriter echo;

		public OutputPane(TextWriter echo = null)
		{
			this.echo = echo;
		}

		public string Text
		{
			get { lock (this.text) return this.text.ToString(); }
		}

		public int OutputString(string pszOutputString)
		{
			lock (this.text)
			{
				this.text.Append(pszOutputString);
				if (this.echo != null)
					this.echo.Write(pszOutputString);
			}
			return VSConstants.S_OK;
		}

		public int OutputStringThreadSafe(string pszOutputString)
		{
			return this.OutputString(pszOutputString);
		}

		/// <summary>
		/// The pane makes no task items of its own, so there is nothing to flush.
		/// </summary>
		public int FlushToTaskList()
		{
			return VSConstants.S_OK;
		}

		public int Activate() { return VSConstants.E_NOTIMPL; }
		public int Clear() { return VSConstants.E_NOTIMPL; }
		public int GetName(ref string pbstrPaneName) { return VSConstants.E_NOTIMPL; }
		public int SetName(string pszPaneName) { return VSConstants.E_NOTIMPL; }
		public int Hide() { return VSConstants.E_NOTIMPL; }
		public int OutputTaskItemString(string pszOutputString, VSTASKPRIORITY nPriority, VSTASKCATEGORY nCategory, string pszSubcategory, int nBitmap, string pszFilename, uint nLineNum, string pszTaskItemText) { return VSConstants.E_NOTIMPL; }
		public int OutputTaskItemStringEx(string pszOutputString, VSTASKPRIORITY nPriority, VSTASKCATEGORY nCategory, string pszSubcategory, int nBitmap, string pszFilename, uint nLineNum, string pszTaskItemText, string pszLookupKwd) { return VSConstants.E_NOTIMPL; }
	}
}
