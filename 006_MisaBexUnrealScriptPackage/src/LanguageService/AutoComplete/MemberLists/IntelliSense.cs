using System;
using System.Collections.Generic;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;

namespace MisaBex.UnrealScriptPackage.LanguageService.AutoComplete.MemberLists
{
    /// <summary>
    /// Parameter info: finds the call the caret stands in and the function it calls.
    /// </summary>
    public static class IntelliSense
    {
        /// <summary>
        /// Walks back from the caret to the call's unmatched '(' and takes the name before it; the
        /// expression that ends with that name (Foo, Pawn.Foo, GetPawn().Foo) is parsed and resolved
        /// through the navigator. The call's name, '(' and the commas before the caret go to the
        /// request's sink, from which the editor takes the call to show and the parameter to
        /// highlight. Returns null when the caret is in no call or the name is not a function.
        /// </summary>
        public static FunctionDeclaration BuildMethodTip(CodeNavigator codeNavigator, ParseRequest req, UnrealScriptSource source)
        {
            TextSpan name;
            TextSpan openParenthesis;
            List<TextSpan> commas;
            if (!FindCall(source, req.Line, req.Col, out name, out openParenthesis, out commas))
            {
                return null;
            }

            var expressionSpan = new TextSpan();
            BaseElement expression;
            if (!source.GetExpressionExtent(name.iEndLine, name.iEndIndex - 1, ref expressionSpan, out expression))
            {
                return null;
            }
            Modifiers definedModifier;
            var function = AsFunction(codeNavigator.FindReferedTypeForTempExpresson(source, name.iStartLine, name.iStartIndex, expression, out definedModifier));
            if (function == null)
            {
                return null;
            }

            // The sink keeps a name only when its span reaches the caret line.
            if (name.iEndLine < req.Line)
            {
                name.iEndLine = req.Line;
                name.iEndIndex = req.Col;
            }
            req.Sink.StartName(name, function.GetNamespace());
            req.Sink.StartParameters(openParenthesis);
            foreach (var comma in commas)
            {
                req.Sink.NextParameter(comma);
            }
            return function;
        }

        private static FunctionDeclaration AsFunction(BaseElement element)
        {
            var statement = element as FunctionDeclarationStatement;
            if (statement != null)
            {
                return statement.FunctionDeclaration as FunctionDeclaration;
            }
            return element as FunctionDeclaration ?? (element != null ? element.Parent as FunctionDeclaration : null);
        }

        /// <summary>
        /// Scans back from the caret, over nested brackets, to the unmatched '(' of the call,
        /// collecting the commas of the call on the way. A ';', '{' or '}' outside brackets ends
        /// the statement: the caret is in no call.
        /// </summary>
        private static bool FindCall(UnrealScriptSource source, int line, int col, out TextSpan name, out TextSpan openParenthesis, out List<TextSpan> commas)
        {
            name = new TextSpan();
            openParenthesis = new TextSpan();
            commas = new List<TextSpan>();
            int depth = 0;
            for (int l = line; l >= 0; l--)
            {
                var text = MaskLiteralsAndComments(source.GetLine(l) ?? string.Empty);
                for (int i = (l == line ? Math.Min(col, text.Length) : text.Length) - 1; i >= 0; i--)
                {
                    char c = text[i];
                    if (c == ')' || c == ']')
                    {
                        depth++;
                    }
                    else if (c == '(' || c == '[')
                    {
                        if (depth == 0)
                        {
                            openParenthesis = CharSpan(l, i);
                            commas.Reverse();
                            return c == '(' && FindName(text, l, i, out name);
                        }
                        depth--;
                    }
                    else if (depth == 0 && c == ',')
                    {
                        commas.Add(CharSpan(l, i));
                    }
                    else if (depth == 0 && (c == ';' || c == '{' || c == '}'))
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The identifier that ends right before the '(' at index, blanks between them allowed.
        /// </summary>
        private static bool FindName(string text, int line, int index, out TextSpan name)
        {
            int end = index;
            while (end > 0 && char.IsWhiteSpace(text[end - 1]))
            {
                end--;
            }
            int start = end;
            while (start > 0 && (char.IsLetterOrDigit(text[start - 1]) || text[start - 1] == '_'))
            {
                start--;
            }
            name = new TextSpan { iStartLine = line, iStartIndex = start, iEndLine = line, iEndIndex = end };
            return start < end;
        }

        private static TextSpan CharSpan(int line, int index)
        {
            return new TextSpan { iStartLine = line, iStartIndex = index, iEndLine = line, iEndIndex = index + 1 };
        }

        /// <summary>
        /// Blanks out string and name literals and a line comment, keeping every other character at
        /// its column, so that brackets and commas inside them are not counted.
        /// </summary>
        private static string MaskLiteralsAndComments(string text)
        {
            var chars = text.ToCharArray();
            char quote = '\0';
            for (int i = 0; i < chars.Length; i++)
            {
                if (quote != '\0')
                {
                    if (chars[i] == quote)
                    {
                        quote = '\0';
                        continue;
                    }
                    if (chars[i] == '\\' && i + 1 < chars.Length)
                    {
                        chars[i++] = ' ';
                    }
                    chars[i] = ' ';
                }
                else if (chars[i] == '"' || chars[i] == '\'')
                {
                    quote = chars[i];
                }
                else if (chars[i] == '/' && i + 1 < chars.Length && chars[i + 1] == '/')
                {
                    for (; i < chars.Length; i++)
                    {
                        chars[i] = ' ';
                    }
                }
            }
            return new string(chars);
        }
    }
}
