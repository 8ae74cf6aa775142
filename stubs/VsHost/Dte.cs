// Stand-in for Visual Studio's automation model (EnvDTE): the DTE object, its solution and the
// solution's projects, which are the automation objects (VSHPROPID_ExtObject) of the projects open
// in the solution stand-in. Members the jobs do not call throw NotImplementedException (E_NOTIMPL to
// a COM caller).
using System;
using System.Collections;
using System.Linq;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;

namespace VsHost
{
	public class Dte : DTE
	{
		private readonly DteSolution solution;

		public Dte(Solution solution)
		{
			this.solution = new DteSolution(this, solution);
		}

		public EnvDTE.Solution Solution { get { return this.solution; } }
		public DTE DTE { get { return this; } }
		public DTE Application { get { return this; } }

		#region not called
		public string Name { get { throw new NotImplementedException(); } }
		public string FileName { get { throw new NotImplementedException(); } }
		public string Version { get { throw new NotImplementedException(); } }
		public object CommandBars { get { throw new NotImplementedException(); } }
		public EnvDTE.Windows Windows { get { throw new NotImplementedException(); } }
		public Events Events { get { throw new NotImplementedException(); } }
		public AddIns AddIns { get { throw new NotImplementedException(); } }
		public Window MainWindow { get { throw new NotImplementedException(); } }
		public Window ActiveWindow { get { throw new NotImplementedException(); } }
		public vsDisplay DisplayMode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public Commands Commands { get { throw new NotImplementedException(); } }
		public Properties get_Properties(string Category, string Page) { throw new NotImplementedException(); }
		public SelectedItems SelectedItems { get { throw new NotImplementedException(); } }
		public string CommandLineArguments { get { throw new NotImplementedException(); } }
		public bool get_IsOpenFile(string ViewKind, string FileName) { throw new NotImplementedException(); }
		public int LocaleID { get { throw new NotImplementedException(); } }
		public WindowConfigurations WindowConfigurations { get { throw new NotImplementedException(); } }
		public Documents Documents { get { throw new NotImplementedException(); } }
		public Document ActiveDocument { get { throw new NotImplementedException(); } }
		public Globals Globals { get { throw new NotImplementedException(); } }
		public StatusBar StatusBar { get { throw new NotImplementedException(); } }
		public string FullName { get { throw new NotImplementedException(); } }
		public bool UserControl { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public ObjectExtenders ObjectExtenders { get { throw new NotImplementedException(); } }
		public Find Find { get { throw new NotImplementedException(); } }
		public vsIDEMode Mode { get { throw new NotImplementedException(); } }
		public ItemOperations ItemOperations { get { throw new NotImplementedException(); } }
		public UndoContext UndoContext { get { throw new NotImplementedException(); } }
		public Macros Macros { get { throw new NotImplementedException(); } }
		public object ActiveSolutionProjects { get { throw new NotImplementedException(); } }
		public DTE MacrosIDE { get { throw new NotImplementedException(); } }
		public string RegistryRoot { get { throw new NotImplementedException(); } }
		public ContextAttributes ContextAttributes { get { throw new NotImplementedException(); } }
		public SourceControl SourceControl { get { throw new NotImplementedException(); } }
		public bool SuppressUI { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public Debugger Debugger { get { throw new NotImplementedException(); } }
		public string Edition { get { throw new NotImplementedException(); } }
		public void Quit() { throw new NotImplementedException(); }
		public object GetObject(string Name) { throw new NotImplementedException(); }
		public Window OpenFile(string ViewKind, string FileName) { throw new NotImplementedException(); }
		public void ExecuteCommand(string CommandName, string CommandArgs) { throw new NotImplementedException(); }
		public wizardResult LaunchWizard(string VSZFile, ref object[] ContextParams) { throw new NotImplementedException(); }
		public string SatelliteDllPath(string Path, string Name) { throw new NotImplementedException(); }
		#endregion
	}

	/// <summary>
	/// The automation object of the solution: its projects.
	/// </summary>
	public class DteSolution : EnvDTE.Solution
	{
		private readonly Dte dte;
		private readonly ProjectList projects;

		public DteSolution(Dte dte, Solution solution)
		{
			this.dte = dte;
			this.projects = new ProjectList(dte, solution);
		}

		public DTE DTE { get { return this.dte; } }
		public DTE Parent { get { return this.dte; } }
		public Projects Projects { get { return this.projects; } }
		public int Count { get { return this.projects.Count; } }
		/// <summary>
		/// IsOpen is fixed at true in this stub, while Visual Studio's Solution.IsOpen is false
		/// when no solution is open.
		/// </summary>
		public bool IsOpen { get { return true; } }
		public Project Item(object index) { return this.projects.Item(index); }
		public IEnumerator GetEnumerator() { return this.projects.GetEnumerator(); }

		#region not called
		public string FileName { get { throw new NotImplementedException(); } }
		public Properties Properties { get { throw new NotImplementedException(); } }
		public bool IsDirty { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public string get_TemplatePath(string ProjectType) { throw new NotImplementedException(); }
		public string FullName { get { throw new NotImplementedException(); } }
		public bool Saved { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public Globals Globals { get { throw new NotImplementedException(); } }
		public AddIns AddIns { get { throw new NotImplementedException(); } }
		public object get_Extender(string ExtenderName) { throw new NotImplementedException(); }
		public object ExtenderNames { get { throw new NotImplementedException(); } }
		public string ExtenderCATID { get { throw new NotImplementedException(); } }
		public SolutionBuild SolutionBuild { get { throw new NotImplementedException(); } }
		public void SaveAs(string FileName) { throw new NotImplementedException(); }
		public Project AddFromTemplate(string FileName, string Destination, string ProjectName, bool Exclusive) { throw new NotImplementedException(); }
		public Project AddFromFile(string FileName, bool Exclusive) { throw new NotImplementedException(); }
		public void Open(string FileName) { throw new NotImplementedException(); }
		public void Close(bool SaveFirst) { throw new NotImplementedException(); }
		public void Remove(Project proj) { throw new NotImplementedException(); }
		public void Create(string Destination, string Name) { throw new NotImplementedException(); }
		public ProjectItem FindProjectItem(string FileName) { throw new NotImplementedException(); }
		public string ProjectItemsTemplatePath(string ProjectKind) { throw new NotImplementedException(); }
		#endregion
	}

	/// <summary>
	/// The projects of the solution as automation objects; Item counts from 1 or takes a project's
	/// unique name.
	/// </summary>
	public class ProjectList : Projects
	{
		private readonly Dte dte;
		private readonly Solution solution;

		public ProjectList(Dte dte, Solution solution)
		{
			this.dte = dte;
			this.solution = solution;
		}

		public DTE Parent { get { return this.dte; } }
		public DTE DTE { get { return this.dte; } }
		public int Count { get { return this.solution.Projects.Count; } }
		public string Kind { get { return EnvDTE.Constants.vsProjectsKindSolution; } }

		public Project Item(object index)
		{
			return index is int ? this.Items().ElementAt((int)index - 1) : this.Items().First(p => p.UniqueName == index as string);
		}

		public IEnumerator GetEnumerator()
		{
			return this.Items().GetEnumerator();
		}

		public Properties Properties { get { throw new NotImplementedException(); } }

		private System.Collections.Generic.IEnumerable<Project> Items()
		{
			return this.solution.Projects.Select(hierarchy =>
			{
				object project;
				ErrorHandler.ThrowOnFailure(hierarchy.GetProperty(VSConstants.VSITEMID_ROOT, (int)__VSHPROPID.VSHPROPID_ExtObject, out project));
				return (Project)project;
			}).ToList();
		}
	}
}
