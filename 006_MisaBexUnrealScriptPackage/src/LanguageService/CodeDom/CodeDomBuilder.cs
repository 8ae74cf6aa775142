using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptParser;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// The project-wide code model: the parse of every file of the project, one entry per file, and
    /// the name tree (Root) over them. The full parse fills it file by file; a buffer that is being
    /// edited replaces its file's entry on every parse. A class name stands for one class: a file
    /// that declares a class already known from another file replaces that file's entry.
    /// </summary>
    public class CodeDomBuilder
    {
        public delegate void ParseErrorDelegate(string file, string message);

        /// <summary>
        /// Raised by Parse for each syntax error, with the message the scanner gives (it ends with
        /// the error's location, "Start: Ln L, Col C (N) - End: Ln L, Col C (N)").
        /// </summary>
        public event ParseErrorDelegate OnParseError;

        private readonly Dictionary<string, FileEntry> files = new Dictionary<string, FileEntry>(StringComparer.OrdinalIgnoreCase);
        private readonly object locker = new object();

        public CodeDomBuilder()
        {
            Root = new NamespaceNode();
        }

        public NamespaceNode Root { get; private set; }

        /// <summary>
        /// Parses one .uc file into the model. Returns true when it parsed without a syntax error; a
        /// file with errors still enters the model as far as the parser recovered.
        /// </summary>
        public bool Parse(string filePath)
        {
            try
            {
                var text = File.ReadAllText(filePath);
                var scanner = new Scanner();
                scanner.SetSource(text, 0);
                var parser = new Parser(scanner);
                parser.Parse();
                bool parsed = parser.Root != null;
                foreach (string error in scanner.Errors.Concat(scanner.SyntaxErrors))
                {
                    parsed = false;
                    OnParseError?.Invoke(filePath, error);
                }
                if (parser.Root != null)
                {
                    var elements = new List<BaseElement>();
                    parser.Root.BuildInfrustructure(elements);
                    Register(filePath, parser.Root, elements, text);
                }
                return parsed;
            }
            catch (Exception ex)
            {
                OnParseError?.Invoke(filePath, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the file's entry with the parse of an edited buffer; elements is the list
        /// BuildInfrustructure filled from the parser's root.
        /// </summary>
        public void RegisterParsedCodeInDOM(string filePath, Scanner scanner, Parser parser, List<BaseElement> elements)
        {
            Register(filePath, parser.Root, elements, scanner.Buffer != null ? scanner.Buffer.GetString(0, int.MaxValue) : null);
        }

        /// <summary>
        /// The innermost element of the file at the zero-based editor line and the column; null when
        /// the file is not in the model.
        /// </summary>
        public BaseElement FindClosedDomElementByLineColumn(string file, int line, int col)
        {
            var entry = GetEntry(file);
            return entry != null ? entry.Positions.FindClosestDomElementByLineColumn(line + 1, col) : null;
        }

        /// <summary>
        /// The root element (the compile unit) of the file; null when the file is not in the model.
        /// </summary>
        public BaseElement GetRootElementByFullFilePath(string file)
        {
            var entry = GetEntry(file);
            return entry != null ? entry.Root : null;
        }

        /// <summary>
        /// The comment lines right above the line the element starts on, top line first, trimmed;
        /// a line inside a block comment that starts with '*' is given as " *...". A line that is
        /// neither a comment nor inside one ends the comment.
        /// </summary>
        public IEnumerable<string> FindCommentUpLine(string fileName, BaseElement element)
        {
            var result = new List<string>();
            var entry = GetEntry(fileName);
            if (entry == null || element == null || element.CurrentLocationSpan == null)
            {
                return result;
            }
            bool inBlock = false;
            for (int i = Math.Min(element.CurrentLocationSpan.StartLine - 2, entry.Lines.Length - 1); i >= 0; i--)
            {
                var line = entry.Lines[i].Trim();
                if (inBlock)
                {
                    inBlock = !line.StartsWith("/*");
                }
                else if (line.EndsWith("*/"))
                {
                    inBlock = !line.StartsWith("/*");
                }
                else if (!line.StartsWith("//"))
                {
                    break;
                }
                result.Insert(0, line.StartsWith("*") && !line.StartsWith("*/") ? " " + line : line);
            }
            return result;
        }

        private FileEntry GetEntry(string file)
        {
            lock (locker)
            {
                FileEntry entry;
                return file != null && files.TryGetValue(file, out entry) ? entry : null;
            }
        }

        private void Register(string filePath, BaseElement root, List<BaseElement> elements, string text)
        {
            lock (locker)
            {
                Unregister(filePath);
                var entry = new FileEntry
                {
                    Root = root,
                    Positions = new PositionsElements(elements),
                    Lines = (text ?? string.Empty).Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None)
                };
                var compileUnit = root as CompileUnit;
                var className = compileUnit.GetClassName();
                if (compileUnit != null)
                {
                    compileUnit.Tag = new ClassNodeInfo(filePath);
                }
                if (className != null)
                {
                    var known = Root.GetLocalNamespaceNode(className.Name);
                    if (known != null && known.FirstCompileUnitElement != null)
                    {
                        Unregister(known.FirstCompileUnitElement.GetFileNameFromTag());
                    }
                    var classNode = Add(entry, Root, className.Name, compileUnit);
                    AddDeclarations(entry, classNode, compileUnit.CodeBody);
                }
                files[filePath] = entry;
            }
        }

        /// <summary>
        /// Registers the structs, enums, enum members and consts of a class or struct body under
        /// the root and under the node of the class or struct that declares them.
        /// </summary>
        private void AddDeclarations(FileEntry entry, NamespaceNode container, CodeDeclarations body)
        {
            if (body == null || body.Items == null)
            {
                return;
            }
            foreach (var statement in body.Items)
            {
                var structStatement = statement as StructDeclarationStatement;
                var enumStatement = statement as EnumDeclarationStatement;
                if (structStatement != null || enumStatement != null || statement is ConstDeclarationStatement)
                {
                    var name = statement.GetNamespace();
                    Add(entry, Root, name, statement);
                    var node = Add(entry, container, name, statement);
                    if (structStatement != null && structStatement.Struct != null && node != null)
                    {
                        AddDeclarations(entry, node, structStatement.Struct.VariableDeclarations);
                    }
                }
                if (enumStatement != null && enumStatement.Enum != null && enumStatement.Enum.Members != null)
                {
                    foreach (EnumMember member in enumStatement.Enum.Members.Items)
                    {
                        Add(entry, Root, member.GetNamespace(), member);
                        Add(entry, container, member.GetNamespace(), member);
                    }
                }
            }
        }

        private static NamespaceNode Add(FileEntry entry, NamespaceNode parent, string name, BaseElement element)
        {
            if (parent == null || string.IsNullOrEmpty(name))
            {
                return null;
            }
            var node = parent.Add(name, element);
            entry.Registrations.Add(new KeyValuePair<NamespaceNode, BaseElement>(node, element));
            return node;
        }

        private void Unregister(string filePath)
        {
            FileEntry entry;
            if (filePath == null || !files.TryGetValue(filePath, out entry))
            {
                return;
            }
            // Children were registered after their parents, so they go first.
            for (int i = entry.Registrations.Count - 1; i >= 0; i--)
            {
                entry.Registrations[i].Key.Remove(entry.Registrations[i].Value);
            }
            files.Remove(filePath);
        }

        private class FileEntry
        {
            public BaseElement Root;
            public PositionsElements Positions;
            public string[] Lines;
            public readonly List<KeyValuePair<NamespaceNode, BaseElement>> Registrations = new List<KeyValuePair<NamespaceNode, BaseElement>>();
        }
    }
}
