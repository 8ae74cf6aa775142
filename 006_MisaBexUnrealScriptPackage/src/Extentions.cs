/*
 * Static extension helpers for an UnrealScript Visual Studio package: building Error List tasks
 * that navigate back to source, walking the parsed UnrealScript syntax tree, reading class
 * specifiers, and converting parser locations and syntax-error text into Visual Studio TextSpans.
 * The tree walkers share one pattern: each CodeStatement is tested against known declaration types
 * with `as`, the matching element is added to a result list or dictionary, and states (and, for
 * outlining, structs) are walked recursively. The variable lookups start at any element and climb
 * the Parent chain to the nearest class body or function, then read its declarations. Defining
 * DEBUG here keeps the Debug.Fail calls below compiled into the build.
 */
#define DEBUG 

using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Shell;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptDomainObjectModel.Variable;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using Debug = System.Diagnostics.Debug;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using Microsoft.VisualStudio.Project;
using System;
using Microsoft.VisualStudio.Shell.Interop;


namespace MisaBex.UnrealScriptPackage
{
    /// <summary>
    /// Stateless extension methods; none of them keep data between calls, so they can be used from
    /// any caller that owns the objects passed in.
    /// </summary>
    public static class Extentions
    {
        #region error list provider task managment

        /// <summary>
        /// Builds the task with CreateErrorTask and adds it to the provider's Tasks, which is what
        /// makes it appear in the Error List.
        /// </summary>
        public static void AddNewTaskTo(this ErrorListProvider errorListProvider, ProjectNode projectNode,
            string file,
            int line, int column, string errorMessage, TaskCategory taskCategory, TaskErrorCategory taskErrorCategory)
        {
            ErrorTask errTask = CreateErrorTask(errorListProvider, projectNode, file, line, column, errorMessage,
                taskCategory, taskErrorCategory);
            errorListProvider.Tasks.Add(errTask);
        }
        /// <summary>
        /// Only builds the task; it is not added anywhere, so callers that use this directly must
        /// add it to a provider themselves. Line and column are stored exactly as given, with no
        /// conversion.
        /// </summary>
        public static ErrorTask CreateErrorTask(ErrorListProvider errorListProvider, ProjectNode projectNode, string file, int line, int column,
            string errorMessage, TaskCategory taskCategory, TaskErrorCategory taskErrorCategory)
        {
            ErrorTask errTask = new ErrorTask();

            // Set the line number and column number within the file.
            errTask.Line = line;
            errTask.Column = column;

            // Set the text of the error message.
            errTask.Text = errorMessage;

            // Task has a Category property for grouping errors by who generated them into categories.
            errTask.Category = taskCategory;

            // The error category sets the severity shown for the entry, while Category above only
            // groups entries by source.
            errTask.ErrorCategory = taskErrorCategory;

            // Save the document in the task so we can navigate back there
            // when the user double-clicks (or presses Enter) on the error message.
            errTask.Document = file;

            // Enable the user to delete the task from the list.
            errTask.CanDelete = true;

            // IsDocumentInProject takes the priority as a one-element array.
            VSDOCUMENTPRIORITY[] priority = new VSDOCUMENTPRIORITY[1];
            priority[0] = VSDOCUMENTPRIORITY.DP_Standard;
            // With no project node the task keeps no hierarchy item and still navigates through
            // its Document path.
            if (projectNode != null)
            {
                uint projectItemId;
                int found;
                // The item is linked only when the call succeeds and found is positive, meaning
                // the file belongs to this project.
                if (projectNode.IsDocumentInProject(file, out found, priority, out projectItemId) == VSConstants.S_OK && found > 0)
                {
                    errTask.HierarchyItem = projectNode.NodeFromItemId(projectItemId);                   
                }                               
            }

            // Hook up navigation handler.
            errTask.Navigate += delegate (object sender, EventArgs e)
            {
                // Sender is checked because the handler has no other typed access to the task that
                // raised the event.
                ErrorTask task = sender as ErrorTask;
                if (task != null)
                {
                    errorListProvider.Navigate(task, VSConstants.LOGVIEWID_Code);
                    // Records a tracking event after each navigation.
                    MyGoogleAnalitics.SafeTrackEvent("Project", "NavigateToError", "Navigate To Error", 1);
                }
            };
            
            return errTask;
        }
        #endregion
        #region outlining

        /// <summary>
        /// Returns a flat list in document order in which nested members follow their container,
        /// such as a state and then its functions. A null unit or a missing body gives an empty
        /// list, not null.
        /// </summary>
        public static IList<BaseElement> FindAllOutliningElements(this CompileUnit compileUnitElement)
        {
            List<BaseElement> result = new List<BaseElement>();
            if (compileUnitElement == null)
                return result;
            CodeDeclarations codeDeclarations = compileUnitElement.CodeBody;
            if (codeDeclarations?.Items == null)
                return result;
            FindAllOutliningElements(result, codeDeclarations.Items);                
            return result;
        }
        /// <summary>
        /// The list parameter collects every kind of outlined element, not only functions.
        /// Statement kinds not tested below, such as variables and constants, are skipped.
        /// </summary>
        static void FindAllOutliningElements(List<BaseElement> functions, IList<CodeStatement> statements)
        {
            if (statements == null) return;
            foreach (CodeStatement codeStatement in statements)
            {
                FunctionDeclarationStatement functionDeclarationStatement = codeStatement as FunctionDeclarationStatement;
                if (functionDeclarationStatement != null)
                {
                    // The inner declaration is added, not its statement wrapper, so the region
                    // comes from the declaration's own location.
                    functions.Add(functionDeclarationStatement.FunctionDeclaration);
                    continue;
                }

                EnumDeclarationStatement enumDeclarationStatement = codeStatement as EnumDeclarationStatement;
                if (enumDeclarationStatement != null)
                {
                    functions.Add(enumDeclarationStatement.Enum);
                    continue;
                }

                StructDeclarationStatement structDeclarationStatement = codeStatement as StructDeclarationStatement;
                if (structDeclarationStatement != null)
                {
                    // The struct is added first and its member declarations follow, so a nested
                    // struct or enum inside it gets its own region.
                    functions.Add(structDeclarationStatement.Struct);
                    if (structDeclarationStatement.Struct.VariableDeclarations != null)
                    {
                        FindAllOutliningElements(functions, structDeclarationStatement.Struct.VariableDeclarations.Items);
                    }
                    continue;
                }

                StateDeclarationStatement stateDeclarationStatement = codeStatement as StateDeclarationStatement;
                if (stateDeclarationStatement != null)
                {
                    // Unlike functions, enums and structs, a state is added as the statement
                    // itself, and its inner statements are walked for functions and other regions.
                    functions.Add(stateDeclarationStatement);
                    if (stateDeclarationStatement.Statements != null)
                    {
                        FindAllOutliningElements(functions, stateDeclarationStatement.Statements.Items);
                    }
                    continue;
                }

                DefaultProperties defaultPropertiesDeclaration = codeStatement as DefaultProperties;
                if (defaultPropertiesDeclaration != null)
                {
                    functions.Add(defaultPropertiesDeclaration);
                    continue;
                }

                StructDefaultProperties structDefaultPropertiesDeclaration = codeStatement as StructDefaultProperties;
                if (structDefaultPropertiesDeclaration != null)
                {
                    functions.Add(structDefaultPropertiesDeclaration);
                    continue;
                }

                // Cpptext blocks are outlined as well; none of these last three kinds are walked
                // further.
                CppText cppDeclaration = codeStatement as CppText;
                if (cppDeclaration != null)
                {
                    functions.Add(cppDeclaration);
                    continue;
                }
            }
        }
        #endregion
        #region global members
        /// <summary>
        /// Climbs from element through Parent until it reaches a CodeDeclarations (or a compile
        /// unit, whose CodeBody is used), then collects each global variable name from that body
        /// only. For example, starting at an expression inside a function, the walk passes the
        /// function and stops at the class body. The SortedDictionary keeps names in order, and a
        /// repeated name keeps the last declaration. No class body on the path yields an empty
        /// dictionary.
        /// </summary>
        public static IDictionary<string, BaseElement> GetAllGlobalVariables(this BaseElement element)
        {
            IDictionary<string, BaseElement> result = new SortedDictionary<string, BaseElement>();
            BaseElement containingClass = element;
            do
            {
                CompileUnit compileUnit = containingClass as CompileUnit;
                if (compileUnit != null)
                {
                    containingClass = compileUnit.CodeBody;
                }
                CodeDeclarations codeDeclarations = containingClass as CodeDeclarations;
                if (codeDeclarations != null)
                {
                    foreach (CodeStatement codeStatement in codeDeclarations.Items)
                    {
                        GlobalVariableDeclarationStatement globalVariableDeclarationStatement = codeStatement as GlobalVariableDeclarationStatement;
                        if (globalVariableDeclarationStatement != null)
                        {
                            foreach (VariableIdentifier name in globalVariableDeclarationStatement.VariableDeclaration.Variables.Items)
                            {
                                result[name.Identifier.ToString()] = name;
                            }
                        }
                        
                    }
                    // Only the first class body found is read; the walk ends here.
                    break;
                }

                // A compile unit without a code body leaves nothing to walk up from.
                containingClass = containingClass?.Parent;
            } while (containingClass != null);
            return result;
        }
        #endregion
        #region local members
        /// <summary>
        /// Climbs from element to the nearest function and returns its parameters followed by the
        /// locals declared directly in its body, sorted by name. Because locals are written after
        /// parameters, a local with a parameter's name replaces it. If no enclosing function is
        /// found the dictionary is empty.
        /// </summary>
        public static IDictionary<string, BaseElement> GetAllLocalVariables(this BaseElement element)
        {
            IDictionary<string, BaseElement> result = new SortedDictionary<string, BaseElement>();            
            BaseElement containingFunction = element;
            do
            {
                FunctionDeclarationStatement functionDeclarationStatement = containingFunction as FunctionDeclarationStatement;
                if (functionDeclarationStatement != null)
                {
                    // A function statement is unwrapped so the declaration below can read its
                    // Parameters and Statements.
                    containingFunction = functionDeclarationStatement.FunctionDeclaration;
                }

                
                BaseFunctionDeclaration function = containingFunction as BaseFunctionDeclaration;
                if (function != null)
                {
                    if (function.Parameters != null)
                    {
                        foreach (FunctionParameter parameter in function.Parameters.Items)
                        {
                            result[parameter.Identifier.ToString()] = parameter;
                        }
                    }

                    if (function.Statements != null)
                    {
                        foreach (CodeStatement statement in function.Statements.Items)
                        {
                            LocalVariableDeclarationStatement localVariableDeclarationStatement = statement as LocalVariableDeclarationStatement;
                            if (localVariableDeclarationStatement != null)
                            {
                                foreach (VariableIdentifier variable in localVariableDeclarationStatement.VariableDeclaration.Variables.Items)
                                {
                                    result[variable.Identifier.ToString()] = variable;
                                }
                            }
                           
                        }
                    }
                    // Only the innermost enclosing function is read.
                    break;
                }

                containingFunction = containingFunction.Parent;
            } while (containingFunction != null);
            return result;
        }
        #endregion

        /// <summary>
        /// Returns the declared class name when the unit's declaration is class-like, otherwise
        /// null.
        /// </summary>
        public static Identifier GetClassName(this CompileUnit compileUnit)
        {
            if (compileUnit != null)
            {
                ClassKindDeclaration d = compileUnit.CodeDeclaration as ClassKindDeclaration;
                if (d != null)
                {
                    return d.Name;
                }
            }
            return null;
        }
        /// <summary>
        /// Dispatches by element kind: a compile unit reads its class's extends specifier, and a
        /// struct reads the parameter of its class specifier. Any other element, or a missing
        /// struct or specifier, gives null.
        /// </summary>
        public static MultiPartIdentifier GetExtendsForClass(this BaseElement baseElement)
        {
            CompileUnit u = baseElement as CompileUnit;
            if (u != null)
            {
                // Because u is typed CompileUnit, overload resolution picks the CompileUnit
                // overload below, so this is not a recursive call.
                return GetExtendsForClass(u);
            }
            StructDeclarationStatement sd = baseElement as StructDeclarationStatement;
            if (sd != null && sd.Struct != null && sd.Struct.ClassSpecifier != null)
            {
                // The `as` cast gives null when the specifier parameter is not a
                // MultiPartIdentifier.
                return sd.Struct.ClassSpecifier.Parameter as MultiPartIdentifier;
            }
            return null;
        }

        /// <summary>
        /// Returns the parameter of the first extends specifier; later ones are ignored. A
        /// class-like unit with no specifiers or no extends gives null without a debug failure.
        /// </summary>
        public static MultiPartIdentifier GetExtendsForClass(this CompileUnit compileUnit)
        {            
            if (compileUnit != null)
            {
                ClassKindDeclaration d = compileUnit.CodeDeclaration as ClassKindDeclaration;
                if (d != null)
                {
                    if (d.Specifiers == null)
                        return null;
                    foreach (ClassSpecifier c in d.Specifiers.Items)
                    {
                        if (c.Type == ClassSpecifierTypes.CSPEC_Extends)
                        {
                            return c.Parameter as MultiPartIdentifier;
                        }
                    }
                    return null;

                }
            }
            // Reached only for a null unit or a non-class declaration; the failure is reported
            // through the debug listeners and null is still returned.
            Debug.Fail("wrong scope class.");
            return null;
        }

        /// <summary>
        /// An iterator, so nothing runs, including the Debug.Fail below, until the result is
        /// enumerated. Yields one entry per dependson specifier, and an entry is null when its
        /// parameter is not an Identifiers.
        /// </summary>
        public static IEnumerable<Identifiers> GetDependsOnForClass(this CompileUnit compileUnit)
        {

            if (compileUnit != null)
            {
                ClassKindDeclaration d = compileUnit.CodeDeclaration as ClassKindDeclaration;
                if (d != null)
                {
                    if (d.Specifiers == null)
                        yield break;
                    foreach (ClassSpecifier c in d.Specifiers.Items)
                    {
                        if (c.Type == ClassSpecifierTypes.CSPEC_DependsOn)
                        {
                            yield return c.Parameter as Identifiers;
                        }
                    }
                    yield break;
                }
            }
            // Reached only when the unit is null or not class-like, after which the sequence
            // simply ends empty.
            Debug.Fail("wrong scope class.");            
        }
        /// <summary>
        /// Same lazy iteration as GetDependsOnForClass, but for implements specifiers, with the
        /// same null entries and debug failure.
        /// </summary>
        public static IEnumerable<Identifiers> GetImplementsForClass(this CompileUnit compileUnit)
        {

            if (compileUnit != null)
            {
                ClassKindDeclaration d = compileUnit.CodeDeclaration as ClassKindDeclaration;
                if (d != null)
                {
                    if (d.Specifiers == null)
                        yield break;
                    foreach (ClassSpecifier c in d.Specifiers.Items)
                    {
                        if (c.Type == ClassSpecifierTypes.CSPEC_Implements)
                        {
                            yield return c.Parameter as Identifiers;
                        }
                    }
                    yield break;
                }
            }
            Debug.Fail("wrong scope class.");            
        }

        /// <summary>
        /// Takes the package name from a path whose containing folder is named Classes, compared
        /// case-insensitively. For example, "C:\Src\MyPkg\Classes\Foo.uc" splits its directory into
        /// ["C:", "Src", "MyPkg", "Classes"] and returns "MyPkg". Any other layout returns an empty
        /// string.
        /// </summary>
        public static string GetFileNamespace(this string filePath)
        {
            string[] dirs = Path.GetDirectoryName(filePath).Split(Path.DirectorySeparatorChar);
            if (dirs != null && dirs.Length > 1 && String.Compare(dirs[dirs.Length-1], "Classes", true) == 0)
                return dirs[dirs.Length-2];
            return string.Empty;
        }

        /// <summary>
        /// The file path comes from a ClassNodeInfo stored in the element's Tag; a null element or
        /// any other tag gives an empty string.
        /// </summary>
        public static string GetFileNameFromTag(this BaseElement element)
        {
            if (element == null) return string.Empty;
            ClassNodeInfo ni = element.Tag as ClassNodeInfo;
            if (ni != null)
                return ni.FilePath;           
            return string.Empty;
        }
        #region scope

        /// <summary>
        /// Collects the members declared in a class scope, reading the body through
        /// GetCodeDeclarations. Unlike outlining, struct members are not walked, global variable
        /// statements are expanded into their nested elements, constants are included, and default
        /// properties and cpptext are left out. A null element or body gives an empty list.
        /// </summary>
        public static IList<BaseElement> FindScopeElements(this BaseElement compileUnitElement)
        {
            List<BaseElement> result = new List<BaseElement>();
            if (compileUnitElement == null)
                return result;
            CodeDeclarations codeDeclarations = compileUnitElement.GetCodeDeclarations();
            if (codeDeclarations?.Items == null)
                return result;
            FindScopeElements(codeDeclarations.Items, result);
            return result;
        }

        static void FindScopeElements(IList<CodeStatement> statements, List<BaseElement> innerMembers)
        {
            if (statements == null) return;
            foreach (CodeStatement codeStatement in statements)
            {
                FunctionDeclarationStatement functionDeclarationStatement = codeStatement as FunctionDeclarationStatement;
                if (functionDeclarationStatement != null)
                {
                    innerMembers.Add(functionDeclarationStatement.FunctionDeclaration);
                    continue;
                }

                EnumDeclarationStatement enumDeclarationStatement = codeStatement as EnumDeclarationStatement;
                if (enumDeclarationStatement != null)
                {
                    innerMembers.Add(enumDeclarationStatement.Enum);
                    continue;
                }

                StructDeclarationStatement structDeclarationStatement = codeStatement as StructDeclarationStatement;
                if (structDeclarationStatement != null)
                {
                    innerMembers.Add(structDeclarationStatement.Struct);
                    continue;
                }

                StateDeclarationStatement stateDeclarationStatement = codeStatement as StateDeclarationStatement;
                if (stateDeclarationStatement != null)
                {
                    innerMembers.Add(stateDeclarationStatement);
                    if (stateDeclarationStatement.Statements != null)
                    {
                        // A state's inner declarations are added after the state itself, so they
                        // appear in the same flat list.
                        FindScopeElements(stateDeclarationStatement.Statements.Items, innerMembers);
                    }
                    continue;
                }

                GlobalVariableDeclarationStatement globalVariableDeclarationStatement = codeStatement as GlobalVariableDeclarationStatement;
                if (globalVariableDeclarationStatement != null)
                {
                    // A global variable statement contributes whatever elements it reports as
                    // nested, rather than the statement itself.
                    innerMembers.AddRange(globalVariableDeclarationStatement.GetNestedElements());
                    continue;
                }

                ConstDeclarationStatement constDeclarationStatement = codeStatement as ConstDeclarationStatement;
                if (constDeclarationStatement != null)
                {
                    // Constants are added as the statement itself.
                    innerMembers.Add(constDeclarationStatement);
                    continue;
                }
            }
        }
        #endregion

        #region "Source line/column"
        /// <summary>
        /// Increment the value by 1
        /// </summary>
        /// <param name="value">The input value</param>
        /// <returns>The value + 1</returns>
        public static int OneBased(this int value)
        {
            // Reverses the minus one applied to line numbers in GetTextSpan when a one-based line
            // is needed again.
            return value + 1;
        }

        public static TextSpan GetTextSpan(this BaseElement baseElement)
        {
            // A null element gives a default span with every field zero.
            return baseElement != null ? baseElement.CurrentLocationSpan.GetTextSpan() : new TextSpan();
        }

        /// <summary>
        /// Parser lines are moved down by one to the zero-based lines of TextSpan, while columns
        /// are copied unchanged. For example, StartLine 10 and StartColumn 4 become iStartLine 9
        /// and iStartIndex 4. A null location gives an all-zero span.
        /// </summary>
        public static TextSpan GetTextSpan(this ILexLocationEx currentLocationSpan)
        {
            var result = new TextSpan();
            if (currentLocationSpan != null)
            {
                result.iStartIndex = currentLocationSpan.StartColumn;
                result.iStartLine = currentLocationSpan.StartLine - 1;
                result.iEndIndex = currentLocationSpan.EndColumn;
                result.iEndLine = currentLocationSpan.EndLine - 1;
            }
            return result;
        }

        public static int CompareTo(this TextSpan source, TextSpan other)
        {
            int result = source.iStartLine.CompareTo(other.iStartLine);
            if (result != 0)
                return result;
            result = source.iStartIndex.CompareTo(other.iStartIndex);
            if (result != 0)
                return result;
            result = source.iEndLine.CompareTo(other.iEndLine);
            if (result != 0)
                return result;
            return source.iEndIndex.CompareTo(other.iEndIndex);
        }
        #endregion

        /// <summary>
        /// Drops the location suffix that starts at " Start:". For example, "syntax error Start: Ln
        /// 3, Col 1 (20) - End: ..." becomes "syntax error"; a message without it is returned
        /// unchanged.
        /// </summary>
        public static string CleanMessage(this string msg)
        {
            int pos = msg.IndexOf(" Start:");
            if (pos >= 0)
            {
                return msg.Substring(0, pos);
            }
            return msg;
        }

        /// <summary>
        /// Reads the location from the suffix that CleanMessage removes. For example, "bad token
        /// Start: Ln 5, Col 2 (40) - End: Ln 5, Col 7 (45)" gives iStartLine 4, iStartIndex 2,
        /// iEndLine 4, iEndIndex 7. Lines become zero-based and columns stay as written, and the
        /// numbers in parentheses are matched but not used.
        /// </summary>
        public static TextSpan GetSpanFromSyntaxErrorMsg(this string msg)
        {
            try
            {
                // The leading ".+" needs at least one character before "Start:", so a message that
                // begins with the location does not match.
                Regex r = new Regex(@".+Start:\sLn\s(\d+),\sCol\s(\d+)\s\((\d+)\)\s-\sEnd:\sLn\s(\d+),\sCol\s(\d+)\s\((\d+)\).*");
                MatchCollection matches = r.Matches(msg);
                if (matches.Count > 0)
                {
                    Match m = matches[0];
                    
                    return new TextSpan
                    {
                        iStartLine = int.Parse(m.Groups[1].Value) - 1,
                        iStartIndex = int.Parse(m.Groups[2].Value),
                        iEndLine = int.Parse(m.Groups[4].Value) - 1,
                        iEndIndex = int.Parse(m.Groups[5].Value)
                    };
                }
            }
            catch (Exception)
            {
            }
            // Reached when nothing matches or when parsing throws, for example a number too large
            // for int, and gives an all-zero span.
            return new TextSpan();
        }
        /// <summary>
        /// Rebuilds the buffer's text line by line while the buffer is locked, so its content
        /// cannot change during the read. Each line is followed by Environment.NewLine, so two
        /// lines "a" and "b" give "a", a newline, "b" and a newline; the buffer's own line endings
        /// are not kept and a newline is added after the last line.
        /// </summary>
        public static System.Text.StringBuilder GetText(this IVsTextLines textLines)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            // Any failing HRESULT here or inside the loop throws, so callers get an exception
            // rather than partial text.
            ErrorHandler.ThrowOnFailure(textLines.LockBufferEx(0));
            try
            {
                int lineCount;
                ErrorHandler.ThrowOnFailure(textLines.GetLineCount(out lineCount));
                for (int i = 0; i < lineCount; i++)
                {
                    int lineLength;
                    ErrorHandler.ThrowOnFailure(textLines.GetLengthOfLine(i, out lineLength));
                    string line;
                    ErrorHandler.ThrowOnFailure(textLines.GetLineText(i, 0, i, lineLength, out line));
                    result.Append(line);
                    result.AppendLine();
                }
            }
            finally
            {
                // The unlock runs in finally so the buffer is released even when a read throws.
                textLines.UnlockBufferEx(0);
            }
            return result;
        }

        /// <summary>
        /// Descends one namespace level for each segment, matching on the segment's ToString. No
        /// segments gives the starting node back, and a missing level gives null.
        /// </summary>
        public static NamespaceNode GetNavigationNode(this NamespaceNode node, IEnumerable<BaseElement> segments)
        {
            var result = node;
            foreach (var segment in segments)
            {
                result = result.GetLocalNamespaceNode(segment.ToString());
                if (result == null) break; // stop if somewhere along the path no matching node was found
            }
            return result;
        }
    }
}
