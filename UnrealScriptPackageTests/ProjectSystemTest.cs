/*
 * Sets up an engine install in a temporary folder, opens the copied project once in a shared host,
 * and tests the project node through the shell interfaces the project system serves. It covers the
 * tree and configurations, adding, opening and removing a file, code-model parsing, builds,
 * compiler output scanning, launching, the debug property page and the lookup of the engine
 * folders. The static root, projectFile, host and project are shared by every test. Tests that
 * depend on the current-user registry values set them first. Cleanup deletes the arguments value
 * and the whole temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.Project;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Microsoft.Win32;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using Engine = MisaBex.UnrealScriptPackage.Environment.Udk;
using MisaBex.UnrealScriptPackage.Project;
using MisaBex.UnrealScriptPackage.Project.Helpers;
using MisaBex.UnrealScriptPackage.ProjectFactory;
using MisaBex.UnrealScriptPackage.PropertyPages;
using UnrealScriptHost;
using VsHost;

namespace UnrealScriptPackageTests
{
    /// <summary>
    /// The .udkproj project system on a copy of the sample project in an engine folder laid out as
    /// the installer does (the engine stand-ins, UDKPath). The copy leaves out the class with a
    /// syntax error: under Mono its error line would stop a build at the error list (WPF).
    /// </summary>
    [TestClass]
    public class ProjectSystemTest
    {
        /// <summary>
        /// Serves both as the project property name and as the registry value name that Apply and
        /// cleanup touch.
        /// </summary>
        private const string Arguments = "AdditionalCommandLineArguments";
        private static string root, projectFile;
        private static PackageHost host;
        private static UnrealScriptProjectNode project;

        /// <summary>
        /// Its base constructor reads the static project, so a Start can only be made after
        /// InstallAndOpen. Line exposes the launch arguments the base built for the given flags.
        /// </summary>
        private class Start : StartProgramProcessHelper
        {
            public Start(uint launch) : base(launch, project) { }
            public string Line { get { return this.Arguments; } }
        }

        [ClassInitialize]
        public static void InstallAndOpen(TestContext context)
        {
            // The "N" format gives 32 hex digits without hyphens, so each run gets a fresh folder.
            root = Path.Combine(Path.GetTempPath(), "ProjectSystemTest" + Guid.NewGuid().ToString("N"));
            projectFile = PackageHost.InstallEngine(root);
            File.Delete(Path.Combine(Path.GetDirectoryName(projectFile), "SampleGame", "Classes", "SampleWeapon.uc"));
            // The pattern also removes the whitespace before the element, so no empty line is left
            // where the SampleWeapon item was.
            File.WriteAllText(projectFile, Regex.Replace(File.ReadAllText(projectFile), @"\s*<None Include=""[^""]*SampleWeapon.uc"" />", ""));
            host = new PackageHost();
            project = host.Open(projectFile);
        }

        [ClassCleanup]
        public static void Remove()
        {
            // Passing false makes the delete a no-op when no test stored the value. The folder is
            // then deleted recursively.
            Settings().DeleteValue(Arguments, false);
            Directory.Delete(root, true);
        }

        private static RegistryKey Settings()
        {
            // Uses the 32-bit registry view; CreateSubKey opens the key, or creates it when
            // absent.
            return RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32).CreateSubKey(@"Software\Mr O. Duzhar");
        }

        private static ProjectConfig Config(string name)
        {
            IVsCfg config;
            // A failing HRESULT becomes an exception here, so an unknown configuration name stops
            // the test.
            ErrorHandler.ThrowOnFailure(project.ConfigProvider.GetCfgOfName(name, "Win32", out config));
            return (ProjectConfig)config;
        }

        /// <summary>
        /// Builds as the build manager does; gives the result and the Build pane.
        /// </summary>
        private static string Build(string config, uint options)
        {
            IVsBuildableProjectCfg buildable;
            uint cookie;
            // The callback must be advised before StartBuild so it sees the build end. The result
            // is "True " or "False " followed by everything written to the pane.
            var callback = new BuildStatusCallback();
            var pane = new OutputPane();
            Config(config).get_BuildableProjectCfg(out buildable);
            buildable.AdviseBuildStatusCallback(callback, out cookie);
            buildable.StartBuild(pane, options);
            // Fails the test if the build has not ended within 60 000 ms.
            Assert.IsTrue(callback.WaitForEnd(60000));
            buildable.UnadviseBuildStatusCallback(cookie);
            return callback.Succeeded + " " + pane.Text;
        }

        [TestMethod]
        public void OpenLoadsFoldersFilesAndConfigurations()
        {
            // The SampleGame folder has exactly one child, its Classes folder.
            var classes = project.Children.Single(n => n.Caption == "SampleGame").Children.Single();
            // Only the first three children are compared, so a file added after them does not
            // change this check.
            Assert.AreEqual("Classes: SampleGameInfo.uc SampleHeavyPawn.uc SamplePawn.uc", classes.Caption + ": " + string.Join(" ", classes.Children.Take(3).Select(n => n.Caption)));
            Assert.IsTrue(classes.Children.All(n => n is UnrealScriptFileNode && n.ImageIndex == (int)UnrealScriptProjectImageName.File));
            var names = new string[2];
            // Asks for two names; the last argument receives the count actually available.
            project.ConfigProvider.GetCfgNames(2, names, new uint[1]);
            CollectionAssert.AreEqual(new[] { "Debug", "Release" }, names);
        }

        [TestMethod]
        public void AddedFileIsListedOpensInTheEditorAndCanBeDeleted()
        {
            string file = Path.Combine(root, "SampleAddition.uc");
            File.WriteAllText(file, "class SampleAddition extends Object;");
            var classes = project.Children.Single(n => n.Caption == "SampleGame").Children.Single();
            Assert.AreEqual(VSConstants.S_OK, project.AddItem(classes.ID, VSADDITEMOPERATION.VSADDITEMOP_OPENFILE, null, 1, new[] { file }, IntPtr.Zero, new VSADDRESULT[1]));
            // AddItem appends the new node as the last child of Classes.
            var added = classes.Children.Last();
            StringAssert.Contains(File.ReadAllText(projectFile), @"SampleGame\Classes\SampleAddition.uc");

            Guid window = VSConstants.GUID_VsUIHierarchyWindowCmds;
            // The hierarchy window's double-click command opens the item. The host's document
            // table then holds the file's text, whose first line is the class header.
            Assert.AreEqual(VSConstants.S_OK, project.ExecCommand(added.ID, ref window, (uint)VSConstants.VsUIHierarchyWindowCmdIds.UIHWCMDID_DoubleClick, 0, IntPtr.Zero, IntPtr.Zero));
            Assert.AreEqual("class SampleAddition extends Object;", host.Site.Documents.Documents[added.Url][0]);

            // Delete asks for confirmation in a WPF message box first; its command is always on,
            // as Remove is, which takes the file out of the project and leaves it on disk.
            var commands = new[] { new OLECMD { cmdID = (uint)VSConstants.VSStd97CmdID.Delete }, new OLECMD { cmdID = (uint)VSConstants.VSStd97CmdID.Remove } };
            Guid group = VSConstants.GUID_VSStandardCommandSet97;
            project.QueryStatusCommand(added.ID, ref group, 2, commands, IntPtr.Zero);
            // ANDing the two flag sets equals SUPPORTED|ENABLED only when both commands report
            // both bits.
            Assert.AreEqual((uint)(OLECMDF.OLECMDF_SUPPORTED | OLECMDF.OLECMDF_ENABLED), commands[0].cmdf & commands[1].cmdf);
            Assert.AreEqual(VSConstants.S_OK, project.ExecCommand(added.ID, ref group, (uint)VSConstants.VSStd97CmdID.Remove, 0, IntPtr.Zero, IntPtr.Zero));
            Assert.IsFalse(File.ReadAllText(projectFile).Contains("SampleAddition") || classes.Children.Contains(added));
            Assert.IsTrue(File.Exists(file));
        }

        [TestMethod]
        public void OpeningAProjectParsesItsFilesIntoTheCodeModel()
        {
            // A separate host opens the original sample, which still includes SampleWeapon, so its
            // syntax error is the first task in the error list.
            var other = new PackageHost();
            other.Open(Path.Combine(PackageHost.SampleFolder, "SampleSource.udkproj"));
            other.WaitForParse();
            var error = other.UnrealScript.ErrorListProvider.Tasks[0];
            Assert.AreEqual("SampleWeapon.uc 8 Syntax error, unexpected IF", Path.GetFileName(error.Document) + " " + error.Line + " " + error.Text);
            var model = other.Scope(ParseReason.QuickInfo, PackageHost.View(projectFile), 0, 0).CodeNavigator;
            Assert.IsTrue(model.GetAllClasses(null).Any(c => ((ClassKindDeclaration)c.CodeDeclaration).Name.Name == "SamplePawn"));
        }

        [TestMethod]
        public void BuildRunsTheEngineCompilerIntoTheBuildPane()
        {
            // The last compile matches the requested Release configuration, so options 0 runs a
            // plain make, and options 1 adds -full along with the source folder under root.
            Settings().SetValue("LastCompileConfig", "Release");
            StringAssert.StartsWith(Build("Release", 0), "True Init: Command line: make" + Environment.NewLine);
            StringAssert.Contains(Build("Release", 1), "Init: Command line: make -full" + Environment.NewLine + "Init: Source folder: " + Path.Combine(root, "Development", "Src"));
        }

        [TestMethod]
        public void ChangingTheConfigurationForcesARebuild()
        {
            Settings().SetValue("LastCompileConfig", "Release");
            // Release was last, so the first Debug build is forced to -full. The second Debug
            // build then finds Debug stored and runs without -full. The order of the two calls
            // matters.
            StringAssert.Contains(Build("Debug", 0), "make -debug -full");
            StringAssert.Contains(Build("Debug", 0), "make -debug" + Environment.NewLine);
            Assert.AreEqual("Debug", Settings().GetValue("LastCompileConfig"));
        }

        [TestMethod]
        public void CompilerLinesBetweenAnalyzingAndTheSummaryGoToTheErrorList()
        {
            // A fresh provider holds only the tasks from these lines.
            var errors = new ErrorListProvider(host.Site);
            var scanner = new ErrorsScanner(host.Site, errors);
            // Only lines between "Analyzing..." and the summary count. "R.uc(3): Error" lacks the
            // space before the colon and S.uc uses lower case, so only P and Q become tasks.
            foreach (string line in new[] { "A.uc(1) : Error, before", "Analyzing...", @"C:\Src\P.uc(12) : Error, Bad expression", @"C:\Src\Q.uc : Warning, Superclass X not found", "R.uc(3): Error, no space", "S.uc(4) : error, lower case", "Warning/Error Summary", "T.uc(5) : Error, after" })
            {
                // Each line is caught on its own, so a shell failure on one line does not stop the
                // later lines.
                try
                {
                    scanner.Process(line, project);
                }
                catch (Exception e) when (e is FileNotFoundException || e is DllNotFoundException)
                {
                    // Tasks.Add has added the task when its refresh stops at the shell (WPF, ole32).
                }
            }
            var tasks = errors.Tasks.Cast<ErrorTask>().Select(t => t.Document + "|" + t.Line + "|" + t.ErrorCategory + "|" + t.Text);
            CollectionAssert.AreEqual(new[] { @"C:\Src\P.uc|11|Error|Bad expression", @"C:\Src\Q.uc|0|Warning|Superclass X not found" }, tasks.ToList());
        }

        [TestMethod]
        public void StartWithoutDebuggingRunsTheGameWithTheProjectsArguments()
        {
            project.SetProjectProperty(Arguments, "-windowed");
            // The log is read before the launch and handed to WaitForGameLog, which has up to 30
            // 000 ms. The text it returns must start with the command line the game received.
            string log = PackageHost.GameLog();
            Assert.AreEqual(VSConstants.S_OK, Config("Debug").DebugLaunch((uint)__VSDBGLAUNCHFLAGS.DBGLAUNCH_NoDebug));
            StringAssert.StartsWith(PackageHost.WaitForGameLog(log, 30000), "Init: Command line: -windowed" + Environment.NewLine);
        }

        [TestMethod]
        public void StartArgumentsAskForTheDebuggerUnlessStartedWithoutDebugging()
        {
            project.SetProjectProperty(Arguments, "");
            // With no arguments, a debug launch gets only -autodebug and a launch without
            // debugging gets an empty line.
            Assert.AreEqual("-autodebug|", new Start(0).Line + "|" + new Start((uint)__VSDBGLAUNCHFLAGS.DBGLAUNCH_NoDebug).Line);
            project.SetProjectProperty(Arguments, "-windowed");
            // TrimEnd drops the trailing whitespace the NoDebug line is trimmed of, leaving
            // "-windowed".
            Assert.AreEqual("-windowed -autodebug|-windowed", new Start(0).Line + "|" + new Start((uint)__VSDBGLAUNCHFLAGS.DBGLAUNCH_NoDebug).Line.TrimEnd());
        }

        [TestMethod]
        public void DebugPropertyPageShowsAndAppliesTheArguments()
        {
            object pages;
            project.GetProperty(VSConstants.VSITEMID_ROOT, (int)__VSHPROPID2.VSHPROPID_PropertyPagesCLSIDList, out pages);
            // The root's page list is just the debug page's class id, in the braced "B" format.
            Assert.AreEqual(typeof(DebugPropertyPage).GUID.ToString("B"), pages);

            project.SetProjectProperty(Arguments, "-log");
            var page = new DebugPropertyPage();
            // SetObjects loads the page from the project. Apply then writes the new arguments both
            // to the registry value and to the project file.
            page.SetObjects(1, new object[] { project });
            Assert.AreEqual("-log", page.AdditionalCommandLineArguments);
            page.AdditionalCommandLineArguments = "-nosound";
            Assert.AreEqual(VSConstants.S_OK, page.Apply());
            Assert.AreEqual("-nosound", Settings().GetValue(Arguments));
            StringAssert.Contains(File.ReadAllText(projectFile), "<AdditionalCommandLineArguments>-nosound</AdditionalCommandLineArguments>");
        }

        [TestMethod]
        public void EngineFoldersAreFoundThroughTheUdkPathSettings()
        {
            using (RegistryKey user = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Example Vendor"))
            {
                // With UDKPath absent, both folders are derived from the engine install under
                // root. The source folder is root, a separator, then the literal Development\Src.
                user.DeleteValue("UDKPath", false);
                Assert.AreEqual(Path.Combine(root, "Binaries", "Win32"), Engine.GetExeFolder());
                Assert.AreEqual(root + Path.DirectorySeparatorChar + @"Development\Src", Engine.GetSourceFolder());
                // Once UDKPath is set, GetSourceFolder returns it as stored. The value is deleted
                // again before the key closes.
                user.SetValue("UDKPath", "/chosen/Src");
                Assert.AreEqual("/chosen/Src", Engine.GetSourceFolder());
                user.DeleteValue("UDKPath");
            }
        }
    }
}
