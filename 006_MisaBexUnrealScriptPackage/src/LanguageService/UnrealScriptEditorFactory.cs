/*
 * Declares the package's editor factory under a fixed GUID, adding nothing to the base
 * EditorFactory.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualStudio.Package;


namespace MisaBex.UnrealScriptPackage.LanguageService
{
    [Guid("275BA01B-A900-4e31-92C1-460FB7F20DBA")]
    public class UnrealScriptEditorFactory : EditorFactory
    {
        public UnrealScriptEditorFactory(UnrealScriptPackage package) : base(package)
        {
        }
    }
}
