// Stand-in for Visual Studio's build manager as the listener of a project configuration's build
// (IVsBuildStatusCallback): it lets the build go on, and records its end and whether it succeeded,
// which the host can wait for.
using System.Threading;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace VsHost
{
	public class BuildStatusCallback : IVsBuildStatusCallback
	{
		private readonly ManualResetEvent ended = new ManualResetEvent(false);

		/// <summary>
		/// Null until the build ends.
		/// </summary>
		public bool? Succeeded { get; private set; }

		/// <summary>
		/// Waits for the end of the build; false when it has not ended in time.
		/// </summary>
		public bool WaitForEnd(int milliseconds)
		{
			return this.ended.WaitOne(milliseconds);
		}

		public int BuildBegin(ref int pfContinue)
		{
			this.Succeeded = null;
			this.ended.Reset();
			pfContinue = 1;
			return VSConstants.S_OK;
		}

		public int BuildEnd(int fSuccess)
		{
			this.Succeeded = fSuccess != 0;
			this.ended.Set();
			return VSConstants.S_OK;
		}

		public int Tick(ref int pfContinue)
		{
			pfContinue = 1;
			return VSConstants.S_OK;
		}
	}
}
