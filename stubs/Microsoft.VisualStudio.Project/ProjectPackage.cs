// Stand-in for ProjectPackage of the Managed Package Framework for Projects (MPFProj): a package that
// owns solution listeners, initialises them with the package and disposes them with it.
using System.Collections.Generic;
using Microsoft.VisualStudio.Shell;

namespace Microsoft.VisualStudio.Project
{
	public abstract class ProjectPackage : Package
	{
		private readonly List<SolutionListener> solutionListeners = new List<SolutionListener>();

		/// <summary>
		/// The listeners to solution events that live as long as the package.
		/// </summary>
		protected internal IList<SolutionListener> SolutionListeners
		{
			get { return this.solutionListeners; }
		}

		/// <summary>
		/// The context name of the package's help and user settings.
		/// </summary>
		public abstract string ProductUserContext { get; }

		/// <summary>
		/// Adds the default listener, which keeps project references up to date, and advises it of
		/// the solution's events.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			this.solutionListeners.Add(new SolutionListenerForProjectReferenceUpdate(this));
			foreach (SolutionListener listener in this.solutionListeners)
			{
				listener.Init();
			}
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					foreach (SolutionListener listener in this.solutionListeners)
					{
						listener.Dispose();
					}
					this.solutionListeners.Clear();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}
}
