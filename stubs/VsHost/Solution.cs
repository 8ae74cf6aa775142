// Stand-in for Visual Studio's solution (IVsSolution) with its project type registry
// (IVsRegisterProjectTypes): packages register their project factories; CreateProject opens a
// project file through the factory of its type, keeps the project, and tells the advised listeners
// (OnAfterOpenProject). Members the jobs do not call return E_NOTIMPL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace VsHost
{
	/// <summary>
	/// Keeps project factories and event listeners under cookies drawn from one counter, so a
	/// factory cookie and a listener cookie are never equal. CreateProject runs the factory
	/// registered for the caller's type, adds the hierarchy to Projects and calls each listener's
	/// OnAfterOpenProject.
	/// </summary>
	public class Solution : IVsSolution, IVsRegisterProjectTypes
	{
		private readonly Dictionary<uint, KeyValuePair<Guid, IVsProjectFactory>> factories = new Dictionary<uint, KeyValuePair<Guid, IVsProjectFactory>>();
		private readonly Dictionary<uint, IVsSolutionEvents> listeners = new Dictionary<uint, IVsSolutionEvents>();
		private readonly List<IVsHierarchy> projects = new List<IVsHierarchy>();
		private uint nextCookie = 1;

		/// <summary>
		/// The open projects, in the order they were opened.
		/// </summary>
		public IList<IVsHierarchy> Projects
		{
			get { return this.projects.AsReadOnly(); }
		}

		public int RegisterProjectType(ref Guid rguidProjType, IVsProjectFactory pVsPF, out uint pdwCookie)
		{
			pdwCookie = this.nextCookie++;
			this.factories[pdwCookie] = new KeyValuePair<Guid, IVsProjectFactory>(rguidProjType, pVsPF);
			return VSConstants.S_OK;
		}

		public int UnregisterProjectType(uint dwCookie)
		{
			return this.factories.Remove(dwCookie) ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
		}

		public int AdviseSolutionEvents(IVsSolutionEvents pSink, out uint pdwCookie)
		{
			pdwCookie = this.nextCookie++;
			this.listeners[pdwCookie] = pSink;
			return VSConstants.S_OK;
		}

		public int UnadviseSolutionEvents(uint dwCookie)
		{
			return this.listeners.Remove(dwCookie) ? VSConstants.S_OK : VSConstants.E_INVALIDARG;
		}

		/// <summary>
		/// Opens (or creates) the project through the factory registered for its type (the shell
		/// finds the type of a file from its extension in the registration; here the caller names it).
		/// </summary>
		public int CreateProject(ref Guid rguidProjectType, string lpszMoniker, string lpszLocation, string lpszName, uint grfCreateFlags, ref Guid iidProject, out IntPtr ppProject)
		{
			ppProject = IntPtr.Zero;
			Guid type = rguidProjectType;
			IVsProjectFactory factory = this.factories.Values.Where(f => f.Key == type).Select(f => f.Value).FirstOrDefault();
			if (factory == null)
				return VSConstants.E_INVALIDARG;

			int canceled;
			IntPtr project;
			int hr = factory.CreateProject(lpszMoniker, lpszLocation, lpszName, grfCreateFlags, ref iidProject, out project, out canceled);
			if (ErrorHandler.Failed(hr))
				return hr;
			if (canceled != 0 || project == IntPtr.Zero)
				return VSConstants.OLE_E_PROMPTSAVECANCELLED;

			var hierarchy = (IVsHierarchy)Marshal.GetObjectForIUnknown(project);
			this.projects.Add(hierarchy);
			// Only OnAfterOpenProject is ever raised here, while the shell's solution also sends
			// the close, load and unload events to its listeners.
			foreach (IVsSolutionEvents listener in this.listeners.Values.ToList())
				listener.OnAfterOpenProject(hierarchy, 1);
			ppProject = project;
			return VSConstants.S_OK;
		}

		#region not called
		/// <summary>
		/// Open projects can't be enumerated through this interface here, unlike the shell's
		/// solution, which enumerates them; only the Projects property lists them.
		/// </summary>
		public int GetProjectEnum(uint grfEnumFlags, ref Guid rguidEnumOnlyThisType, out IEnumHierarchies ppenum) { ppenum = null; return VSConstants.E_NOTIMPL; }
		public int GenerateUniqueProjectName(string lpszRoot, out string pbstrProjectName) { pbstrProjectName = null; return VSConstants.E_NOTIMPL; }
		public int GetProjectOfGuid(ref Guid rguidProjectID, out IVsHierarchy ppHierarchy) { ppHierarchy = null; return VSConstants.E_NOTIMPL; }
		public int GetGuidOfProject(IVsHierarchy pHierarchy, out Guid pguidProjectID) { pguidProjectID = Guid.Empty; return VSConstants.E_NOTIMPL; }
		public int GetSolutionInfo(out string pbstrSolutionDirectory, out string pbstrSolutionFile, out string pbstrUserOptsFile) { pbstrSolutionDirectory = pbstrSolutionFile = pbstrUserOptsFile = null; return VSConstants.E_NOTIMPL; }
		public int SaveSolutionElement(uint grfSaveOpts, IVsHierarchy pHier, uint docCookie) { return VSConstants.E_NOTIMPL; }
		/// <summary>
		/// Closing does nothing here, so Projects keeps every project once opened, whereas the
		/// shell's solution closes the project.
		/// </summary>
		public int CloseSolutionElement(uint grfCloseOpts, IVsHierarchy pHier, uint docCookie) { return VSConstants.E_NOTIMPL; }
		public int GetProjectOfProjref(string pszProjref, out IVsHierarchy ppHierarchy, out string pbstrUpdatedProjref, VSUPDATEPROJREFREASON[] puprUpdateReason) { ppHierarchy = null; pbstrUpdatedProjref = null; return VSConstants.E_NOTIMPL; }
		public int GetProjrefOfProject(IVsHierarchy pHierarchy, out string pbstrProjref) { pbstrProjref = null; return VSConstants.E_NOTIMPL; }
		public int GetProjectInfoOfProjref(string pszProjref, int propid, out object pvar) { pvar = null; return VSConstants.E_NOTIMPL; }
		public int AddVirtualProject(IVsHierarchy pHierarchy, uint grfAddVPFlags) { return VSConstants.E_NOTIMPL; }
		public int GetItemOfProjref(string pszProjref, out IVsHierarchy ppHierarchy, out uint pitemid, out string pbstrUpdatedProjref, VSUPDATEPROJREFREASON[] puprUpdateReason) { ppHierarchy = null; pitemid = 0; pbstrUpdatedProjref = null; return VSConstants.E_NOTIMPL; }
		public int GetProjrefOfItem(IVsHierarchy pHierarchy, uint itemid, out string pbstrProjref) { pbstrProjref = null; return VSConstants.E_NOTIMPL; }
		public int GetItemInfoOfProjref(string pszProjref, int propid, out object pvar) { pvar = null; return VSConstants.E_NOTIMPL; }
		public int GetProjectOfUniqueName(string pszUniqueName, out IVsHierarchy ppHierarchy) { ppHierarchy = null; return VSConstants.E_NOTIMPL; }
		public int GetUniqueNameOfProject(IVsHierarchy pHierarchy, out string pbstrUniqueName) { pbstrUniqueName = null; return VSConstants.E_NOTIMPL; }
		public int GetProperty(int propid, out object pvar) { pvar = null; return VSConstants.E_NOTIMPL; }
		public int SetProperty(int propid, object var) { return VSConstants.E_NOTIMPL; }
		public int OpenSolutionFile(uint grfOpenOpts, string pszFilename) { return VSConstants.E_NOTIMPL; }
		public int QueryEditSolutionFile(out uint pdwEditResult) { pdwEditResult = 0; return VSConstants.E_NOTIMPL; }
		public int CreateSolution(string lpszLocation, string lpszName, uint grfCreateFlags) { return VSConstants.E_NOTIMPL; }
		public int GetProjectFactory(uint dwReserved, Guid[] pguidProjectType, string pszMkProject, out IVsProjectFactory ppProjectFactory) { ppProjectFactory = null; return VSConstants.E_NOTIMPL; }
		public int GetProjectTypeGuid(uint dwReserved, string pszMkProject, out Guid pguidProjectType) { pguidProjectType = Guid.Empty; return VSConstants.E_NOTIMPL; }
		public int OpenSolutionViaDlg(string pszStartDirectory, int fDefaultToAllProjectsFilter) { return VSConstants.E_NOTIMPL; }
		public int AddVirtualProjectEx(IVsHierarchy pHierarchy, uint grfAddVPFlags, ref Guid rguidProjectID) { return VSConstants.E_NOTIMPL; }
		public int QueryRenameProject(IVsProject pProject, string pszMkOldName, string pszMkNewName, uint dwReserved, out int pfRenameCanContinue) { pfRenameCanContinue = 0; return VSConstants.E_NOTIMPL; }
		public int OnAfterRenameProject(IVsProject pProject, string pszMkOldName, string pszMkNewName, uint dwReserved) { return VSConstants.E_NOTIMPL; }
		public int RemoveVirtualProject(IVsHierarchy pHierarchy, uint grfRemoveVPFlags) { return VSConstants.E_NOTIMPL; }
		public int CreateNewProjectViaDlg(string pszExpand, string pszSelect, uint dwReserved) { return VSConstants.E_NOTIMPL; }
		public int GetVirtualProjectFlags(IVsHierarchy pHierarchy, out uint pgrfAddVPFlags) { pgrfAddVPFlags = 0; return VSConstants.E_NOTIMPL; }
		public int GenerateNextDefaultProjectName(string pszBaseName, string pszLocation, out string pbstrProjectName) { pbstrProjectName = null; return VSConstants.E_NOTIMPL; }
		public int GetProjectFilesInSolution(uint grfGetOpts, uint cProjects, string[] rgbstrProjectNames, out uint pcProjectsFetched) { pcProjectsFetched = 0; return VSConstants.E_NOTIMPL; }
		public int CanCreateNewProjectAtLocation(int fCreateNewSolution, string pszFullProjectFilePath, out int pfCanCreate) { pfCanCreate = 0; return VSConstants.E_NOTIMPL; }
		#endregion
	}
}
