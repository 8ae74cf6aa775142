using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using IOleCommandTarget = Microsoft.VisualStudio.OLE.Interop.IOleCommandTarget;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MisaBex.UnrealScriptPackage;
using UDKDevKitVSXShell.MainPackage;
using VsHost;

namespace UnrealScriptPackageTests
{
    /// <summary>
    /// The shell package's jobs on the host stand-ins. The shell loads it through SetSite, which
    /// needs WPF here, so the host's services go into the package's own container (with the
    /// analytics service the UnrealScript package offers the shell) and Initialize is called as
    /// SetSite would. The About box is a WPF dialog and cannot be shown under Mono.
    /// </summary>
    [TestClass]
    public class ShellPackageTest
    {
        private MainPackage package;
        private ServiceProvider site;

        [TestInitialize]
        public void Load()
        {
            this.package = new MainPackage();
            this.site = new ServiceProvider(this.package);
            this.site.ServeTo(this.package);
            ((IServiceContainer)this.package).AddService(typeof(SMyGoogleAnalitics), new MyGoogleAnalitics());
            typeof(MainPackage).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.package, null);
        }

        /// <summary>
        /// The shell runs Break on None through the package's command target: the command is
        /// checked and the breakonnone breakpoint set by name; run again, unchecked and removed.
        /// </summary>
        [TestMethod]
        public void BreakOnNone_TogglesTheBreakpointByName()
        {
            Guid set = new Guid("07b1a776-f1f8-4ada-a634-5d21f10d42b7");
            var target = (IOleCommandTarget)this.package;
            var command = ((IMenuCommandService)((IServiceProvider)this.package).GetService(typeof(IMenuCommandService))).FindCommand(new CommandID(set, 0x101));

            Assert.AreEqual(0, target.Exec(ref set, 0x101, 0, IntPtr.Zero, IntPtr.Zero));
            Assert.IsTrue(command.Checked);
            Assert.AreEqual("3a12d0b7-c26c-11d0-b442-00a0244a1dd2 breakonnone", string.Join(";", this.site.ShellDebugger.Breakpoints.Select(b => b.Key + " " + b.Value)));

            Assert.AreEqual(0, target.Exec(ref set, 0x101, 0, IntPtr.Zero, IntPtr.Zero));
            Assert.IsFalse(command.Checked);
            Assert.AreEqual(0, this.site.ShellDebugger.Breakpoints.Count);
        }

        /// <summary>
        /// The IDE's start (Initialize) and end (the shell's Close disposes the package) reach the
        /// analytics client through the package's analytics service.
        /// </summary>
        [TestMethod]
        public void IdeStartAndEnd_ReachTheAnalyticsClient()
        {
            var client = (GoogleAnalytics)typeof(MyGoogleAnalitics).GetField("ga", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Func<string> last = () => { var e = client.PendingEvents.Last(); return e.Category + " " + e.Name + " " + e.ObjectName + " " + e.Value; };

            Assert.AreEqual("IDE Start Start 1", last());
            ((IVsPackage)this.package).Close();
            Assert.AreEqual("IDE End End 1", last());
        }
    }
}
