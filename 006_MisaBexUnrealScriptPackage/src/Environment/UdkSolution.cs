/*
 * Builds a new solution holding two generated projects, one listing UnrealScript sources and one
 * listing config files. Create gets the solution service and creates a solution under the user's
 * Documents folder. Then, for each folder Udk supplies, it writes a project file into that folder
 * and adds it through the project factory. GetUniqueFileName picks the file names.
 * ProjectTemplateGenerator writes the project XML, using FileFolderIterator to enumerate the files
 * and folders.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualStudio.Shell.Interop;
using System.IO;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Shell;
using MisaBex.UnrealScriptPackage.ProjectFactory;


namespace MisaBex.UnrealScriptPackage.Environment
{
    public class UdkSolution
    {
        /// <summary>
        /// Throws for a null package. If the solution service is unavailable, nothing is created,
        /// and failure codes from the service become exceptions.
        /// </summary>
        internal static void Create(UnrealScriptPackage unrealScriptPackage)
        {

            if (unrealScriptPackage == null)
            {
                throw new ArgumentNullException("unrealScriptPackage");
            }

            IVsSolution solutionService =
                ((IServiceProvider)unrealScriptPackage).GetService(typeof(SVsSolution)) as IVsSolution;

            if (solutionService != null)
            {
                var tempFolder = Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal, global::System.Environment.SpecialFolderOption.None), "UDKDevKitVSXShell");
                ErrorHandler.ThrowOnFailure(solutionService.CreateSolution(tempFolder,
                   GetUniqueFileName(@"UDK Script Solution{0}.sln", tempFolder, false), 1));

                // Project with UDKscript sources
                var srcFolder = Udk.GetSourceFolder();
                // An earlier project file of this name is deleted here when possible, so the
                // generator below writes a fresh one instead of adding another numbered copy.
                var projectFileName = GetUniqueFileName(@"UDKSourceProject{0}.udkproj", srcFolder);
                ProjectTemplateGenerator(projectFileName, srcFolder, "*.uc");
                Guid udkProjectFactoryGUID = typeof(UnrealScriptProjectFactory).GUID;
                Guid projectGuid = Guid.NewGuid();
                IntPtr ppProject;
                string projectPath = System.IO.Path.Combine(srcFolder, projectFileName);
                // The generator writes nothing for a missing folder, so this check skips adding
                // that project instead of failing in CreateProject.
                if (System.IO.File.Exists(projectPath))
                    ErrorHandler.ThrowOnFailure(solutionService.CreateProject(ref udkProjectFactoryGUID, projectPath, srcFolder, projectPath, 0, ref projectGuid, out ppProject));

                // Project with UDK configs
                var iniFolder = Udk.GetIniFolder();
                var projectFileName2 = GetUniqueFileName(@"UDKConfigProject{0}.udkproj", iniFolder);
                ProjectTemplateGenerator(projectFileName2, iniFolder, "*.ini");
                // The same factory opens both projects. Only the folder, the file pattern and the
                // new project GUID differ.
                Guid udkProjectFactoryGUID2 = typeof(UnrealScriptProjectFactory).GUID;
                Guid projectGuid2 = Guid.NewGuid();
                IntPtr ppProject2;
                string projectPath2 = System.IO.Path.Combine(iniFolder, projectFileName2);
                if (System.IO.File.Exists(projectPath2))
                    ErrorHandler.ThrowOnFailure(solutionService.CreateProject(ref udkProjectFactoryGUID2, projectPath2, iniFolder, projectPath2, 0, ref projectGuid2, out ppProject2));

            }
        }

        /// <summary>
        /// Tries pattern with 1, 2, 3 and so on. An existing file is deleted and its name reused,
        /// so the usual result uses 1. It moves on only when the delete throws: a locked
        /// UDKSourceProject1.udkproj gives UDKSourceProject2.udkproj. It returns just the name
        /// unless returnCombinedPath is true.
        /// </summary>
        static string GetUniqueFileName(string pattern, string folder, bool returnCombinedPath = false, bool deleteExisted = true)
        {
            int counter = 1;
            string fileName = string.Empty;

            
                while (true)
                {
                    fileName = string.Format(pattern, counter++);
                    string file = Path.Combine(folder, fileName);
                    if (File.Exists(file))
                        try
                        {
                            File.Delete(file);
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    break;
                }
            

            return returnCombinedPath ? Path.Combine(folder, fileName) : fileName;
        }

        /// <summary>
        /// Lists each matching file as a None item and, when buildFolders is true, each subfolder
        /// as a Folder item, all relative to srcFolder. The XML is built in memory and then written
        /// to srcFolder\projectName, replacing any file of that name.
        /// </summary>
        static void ProjectTemplateGenerator(string projectName, string srcFolder, string pattern = "*.uc", bool buildFolders = true)
        {

            if (!Directory.Exists(srcFolder))
                return;

           
            var iterator = new Environment.FileFolderIterator();
            var builder = new StringBuilder();
            var xmlWriterSettings = new System.Xml.XmlWriterSettings() { Encoding = Encoding.Unicode };
            var projectXmlWriter = System.Xml.XmlWriter.Create(builder, xmlWriterSettings);
            projectXmlWriter.WriteStartDocument();
            projectXmlWriter.WriteStartElement(string.Empty, "Project", @"http://schemas.microsoft.com/developer/msbuild/2003");
            projectXmlWriter.WriteAttributeString("ToolsVersion", "4.0");

            projectXmlWriter.WriteStartElement("ItemGroup");
            var folders = new List<string>();
            iterator.OnFile = (x) =>
            {
                projectXmlWriter.WriteStartElement("None");
                // Strips the folder prefix and one separator, so srcFolder must have no trailing
                // backslash. For example, C:\UDK\Development\Src\Core\Classes\Object.uc becomes
                // Core\Classes\Object.uc.
                projectXmlWriter.WriteAttributeString("Include", x.Substring(srcFolder.Length + 1));
                projectXmlWriter.WriteEndElement();
            };
            iterator.OnFolderBegin = (x) =>
            {

                // Folders are collected rather than written, because the writer is still inside
                // the first ItemGroup during the scan. They go into a second ItemGroup after it
                // closes.
                folders.Add(x.Substring(srcFolder.Length + 1));
            };
            iterator.Scan(srcFolder, pattern);
            projectXmlWriter.WriteEndElement();

            if (buildFolders)
            {
                projectXmlWriter.WriteStartElement("ItemGroup");
                foreach (var x in folders)
                {
                    projectXmlWriter.WriteStartElement("Folder");
                    projectXmlWriter.WriteAttributeString("Include", x);
                    projectXmlWriter.WriteEndElement();
                }
                projectXmlWriter.WriteEndElement();
            }

            projectXmlWriter.WriteEndElement();

            projectXmlWriter.WriteEndDocument();
            projectXmlWriter.Close();



            // Written as UTF-16, matching the utf-16 declaration an XmlWriter over a StringBuilder
            // emits.
            var writer = new StreamWriter(Path.Combine(srcFolder, projectName), false, Encoding.Unicode);
            writer.Write(builder);
            writer.Close();

        }
        /// <summary>
        /// Relies on MSBuild wildcards instead of a scan. AllFiles includes every .uc file under
        /// RootFolder recursively, and OnlyDirs turns those items into their directories. The new
        /// GUID is written as ProjectGuid and also returned. No existence check is made on
        /// srcFolder before writing.
        /// </summary>
        static Guid ProjectTemplateGeneratorWithMsBuild(string projectName, string srcFolder)
        {
            var guid = Guid.NewGuid();

            var builder = new StringBuilder();
            var xmlWriterSettings = new System.Xml.XmlWriterSettings() { Encoding = Encoding.Unicode };
            var projectXmlWriter = System.Xml.XmlWriter.Create(builder, xmlWriterSettings);
            projectXmlWriter.WriteStartDocument();
            projectXmlWriter.WriteStartElement(string.Empty, "Project", @"http://schemas.microsoft.com/developer/msbuild/2003");
            projectXmlWriter.WriteAttributeString("ToolsVersion", "4.0");

            projectXmlWriter.WriteStartElement(@"PropertyGroup");
            projectXmlWriter.WriteStartElement("ProjectGuid");
            projectXmlWriter.WriteString(guid.ToString());
            projectXmlWriter.WriteEndElement();
            projectXmlWriter.WriteEndElement();

            projectXmlWriter.WriteStartElement(@"PropertyGroup");
            projectXmlWriter.WriteStartElement("RootFolder");
            projectXmlWriter.WriteString(".");
            projectXmlWriter.WriteEndElement();
            projectXmlWriter.WriteEndElement();

            projectXmlWriter.WriteStartElement("ItemGroup");
            projectXmlWriter.WriteStartElement("AllFiles");
            projectXmlWriter.WriteAttributeString("Include", @"$(RootFolder)\**\*.uc"); 
            projectXmlWriter.WriteEndElement();
            projectXmlWriter.WriteEndElement();

            projectXmlWriter.WriteStartElement("ItemGroup");
            projectXmlWriter.WriteStartElement("OnlyDirs");
            projectXmlWriter.WriteAttributeString("Include", @"@(AllFiles->'%(Directory)')");
            projectXmlWriter.WriteEndElement();
            projectXmlWriter.WriteEndElement();

            projectXmlWriter.WriteEndElement();


            projectXmlWriter.WriteEndDocument();
            projectXmlWriter.Close();



            var writer = new StreamWriter(Path.Combine(srcFolder, projectName), false, Encoding.Unicode);
            writer.Write(builder);
            writer.Close();

            return guid;
        }

    }
}
