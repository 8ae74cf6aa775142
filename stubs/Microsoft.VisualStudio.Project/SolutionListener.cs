// Stand-in for SolutionListener and SolutionListenerForProjectReferenceUpdate of the Managed Package
// Framework for Projects (MPFProj): a sink of the solution's events, advised through the SVsSolution
// service of the service provider it is given.
using System;
using Microsoft.VisualStudio.Shell.Interop;

namespace Microsoft.VisualStudio.Project
{
	/// <summary>
	/// Holds the service provider it is given. Init asks it for the solution and advises this
	/// listener, keeping the returned cookie. Dispose unadvises with that cookie, so nothing is
	/// unadvised unless Init ran first. Every event handler here does nothing and returns S_OK,
	/// leaving subclasses to override the ones they need.
	/// </summary>
	public abstract class SolutionListener : IVsSolutionEvents3, IVsSolutionEvents4, IDisposable
	{
		private readonly IServiceProvider serviceProvider;
		private IVsSolution solution;
		private uint eventsCookie;
		private bool isDisposed;

		protected SolutionListener(IServiceProvider serviceProvider)
		{
			if (serviceProvider == null)
				throw new ArgumentNullException("serviceProvider");

			this.serviceProvider = serviceProvider;
		}

		protected IServiceProvider ServiceProvider
		{
			get { return this.serviceProvider; }
		}

		/// <summary>
		/// Advises the solution of this listener. Without a solution service nothing is advised.
		/// </summary>
		public void Init()
		{
			this.solution = this.serviceProvider.GetService(typeof(SVsSolution)) as IVsSolution;
			if (this.solution != null)
				ErrorHandler.ThrowOnFailure(this.solution.AdviseSolutionEvents(this, out this.eventsCookie));
		}

		/// <summary>
		/// Unadvises the solution; a second call does nothing.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (this.isDisposed)
				return;

			if (disposing && this.solution != null && this.eventsCookie != 0)
			{
				ErrorHandler.ThrowOnFailure(this.solution.UnadviseSolutionEvents(this.eventsCookie));
				this.eventsCookie = 0;
			}
			this.isDisposed = true;
		}

		#region IVsSolutionEvents3, IVsSolutionEvents4
		public virtual int OnAfterOpenProject(IVsHierarchy hierarchy, int added) { return VSConstants.S_OK; }
		public virtual int OnQueryCloseProject(IVsHierarchy hierarchy, int removing, ref int cancel) { return VSConstants.S_OK; }
		public virtual int OnBeforeCloseProject(IVsHierarchy hierarchy, int removed) { return VSConstants.S_OK; }
		public virtual int OnAfterLoadProject(IVsHierarchy stubHierarchy, IVsHierarchy realHierarchy) { return VSConstants.S_OK; }
		public virtual int OnQueryUnloadProject(IVsHierarchy realHierarchy, ref int cancel) { return VSConstants.S_OK; }
		public virtual int OnBeforeUnloadProject(IVsHierarchy realHierarchy, IVsHierarchy stubHierarchy) { return VSConstants.S_OK; }
		public virtual int OnAfterOpenSolution(object reserved, int newSolution) { return VSConstants.S_OK; }
		public virtual int OnQueryCloseSolution(object reserved, ref int cancel) { return VSConstants.S_OK; }
		public virtual int OnBeforeCloseSolution(object reserved) { return VSConstants.S_OK; }
		public virtual int OnAfterCloseSolution(object reserved) { return VSConstants.S_OK; }
		public virtual int OnAfterMergeSolution(object reserved) { return VSConstants.S_OK; }
		public virtual int OnBeforeOpeningChildren(IVsHierarchy hierarchy) { return VSConstants.S_OK; }
		public virtual int OnAfterOpeningChildren(IVsHierarchy hierarchy) { return VSConstants.S_OK; }
		public virtual int OnBeforeClosingChildren(IVsHierarchy hierarchy) { return VSConstants.S_OK; }
		public virtual int OnAfterClosingChildren(IVsHierarchy hierarchy) { return VSConstants.S_OK; }
		public virtual int OnAfterRenameProject(IVsHierarchy hierarchy) { return VSConstants.S_OK; }
		public virtual int OnQueryChangeProjectParent(IVsHierarchy hierarchy, IVsHierarchy newParentHier, ref int cancel) { return VSConstants.S_OK; }
		public virtual int OnAfterChangeProjectParent(IVsHierarchy hierarchy) { return VSConstants.S_OK; }
		public virtual int OnAfterAsynchOpenProject(IVsHierarchy hierarchy, int added) { return VSConstants.S_OK; }
		#endregion
	}

	/// <summary>
	/// The package's default listener; in this stand-in projects hold no references to update.
	/// </summary>
	public class SolutionListenerForProjectReferenceUpdate : SolutionListener
	{
		public SolutionListenerForProjectReferenceUpdate(IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}
	}
}
