using System.Globalization;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;
using System;
using System.ComponentModel.Design;
using System.Diagnostics;

using MisaBex.UnrealScriptPackage.LanguageService;
using MisaBex.UnrealScriptPackage.LanguageService.Ini;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Project;
using MisaBex.UnrealScriptPackage.PropertyPages;
using MisaBex.UnrealScriptPackage.ProjectFactory;
using MisaBex.UnrealScriptPackage.Project;

namespace MisaBex.UnrealScriptPackage
{
	[InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]

	[ProvideEditorExtension(typeof(UnrealScriptEditorFactory), ".uc", 32)]

	[ProvideEditorLogicalView(typeof(UnrealScriptEditorFactory),
	"{7651a701-06e5-11d1-8ebd-00a0c90f26ea}")]

	[ProvideLanguageExtension(typeof(UnrealScriptLanguageService), ".uc")]
	[ProvideLanguageExtension(typeof(IniLanguageService), ".ini")]

	[ProvideService(typeof(IniLanguageService))]

	[ProvideLanguageService(typeof(IniLanguageService),
		   "Ini Config",
		   106,
		   CodeSense = true,
		   RequestStockColors = false,
		   EnableCommenting = true,
		   EnableAsyncCompletion = true,
		   MatchBraces = true,
		   MatchBracesAtCaret = true,
		   ShowMatchingBrace = true,
		   ShowCompletion = true,
		   QuickInfo = true,
		   AutoOutlining = true,
		   ShowSmartIndent = true,
		   EnableFormatSelection = true,
		   EnableLineNumbers = true,
		   ShowDropDownOptions = true
	  )]

	[ProvideLanguageService(typeof(UnrealScriptLanguageService),
		   "Unreal Script",
		   106,
		   CodeSense = true,
		   RequestStockColors = false,
		   EnableCommenting = true,
		   EnableAsyncCompletion = true,
		   MatchBraces = true,
		   MatchBracesAtCaret = true,
		   ShowMatchingBrace = true,
		   ShowCompletion = true,
		   QuickInfo = true,
		   AutoOutlining = true,
		   ShowSmartIndent = true,
		   EnableFormatSelection = true,
		   EnableLineNumbers = true,
		   ShowDropDownOptions = true
	  )]

	[ProvideObject(typeof(DebugPropertyPage))]

	// The debug engine that F5 starts beside the game (UnrealScriptProjectConfig.DebugLaunch).
	[ProvideObject(typeof(UDKDevKitVSXDebugEngine.Engine))]
	[ProvideObject(typeof(UDKDevKitVSXDebugEngine.ProgramProvider))]
	[UDKDevKitVSXDebugEngine.ProvideDebugEngine]

	[ProvideProjectFactory(typeof(UnrealScriptProjectFactory),
	"UDK Script Project", //Name
	"UDK Script Project Files (*.udkproj);*.udkproj", //Название в диалоге
	"udkproj", //Extension
	"udkproj",
	@".\\NullPath",
		LanguageVsTemplate = "UnrealScript",
		NewProjectRequireNewFolderVsTemplate = true),
	ProvideService(typeof(UnrealScriptLanguageService))]
	[PackageRegistration(UseManagedResourcesOnly = true)]
	[Guid("fb637c2f-4c64-4aa3-bf67-bcefe95ed79a")]


	//Code snippets
	[ProvideLanguageCodeExpansion(
		typeof(UnrealScriptLanguageService), // Language service.    
		"Unreal Script",                           
		 0,                                      
		"Unreal Script",                     // Unused value, but otherwise must be non-null. 
		@"%InstallRoot%\Snippets\%LCID%\SnippetsIndex.xml", // Index file for snippets.   
		 SearchPaths = @"%InstallRoot%\Snippets\%LCID%\Unreal Script\")]     //Папка для UnrealScript-сниппетов

	[Microsoft.VisualStudio.Shell.ProvideAutoLoad(UIContextGuids80.NoSolution)]
	[Microsoft.VisualStudio.Shell.ProvideAutoLoad("{ADFC4E65-0397-11D1-9F4E-00A0C911004F}")]



	/// <summary>
	/// This is the class that implements the package exposed by this assembly.
	/// </summary>
	/// <remarks>
	/// 
	/// The minimum requirement for a class to be considered a valid package for Visual Studio
	/// is to implement the IVsPackage interface and register itself with the shell.
	/// This package uses the helper classes defined inside the Managed Package Framework (MPF)
	/// to do it: it derives from the Package class that provides the implementation of the
	/// IVsPackage interface and uses the registration attributes defined in the framework to
	/// register itself and its components with the shell.
	/// 
	/// </remarks>

	[ProvideService(typeof(SMyGoogleAnalitics))]


	public sealed class UnrealScriptPackage : ProjectPackage, IOleComponent
	{
		private uint componentID;

		public UnrealScriptPackage()
		{
			// Uses the current culture only for the trace text.
			Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering constructor for: {0}", this.ToString()));
		}

		#region IOleComponent Members

		// Called by the component manager when the host is idle; it passes idle time to both
		// language services.
		public int FDoIdle(uint grfidlef)
		{
			// Periodic idle is the timer-driven case registered in RegisterComponent.
			bool periodic = (grfidlef & (uint)_OLEIDLEF.oleidlefPeriodic) != 0;
			Microsoft.VisualStudio.Package.LanguageService service = GetService(typeof(UnrealScriptLanguageService)) as Microsoft.VisualStudio.Package.LanguageService;
			if (service != null)
			{
				service.OnIdle(periodic);
			}

			Microsoft.VisualStudio.Package.LanguageService iniLanguageService = GetService(typeof(IniLanguageService)) as Microsoft.VisualStudio.Package.LanguageService;
			if (iniLanguageService != null)
			{
				iniLanguageService.OnIdle(periodic);
			}

			return VSConstants.S_OK;
		}

		// Returning 1 (true) means this component never asks to stop the message loop.
		public int FContinueMessageLoop(uint uReason, IntPtr pvLoopData, MSG[] pMsgPeeked)
		{
			return 1;
		}

		public int FPreTranslateMessage(MSG[] pMsg)
		{
			return 0;
		}

		// Returning 1 lets the host shut down without being blocked by this package.
		public int FQueryTerminate(int fPromptUser)
		{
			return 1;
		}

		public int FReserved1(uint dwReserved, uint message, IntPtr wParam, IntPtr lParam)
		{
			return 1;
		}

		public IntPtr HwndGetWindow(uint dwWhich, uint dwReserved)
		{
			return IntPtr.Zero;
		}

		public void OnActivationChange(IOleComponent pic, int fSameComponent, OLECRINFO[] pcrinfo, int fHostIsActivating, OLECHOSTINFO[] pchostinfo, uint dwReserved)
		{
		}

		public void OnAppActivate(int fActive, uint dwOtherThreadID)
		{
		}

		public void OnEnterState(uint uStateID, int fEnter)
		{
		}

		public void OnLoseActivation()
		{
		}

		public void Terminate()
		{
		}

		#endregion

		#region Package Members

		// The steps run in this order: clear caches, base init, drop listeners, add services,
		// register components and factories, then the project-open listener.
		protected override void Initialize()
		{
			Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, "Entering Initialize() of: {0}", this.ToString()));

			// Add the <a href="http://msdn.microsoft.com/library/microsoft.visualstudio.shell.interop.ivsfontandcolorcachemanager.aspx">IVsFontAndColorCacheManager Interface</a> service
			var cacheManager = GetService(typeof(SVsFontAndColorCacheManager)) as IVsFontAndColorCacheManager;

			// Clear all the caches.
			cacheManager.ClearAllCaches();

			//наследование для project, чтобы сработал наш обработчик закрытия проекта
			base.Initialize();
			//Проектное наследование для работы из встроенных конструкторов форм (деактивация обработчика по умолчанию)
			foreach (var listener in this.SolutionListeners)
			{
				// The default project-reference-update listener is disposed, so only the remaining
				// listeners handle solution events.
				if (listener is SolutionListenerForProjectReferenceUpdate)
				{
					listener.Dispose();
				}
			}

			IServiceContainer serviceContainer = this as IServiceContainer;

			LanguageService.UnrealScriptLanguageService unrealScriptService = new LanguageService.UnrealScriptLanguageService();
			// Each service is sited before it is added, so it can resolve other services when
			// first used. The third argument promotes it to the global service provider.
			unrealScriptService.SetSite(this);
			((IServiceContainer)this).AddService(typeof(UnrealScriptLanguageService), unrealScriptService, true);

			IniLanguageService iniScriptService = new IniLanguageService();
			iniScriptService.SetSite(this);
			((IServiceContainer)this).AddService(typeof(IniLanguageService), iniScriptService, true);

			((IServiceContainer)this).AddService(typeof(SMyGoogleAnalitics),
																			 new ServiceCreatorCallback(CreateMyGoogleAnalitics),
																			 true);


			// Registering for idle time must follow service creation, because FDoIdle looks the
			// services up.
			RegisterComponent();

			///// projectfactory
			RegisterProjectFactory(new ProjectFactory.UnrealScriptProjectFactory(this));

			/// Register the editor factory
			RegisterEditorFactory(new UnrealScriptEditorFactory(this));

			// Init is called after the language service is added, so OnAfterOpenProject can find
			// it.
			var h2 = new UnrealScriptSolutionListenerForProjectOpen(this);
			SolutionListeners.Add(h2);
			h2.Init(); //Инициализируем после создания UnrealScriptLanguageService



		}

		protected override void Dispose(bool disposing)
		{
			// A zero ID means no registration was made, or it was already revoked; resetting it to
			// zero makes a repeat Dispose do nothing.
			if (this.componentID != 0)
			{
				IOleComponentManager mgr = GetService(typeof(SOleComponentManager)) as IOleComponentManager;
				if (mgr != null)
				{
					int hr = mgr.FRevokeComponent(componentID);
				}
				this.componentID = 0;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// This function is called when the this service instance
		/// is created. 
		/// </summary>
		private object CreateMyGoogleAnalitics(IServiceContainer container, Type serviceType)
		{
			// Is this the service the caller is looking for?

			if (typeof(SMyGoogleAnalitics) == serviceType)
			{
				return (new MyGoogleAnalitics());
			}

			// No? Well... we don't know anything about this type of service. Tell the caller
			// by returning null.
			return null;
		}

		private void RegisterComponent()
		{
			IOleComponentManager componentManager = GetService(typeof(SOleComponentManager)) as IOleComponentManager;
			// The zero check stops the component from being registered twice.
			if (componentID == 0 && componentManager != null)
			{
				OLECRINFO[] crinfo = new OLECRINFO[1];
				crinfo[0].cbSize = (uint)Marshal.SizeOf(typeof(OLECRINFO));
				crinfo[0].grfcrf = (uint)_OLECRF.olecrfNeedIdleTime |
								   (uint)_OLECRF.olecrfNeedPeriodicIdleTime;
				crinfo[0].grfcadvf = (uint)_OLECADVF.olecadvfModal |
									 (uint)_OLECADVF.olecadvfRedrawOff |
									 (uint)_OLECADVF.olecadvfWarningsOff;
				// Periodic idle interval in milliseconds: 1000 ms is one call per second at most.
				crinfo[0].uIdleTimeInterval = 1000;
				int hr = componentManager.FRegisterComponent(this, crinfo, out componentID);
			}
		}

		public override string ProductUserContext
		{
			get
			{
				return "UnrealScriptPackageContext";
			}
		}
		#endregion
	}
}
