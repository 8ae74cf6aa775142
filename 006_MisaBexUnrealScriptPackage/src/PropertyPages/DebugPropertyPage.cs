/*
 * Provides the Debug project property page with one setting, additional command line arguments.
 * The setting is stored in the project under a key taken from an enum member's name.
 * BindProperties loads it when the frame is ready to show the page, and the setter marks the page
 * dirty. ApplyChanges writes the value back and clears the flag. Both load and apply report an
 * analytics event. Extender names and extenders are looked up through the project's
 * ObjectExtenders service, while the page's own provider members offer none.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Project.Automation;
using Microsoft.VisualStudio.Shell.Interop;
using MisaBex.UnrealScriptPackage.Project;

namespace MisaBex.UnrealScriptPackage.PropertyPages
{
	/// <summary>
	/// Each member's ToString() name is the project property key, so renaming a member changes
	/// which stored property is read and written.
	/// </summary>
	enum DebugPropertyPageTag
	{
		AdditionalCommandLineArguments
	}

	/// <summary>
	/// A display name attribute that returns the string it was constructed with, unchanged.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class |
	 AttributeTargets.Property |
	 AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
	internal sealed class LocDisplayNameAttribute :
	   System.ComponentModel.DisplayNameAttribute
	{
		string name;

		public LocDisplayNameAttribute(string name)
		{
			this.name = name;
		}

		public override string DisplayName
		{
			get
			{
				return name;
			}
		}
	}

	[Guid("B7406511-3C20-407a-ABF8-03965E5025EB")]
	[ComVisible(true)]
	public class DebugPropertyPage : SettingsPage, IInternalExtenderProvider
	{
		#region fields
		private string additionalCommandLineArguments;
		#endregion

		#region ctor
		public DebugPropertyPage()
		{
			this.Name = "Debug";
		}
		#endregion

		#region Properties
		/// <summary>
		/// Setting this marks the page dirty; ApplyChanges clears the flag again after writing.
		/// </summary>
		[LocDisplayName("Additional Command Line Arguments")]
		public string AdditionalCommandLineArguments
		{
			get { return this.additionalCommandLineArguments; }
			set { this.additionalCommandLineArguments = value; this.IsDirty = true; }
		}

		[AutomationBrowsable(false)]
		[Browsable(false)]
		public virtual string ExtenderCATID
		{
			get
			{
				// Formats the NodeProperties type GUID with braces ("B" format) to use as the
				// extender category ID.
				return typeof(NodeProperties).GUID.ToString("B");
			}
		}

		[Browsable(false), AutomationBrowsable(false)]
		public object ExtenderNames
		{
			get
			{
				// Needs ProjectMgr to be set and to supply ObjectExtenders; the cast result is
				// used directly.
				ObjectExtenders extenderService = this.ProjectMgr.GetService(typeof(ObjectExtenders)) as ObjectExtenders;
				return extenderService.GetExtenderNames(this.ExtenderCATID, this);
			}
		}
		#endregion

		#region overrides
		/// <summary>
		/// Returns the class Name of the property page
		/// </summary>
		public override string GetClassName()
		{
			return this.GetType().FullName;
		}

		public object get_Extender(string extenderName)
		{
			ObjectExtenders extenderService = this.ProjectMgr.GetService(typeof(ObjectExtenders)) as ObjectExtenders;
			return extenderService.GetExtender(this.ExtenderCATID, extenderName, this);
		}
		#endregion
		#region Interface implementation

		/// <summary>
		/// These explicit members decline every request: CanExtend is false, and both lookups
		/// return null.
		/// </summary>
		bool IInternalExtenderProvider.CanExtend(string extenderCATID, string extenderName, object extendeeObject)
		{
			return false;
		}

		object IInternalExtenderProvider.GetExtender(string extenderCATID, string extenderName, object extendeeObject, IExtenderSite extenderSite, int cookie)
		{
			return null;
		}

		object IInternalExtenderProvider.GetExtenderNames(string extenderCATID, object extendeeObject)
		{
			return null;
		}

		#endregion

		#region helper methods
		protected override int ApplyChanges()
		{
			// Without a project manager nothing can be saved, so it asserts in debug builds and
			// returns E_INVALIDARG.
			if (this.ProjectMgr == null)
			{
				Debug.Assert(false);
				return VSConstants.E_INVALIDARG;
			}

			// Doing a last cleanup, validation and set the values in the
			// project node before we save.
			this.ValidateProperties();

			// Set the project properties here...

			this.ProjectMgr.SetProjectProperty(DebugPropertyPageTag.AdditionalCommandLineArguments.ToString(), this.additionalCommandLineArguments);

			// Reached only after the property is written, so an exception during the write leaves
			// the page dirty.
			this.IsDirty = false;
			MyGoogleAnalitics.SafeTrackEvent("DebugPropertyPage", "ApplyChanges", "Apply Changes", 1);
			return VSConstants.S_OK;
		}

		/// <summary>
		/// Called by the propertypage frame to let us know its ready to display our properties
		/// </summary>
		protected override void BindProperties()
		{
			if (this.ProjectMgr == null)
			{
				Debug.Assert(false);
				return;
			}
			// Loads straight into the field, not through the setter, so binding does not mark the
			// page dirty.
			this.additionalCommandLineArguments = this.ProjectMgr.GetProjectProperty(DebugPropertyPageTag.AdditionalCommandLineArguments.ToString(), true);
		
			MyGoogleAnalitics.SafeTrackEvent("DebugPropertyPage", "OpenDebugPropertyPage", "Open Debug Property Page ", 1);
		}

		private void ValidateProperties()
		{
			this.ValidateRootnamespace();
		}

		private void ValidateRootnamespace()
		{
		
		}

		#endregion
	
	}
}
