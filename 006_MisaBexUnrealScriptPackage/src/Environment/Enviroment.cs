/*
 * Locates the UDK folders the package works with, and lets the user pick one when none is known.
 * Udk first reads a path saved under the current-user registry key, then derives one from the
 * machine-wide install path, and only then prompts. The prompt uses WPF message boxes and a
 * WinForms folder browser, and it saves the choice under the current-user key. FileFolderIterator
 * walks a folder tree and reports its folders and matching files through callbacks.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio;
using System.Xml.XPath;
using Microsoft.Win32;
using System.Windows;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;


namespace MisaBex.UnrealScriptPackage.Environment
{
    /// <summary>
    /// A depth-first walker that reports through optional callbacks. Any callback left null is
    /// skipped, so callers set only the ones they need.
    /// </summary>
    class FileFolderIterator
    {
        public FileFolderIterator()
        {
        }

        internal Action<string> OnFile { get; set; }

        internal Action<string> OnFolderBegin { get; set; }

        internal Action<string> OnFolderEnd { get; set; }


        /// <summary>
        /// It visits every subfolder before listing the folder's own files, and calls OnFolderBegin
        /// before and OnFolderEnd after each subfolder's contents. Folders are reported even when
        /// they hold no file matching pattern, because only files are filtered. A missing root
        /// produces no callbacks.
        /// </summary>
        internal void Scan(string folderName, string pattern = "*.uc")
        {
            if (!Directory.Exists(folderName))
                return;

            foreach (var dir in Directory.EnumerateDirectories(folderName))
            {
                if (OnFolderBegin != null)
                    OnFolderBegin(dir);

                Scan(dir, pattern);

                if (OnFolderEnd != null)
                    OnFolderEnd(dir);
            }

            foreach (var file in Directory.EnumerateFiles(folderName, pattern))
            {
                if (OnFile != null)
                {
                    OnFile(file);
                }
            }
        }
    }

    public class Udk
    {
        static string srcFolderEndings = @"Development\Src";
        static string srcWin32FolderEndings = @"Binaries\Win32";

        /// <summary>
        /// Returns an empty string when either the key or the value is absent, and callers treat
        /// empty as "not set".
        /// </summary>
        public static string GetCurrentUserValue(string valueName)
        {
            var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Example Vendor");

            if (key != null)
            {
                var obj = key.GetValue(valueName);
                key.Close();
                if (obj != null)
                {
                    return obj.ToString();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// The machine-wide install path. When it is missing, an error box is shown before
        /// returning empty, so callers must not show a second message for that case; a caller
        /// with a message of its own passes false.
        /// </summary>
        public static string GetExeFolder(bool reportMissing = true)
        {
            var key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Example Vendor");
            if (key != null)
            {
                var obj = key.GetValue("UDKPath");
                key.Close();
                if (obj != null)
                {
                    return obj.ToString();
                }
            }
            if (reportMissing)
                ShowPathNotFound();
            return String.Empty;
        }

        /// <summary>
        /// Kept out of GetExeFolder, so that finding a set path needs no WPF (which a runtime without
        /// it loads when it compiles the method that names a WPF type).
        /// </summary>
        static void ShowPathNotFound()
        {
            var msg = "Could not find UDK folder path. Please uninstall the program and install it again";
            var caption = "UDK Folder Path";
            MessageBoxButton button = MessageBoxButton.OK;
            MessageBoxImage icon = MessageBoxImage.Error;
            MessageBox.Show(msg, caption, button,icon);
        }

        /// <summary>
        /// The path the user saved wins, then the one derived from the machine install, then a
        /// prompt. It passes false so the missing-install error box is not shown before the prompt.
        /// </summary>
        public static string GetSourceFolder()
        {
            var valueName = "UDKPath";
            var folder = GetCurrentUserValue(valueName);
            if (!string.IsNullOrEmpty(folder))
                return (folder);

            var folderFromRegister = GetExeFolder(false);

            if (!string.IsNullOrEmpty(folderFromRegister))
            {
                // The trailing backslash makes the cut below a fixed length, and the cut assumes
                // the machine path ends in Binaries\Win32. For example, C:\UDK\Binaries\Win32
                // becomes C:\UDK\Binaries\Win32\. Dropping 14 + 1 characters leaves C:\UDK\, which
                // gives C:\UDK\Development\Src.
                var path = folderFromRegister.EndsWith(@"\") ? folderFromRegister : folderFromRegister + @"\"; 

                return path.Substring(0, path.Length - srcWin32FolderEndings.Length - 1) + srcFolderEndings;
            }

            return RequestFolderPathAndSaveToRegister(valueName, srcFolderEndings);
        }


        /// <summary>
        /// Climbs two levels from the source folder and appends UDKGame\Config, so
        /// C:\UDK\Development\Src yields C:\UDK\UDKGame\Config.
        /// </summary>
        public static string GetIniFolder()
        {
            return Path.Combine(Directory.GetParent(Directory.GetParent(Path.Combine(GetSourceFolder())).FullName).FullName, @"UDKGame\Config");
        }


        /// <summary>
        /// On Yes it keeps showing a folder browser until an existing folder is picked or the user
        /// declines. No, Cancel, a closed browser or a key that cannot be created all fall through
        /// to a fixed default path ending in endsWith, which is not saved.
        /// </summary>
        static string RequestFolderPathAndSaveToRegister(string valueName, string endsWith)
        {
            string msg = string.Format("You have not specified the UDK folder yet{0}. Do you want to do it now?",
                string.IsNullOrEmpty(endsWith) ? string.Empty : " (" + endsWith + ")");
            string caption = "UDK Folder Path";
            MessageBoxButton button = MessageBoxButton.YesNoCancel;
            MessageBoxImage icon = MessageBoxImage.Exclamation;

            MessageBoxResult result = MessageBox.Show(msg, caption, button, icon);


            if (result == MessageBoxResult.Yes)
            {

                while (true)
                {
                    FolderBrowserDialog dialog = new FolderBrowserDialog();

                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        var path = dialog.SelectedPath;
                        // The case-insensitive check accepts either the UDK root or the target
                        // folder itself. Picking C:\UDK gives C:\UDK\Development\Src, and picking
                        // that folder directly leaves it unchanged.
                        if (!path.EndsWith(endsWith, true, null))
                        {
                            path = Path.Combine(path, endsWith);
                        }
                        if (Directory.Exists(path))
                        {
                            // Saved under the same value GetCurrentUserValue reads, so later calls
                            // return it without prompting.
                            var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Example Vendor", RegistryKeyPermissionCheck.ReadWriteSubTree);
                            if (key == null)
                            {
                                key = Registry.CurrentUser.CreateSubKey("SOFTWARE\\Example Vendor", RegistryKeyPermissionCheck.ReadWriteSubTree);
                                if (key == null)
                                {
                                    MessageBox.Show("Could not save folder selection.");
                                    break;
                                }
                            }
                            key.SetValue(valueName, path, RegistryValueKind.String);
                            key.Close();

                            return path;
                        }

                        // Reached when the combined path does not exist. Yes reopens the browser,
                        // and any other answer leaves the loop.
                        msg = "Could not find \"" + endsWith + "\" folder. Do you want to select folder again?";
                        caption = "UDK Folder Path";
                        button = MessageBoxButton.YesNoCancel;
                        icon = MessageBoxImage.Exclamation;
                        result = MessageBox.Show(msg, caption, button, icon);
                        if (result == MessageBoxResult.Yes)
                            continue;

                    }
                    break;
                }
            }

            return @"C:\UDK\UDK-2011-06\" + endsWith;
        }

        
    }
}
