/*
 * Answers editor language-service requests for UnrealScript source by walking the parsed code
 * model: go to definition or declaration, find all references, tooltip help, brace matching,
 * outlining and completion lists. A request starts by mapping a caret position to the nearest
 * model element through FindElement. ResolveForNavigation then lifts that element to the construct
 * worth navigating from, and IsNavigable sorts it into a type, member-access or expression lookup.
 * CreateNavigationContextToNavigate packs the element, the name to search and the starting
 * namespace into a NavigationContext, which the matching helper turns into a target node.
 * Completion methods filter names by a case-insensitive prefix and follow each class's extends
 * chain through FindTypeDeclaration. Every lookup reads the one CodeDomBuilder passed to the
 * constructor, whose Root nodes are scanned for classes and global types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.TextManager.Interop;
using Microsoft.VisualStudio.Package;
using MisaBex.UnrealScriptPackage.Interfaces;
using System.Diagnostics;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptPackage.LanguageService.Snippets;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Variable;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptParser;
using MisaBex.UnrealScriptPackage.LanguageService.AutoComplete;
using MisaBex.UnrealScriptPackage.LanguageService.TypeAndMemberDropDownBars;
using MisaBex.UnrealScriptDomainObjectModel.Replication;
using MisaBex.UnrealScriptDomainObjectModel.DefaultProperty;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{

    public class CodeNavigator
    {
        /// <summary>
        /// Chooses which helper CreateCodeNavigatorHelper builds. TypeDeclaration covers type
        /// references, declarations and certain class specifiers, MemberAccess covers identifier
        /// accesses and replication rules, and Expression covers the remaining expressions. None
        /// means IsNavigable found nothing to follow, and callers stop there.
        /// </summary>
        public enum NavigableType
        {
            None = 0,
            TypeDeclaration = 1,
            MemberAccess = 2,
            Expression = 3,
        }

        /// <summary>
        /// Carried in NavigationContext to tell the helper which target to look for. Reference
        /// search and the temporary-expression lookup ask for Declaration so that candidates can be
        /// compared by their declaring element, while QuickInfo asks for Definition.
        /// </summary>
        public enum NavigateTo
        {
            None = 0,
            Definition = 1,
            Declaration = 2,
            Reference = 3,
        }

        /// <summary>
        /// Raised with a file name just before SearchForReferences scans that file, so a caller can
        /// report progress on a project-wide search. Nothing is raised when no handler is attached.
        /// </summary>
        public delegate void SearchProcessDelegate(string fileName);
        public event SearchProcessDelegate OnSearchProcess;
        /// <summary>
        /// Used only by FindTypeDeclarationNamespaceNode to resolve extends names and type
        /// references. It is created once in the constructor, whereas each navigation request
        /// builds a fresh helper through CreateCodeNavigatorHelper.
        /// </summary>
        TypeDeclarationCodeNavigatorHelper typeNavigator;

        /// <summary>
        /// The navigator and its type helper share the same builder, so both see the same
        /// project-wide model for every file.
        /// </summary>
        public CodeNavigator(CodeDomBuilder codeDomBuilder)
        {
            this.CodeDomBuilder = codeDomBuilder;
            typeNavigator = new TypeDeclarationCodeNavigatorHelper(codeDomBuilder);
        }

        //code dom elements
        private CodeDomBuilder _codeDomBuilder;
        /// <summary>
        /// Set once, in the constructor. Every project-wide lookup goes through this builder,
        /// including root namespace nodes, file roots and the comment lines used for help.
        /// </summary>
        public CodeDomBuilder CodeDomBuilder
        {
            get { return _codeDomBuilder; }
            private set { _codeDomBuilder = value; }
        }

        /// <summary>
        /// Adds each local variable and function parameter visible from element whose name starts
        /// with filter, ignoring case. The tooltip text says whether the entry is a parameter or a
        /// local. Entries with an empty name are skipped before the prefix test. For example, with
        /// filter "he", a parameter Health is added and a local hitCount is not. The ref parameter
        /// is only appended to, never replaced.
        /// </summary>
        public static void AddLocalVariables(UnrealScriptAuthoringScope unrealScriptAuthoringScope, string filter, BaseElement element, ref AutoCompleteDeclarations declarations)
        {

            foreach (var item in element.GetAllLocalVariables())
            {
                var name = item.Value.GetNamespace();
                var locationInfo = (item.Value is FunctionParameter) ? "function parameter" : "local variable";
                var info = locationInfo + " " + name;
                if (string.IsNullOrEmpty(name)) continue;
                if (!name.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase)) continue;
                declarations.AddDeclaration(new CodeMemberDeclaration(name, info, UnrealScriptTypeAndMemberDropdownBars.GetIconIndex(item.Value)));
            }
        }

        /// <summary>
        /// Adds one completion entry when element is an enum member, a const, an enum or a struct
        /// whose name starts with filter. The return value tells whether the element was one of
        /// these kinds, not whether an entry was added. A struct named Vector with filter "Ro"
        /// therefore returns true and adds nothing, and AddGlobalTypesAndEnums uses that to stop
        /// testing the node. Null or any other kind returns false.
        /// </summary>
        public static bool AddNonClassKindTypes(string filter, AutoCompleteDeclarations declarations, BaseElement element)
        {
            if (element == null)
                return false;
            // The root's nodes hold the statements that declare structs and enums.
            element = (BaseElement)(element as EnumDeclarationStatement)?.Enum ?? (element as StructDeclarationStatement)?.Struct ?? element;

            {
                var item = element as EnumMember;
                if (item != null)
                {
                    var name = item.GetNamespace();
                    if (!name.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                    //see CommonImageList
                    int imageIndex = 24;
                    declarations.AddDeclaration(new CodeMemberDeclaration(name, "Enum Member " + name, imageIndex));
                    return true;
                }
            }

            {
                var item = element as ConstDeclarationStatement;
                if (item != null)
                {
                    var name = item.GetNamespace();
                    if (!name.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                    //see CommonImageList
                    int imageIndex = 6;
                    declarations.AddDeclaration(new CodeMemberDeclaration(name, "Const " + name, imageIndex));
                    return true;
                }
            }

            {
                var item = element as EnumType;
                if (item != null)
                {
                    var name = item.GetNamespace();
                    if (!name.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                    //see CommonImageList
                    int imageIndex = 18;
                    declarations.AddDeclaration(new CodeMemberDeclaration(name, "Enum " + name, imageIndex));
                    return true;
                }
            }

            {
                var item = element as StructType;
                if (item != null)
                {
                    var name = item.GetNamespace();
                    if (!name.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase))
                        return true;
                    //see CommonImageList
                    int imageIndex = 108;
                    declarations.AddDeclaration(new CodeMemberDeclaration(name, "Struct " + name, imageIndex));
                    return true;
                }
            }

            return false;

        }

        public static bool FindBraceMatching(Source source, ParseRequest req)
        {
            var IndexedTokensAndElements = source as IIndexedTokensAndElementsInterface;
            if (IndexedTokensAndElements != null && IndexedTokensAndElements.IsValid)
            {
                ILexLocationEx braceEnd;
                //lexer points to start location, need to move one char to the right to get to end of token
                if (IndexedTokensAndElements.MatchedBraces.TryGetValue(new LexLocationEx(req.Sink.Line + 1, req.Sink.Column - 1, 0, req.Sink.Line + 1, req.Sink.Column, 0, null, 0), out braceEnd))
                {
                    // Only the last character of the partner's stored span is marked, which
                    // mirrors the one-character span used for the brace at the caret.
                    TextSpan spanEnd = braceEnd.GetTextSpan();
                    req.Sink.MatchPair(new TextSpan()
                    {
                        iStartLine = req.Sink.Line,
                        iStartIndex = req.Sink.Column - 1,
                        iEndLine = req.Sink.Line,
                        iEndIndex = req.Sink.Column
                    }, new TextSpan()
                    {
                        iStartLine = spanEnd.iEndLine,
                        iStartIndex = spanEnd.iEndIndex - 1,
                        iEndLine = spanEnd.iEndLine,
                        iEndIndex = spanEnd.iEndIndex
                    }, 1);
                    // The flag is set only on success. When the method returns false, the sink is
                    // left untouched.
                    req.Sink.FoundMatchingBrace = true;
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Descends through the right operands of assignment, arithmetic and unary expressions
        /// until it reaches a node of another kind or one with no right operand. For a = b + -c it
        /// goes from the assignment to b + -c, then to -c, then to c, and returns c. A null input
        /// returns null.
        /// </summary>
        public static Expression FindMostRightExpression(Expression expression)
        {
            if (expression == null)
                return null;

            var current = expression;
            while (true)
            {
                var item = current as AssignmentExpression;
                if (item != null && item.RightValue != null)
                {
                    current = item.RightValue;
                    continue;
                }
                {
                    var item2 = current as ArithmeticExpression;
                    if (item2 != null && item2.RightValue != null)
                    {
                        current = item2.RightValue;
                        continue;
                    }
                    {
                        var item3 = current as UnaryExpression;
                        if (item3 != null && item3.RightValue != null)
                        {
                            current = item3.RightValue;
                            continue;
                        }
                        {
                            break;
                        }
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// Reaches the compile unit through the first indexed element and asks it for its outlining
        /// regions. An invalid index, or one with no elements, yields an empty list instead of
        /// null, so callers can iterate the result directly.
        /// </summary>
        public static IList<BaseElement> GetAllOutlinings(Source source)
        {
            var IndexedTokensAndElements = source as IIndexedTokensAndElementsInterface;
            if (IndexedTokensAndElements != null && IndexedTokensAndElements.IsValid)
            {
                var firstElement = IndexedTokensAndElements.Elements.FirstOrDefault();
                if (firstElement != null)
                {
                    var compileUnit = firstElement.FindCompileUnit();
                    return compileUnit.FindAllOutliningElements();
                }
            }
            return new List<BaseElement>();
        }

        /// <summary>
        /// Unlike GetAllOutlinings, this does not require IsValid, only a non-null element list. It
        /// can therefore still answer from the last indexed tree. It returns null when there is no
        /// first element.
        /// </summary>
        public static CompileUnit GetCompileUnit(Source source)
        {
            var IndexedTokensAndElements = source as IIndexedTokensAndElementsInterface;
            if (IndexedTokensAndElements != null && IndexedTokensAndElements.Elements != null)
            {
                var firstElement = IndexedTokensAndElements.Elements.FirstOrDefault();
                if (firstElement != null)
                {
                    return firstElement.FindCompileUnit();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the scope elements of the source's compile unit, or an empty list when there is
        /// no compile unit.
        /// </summary>
        public static IList<BaseElement> GetScopeElements(Source source)
        {
            var compileUnit = GetCompileUnit(source);
            if (compileUnit != null)
            {
                return compileUnit.FindScopeElements();
            }

            return new List<BaseElement>();
        }

        /// <summary>
        /// Climbs from a name token to the construct that owns it, stepping at most once out of
        /// each of Identifier, Identifiers and MultiPartIdentifier, in that order. Unlike
        /// ResolveForNavigation, it never climbs through expressions, so whatever owns the name is
        /// what gets coloured.
        /// </summary>
        public static BaseElement ResolveForColoring(BaseElement element)
        {

            var baseElement = element;
            if (baseElement is Identifier)
            {
                baseElement = baseElement.Parent;
            }

            if (baseElement is Identifiers)
            {
                baseElement = baseElement.Parent;
            }

            if (baseElement is MultiPartIdentifier)
            {
                baseElement = baseElement.Parent;
            }

            if (baseElement is TypeDeclaration)
            {
                return baseElement;
            }

            return baseElement;
        }

        /// <summary>
        /// Resolves the BaseElement to be the BaseElement to start navigation at
        /// </summary>
        public static BaseElement ResolveForNavigation(BaseElement element)
        {
            // Null returns at once. Otherwise the name-token climb matches ResolveForColoring, and
            // a type declaration or class specifier reached that way is returned before any
            // expression handling.
            if (element == null) return null;

            var baseElement = element;
            if (baseElement is Identifier)
            {
                baseElement = baseElement.Parent;
            }

            if (baseElement is Identifiers)
            {
                baseElement = baseElement.Parent;
            }

            if (baseElement is MultiPartIdentifier)
            {
                baseElement = baseElement.Parent;
            }

            if (baseElement is TypeDeclaration)
            {
                return baseElement;
            }

            if (baseElement is ClassSpecifier)
            {
                return baseElement;
            }

            // Climbs the expression chain only while neither the node nor its parent is a stop
            // expression. A node whose parent is a call or cast directly under a stop expression
            // also ends the climb. Example: when the element's parent is a
            // MethodInvokationExpression that sits directly inside an AssignmentExpression, the
            // loop stops at the element itself. Navigation then targets the called name instead of
            // the whole call.
            while (baseElement is Expression)
            {
                if (IsStopExpression(baseElement) || IsStopExpression(baseElement.Parent))
                    break;

                //f() -> f      //f is Specifier, twice up from method to expression
                if ((baseElement.Parent is MethodInvokationExpression || baseElement.Parent is CastExpression) && IsStopExpression(baseElement.Parent.Parent))
                    break;

                // Ends the climb at the top of a detached subtree, so the loop never moves onto a
                // null parent.
                if (baseElement.Parent == null)
                    break;

                baseElement = baseElement.Parent;
            }

            // An ExpressionStatement, whether reached by the climb or passed in, is unwrapped to
            // its inner expression, because IsNavigable and the helpers work on expressions.
            if (baseElement is ExpressionStatement)
                return ((ExpressionStatement)baseElement).Expression;

            return baseElement;
        }

        /// <summary>
        /// Resolve a naming element for a dom element. That element directly links to its a navigation/define element
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static BaseElement ResolveNameElement(BaseElement element)
        {
            // Maps a declaration to the element that carries its name, which is the form
            // navigation and reference search compare and position on. A compile unit gives the
            // name of its class-kind declaration, and structs and enums give their identifier. A
            // null element passes every test and comes back as null.
            var item = element as CompileUnit;
            if (item != null)
            {
                if (item.CodeDeclaration != null)
                {
                    var item2 = item.CodeDeclaration as ClassKindDeclaration;
                    if (item2 != null)
                    {
                        return item2.Name;
                    }
                }
            }
            {
                var item2 = element as ClassKindDeclaration;
                if (item2 != null)
                {
                    return item2.Name;
                }
            }

            {
                var item2 = element as StructDeclarationStatement;
                if (item2 != null)
                {
                    return item2.Struct.Identifier;
                }
            }
            {
                var item2 = element as EnumDeclarationStatement;
                if (item2 != null)
                {
                    return item2.Enum.Identifier;
                }
            }
            {
                var item2 = element as StructType;
                if (item2 != null)
                {
                    return item2.Identifier;
                }
            }
            {
                var item2 = element as EnumType;
                if (item2 != null)
                {
                    return item2.Identifier;
                }
            }
            {
                // A function statement is unwrapped first, so both the statement and its bare
                // declaration yield the declaration's identifier.
                var item2 = element as FunctionDeclarationStatement;
                if (item2 != null)
                {
                    element = item2.FunctionDeclaration;
                }
                var item3 = element as FunctionDeclaration;
                if (item3 != null)
                {
                    return item3.Identifier;
                }
            }
            {
                // A VariableIdentifier already is the name, so it is returned as it is.
                var item2 = element as VariableIdentifier;
                if (item2 != null)
                {
                    return item2;
                }
            }
            {
                var item2 = element as FunctionParameter;
                if (item2 != null)
                {
                    return item2.Identifier;
                }
            }
            {
                var item2 = element as ConstDeclarationStatement;
                if (item2 != null)
                {
                    return item2.Identifier;
                }
            }

            // Any other kind, names themselves included, comes back unchanged.
            return element;
        }

        /// <summary>
        /// Resolves a naming element for the navigation
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        public static BaseElement ResolveParameterForNavigation(BaseElement element, NavigationContext ctx)
        {
            // Delegates with NavigableType.None. The recursive calls in the longer overload come
            // back through here, so nested lookups always run with None.
            return ResolveParameterForNavigation(element, NavigableType.None, ctx);
        }

        /// <summary>
        /// Reduces an element to the name the helper should search for. Identifiers and dotted
        /// names are taken directly. Declarations and types recurse through their type or
        /// prototype. Member-access expression kinds are returned whole. Example: a
        /// VariableDeclaration goes to its Type, a PointerType there goes to its Prototype, and a
        /// ReferenceType found there gives its Identifier. Kinds not handled here return null,
        /// which leaves NavigationContext.Identifier empty.
        /// </summary>
        public static BaseElement ResolveParameterForNavigation(BaseElement element, NavigableType navigationType, NavigationContext ctx)
        {
            var identifierNode = element;
            // An identifier inside an Identifiers list stands on its own. One inside a
            // MultiPartIdentifier is replaced by the whole dotted name, so the full qualified text
            // is what gets resolved.
            if (identifierNode is Identifier)
            {
                //part of identifiers list
                if (identifierNode.Parent is Identifiers)
                    return identifierNode; //very specific case

                //part of multipart identifiers list that is two parent above the Identifier
                if (identifierNode.Parent is MultiPartIdentifier)
                    return identifierNode.Parent;
            }

            if (identifierNode is MultiPartIdentifier)
            {
                return identifierNode;
            }

            {
                var item = identifierNode as ReferenceType;
                if (item != null)
                {
                    return item.Identifier;
                }
            }
            {
                var item = identifierNode as PointerType;
                if (item != null)
                {
                    return ResolveParameterForNavigation(item.Prototype, ctx);
                }
            }
            {
                var item = identifierNode as VariableDeclaration;
                if (item != null)
                {
                    return ResolveParameterForNavigation(item.Type, ctx);
                }
            }
            {
                var item = identifierNode as FunctionParameter;
                if (item != null)
                {
                    return ResolveParameterForNavigation(item.Type, ctx);
                }
            }
            {
                var item = identifierNode as MethodInvokationExpression;
                if (item != null)
                {
                    return ResolveParameterForNavigation(item.MemberAccess, ctx);
                }
            }
            {
                var item = identifierNode as IdentifierAccessExpression;
                if (item != null)
                {
                    // A dotted access is preferred over its single identifier whenever both are
                    // present.
                    if (item.MultiPartIdentifier != null)
                    {
                        return item.MultiPartIdentifier;
                    }
                    return item.Identifier;
                }
            }

            {
                var item = identifierNode as DynamicArrayType;
                if (item != null)
                {
                    // With ReturnGenericType set, the element type nested inside the dynamic array
                    // is followed instead of its Array part. CreateNavigationContextToNavigate
                    // passes a null context, so ordinary navigation gets the Array part.
                    if (ctx != null && ctx.ReturnGenericType)
                    {
                        return ResolveParameterForNavigation(item.NestedType, ctx);
                    }
                    return item.Array;
                }
            }

            {
                var item = identifierNode as ClassReferenceType;
                if (item != null)
                {
                    return item.Identifier;
                }
            }

            {
                // A class header's specifier (as ResolveForNavigation gives it) names its argument,
                // such as the parent class of extends.
                var item = identifierNode as ClassSpecifier;
                if (item != null)
                {
                    return item.Parameter;
                }
            }

            {
                var item = identifierNode as ClassType;
                if (item != null)
                {
                    return ResolveParameterForNavigation(item.Type, ctx);
                }
            }

            {
                // Only declarations that have a prototype recurse. One without a prototype falls
                // through the remaining checks and can end as null.
                var item = identifierNode as AggregateDataTypeDeclaration;
                if (item != null && item.Prototype != null)
                {
                    return ResolveParameterForNavigation(item.Prototype, ctx);
                }
            }

            {
                // These access forms are returned whole instead of being reduced to a single name.
                var item = identifierNode as DefaultMemberAccessExpression;
                if (item != null)
                {
                    return item;
                }
            }

            {
                var item = identifierNode as StaticMemberAccessExpression;
                if (item != null)
                {
                    return item;
                }
            }

            {
                var item = identifierNode as GlobalMemberAccessExpression;
                if (item != null)
                {
                    return item;
                }
            }

            {
                var item = identifierNode as ConstMemberAccessExpression;
                if (item != null)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds completion entries for the scope elements of a class, then repeats the process for
        /// each base class. Names must start with filter, ignoring case. varsAndFunsOnly, or any
        /// modifier other than None, drops structs, enums and operators. A modifier other than None
        /// also requires SatisfyToSpecifier to accept the element. Example: with Modifiers.Static,
        /// only functions that carry a Static specifier survive.
        /// </summary>
        public void AddCompileUnitScope(string filter, AutoCompleteDeclarations declarations, BaseElement codeHolderBaseElement, bool varsAndFunsOnly, Modifiers defaultModifier)
        {
            if (codeHolderBaseElement == null) return;
            {
                /// all top node are declarations conaining local variables
                var topElements = codeHolderBaseElement.FindScopeElements();
                foreach (var item in topElements)
                {
                    var item4 = item;
                    var name = item4.GetNamespace();
                    if (!name.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase))
                        continue;
                    //exclude types & Operators
                    if (varsAndFunsOnly || defaultModifier != Modifiers.None)
                    {
                        bool exclude = item4 is StructDeclarationStatement || item4 is EnumDeclarationStatement ||
                            item4 is StructType || item4 is EnumType ||
                            item4 is OperatorDeclaration || item4 is UnaryOperatorDeclaration;
                        if (exclude)
                            continue;
                    }
                    //check defaultModifier
                    if (defaultModifier != Modifiers.None && !SatisfyToSpecifier(item4, defaultModifier))
                        continue;

                    // The description joins the element's label with its string form. The icon
                    // comes from the same mapping the type and member dropdown bars use.
                    declarations.AddDeclaration(new CodeMemberDeclaration(name, UnrealScriptTypeAndMemberDropdownBars.GetElementLabel(item4) + " " + ((object)item4).ToString(), UnrealScriptTypeAndMemberDropdownBars.GetIconIndex(item4)));
                }
            }

            {
                /// declarations with Extends MisaBex.UnrealScriptDomainObjectModel.Common.MultiPartIdentifier, recursevly
                var extensionIdentifier = codeHolderBaseElement.GetExtendsForClass();
                // Moves up one base class per call. The extends name is resolved to a project
                // type, and only a compile unit recurses. The chain therefore ends at the first
                // class that has no extends clause or cannot be found in the builder.
                var item4 = FindTypeDeclaration(extensionIdentifier) as CompileUnit;
                if (item4 != null)
                {
                    AddCompileUnitScope(filter, declarations, item4 as BaseElement, varsAndFunsOnly, defaultModifier);
                }
            }
        }
        /// <summary>
        /// Lists the members of the source's class and its bases with varsAndFunsOnly off, so types
        /// and operators are offered unless defaultModifier filters them out. When GetCompileUnit
        /// returns null, nothing is added.
        /// </summary>
        public void AddCurrentScope(UnrealScriptAuthoringScope unrealScriptAuthoringScope, string filter, Source source, ref AutoCompleteDeclarations declarations, Modifiers defaultModifier)
        {

            var compileUnit = CodeNavigator.GetCompileUnit(source);
            this.AddCompileUnitScope(filter, declarations, compileUnit, false, defaultModifier);
        }

        /// <summary>
        /// Offers the property names assigned in the class's default properties block, then the
        /// names from each base class's block. Names come from GetDefaultPropertyName. Empty names
        /// and names not starting with filter, ignoring case, are skipped.
        /// </summary>
        public void AddDefaultScope(string filter, AutoCompleteDeclarations declarations, BaseElement codeHolderBaseElement)
        {
            if (codeHolderBaseElement == null) return;
            {
                var codeDeclarations = codeHolderBaseElement.GetCodeDeclarations();
                if (codeDeclarations != null && codeDeclarations.Items != null)
                {
                    // Only the first DefaultProperties block among the class's code declarations
                    // is read.
                    var defaultProperties = codeDeclarations.Items.FirstOrDefault(x => x is DefaultProperties) as DefaultProperties;
                    if (defaultProperties != null && defaultProperties.Expressions != null && defaultProperties.Expressions.Items != null)
                    {
                        foreach (var item in defaultProperties.Expressions.Items)
                        {
                            var defaultPropertyName = GetDefaultPropertyName(item);
                            if (string.IsNullOrEmpty(defaultPropertyName)) continue;
                            if (!defaultPropertyName.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase)) continue;
                            declarations.AddDeclaration(new CodeMemberDeclaration(defaultPropertyName, "default property " + defaultPropertyName, 42));
                        }
                    }
                }
            }

            {
                /// declarations with Extends MisaBex.UnrealScriptDomainObjectModel.Common.MultiPartIdentifier, recursevly
                var extensionIdentifier = codeHolderBaseElement.GetExtendsForClass();
                // The base class is resolved the same way as in AddCompileUnitScope, and only a
                // compile unit recurses.
                var item4 = FindTypeDeclaration(extensionIdentifier) as CompileUnit;
                if (item4 != null)
                {
                    AddDefaultScope(filter, declarations, item4 as BaseElement);
                }
            }
        }

        /// <summary>
        /// Scans every root namespace node once. A node whose compile unit has a class-kind
        /// declaration is handled as a class. Any other node is offered to AddNonClassKindTypes
        /// through its first element. Because both adders return true for a matching kind even when
        /// the filter rejects it, a node is never added twice.
        /// </summary>
        public void AddGlobalTypesAndEnums(UnrealScriptAuthoringScope unrealScriptAuthoringScope, string filter, ref AutoCompleteDeclarations declarations)
        {
            var namespaces = this.CodeDomBuilder.Root.Nodes.Values;
            foreach (var item in namespaces)
            {
                var item2 = item.FirstCompileUnitElement;
                //add only class kind declarations
                if (AddClassKind(filter, declarations, item2)) { continue; };
                //add only types and enums
                if (AddNonClassKindTypes(filter, declarations, item.FirstElement)) { continue; };
                //otherwise ingnore
            }
        }

        /// <summary>
        /// Lazily yields each class whose extends chain, followed through FindTypeDeclaration,
        /// reaches the given class's name, matched case-insensitively. Both direct and indirect
        /// subclasses are included. Nodes without a compile unit are skipped.
        /// </summary>
        public IEnumerable<CompileUnit> FindAllDerivedClasses(CompileUnit compileUnit)
        {
            var element = CodeNavigator.ResolveNameElement(compileUnit);
            if (element == null) yield break;
            var elementName = element.ToString();
            foreach (var item in CodeDomBuilder.Root.Nodes)
            {
                var item2 = item.Value.FirstCompileUnitElement;
                if (item2 == null) continue;
                if (IsExtenedFrom(item2, elementName))
                {
                    yield return item2;
                }
            }
        }

        /// <summary>
        /// Finds all references the specified source, line and col. Returns a Link collection, giving the token's span and the filename.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="line">The line.</param>
        /// <param name="col">The col.</param>
        /// <param name="foundElement">The found element.</param>
        /// <returns></returns>
        public List<BaseElement> FindAllReferences(Source source, int line, int col, out BaseElement foundElement)
        {
            // Reference search runs in three stages. The caret element's declaration is found,
            // candidates are gathered by name within that declaration's scope, and then only
            // candidates whose own declaration matches are kept.
            BaseElement sourceElement = FindElement(source, line, col);
            BaseElement elementCompileUnit;
            // Locals, parameters and in-file declarations are found directly, so a candidate may
            // match either as the same object or through Equals. Any other case is found by
            // navigation and is kept only when it is the identical object.
            bool useReferenceOnly = ResolveElementAndCompileUnit(source, sourceElement, out foundElement, out elementCompileUnit);
            if (elementCompileUnit != null && foundElement != null)
            {
                var elementsInScope = FindElementsInElementScope(foundElement);
                if (elementsInScope != null)
                {
                    return AddReferences(foundElement, elementsInScope, GetComparer(useReferenceOnly));
                }
            }
            // Clearing the out value lets callers treat a null list and a null element in the same
            // way.
            foundElement = null;
            return null;

        }

        /// <summary>
        /// Finds a dom element for line, column, also invalid, for located closest dom element
        /// </summary>
        /// <param name="source"></param>
        /// <param name="line"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public BaseElement FindElement(Source source, int line, int col)
        {
            return FindElement(source, line, col, false);
        }

        /// <summary>
        /// Prefers the source's own index, which is consulted only while it is valid, unless any is
        /// true. When that index yields nothing, the builder searches the file's tree by path, line
        /// and column. any = true lets a stale index still answer during edits.
        /// </summary>
        public BaseElement FindElement(Source source, int line, int col, bool any)
        {
            BaseElement foundElement = null;
            {
                var item = source as IIndexedTokensAndElementsInterface;
                if (item != null && (item.IsValid || any))
                {
                    foundElement = item.FindClosestDomElementByLineColumn(line, col);
                }
            }
            if (foundElement == null)
            {
                foundElement = this.CodeDomBuilder.FindClosedDomElementByLineColumn(source.GetFilePath(), line, col);
            }
            return foundElement;
        }

        /// <summary>
        ///  Searches from the element location (in source) for a reference and then finds its definition.
        /// </summary>
        public CompileUnit FindReferedElement(Source source, int line, int col, NavigateTo navigateTo, out BaseElement foundElement, out Modifiers definedModifier)
        {
            // Resolves the caret to an element, then hands off to the element overload.
            var clickedElement = FindElement(source, line, col);
            return FindReferedElement(clickedElement, navigateTo, out foundElement, out definedModifier);
        }

        /// <summary>
        /// Builds a navigation context, lets the helper for its kind find the target node, and
        /// returns the target's compile unit. The target element itself is returned through
        /// foundElement. definedModifier comes from the node whenever a node is found, even if no
        /// compile unit can be derived from it. On any failure, both the result and foundElement
        /// are null.
        /// </summary>
        public CompileUnit FindReferedElement(BaseElement element, NavigateTo navigateTo, out BaseElement foundElement, out Modifiers definedModifier)
        {
            // Debug.Assert runs only in debug builds. In release builds a null element carries on
            // into ResolveForNavigation.
            Debug.Assert(element != null && element.Parent != null, "null element or parent");
            definedModifier = Modifiers.None;
            NavigationContext ctx = CreateNavigationContextToNavigate(element, navigateTo);
            if (ctx.NavigationType != NavigableType.None)
            {
                var helper = CreateCodeNavigatorHelper(ctx.NavigationType);
                var node = helper.GetNavigationNode(ctx);
                if (node != null)
                {
                    definedModifier = node.DefinedModifier;
                    // Passing false keeps the navigated element itself rather than its name
                    // element. The declaration object is what AddReferences and
                    // ResolveElementAndCompileUnit compare.
                    var compileUnit = GetElementAndCompileUnit(node, false, out foundElement);

                    if (foundElement != null && compileUnit != null)
                    {
                        return compileUnit;
                    }
                }
            }
            foundElement = null;
            return null;
        }

        /// <summary>
        /// Resolves an expression parsed outside the file, for example during completion, as if it
        /// were written at the caret. The expression is grafted into the tree, its rightmost
        /// operand is taken, and that operand is navigated to its declaration. Only the found
        /// element is returned; the compile unit is not used.
        /// </summary>
        public BaseElement FindReferedTypeForTempExpresson(UnrealScriptSource source, int line, int col, BaseElement parsedExpression, out Modifiers definedModifier)
        {
            definedModifier = Modifiers.None;
            var codeNavigator = new CodeNavigator(this.CodeDomBuilder);
            BaseElement foundNode = codeNavigator.FindElement(source, line, col, true);
            if (foundNode != null)
            {
                // Setting Parent lets upward scope searches start from the caret's context. The
                // nearest enclosing function statement is tried first, then the enclosing struct
                // statement, then the compile unit, and finally the file's root element.
                parsedExpression.Parent = foundNode.FindParentByType(typeof(FunctionDeclarationStatement));
                if (parsedExpression.Parent == null)
                {
                    parsedExpression.Parent = foundNode.FindParentByType(typeof(StructDeclarationStatement));
                    if (parsedExpression.Parent == null)
                        parsedExpression.Parent = foundNode.FindCompileUnit();
                }
            }
            if (parsedExpression.Parent == null)
            {
                parsedExpression.Parent = this.CodeDomBuilder.GetRootElementByFullFilePath(source.GetFilePath());
            }

            // Only the rightmost operand is resolved. In a = b + c, it is c whose declaration is
            // found.
            var expressionMostRight = FindMostRightExpression(parsedExpression as Expression);
            if (expressionMostRight == null) return null;
            BaseElement foundElement;
            var compileUnit2 = this.FindReferedElement(expressionMostRight, NavigateTo.Declaration, out foundElement, out definedModifier);
            return foundElement;
        }

        /// <summary>
        /// Returns the first element of the namespace node that the type helper resolves for a type
        /// or extends name. For classes, callers cast this element to CompileUnit.
        /// </summary>
        public BaseElement FindTypeDeclaration(BaseElement baseElement)
        {
            var type = this.FindTypeDeclarationNamespaceNode(baseElement);
            if (type != null)
                return type.FirstElement;
            return null;
        }

        public NamespaceNode FindTypeDeclarationNamespaceNode(BaseElement baseElement)
        {
            if (baseElement == null) return null;
            var namesapceNode = typeNavigator.FindNavigationNode(baseElement);

            // The root node counts as a miss, so a name that resolves no deeper than the root
            // yields null.
            var isValidType = namesapceNode != null && !namesapceNode.IsRoot;
            if (isValidType)
                return namesapceNode;
            return null;
        }

        /// <summary>
        /// Lazily yields the compile unit of every root node that has one. A class is excluded by
        /// comparing file names, so exceptCompileUnit's own file is skipped even when a different
        /// object represents it.
        /// </summary>
        public IEnumerable<CompileUnit> GetAllClasses(CompileUnit exceptCompileUnit)
        {
            foreach (var item in CodeDomBuilder.Root.Nodes)
            {
                var item2 = item.Value.FirstCompileUnitElement;
                if (item2 == null) continue;
                // A null exceptCompileUnit means no class is excluded.
                if (exceptCompileUnit != null && Extentions.GetFileNameFromTag(item2) == Extentions.GetFileNameFromTag(exceptCompileUnit)) continue;
                yield return item2;
            }
        }

        /// <summary>
        /// Generates the title and descrition for a quick tooltip window.
        /// </summary>
        public string GetHelpFor(BaseElement foundElement)
        {
            // foundElement must not be null. When no compile unit encloses it, the help text is
            // empty.
            var compileUnit = foundElement.FindCompileUnit();
            if (compileUnit != null)
            {
                return GetHelpFor(foundElement, compileUnit.GetFileNameFromTag());
            }
            return string.Empty;
        }

        public string GetHelpFor(BaseElement foundElement, string fileName)
        {
            var help = new StringBuilder();

            foreach (var line in this.CodeDomBuilder.FindCommentUpLine(fileName, foundElement))
            {
                // Starts a new line before each comment line except the first, unless the text
                // already ends with a line break.
                if (help.Length > 0 && help[help.Length - 1] != '\n')
                {
                    help.AppendLine();
                }

                if (line.EndsWith("*/"))
                {
                    // The opening marker of a one-line comment goes too: "/** text */" gives "text".
                    var line1 = line.Substring(0, line.Length - 2).TrimStart('/', '*', ' ').Trim();
                    help.Append(line1);
                    continue;
                }

                // Three characters are removed, so both opening markers go before the remaining
                // text is trimmed.
                if (line.StartsWith("/**"))
                {
                    var line1 = line.Substring(3);
                    AppendCommentLine(help, line1);
                    continue;
                }

                // Line comments, block openings and continuation lines starting with " *" each
                // lose their first two characters.
                if (line.StartsWith("//") || line.StartsWith("/*") || line.StartsWith(" *"))
                {
                    var line1 = line.Substring(2);
                    AppendCommentLine(help, line1);
                    continue;
                }

                // Lines without a marker, such as the middle of a block comment, are appended
                // trimmed.
                AppendCommentLine(help, line);
            }
            // Trimming removes the blank lines left by marker-only lines at either end.
            return help.ToString().Trim();
        }

        /// <summary>
        /// Returns the file name and span of the navigation target for the current caret location
        /// </summary>
        /// <param name="source"></param>
        /// <param name="line"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public string Goto(Source source, int line, int col, NavigateTo navigateTo, out TextSpan span)
        {
            // Resolves the caret to an element, then hands off to the element overload.
            var element = FindElement(source, line, col);
            return Goto(element, navigateTo, out span);
        }

        /// <summary>
        /// Returns the file that holds the navigation target and the target's span. A null result
        /// with an empty span means nothing was found.
        /// </summary>
        public string Goto(BaseElement element, NavigateTo navigateTo, out TextSpan span)
        {
            // The tracking call runs before the null check, so it is made for every Goto,
            // including ones that navigate nowhere.
            MyGoogleAnalitics.SafeTrackEvent("CodeNavigator", "Goto_" + navigateTo, "Goto " + navigateTo, 1);

            if (element != null)
            {
                var navigationContext = CreateNavigationContextToNavigate(element, navigateTo);
                if (navigationContext.NavigationType != NavigableType.None)
                {
                    var helper = CreateCodeNavigatorHelper(navigationContext.NavigationType);
                    var navigateNode = helper.GetNavigationNode(navigationContext);
                    // A null node from the helper is handled by NavigateToElement, which then
                    // returns null and an empty span.
                    return NavigateToElement(navigateNode, out span);
                }
            }
            span = new TextSpan();
            return null;
        }

        /// <summary>
        ///  Searches from the element location (in source) for a reference and then finds its definition. The help is
        /// returned for use with the drop down tooltip next to the function or class in the method/class drop list
        /// </summary>
        public string QuickInfo(BaseElement element)
        {
            // Navigates to the definition and builds help from the comments above it. Null means
            // no navigable kind, no target or no compile unit. An empty string means a target was
            // found but has no comment.
            if (element != null)
            {
                var navigateTo = NavigateTo.Definition;
                var navigationContext = CreateNavigationContextToNavigate(element, navigateTo);
                if (navigationContext.NavigationType != NavigableType.None)
                {
                    var helper = CreateCodeNavigatorHelper(navigationContext.NavigationType);
                    var navigateNode = helper.GetNavigationNode(navigationContext);
                    if (navigateNode == null)
                    {
                        return null;
                    }
                    BaseElement foundElement;
                    // Passing true swaps the target for its name element, so the comment lookup
                    // starts from the name.
                    var compileUnit = GetElementAndCompileUnit(navigateNode, true, out foundElement);

                    if (compileUnit != null && foundElement != null)
                    {
                        return GetHelpFor(foundElement, compileUnit.GetFileNameFromTag());
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Appends one comment line trimmed. When it ends with a closing marker, the last two
        /// characters are dropped before trimming.
        /// </summary>
        static void AppendCommentLine(StringBuilder help, string line)
        {
            if (line.TrimEnd().EndsWith("*/"))
            {
                help.Append(line.Substring(0, line.Length - 2).Trim());
                return;
            }
            help.Append(line.Trim());
        }

        /// <summary>
        /// Matches identifiers whose text equals the name, ignoring case, and that sit inside a
        /// method call. Function reference search therefore collects call sites, not every use of
        /// the same spelling.
        /// </summary>
        static bool CheckForFunctionScope(BaseElement nameElement, BaseElement x)
        {
            return x is Identifier && string.Compare(((object)x).ToString(), ((object)nameElement).ToString(), true) == 0 && x.HasParentType(typeof(MethodInvokationExpression));
        }

        /// <summary>
        /// Matches any identifier whose text equals the name, ignoring case. The surrounding
        /// construct is not considered.
        /// </summary>
        static bool CheckForVariableOrParameterOrTypeScope(BaseElement nameElement, BaseElement x)
        {
            var identifier = x as Identifier;
            return identifier != null && string.Compare(((object)x).ToString(), ((object)nameElement).ToString(), true) == 0;
        }

        /// <summary>
        /// A context counts as found when it has a navigated element, or a namespace scope with an
        /// element. A null context is not found.
        /// </summary>
        static bool IsElementFound(NavigationContext ctx)
        {
            if (ctx == null) return false;
            var namespaceScope = ctx.NamespaceScope;
            if ((namespaceScope == null || namespaceScope.Element == null) && ctx.NavigatedElement == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Classifies the resolved element to pick a navigation helper. The order of tests matters:
        /// the reference and declaration kinds come first, then class specifiers, then identifier
        /// accesses and replication rules, and only then the general expression test.
        /// </summary>
        static NavigableType IsNavigable(BaseElement elementResolved)
        {
            if (elementResolved is ClassReferenceType || elementResolved is PropertyReferenceType ||
                elementResolved is ReferenceType || elementResolved is VariableDeclaration ||
                elementResolved is FunctionParameter || elementResolved is PointerType)
            {
                var referenceType = elementResolved as ReferenceType;
                // A reference type listed among a delegate type's types is routed to the
                // member-access helper instead of the type helper.
                if (referenceType != null && referenceType.Parent != null && referenceType.Parent is TypeDeclarations && referenceType.Parent.Parent != null && referenceType.Parent.Parent is DelegateType)
                {
                    return NavigableType.MemberAccess;
                }

                return NavigableType.TypeDeclaration;

            }
            var classDecl = elementResolved as ClassSpecifier;
            // Only these five specifier kinds name another type. Other class specifiers fall
            // through and, unless a later test matches, end as None.
            if (classDecl != null && (classDecl.Type == ClassSpecifierTypes.Extends || classDecl.Type == ClassSpecifierTypes.WithIn || classDecl.Type == ClassSpecifierTypes.DependsOn || classDecl.Type == ClassSpecifierTypes.NativeReplication || classDecl.Type == ClassSpecifierTypes.Implements))
            {
                return NavigableType.TypeDeclaration;
            }

            if (elementResolved is IdentifierAccessExpression || elementResolved is ReplicationRule)
            {
                return NavigableType.MemberAccess;
            }

            if (elementResolved is Expression || elementResolved is ExpressionStatement)
            {
                return NavigableType.Expression;
            }

            return NavigableType.None;
        }

        /// <summary>
        /// These kinds bound the upward climb in ResolveForNavigation: operators, index access,
        /// expression lists, statements, function declarations and the compile unit.
        /// </summary>
        static bool IsStopExpression(BaseElement current)
        {
            return current is ArithmeticExpression || current is AssignmentExpression ||
                current is UnaryExpression || current is IndexAccessExpression ||
                current is Expressions || current is CodeStatement || current is CodeStatements ||
                current is FunctionDeclaration
                || current is CompileUnit;
        }

        /// <summary>
        /// Checks if a function has an Specifier and generic compare an BaseElement to the Modifiers enum
        /// </summary>
        static bool SatisfyToSpecifier(BaseElement element, Modifiers defaultModifier)
        {
            {
                // Decides whether an element fits the completion context's modifier. For a
                // function with Static, it must carry a Static specifier. For a function with
                // Global, it must not carry a Function specifier. A function with no specifier
                // list always fails. Consts pass for Const. With Global, every element other than
                // a function or a state passes. Every other combination fails.
                var item = element as FunctionDeclaration;
                if (item != null)
                {
                    if (item.Specifiers == null)
                        return false;
                    var specifier = item.Specifiers.Items;
                    switch (defaultModifier)
                    {
                        case Modifiers.Static: return specifier.Any(x => x.Type == FunctionSpecifierTypes.Static);
                        case Modifiers.Global: return !specifier.Any(x => x.Type == FunctionSpecifierTypes.Function);
                    }
                }
            }

            if (element is ConstDeclarationStatement && defaultModifier == Modifiers.Const)
                return true;

            // Reached by non-function elements, and by functions under modifiers other than Static
            // and Global.
            if (!(element is StateDeclarationStatement) && defaultModifier == Modifiers.Global)
                return true;

            return false;
        }

        /// <summary>
        /// Adds the class-kind declaration of a compile unit when its name starts with filter,
        /// ignoring case. Like AddNonClassKindTypes, it returns true whenever the unit has a
        /// declaration, even if the filter rejects it. It returns false for a null unit or one with
        /// no declaration.
        /// </summary>
        bool AddClassKind(string filter, AutoCompleteDeclarations declarations, CompileUnit element)
        {
            if (element == null)
                return false;

            var item = element.CodeDeclaration;
            if (item == null)
                return false;

            var name = item.GetNamespace();
            if (!name.StartsWith(filter, StringComparison.InvariantCultureIgnoreCase))
                return true;

            //see CommonImageList
            int imageIndex = 0;
            declarations.AddDeclaration(new CodeMemberDeclaration(name, "Class or class member " + name, imageIndex));
            return true;
        }

        /// <summary>
        /// Runs a full declaration lookup for each candidate and keeps those whose target the
        /// comparer matches with foundElement. The cost is one navigation per candidate. Null
        /// candidates are skipped, and a null comparer gives an empty list.
        /// </summary>
        List<BaseElement> AddReferences(BaseElement foundElement, IList<BaseElement> elementsInScope, Func<BaseElement, BaseElement, bool> comparer)
        {
            var items = new List<BaseElement>();
            if (comparer == null) return items;
            foreach (var item in elementsInScope)
            {
                if (item == null) continue;
                BaseElement foundElementForNode;
                Modifiers definedModifier;
                FindReferedElement(item, NavigateTo.Declaration, out foundElementForNode, out definedModifier);
                if (comparer(foundElementForNode, foundElement))
                {
                    items.Add(item);
                }
            }


            // Distinct removes candidates gathered more than once, using the elements' own
            // equality.
            return items.Distinct().ToList();
        }

        /// <summary>
        /// Finds the correct CodanNavigatorHelper object for the specified navigable type.
        /// </summary>
        ICodeNavigatorHelper CreateCodeNavigatorHelper(NavigableType navigableType)
        {
            // None, or any unlisted value, gives null. Callers check NavigationType before asking
            // for a helper.
            if (navigableType == NavigableType.TypeDeclaration)
            {
                return new TypeDeclarationCodeNavigatorHelper(this.CodeDomBuilder);
            }
            else if (navigableType == NavigableType.MemberAccess)
            {
                return new MemberAccessCodeNavigatorHelper(this.CodeDomBuilder);
            }
            else if (navigableType == NavigableType.Expression)
            {
                return new ExpressionNavigatorHelper(this.CodeDomBuilder);
            }
            return null;
        }

        /// <summary>
        /// Resolves the navigation start once and records both forms. Identifier is taken from the
        /// original element, with no context, so dynamic arrays give their Array part. Expression
        /// holds the resolved element. StopElement keeps the element that was clicked.
        /// </summary>
        NavigationContext CreateNavigationContextToNavigate(BaseElement element, NavigateTo navigateTo)
        {
            var elementResolved = CodeNavigator.ResolveForNavigation(element);
            var navigationType = CodeNavigator.IsNavigable(elementResolved);
            NavigationContext ctx = new NavigationContext()
            {
                NavigateTo = navigateTo,
                NavigationType = navigationType,
                Identifier = CodeNavigator.ResolveParameterForNavigation(element, navigationType, null),
                Expression = elementResolved,
                NamespaceScope = this.ResolveNamespaceStartNode(element, navigationType),
                StopElement = element
            };
            return ctx;
        }

        /// <summary>
        /// Finds the compile unit that holds the navigation target. A navigated element is
        /// preferred over the scope's first element. When neither is a compile unit and nothing was
        /// navigated, the class node's compile unit is used. Failing that, the code climbs to the
        /// tree's top and takes it if it is a compile unit. namespaceNodeElement must be set
        /// whenever NavigatedElement is null.
        /// </summary>
        CompileUnit FindCompileUnitForFoundElement(NavigationContext ctx)
        {
            var namespaceNodeElement = ctx.NamespaceScope;
            var x = ctx.NavigatedElement != null ? ctx.NavigatedElement : namespaceNodeElement.FirstElement;
            var compileUnit = x as CompileUnit;
            if (compileUnit == null && ctx.NavigatedElement == null)
            {
                compileUnit = namespaceNodeElement.ClassTopNamespaceNode.FirstCompileUnitElement;
            }
            if (compileUnit == null)
            {
                var baseElement = ctx.NavigatedElement == null ? namespaceNodeElement.ClassTopNamespaceNode.FirstElement : x;
                // The empty loop climbs to the topmost ancestor. A parentless element stays where
                // it is.
                for (;
                    baseElement != null && baseElement.Parent != null;
                    baseElement = baseElement.Parent)
                {
                }
                compileUnit = baseElement as CompileUnit;
            }

            return compileUnit;
        }

        /// <summary>
        /// Chooses the candidates for reference search from where the declaration lives. Parameters
        /// and locals are searched by name inside their own function only. Global variables, types,
        /// consts and enum members are searched by name across the project. Functions are searched
        /// by name at call sites. Any other declaration gives null, and FindAllReferences then
        /// returns null.
        /// </summary>
        IList<BaseElement> FindElementsInElementScope(BaseElement foundElement)
        {
            var nameElement = CodeNavigator.ResolveNameElement(foundElement);
            if (foundElement is FunctionParameter || foundElement.HasParentType(typeof(LocalVariableDeclarationStatement)))
            {
                var parent = foundElement.FindParentByType(typeof(FunctionDeclaration));
                var elementsInScope = new List<BaseElement>();
                parent.Gather(elementsInScope, (x) => CodeNavigator.CheckForVariableOrParameterOrTypeScope(nameElement, x));
                return elementsInScope;
            }
            else if (foundElement.HasParentType(typeof(GlobalVariableDeclarationStatement)))
            {
                return SearchForReferences(foundElement, nameElement, (x) => CodeNavigator.CheckForVariableOrParameterOrTypeScope(nameElement, x));
            }
            else if (foundElement.HasParentType(typeof(FunctionDeclarationStatement)))
            {
                return SearchForReferences(foundElement, nameElement, (x) => CodeNavigator.CheckForFunctionScope(nameElement, x));
            }
            else if (foundElement is CompileUnit || foundElement is StructDeclarationStatement || foundElement is EnumDeclarationStatement || foundElement is ConstDeclarationStatement || foundElement is EnumMember)
            {
                return SearchForReferences(foundElement, nameElement, (x) => CodeNavigator.CheckForVariableOrParameterOrTypeScope(nameElement, x));
            }
            return null;
        }

        /// <summary>
        /// Creates a lambda expression for IdentifierNode compare  
        /// </summary>
        Func<BaseElement, BaseElement, bool> GetComparer(bool useReferenceOnly)
        {
            // Reference-only comparison accepts only the identical object. The other mode also
            // accepts equal objects. Both modes reject a null candidate target.
            return useReferenceOnly
                ? new Func<BaseElement, BaseElement, bool>((x, y) => x != null && ReferenceEquals(x, y))
                : new Func<BaseElement, BaseElement, bool>((x, y) => x != null && (ReferenceEquals(x, y) || x.Equals(y)));
        }

        /// <summary>
        /// Extract name from default property, they are many formats:   default.CreationSmokeEffect.EffectName='IC_TugBloat.Ships.Smoke.S_TugboatIC_Bloat_LP' 
        /// </summary>
        private string GetDefaultPropertyName(BaseElement element)
        {
            // Returns the text of an assignment's left side. A plain access such as Foo=1 gives
            // Foo. A left side parsed as a method invocation gives the text of its member access,
            // without the argument list. Anything that is not an assignment yields an empty
            // string.
            var item = element as AssignmentExpression;
            if (item == null) return string.Empty;
            if (item.LeftValue is IdentifierAccessExpression)
            {
                var item4 = (IdentifierAccessExpression)item.LeftValue;
                return ((object)item4).ToString();
            }
            if (item.LeftValue is MethodInvokationExpression)
            {
                var item5 = (MethodInvokationExpression)item.LeftValue;
                return ((object)item5.MemberAccess).ToString();
            }
            return string.Empty;
        }

        CompileUnit GetElementAndCompileUnit(NavigationContext ctx, bool resolveName, out BaseElement foundElement)
        {
            // The target element is the navigated element when there is one, otherwise the scope's
            // first element. When resolveName is true, it is swapped for its name element.
            var x = ctx.NavigatedElement != null ? ctx.NavigatedElement : ctx.NamespaceScope.FirstElement;
            var compileUnit = this.FindCompileUnitForFoundElement(ctx);

            if (x == null)
            {
                foundElement = null;
                return null;
            }
            foundElement = resolveName ? CodeNavigator.ResolveNameElement(x) : x;

            return compileUnit;
        }

        /// <summary>
        /// Return a parent NamespaceNode
        /// </summary>
        NamespaceNode GetNamespaceNode(CompileUnit compileUnit)
        {
            // A null compile unit gives null. Otherwise the class name is looked up among the
            // root's local nodes.
            if (compileUnit == null)
                return null;
            return CodeDomBuilder.Root.GetLocalNamespaceNode(compileUnit.GetClassName().ToString());
        }

        /// <summary>
        /// Search recursevly for class extends ClassKindName
        /// </summary>
        bool IsExtenedFrom(CompileUnit compileUnit, string classKindName)
        {
            // Follows the extends chain until a name matches, ignoring case. Example: C extends B
            // and B extends A; checking C against "a" finds that B does not match, resolves B,
            // sees that B extends A, and returns true. The chain stops and returns false at a
            // class with no extends clause or a base class that cannot be resolved.
            if (compileUnit == null) return false;
            var extensionIdentifier = compileUnit.GetExtendsForClass();
            if (extensionIdentifier == null)
                return false;
            if (string.Compare(extensionIdentifier.ToString(), classKindName, true) == 0)
                return true;

            var item4 = FindTypeDeclaration(extensionIdentifier) as CompileUnit;
            if (item4 != null)
            {
                return IsExtenedFrom(item4, classKindName);
            }

            return false;
        }

        /// <summary>
        /// Navigate to element, give its definition file or declaration file depends on NavigationContext.NavigateTo ivar
        /// </summary>
        string NavigateToElement(NavigationContext ctx, out TextSpan span)
        {
            // Returns the target file name and the span of the target's name element. A missing
            // target or compile unit gives null and an empty span.
            if (!IsElementFound(ctx))
            {
                span = new TextSpan();
                return null;
            }

            BaseElement foundElement;
            var compileUnit = GetElementAndCompileUnit(ctx, true, out foundElement);
            if (foundElement == null || compileUnit == null)
            {
                span = new TextSpan();
                return null;
            }
            span = foundElement.GetTextSpan();
            return compileUnit.GetFileNameFromTag();
        }

        /// <summary>
        /// Determines whether the navigation to a found element should be resolved using reference comparing only
        /// </summary>
        bool ResolveElementAndCompileUnit(Source source, BaseElement sourceElement, out BaseElement foundElement, out BaseElement elementCompuleUnit)
        {
            // Finds the declaration behind the clicked element and reports how references to it
            // must be compared. Declarations found directly return false, which allows equality
            // matching. Only the final navigation fallback returns true, which requires the
            // identical object.
            bool useReferenceOnly = false;
            elementCompuleUnit = null;
            // A click within a parameter, outside its type part, resolves to the parameter. Clicks
            // inside any TypeDeclaration fall through, so clicking the type navigates to that type
            // instead.
            if (sourceElement.HasParentType(typeof(FunctionParameter)) && !sourceElement.HasParentTypeOf(typeof(TypeDeclaration)))
            {
                elementCompuleUnit = sourceElement.FindCompileUnit();
                foundElement = sourceElement.FindParentByType(typeof(FunctionParameter));
                return useReferenceOnly;
            }
            // A click within a local or global variable declaration, outside its type part,
            // resolves to the VariableIdentifier.
            if ((sourceElement.HasParentType(typeof(LocalVariableDeclarationStatement)) || sourceElement.HasParentType(typeof(GlobalVariableDeclarationStatement))) && !sourceElement.HasParentTypeOf(typeof(TypeDeclaration)))
            {
                elementCompuleUnit = sourceElement.FindCompileUnit();
                foundElement = sourceElement.FindParentByType(typeof(VariableIdentifier));
                return useReferenceOnly;
            }

            //var somevar=...    somevar is instance of FunctionDeclaration
            if (sourceElement is Identifier && sourceElement.Parent is FunctionDeclaration)
            {
                elementCompuleUnit = sourceElement.FindCompileUnit();
                foundElement = sourceElement.FindParentByType(typeof(FunctionDeclarationStatement));
                return useReferenceOnly;
            }

            // The remaining checks work on the navigation-resolved element. A class declaration
            // resolves to its whole compile unit, and a struct or enum type resolves to its
            // parent.
            var x = ResolveForNavigation(sourceElement);
            if (x is ClassDeclaration)
            {
                elementCompuleUnit = sourceElement.FindCompileUnit();
                foundElement = elementCompuleUnit;
                return useReferenceOnly;
            }

            if (x is StructType || x is EnumType)
            {
                elementCompuleUnit = sourceElement.FindCompileUnit();
                foundElement = x.Parent;
                return useReferenceOnly;
            }

            if (x is VariableIdentifier || x is EnumMember || x is ConstDeclarationStatement)
            {
                elementCompuleUnit = sourceElement.FindCompileUnit();
                foundElement = x;
                return useReferenceOnly;
            }

            // Everything else is treated as a use, and its declaration is found by navigation.
            Modifiers definedModifier;
            elementCompuleUnit = FindReferedElement(sourceElement, NavigateTo.Declaration, out foundElement, out definedModifier);
            useReferenceOnly = true;

            return useReferenceOnly;
        }

        NamespaceNode ResolveNamespaceStartNode(BaseElement baseElement, NavigableType navigationType)
        {
            // Type names are resolved from the root, since types are looked up project-wide. Code
            // inside a struct starts at the struct's namespace. Code inside an object default
            // property starts at the node for its Class. Everything else starts at the enclosing
            // class's node.
            if (navigationType == NavigableType.TypeDeclaration)
            {
                return this.CodeDomBuilder.Root;
            }

            var structDeclarationStatement = baseElement.FindParentByType(typeof(StructDeclarationStatement));
            if (structDeclarationStatement != null)
            {
                return this.CodeDomBuilder.Root.Find(structDeclarationStatement.GetFullNamespace());
            }

            else
            {
                var defaultPropertyStatement = baseElement.FindParentByType(typeof(ObjectDefaultProperty)) as ObjectDefaultProperty;
                if (defaultPropertyStatement != null)
                {
                    return this.CodeDomBuilder.Root.Find(defaultPropertyStatement.Class);
                }

                return GetNamespaceNode(baseElement.FindCompileUnit());
            }
        }

        /// <summary>
        /// Search for references to the declared variable or function, in current compile unit and for all classes within the project. There is a supplied Func filter, for search constraints.
        /// </summary>
        IList<BaseElement> SearchForReferences(BaseElement foundElement, BaseElement nameElement, Func<BaseElement, bool> filter)
        {
            // Collects name matches in the declaring class first, then in every other class. The
            // progress event is raised before each file is scanned. Other classes are gathered
            // with the plain name match rather than the supplied filter.
            var elementsInScope = new List<BaseElement>();
            if (this.OnSearchProcess != null)
            {
                this.OnSearchProcess(foundElement.FindCompileUnit().GetFileNameFromTag());
            }
            // Find all references in the compile unit and gather them in the list
            foundElement.FindCompileUnit().Gather(elementsInScope, filter);

            // Iterate through all the CodeDom elements outside of the compile unit, gathering them in the elements list
            foreach (var item in GetAllClasses(foundElement.FindCompileUnit()))
            {
                if (this.OnSearchProcess != null)
                {
                    this.OnSearchProcess(item.GetFileNameFromTag());
                }
                item.Gather(elementsInScope, (x) => CodeNavigator.CheckForVariableOrParameterOrTypeScope(nameElement, x));
            }
            return elementsInScope;
        }
    }

}
