// Stand-in for Visual Studio's service provider: the site the shell gives a package, its language
// services and its projects. It serves the package for typeof(Package) (as LanguageService.SetSite
// asks), itself as the OLE service provider, and the host's services: the status bar, the solution
// (with its project types), the automation model (DTE), the document opener, the object manager
// and the shell debugger. A package cannot be sited here (Package.SetSite goes through
// ThreadHelper, which needs WPF), so ServeTo hands the package's own service container what the
// package would ask its site for.
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Runtime.InteropServices;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using IOleServiceProvider = Microsoft.VisualStudio.OLE.Interop.IServiceProvider;

namespace VsHost
{
	public class ServiceProvider : IServiceProvider, IOleServiceProvider
	{
		private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
		private readonly Package package;

		public ServiceProvider(Package package)
		{
			this.package = package;
			this.Statusbar = new Statusbar();
			this.Solution = new Solution();
			this.Documents = new OpenDocument();
			this.ObjectManager = new ObjectManager();
			this.ShellDebugger = new ShellDebugger();
			this.services[typeof(SVsStatusbar)] = this.Statusbar;
			this.services[typeof(SVsSolution)] = this.Solution;
			this.services[typeof(SVsRegisterProjectTypes)] = this.Solution;
			this.services[typeof(DTE)] = new Dte(this.Solution);
			this.services[typeof(SVsUIShellOpenDocument)] = this.Documents;
			this.services[typeof(SVsObjectManager)] = this.ObjectManager;
			this.services[typeof(SVsShellDebugger)] = this.ShellDebugger;
		}

		public Statusbar Statusbar { get; private set; }

		public Solution Solution { get; private set; }

		public OpenDocument Documents { get; private set; }

		public ObjectManager ObjectManager { get; private set; }

		public ShellDebugger ShellDebugger { get; private set; }

		/// <summary>
		/// Adds this provider (as the OLE service provider a package's objects are sited on) and the
		/// host's services to the package's own container, as its site would serve them.
		/// </summary>
		public void ServeTo(IServiceContainer container)
		{
			container.AddService(typeof(IOleServiceProvider), this, true);
			foreach (KeyValuePair<Type, object> service in this.services)
				container.AddService(service.Key, service.Value, true);
		}

		public object GetService(Type serviceType)
		{
			if (serviceType == typeof(Package))
				return this.package;
			if (serviceType == typeof(IOleServiceProvider))
				return this;

			object service;
			return this.services.TryGetValue(serviceType, out service) ? service : null;
		}

		/// <summary>
		/// The COM route to the same services: the service is found by its type's GUID and asked for
		/// the interface.
		/// </summary>
		public int QueryService(ref Guid guidService, ref Guid riid, out IntPtr ppvObject)
		{
			ppvObject = IntPtr.Zero;
			Guid id = guidService;
			Type type = this.services.Keys.FirstOrDefault(t => t.GUID == id);
			if (type == null)
				return VSConstants.E_NOINTERFACE;

			IntPtr unknown = Marshal.GetIUnknownForObject(this.services[type]);
			try
			{
				return Marshal.QueryInterface(unknown, ref riid, out ppvObject);
			}
			finally
			{
				Marshal.Release(unknown);
			}
		}
	}
}
