using System;
using System.Collections.Generic;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptPackage.Interfaces;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;

namespace MisaBex.UnrealScriptPackage.LanguageService.AutoComplete.MemberLists.AutosVariable
{
    /// <summary>
    /// The expressions the debugger's Autos window shows for the caret: the locals, parameters and
    /// class variables used on the caret line and the lines next to it, each name once, in the
    /// order they are used. The scope is itself the enumerator handed to the debugger.
    /// </summary>
    public class AutosUnrealScriptAuthoringScope : UnrealScriptAuthoringScope, IVsEnumBSTR
    {
        private readonly List<string> expressions;
        private int position;

        public AutosUnrealScriptAuthoringScope(Source source, ParseRequest req, UnrealScriptLanguageService languageService, CodeDomBuilder codeDomBuilder)
            : base(req, languageService, codeDomBuilder)
        {
            expressions = FindExpressions(source as IIndexedTokensAndElementsInterface, req.Line);
        }

        private AutosUnrealScriptAuthoringScope(AutosUnrealScriptAuthoringScope other)
            : base(other.Req, other.LanguageService, other.CodeNavigator.CodeDomBuilder)
        {
            expressions = other.expressions;
            position = other.position;
        }

        /// <summary>
        /// Takes the names from the last valid parse of the buffer; nothing while it has none. A
        /// name counts when it is used in an expression, is not the member of another object
        /// (the B of A.B), and names a local, parameter or variable of the scope it is used in.
        /// </summary>
        private static List<string> FindExpressions(IIndexedTokensAndElementsInterface source, int line)
        {
            var result = new List<string>();
            if (source == null || !source.IsValid)
            {
                return result;
            }
            for (int l = Math.Max(0, line - 1); l <= line + 1; l++)
            {
                // Elements are indexed by one-based line.
                var elements = source.GetElements(l + 1);
                if (elements == null)
                {
                    continue;
                }
                foreach (var element in elements)
                {
                    var access = element as IdentifierAccessExpression;
                    var dot = access != null ? access.Parent as DotExpression : null;
                    if (access == null || (dot != null && ReferenceEquals(dot.Right, access)))
                    {
                        continue;
                    }
                    var name = access.ToString().Split('.')[0];
                    var declared = FindDeclaredName(access.GetAllLocalVariables().Keys, name) ??
                                   FindDeclaredName(access.GetAllGlobalVariables().Keys, name);
                    if (declared != null && !result.Contains(declared))
                    {
                        result.Add(declared);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The name as declared; UnrealScript names compare ignoring case.
        /// </summary>
        private static string FindDeclaredName(IEnumerable<string> names, string name)
        {
            foreach (var item in names)
            {
                if (string.Equals(item, name, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        #region IVsEnumBSTR Members
        public int Clone(out IVsEnumBSTR ppEnum)
        {
            ppEnum = new AutosUnrealScriptAuthoringScope(this);
            return VSConstants.S_OK;
        }

        public int GetCount(out uint pceltCount)
        {
            pceltCount = (uint)expressions.Count;
            return VSConstants.S_OK;
        }

        public int Next(uint celt, string[] rgelt, out uint pceltFetched)
        {
            pceltFetched = 0;
            while (pceltFetched < celt && position < expressions.Count)
            {
                rgelt[pceltFetched++] = expressions[position++];
            }
            return pceltFetched == celt ? VSConstants.S_OK : VSConstants.S_FALSE;
        }

        public int Reset()
        {
            position = 0;
            return VSConstants.S_OK;
        }

        public int Skip(uint celt)
        {
            var skipped = Math.Min(celt, (uint)(expressions.Count - position));
            position += (int)skipped;
            return skipped == celt ? VSConstants.S_OK : VSConstants.S_FALSE;
        }
        #endregion
    }
}
