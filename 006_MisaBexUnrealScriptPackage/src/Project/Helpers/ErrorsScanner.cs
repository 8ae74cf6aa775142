/*
 * Picks compiler errors and warnings out of build output and adds them to the Visual Studio error
 * list. Lines are examined only between an "Analyzing..." line and a "Warning/Error Summary" line.
 * The flag that marks this section is the only state, and Clear resets it after a build. A line
 * that matches the pattern becomes a task with its file, zero-based line and category.
 */
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TextManager.Interop;
using System;
using System.Text.RegularExpressions;

namespace MisaBex.UnrealScriptPackage.Project.Helpers
{
	/// <summary>
	/// Helper is allow to search errors and warning in compilation output
	/// </summary>
	public class ErrorsScanner
	{
		private ErrorListProvider errorListProvider;
		/// <summary>
		/// True while inside the analyzed section of the output.
		/// </summary>
		private bool process;

		public ErrorsScanner(IServiceProvider serviceProvider, ErrorListProvider errorListProvider)
		{
			this.errorListProvider = errorListProvider;
		}

		public void Clear()
		{
			process = false;
		}

		public void Process(string line, ProjectNode procjectNode)
		{
			if (string.IsNullOrEmpty(line))
				return;

			// Marker lines only switch the flag and are never parsed themselves.
			if (line.StartsWith("Analyzing...", StringComparison.InvariantCultureIgnoreCase))
				process = true;
			else if (line.StartsWith("Warning/Error Summary", StringComparison.InvariantCultureIgnoreCase))
				process = false;
			else
			{
				if (!process)
					return;

				AnalyzeErrorOrWarning(line, procjectNode);
			}
		}

		private void AnalyzeErrorOrWarning(string line, ProjectNode projectNode)
		{
			string fileName = string.Empty;
			string errorMessage = string.Empty;
			TaskErrorCategory taskErrorCategory = TaskErrorCategory.Message;
			TextSpan? textSpan = ErrorParse(line, out fileName, out errorMessage, out taskErrorCategory);

			if (textSpan != null)
				errorListProvider.AddNewTaskTo(projectNode, fileName, textSpan.Value.iStartLine, textSpan.Value.iStartIndex, errorMessage, TaskCategory.BuildCompile, taskErrorCategory);
		}

		private TextSpan? ErrorParse(string msg, out string fileName, out string errorMessage, out TaskErrorCategory taskErrorCategory)
		{
			fileName = string.Empty;
			errorMessage = string.Empty;
			taskErrorCategory = TaskErrorCategory.Message;

			try
			{
				// Groups: 1 is the file up to the first '(', 3 is the optional line number, 4 is
				// Error or Warning, 5 is the message. For example "C:\A.uc(12) : Error, Bad" gives
				// file "C:\A.uc", line 11: the compiler counts lines from 1, TextSpan from 0.
				string matchPattern = @"([^(]+)(\((\d+)\))?\s:\s(Error|Warning),\s(.+)";
				Regex r = new Regex(matchPattern);
				var ms = r.Matches(msg);
				if (ms.Count > 0)
				{
					Match m = ms[0];
					fileName = m.Groups[1].Value;
					int docLine = 0;
					// When the text has no line number, docLine stays 0, the first line.
					if (!string.IsNullOrEmpty(m.Groups[3].Value) && int.TryParse(m.Groups[3].Value, out docLine))
						docLine--;
					var taskCategory = m.Groups[4].Value;
					// Group 4 can only be "Error" or "Warning", and both name TaskErrorCategory
					// members.
					Enum.TryParse(taskCategory, out taskErrorCategory);
					errorMessage = m.Groups[5].Value;
					return new TextSpan
					{
						iStartLine = docLine,
						iStartIndex = 0,
						iEndLine = docLine,
						iEndIndex = 0,
					};
				}
			}
			catch (Exception)
			{
			}
			return null;
		}
	}
}
