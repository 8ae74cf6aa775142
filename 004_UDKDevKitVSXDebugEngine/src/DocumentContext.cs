using System;
using System.IO;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// A place in a .uc file: the file, its package and class, and a range of zero-based lines.
    /// The game names a class <c>Package.Class</c> and counts lines from one; the editor counts
    /// from zero and the package of a .uc file is the folder above its <c>Classes</c> folder.
    /// </summary>
    internal class DocumentContext : IDebugDocumentContext2
    {
        private readonly string fullPath;
        private readonly uint beginLine;
        private readonly uint endLine;

        public DocumentContext(string fullPath, uint beginLine, uint endLine)
        {
            this.fullPath = fullPath;
            this.beginLine = beginLine;
            this.endLine = endLine;
            ClassName = Path.GetFileNameWithoutExtension(fullPath);
            PackageName = Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(fullPath)));
        }

        /// <summary>
        /// The place the game reports: <c>Package.Class</c> and a one-based line, with the file
        /// found under the source folder as <c>Package\Classes\Class.uc</c>.
        /// </summary>
        public static DocumentContext FromGame(string sourcePath, string classPath, int gameLine)
        {
            string[] names = classPath.Split('.');
            uint line = (uint)Math.Max(gameLine - 1, 0);
            return new DocumentContext(Path.Combine(sourcePath ?? string.Empty, names[0], "Classes", names[names.Length - 1] + ".uc"), line, line);
        }

        public string ClassName { get; private set; }

        public string PackageName { get; private set; }

        /// <summary>
        /// The class as the game names it: <c>Package.Class</c>.
        /// </summary>
        public string ClassPath
        {
            get { return PackageName + "." + ClassName; }
        }

        public string FileName
        {
            get { return Path.GetFileName(fullPath); }
        }

        public uint CurrentDebuggingStatementLine
        {
            get { return beginLine; }
        }

        public bool IsInReange(uint line)
        {
            return line >= beginLine && line <= endLine;
        }

        int IDebugDocumentContext2.GetName(enum_GETNAME_TYPE gnType, out string fileName)
        {
            fileName = gnType == enum_GETNAME_TYPE.GN_BASENAME ? FileName : fullPath;
            return Constants.S_OK;
        }

        int IDebugDocumentContext2.GetLanguageInfo(ref string language, ref Guid languageGuid)
        {
            language = "Unreal Script";
            languageGuid = Guids.guidLanguageUnrealScript;
            return Constants.S_OK;
        }

        int IDebugDocumentContext2.GetStatementRange(TEXT_POSITION[] begin, TEXT_POSITION[] end)
        {
            begin[0].dwLine = beginLine;
            begin[0].dwColumn = 0;
            end[0].dwLine = endLine;
            end[0].dwColumn = 0;
            return Constants.S_OK;
        }

        int IDebugDocumentContext2.GetSourceRange(TEXT_POSITION[] begin, TEXT_POSITION[] end)
        {
            return ((IDebugDocumentContext2)this).GetStatementRange(begin, end);
        }

        int IDebugDocumentContext2.GetDocument(out IDebugDocument2 document)
        {
            document = null;
            return Constants.E_NOTIMPL;
        }

        int IDebugDocumentContext2.EnumCodeContexts(out IEnumDebugCodeContexts2 enumObject)
        {
            enumObject = null;
            return Constants.E_NOTIMPL;
        }

        int IDebugDocumentContext2.Compare(enum_DOCCONTEXT_COMPARE compare, IDebugDocumentContext2[] contexts, uint count, out uint found)
        {
            found = 0;
            return Constants.E_NOTIMPL;
        }

        int IDebugDocumentContext2.Seek(int count, out IDebugDocumentContext2 context)
        {
            context = null;
            return Constants.E_NOTIMPL;
        }
    }
}
