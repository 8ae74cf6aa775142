using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualStudio.Project;

namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
	public class ProcessHelperBase
	{
		private Process exeProcess = new Process();
		private bool exited;
		private bool outputStopped;
		private readonly object clearing = new object();

		protected virtual string Arguments { get { return string.Empty; } }

		protected virtual string FileName { get { return Path.Combine(MisaBex.UnrealScriptPackage.Environment.Udk.GetExeFolder(), "udk.exe"); } }

		/// <summary>
		/// Events are attached before Start so that no exit or output event is missed. A start
		/// failure goes to OnStartException instead of being thrown.
		/// </summary>
		public void Start()
		{
			GetStartInfo(exeProcess.StartInfo);

			exeProcess.EnableRaisingEvents = true;
			exeProcess.OutputDataReceived += ExeProcessOutputDataReceived;
			exeProcess.Exited += ExeProcessExited;
			try
			{
				exeProcess.Start();
				exeProcess.BeginOutputReadLine();
			}
			catch (Exception ex)
			{
				OnStartException(ex);
			}
		}

		protected virtual void GetStartInfo(ProcessStartInfo startInfo)
		{
			startInfo.CreateNoWindow = false;
			startInfo.UseShellExecute = false;
			startInfo.FileName = FileName;
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			// Standard output must be redirected, and UseShellExecute must be false, for
			// BeginOutputReadLine to work.
			startInfo.RedirectStandardOutput = true;
			startInfo.UseShellExecute = false;
			startInfo.CreateNoWindow = true;
			startInfo.Arguments = Arguments;
		}

		protected virtual void OnClearExe()
		{
		}

		protected virtual void OnClearOutput()
		{
		}

		protected virtual void OnProcessExited(object sender, EventArgs e)
		{
		}

		protected virtual void OnProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
		{
		}

		protected virtual void OnStartException(Exception ex)
		{
			// A process that did not start raises neither event.
			ClearExe();
			ClearOutput();
		}

		/// <summary>
		/// Resources are released only after both the exit event and the end-of-output event have
		/// arrived, because either can come last; they come on different threads, and the
		/// resources are released once.
		/// </summary>
		private void Clear()
		{
			lock (clearing)
			{
				if (exited && outputStopped && exeProcess != null)
				{
					ClearExe();
					ClearOutput();
					ClearExeProcess();
				}
			}
		}

		private void ClearExe()
		{
			OnClearExe();
			ClearExeProcess();
		}

		/// <summary>
		/// Returns early when already released, so it is safe to call from several clear paths in a
		/// row.
		/// </summary>
		private void ClearExeProcess()
		{
			if (exeProcess == null)
				return;

			exeProcess.Exited -= ExeProcessExited;
			exeProcess.OutputDataReceived -= ExeProcessOutputDataReceived;
			exeProcess.Dispose();
			exeProcess = null;
		}

		private void ClearOutput()
		{
			OnClearOutput();
			ClearExeProcess();
		}

		private void ExeProcessExited(object sender, EventArgs e)
		{
			// The exit can be raised before the last lines of output have been handed on; waiting
			// for the exit again lets them arrive before the result is reported.
			exeProcess.WaitForExit();
			MSBuildResult result = exeProcess.ExitCode == 0 ? MSBuildResult.Successful : MSBuildResult.Failed;
			OnProcessExited(sender, e);
			exited = true;
			Clear();
		}

		private void ExeProcessOutputDataReceived(object sender, DataReceivedEventArgs e)
		{
			// A null Data marks the end of the redirected output stream rather than an empty line.
			if (e.Data != null)
				OnProcessOutputDataReceived(sender, e);
			else
			{
				outputStopped = true;
				Clear();
			}
		}
	}
}
