/*
 * A Visual Studio package that loads automatically whether or not a solution is open, reports
 * start and end events through the analytics wrapper, and adds two menu commands. Initialize runs
 * once the package is sited: it sets up analytics, logs the Start event, then registers the About
 * and break-on-none commands with the menu command service. The About command shows a modal
 * dialog. The break-on-none command toggles its checked state and inserts or removes a named
 * breakpoint through the shell debugger. Dispose logs the End event before base disposal.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Microsoft.Win32;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell;

namespace UDKDevKitVSXShell.MainPackage
{
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [Guid(GuidList.guidMainPackagePkgString)]
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [ProvideAutoLoad("{ADFC4E64-0397-11D1-9F4E-00A0C911004F}")]                     //UICONTEXT_NoSolution
    [ProvideAutoLoad("{ADFC4E65-0397-11D1-9F4E-00A0C911004F}")]                     //UICONTEXT_SolutionExists
    public sealed class MainPackage : Package
    {
        public MainPackage()
        {
            Trace.WriteLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Entering constructor for: {0}", this.ToString()));
        }

        protected override void Dispose(bool disposing)
        {
            // Sends End before base disposal; if Initialize never set up analytics, this call does
            // nothing.
            GoogleAnalitics.TrackEvent("IDE", "End", "End", 1);
            base.Dispose(disposing);
        }
        protected override void Initialize()
        {
            Trace.WriteLine(string.Format(System.Globalization.CultureInfo.CurrentCulture, "Entering Initialize() of: {0}", this.ToString()));
            base.Initialize();
            // Init needs the site, so it runs here and must run before TrackEvent, or the Start
            // event is silently dropped.
            GoogleAnalitics.Init(this);
            GoogleAnalitics.TrackEvent("IDE", "Start", "Start", 1);

            // If the service is missing or is not an OleMenuCommandService, neither command is
            // added.
            OleMenuCommandService mcs = GetService(typeof(IMenuCommandService)) as OleMenuCommandService;
            if (null != mcs)
            {
                // Each CommandID pairs the command-set Guid with an ID from PkgCmdIDList; About,
                // for example, is (command-set Guid, 0x100).
                CommandID menuCommandID = new CommandID(GuidList.guidMainPackageCmdSet, (int)PkgCmdIDList.cmdidHelpAbout);
                MenuCommand menuItem = new MenuCommand(new EventHandler(HelpAboutMenuItemCallback), menuCommandID);
                mcs.AddCommand(menuItem);

                CommandID breakOnNone = new CommandID(GuidList.guidMainPackageCmdSet, (int)PkgCmdIDList.cmdidBreakOnNone);
                MenuCommand breakOnNoneMenuItem = new MenuCommand(new EventHandler(BreakOnNoneMenuItemCallback), breakOnNone);
                mcs.AddCommand(breakOnNoneMenuItem);
            }
        }

        private void HelpAboutMenuItemCallback(object sender, EventArgs e)
        {
            AboutBox dlg = new AboutBox();
            dlg.ShowModal();
        }

        private void BreakOnNoneMenuItemCallback(object sender, EventArgs e)
        {
            // Flip the previous checked state of the menu item
            bool newState = ((MenuCommand)sender).Checked = !((MenuCommand)sender).Checked;
            IVsDebugger debugger = GetService(typeof(SVsShellDebugger)) as IVsDebugger;
            if (null != debugger)
            {
                Guid languageGuid = new Guid("3a12d0b7-c26c-11d0-b442-00a0244a1dd2");
                // A true state inserts a breakpoint on the name breakonnone, and a false state
                // removes every breakpoint with that name.
                if (newState)
                {
					debugger.InsertBreakpointByName(ref languageGuid, "breakonnone");
                }
                else
                {
                    debugger.RemoveBreakpointsByName(ref languageGuid, "breakonnone");
                }
            }
        }
    }
}
