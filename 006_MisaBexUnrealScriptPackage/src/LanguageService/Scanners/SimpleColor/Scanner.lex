/*
 * The colour scanner of the .uc editor: it scans one line at a time and returns the codes of
 * UnrealScriptParserTokens, which are the codes of the parser's Tokens for the same text, so a
 * word gets one colour whether this scanner or the last parse supplied it. An open block comment
 * or a string that runs past the end of a line is carried to the next line through the state
 * (the start condition) that GetNext hands back.
 */
%namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
%visibility internal
%option babel, unicode, noFiles, caseInsensitive

%x comment
%x IN_STRING
%x INCLUDE

Space     [ \t\r\f\v]
Ident     [a-z_][a-z0-9_]*
Digit     [0-9]
Exponent  e("+"|"-")?{Digit}+
CommentIn ([^*\n]|"*"+[^*/\n])*
StringIn  ([^"\\\n]|\\.)*
Path      [^()\n \t]([^()\n]*[^()\n \t])?
Other     [^\x00-\x7f]

%%

<INCLUDE>\n                      { BEGIN(INITIAL); }
<*>\n                            { /* the end of the line that the string buffer adds */ }
{Space}+                         { return (int)UnrealScriptParserTokens.WHITESPACE; }
"//".*                           { return (int)UnrealScriptParserTokens.COMMENT; }
"/*"{CommentIn}"*"+"/"           { return (int)UnrealScriptParserTokens.COMMENT; }
"/*"{CommentIn}"*"*              { BEGIN(comment); return (int)UnrealScriptParserTokens.COMMENT; }
\"{StringIn}\"                   { return (int)UnrealScriptParserTokens.STRING_LITERAL; }
\"{StringIn}\\?                  { BEGIN(IN_STRING); return (int)UnrealScriptParserTokens.MULTI_LINE_STRING_LITERAL; }
'([^'\\\n]|\\.)*'                { return (int)UnrealScriptParserTokens.NAME_LITERAL; }
{Digit}+|0x[0-9a-f]+             { return (int)UnrealScriptParserTokens.INTEGER_LITERAL; }
{Digit}+"."{Digit}+{Exponent}?f? { return (int)UnrealScriptParserTokens.FLOAT_LITERAL; }
"."{Digit}+{Exponent}?f?         { return (int)UnrealScriptParserTokens.FLOAT_LITERAL; }
{Digit}+{Exponent}f?             { return (int)UnrealScriptParserTokens.FLOAT_LITERAL; }
{Digit}+"."f?/[^a-z0-9_]         { return (int)UnrealScriptParserTokens.FLOAT_LITERAL; }
"begin"{Space}+"object"          { return (int)UnrealScriptParserTokens.BEGIN_OBJECT; }
"end"{Space}+"object"            { return (int)UnrealScriptParserTokens.END_OBJECT; }
{Ident}                          { return TokenFor(yytext); }
"`include"                       { BEGIN(INCLUDE); return (int)UnrealScriptParserTokens.PREPROCESSOR_INLCUDE; }
"`"{Ident}|"`{"{Ident}"}"        { return (int)UnrealScriptParser.Tokens.MACROS_IDENTIFIER; }
"#"{Ident}.*                     { return (int)UnrealScriptParser.Tokens.MACROLINE; }
"=="                             { return (int)UnrealScriptParser.Tokens.EQUALITY; }
"!="                             { return (int)UnrealScriptParser.Tokens.INEQUALITY; }
"<="                             { return (int)UnrealScriptParser.Tokens.LESSTHANOREQUALTO; }
">="                             { return (int)UnrealScriptParser.Tokens.GREATERTHANOREQUALTO; }
"~="                             { return (int)UnrealScriptParser.Tokens.APPROXIMATEEQUALITY; }
"&&"                             { return (int)UnrealScriptParser.Tokens.LOGICALAND; }
"||"                             { return (int)UnrealScriptParser.Tokens.LOGICALOR; }
"^^"                             { return (int)UnrealScriptParser.Tokens.EXCLUSIVEOR; }
"<<"                             { return (int)UnrealScriptParser.Tokens.LEFTSHIFT; }
">>"                             { return (int)UnrealScriptParser.Tokens.RIGHTSHIFT; }
">>>"                            { return (int)UnrealScriptParser.Tokens.RIGHTSHIFTTRIPLE; }
"**"                             { return (int)UnrealScriptParser.Tokens.EXPONENTIATION; }
"++"                             { return (int)UnrealScriptParser.Tokens.INCREMENT; }
"--"                             { return (int)UnrealScriptParser.Tokens.DECREMENT; }
"~"                              { return (int)UnrealScriptParser.Tokens.APPROXIMATE; }
{Other}                          { return (int)UnrealScriptParser.Tokens.CHARACTER; }
.                                { return yytext[0]; }

<comment>{CommentIn}"*"+"/"      { BEGIN(INITIAL); return (int)UnrealScriptParserTokens.COMMENT; }
<comment>{CommentIn}"*"+|([^*\n]|"*"+[^*/\n])+ { return (int)UnrealScriptParserTokens.COMMENT; }

<IN_STRING>{StringIn}\"          { BEGIN(INITIAL); return (int)UnrealScriptParserTokens.MULTI_LINE_STRING_LITERAL; }
<IN_STRING>{StringIn}\\|([^"\\\n]|\\.)+ { return (int)UnrealScriptParserTokens.MULTI_LINE_STRING_LITERAL; }

<INCLUDE>{Space}+                { return (int)UnrealScriptParserTokens.WHITESPACE; }
<INCLUDE>"("                     { return '('; }
<INCLUDE>{Path}                  { return (int)UnrealScriptParser.Tokens.MACROS_INCLUDE_FILEPATH; }
<INCLUDE>")"                     { BEGIN(INITIAL); return ')'; }
<INCLUDE>.                       { BEGIN(INITIAL); yyless(0); }

%%

        /// <summary>
        /// Every word of the parser's Tokens, case-insensitive as UnrealScript is.
        /// </summary>
        private static readonly Dictionary<string, int> keyword = InitKeywords();

        /// <summary>
        /// True for the parser's Tokens that stand for the UnrealScript word of their name: those
        /// from DONTSORTCATEGORIES to NONE except the operators INCREMENT to APPROXIMATE and the
        /// macro words DEFINE and ENDIF, and DLLBIND and DLLIMPORT.
        /// </summary>
        internal static bool IsKeyword(int token)
        {
            return token >= (int)UnrealScriptParser.Tokens.DONTSORTCATEGORIES && token <= (int)UnrealScriptParser.Tokens.NONE &&
                   (token < (int)UnrealScriptParser.Tokens.INCREMENT || token > (int)UnrealScriptParser.Tokens.APPROXIMATE) &&
                   token != (int)UnrealScriptParser.Tokens.DEFINE && token != (int)UnrealScriptParser.Tokens.ENDIF ||
                   token == (int)UnrealScriptParser.Tokens.DLLBIND || token == (int)UnrealScriptParser.Tokens.DLLIMPORT;
        }

        private static Dictionary<string, int> InitKeywords()
        {
            var words = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (UnrealScriptParser.Tokens token in Enum.GetValues(typeof(UnrealScriptParser.Tokens)))
            {
                if (IsKeyword((int)token))
                {
                    words[token.ToString()] = (int)token;
                }
            }
            return words;
        }

        /// <summary>
        /// The code of a keyword, or IDENTIFIER for any other word.
        /// </summary>
        private static int TokenFor(string word)
        {
            int token;
            return keyword.TryGetValue(word, out token) ? token : (int)UnrealScriptParserTokens.IDENTIFIER;
        }
