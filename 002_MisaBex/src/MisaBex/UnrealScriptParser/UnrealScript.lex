// GPLEX specification of the UnrealScript scanner that feeds Parser (and ExpressionParser).
// It returns the codes of Tokens.cs; a single character is returned as its own code, except '~'
// (APPROXIMATE), because 126 and 127 are the error and EOF codes. Each token's LexLocationEx
// (1-based lines, 0-based columns, end exclusive) is yylloc and carries the token code; the text
// of a token is read from the buffer through LexLocationEx.Text, so yylval is not set.
// Regenerate Scanner.cs with the command in the README.

%namespace MisaBex.UnrealScriptParser
%using MisaBex.UnrealScriptParser.ExpressionParser;
%option unicode

%x CMT, META, METAVAL, CPPHEAD, CPPBODY, DEFNAME, DEFAFTER, DEFPARAMS, DEFBODY, INCL

Ident       [A-Za-z_][A-Za-z0-9_]*
Hs          [ \t]
Exp         [eE][+\-]?[0-9]+
Int         [0-9]+|0[xX][0-9a-fA-F]+
Real        [0-9]+\.[0-9]+{Exp}?[fF]?|\.[0-9]+{Exp}?[fF]?|[0-9]+{Exp}[fF]?
Str         \"([^\"\\\r\n]|\\.)*\"
OpenStr     \"([^\"\\\r\n]|\\.)*\\?
CStr        '([^'\\\r\n]|\\.)*'
LineCmt     "//"[^\r\n]*
BlockCmt    "/*"([^*]|\*+[^*/])*\*+"/"
MetaText    [^|>\r\n \t]([^|>\r\n]*[^|>\r\n \t])?
DefText     ([^\r\n\\ \t]|\\[^\r\n]|\\\r?\n)([^\r\n\\]|\\[^\r\n]|\\\r?\n)*
Path        [^()\r\n \t]([^()\r\n]*[^()\r\n \t])?

%{
    /// <summary>
    /// The scanner's own errors (an unterminated string or comment), each ending with the
    /// location in LexLocationEx.ToString() form.
    /// </summary>
    public List<string> Errors { get; } = new List<string>();

    /// <summary>
    /// The parser's syntax errors, which it reports through yyerror, in the same form.
    /// </summary>
    public List<string> SyntaxErrors { get; } = new List<string>();

    /// <summary>
    /// Set to true to record the location of every token returned in TokensWithLexes.
    /// </summary>
    public bool BuildTokens { get; set; }

    /// <summary>
    /// When BuildTokens is on, the locations of the tokens returned to the parser and of the
    /// whitespace, comments and # lines between them (WHITESPACE, COMMENT, MACROLINE), in order.
    /// </summary>
    public List<LexLocationEx> TokensWithLexes { get; } = new List<LexLocationEx>();

    /// <summary>
    /// Set to 1 by the parser while it reads the tags of a metadata block (after its '<'): tags
    /// are then scanned as name, '=', value and '|' up to the closing '>'.
    /// </summary>
    public int inMetatags;

    // Brace depth inside a cpptext body, and where an open block comment started.
    private int cppDepth;
    private LexLocationEx commentStart;

    private static readonly Dictionary<string, int> keywords = MakeKeywords();

    private static Dictionary<string, int> MakeKeywords()
    {
        // Keywords are the names of these tokens, in any case.
        Tokens[] words = {
            Tokens.DONTSORTCATEGORIES, Tokens.ALLOWABSTRACT, Tokens.WITHIN, Tokens.VAR, Tokens.TRANSIENT, Tokens.STRING,
            Tokens.SHOWCATEGORIES, Tokens.REPNOTIFY, Tokens.PUBLIC, Tokens.PROTECTED, Tokens.PRIVATE, Tokens.POINTER,
            Tokens.PLACEABLE, Tokens.PEROBJECTLOCALIZED, Tokens.PEROBJECTCONFIG, Tokens.NOTPLACEABLE, Tokens.NOTEDITINLINENEW,
            Tokens.NONTRANSIENT, Tokens.NOEXPORT, Tokens.NATIVEREPLICATION, Tokens.NATIVE, Tokens.LOCALIZED, Tokens.INTERFACE,
            Tokens.INT, Tokens.UINT, Tokens.INSTANCED, Tokens.INHERITS, Tokens.IMPLEMENTS, Tokens.HIDEDROPDOWN,
            Tokens.HIDECATEGORIES, Tokens.GLOBALCONFIG, Tokens.FORCESCRIPTORDER, Tokens.FLOAT, Tokens.EXTENDS, Tokens.EDITORONLY,
            Tokens.EDITINLINENEW, Tokens.DONTCOLLAPSECATEGORIES, Tokens.DEPRECATED, Tokens.DEPENDSON, Tokens.DATABINDING,
            Tokens.CONST, Tokens.CONFIG, Tokens.COLLAPSECATEGORIES, Tokens.CLASSGROUP, Tokens.CLASS, Tokens.BYTE, Tokens.BOOL,
            Tokens.AUTOEXPANDCATEGORIES, Tokens.ARRAY, Tokens.ABSTRACT, Tokens.TRUE, Tokens.STRUCT, Tokens.STRICTCONFIG,
            Tokens.SKIP, Tokens.REPRETRY, Tokens.OUT, Tokens.OPTIONAL, Tokens.NOTFORCONSOLE, Tokens.NONTRANSACTIONAL,
            Tokens.NOIMPORT, Tokens.NOCLEAR, Tokens.INTERP, Tokens.INPUT, Tokens.INIT, Tokens.IMMUTABLEWHENCOOKED,
            Tokens.IMMUTABLE, Tokens.FALSE, Tokens.EXPORT, Tokens.ENUM, Tokens.EDITINLINEUSE, Tokens.EDITINLINE,
            Tokens.EDITFIXEDSIZE, Tokens.EDITCONST, Tokens.DUPLICATETRANSIENT, Tokens.COERCE, Tokens.ATOMICWHENCOOKED,
            Tokens.ATOMIC, Tokens.FUNCTION, Tokens.LATENT, Tokens.ITERATOR, Tokens.SIMULATED, Tokens.STATIC, Tokens.SINGULAR,
            Tokens.EXEC, Tokens.UNRELIABLE, Tokens.OPERATOR, Tokens.POSTOPERATOR, Tokens.PREOPERATOR, Tokens.SERVER,
            Tokens.CLIENT, Tokens.RELIABLE, Tokens.EVENT, Tokens.FINAL, Tokens.LOCAL, Tokens.FOR, Tokens.FOREACH, Tokens.DO,
            Tokens.UNTIL, Tokens.WHILE, Tokens.CONTINUE, Tokens.BREAK, Tokens.IF, Tokens.ELSE, Tokens.SWITCH, Tokens.CASE,
            Tokens.DEFAULT, Tokens.GOTO, Tokens.GLOBAL, Tokens.SUPER, Tokens.STATE, Tokens.AUTO, Tokens.DOT, Tokens.CROSS,
            Tokens.CLOCKWISEFROM, Tokens.STRUCTDEFAULTPROPERTIES, Tokens.RETURN, Tokens.DEFAULTPROPERTIES, Tokens.CPPTEXT,
            Tokens.STRUCTCPPTEXT, Tokens.REPLICATION, Tokens.VIRTUAL, Tokens.PROPERTY, Tokens.NEW, Tokens.PROTECTEDWRITE,
            Tokens.PRIVATEWRITE, Tokens.IGNORES, Tokens.DELEGATE, Tokens.EDITHIDE, Tokens.CROSSLEVELPASSIVE,
            Tokens.EDITTEXTBOX, Tokens.NOEXPORTHEADER, Tokens.SERIALIZETEXT, Tokens.MUTABLE, Tokens.SELF, Tokens.NONE,
            Tokens.DLLBIND, Tokens.DLLIMPORT };
        var result = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        foreach (Tokens word in words)
            result.Add(word.ToString(), (int)word);
        return result;
    }

    private static int Keyword(string text)
    {
        int token;
        return keywords.TryGetValue(text, out token) ? token : (int)Tokens.IDENTIFIER;
    }

    /// <summary>
    /// A backtick directive; define and include switch to the states that read their arguments.
    /// </summary>
    private int Macro(string name)
    {
        switch (name.ToLowerInvariant())
        {
            case "if": return (int)Tokens.MACROS_IF;
            case "else": return (int)Tokens.MACROS_ELSE;
            case "endif": return (int)Tokens.MACROS_ENDIF;
            case "undefine": return (int)Tokens.MACROS_UNDEFINE;
            case "define": BEGIN(DEFNAME); return (int)Tokens.MACROS_DEFINE;
            case "include": BEGIN(INCL); return (int)Tokens.MACROS_INCLUDE;
            default: return (int)Tokens.MACROS_IDENTIFIER;
        }
    }

    private LexLocationEx Location(int token)
    {
        // At the end of the input the column of the last character is not advanced past it.
        int endColumn = code == ScanBuff.EndOfFile ? tokECol + 1 : tokECol;
        return new LexLocationEx(tokLin, tokCol, tokPos, tokELin, endColumn, tokEPos, buffer, token);
    }

    /// <summary>
    /// Sets yylloc to the current token and records it when BuildTokens is on.
    /// </summary>
    private int Tok(int token)
    {
        yylloc = Location(token);
        if (BuildTokens)
            TokensWithLexes.Add(yylloc);
        return token;
    }

    /// <summary>
    /// Records a token that the parser does not see.
    /// </summary>
    private void Skip(LexLocationEx location)
    {
        if (BuildTokens)
            TokensWithLexes.Add(location);
    }

    private int EndOfFile()
    {
        // The end of file is one column past the last character (column -1 after a line break).
        yylloc = new LexLocationEx(tokLin, tokCol + 1, tokPos, tokELin, tokECol + 1, tokEPos, buffer, (int)Tokens.EOF);
        return (int)Tokens.EOF;
    }

    /// <summary>
    /// Adds the parser's message, formatted with args when there are any, followed by the
    /// location of the current token.
    /// </summary>
    public override void yyerror(string format, params object[] args)
    {
        string message = args != null && args.Length > 0 ? string.Format(CultureInfo.InvariantCulture, format, args) : format;
        SyntaxErrors.Add(message + " " + yylloc);
    }
%}

%%
%{
    // The parser's metadata actions switch inMetatags between tokens.
    if (inMetatags != 0)
    {
        if (YY_START == INITIAL)
            BEGIN(META);
    }
    else if (YY_START == META || YY_START == METAVAL)
        BEGIN(INITIAL);
%}

[ \t\f\v]+              { Skip(Location((int)Tokens.WHITESPACE)); }
[\r\n]+                 { }
{LineCmt}               { Skip(Location((int)Tokens.COMMENT)); }
"/*"                    { commentStart = Location((int)Tokens.COMMENT); BEGIN(CMT); }
"#"{Ident}[^\r\n]*      { Skip(Location((int)Tokens.MACROLINE)); }

[Bb][Ee][Gg][Ii][Nn]{Hs}+[Oo][Bb][Jj][Ee][Cc][Tt]   { return Tok((int)Tokens.BEGIN_OBJECT); }
[Ee][Nn][Dd]{Hs}+[Oo][Bb][Jj][Ee][Cc][Tt]           { return Tok((int)Tokens.END_OBJECT); }

{Ident}                 {
                            int word = Keyword(yytext);
                            if (word == (int)Tokens.CPPTEXT || word == (int)Tokens.STRUCTCPPTEXT)
                                BEGIN(CPPHEAD);
                            return Tok(word);
                        }
"`"{Ident}              { return Tok(Macro(yytext.Substring(1))); }
"`{"{Ident}"}"          { return Tok((int)Tokens.MACROS_IDENTIFIER); }

{Int}                   { return Tok((int)Tokens.INTEGER_LITERAL); }
{Real}                  { return Tok((int)Tokens.REAL_LITERAL); }
[0-9]+\.[fF]?/[^A-Za-z0-9_] { return Tok((int)Tokens.REAL_LITERAL); }
{Str}                   { return Tok((int)Tokens.STRING_LITERAL); }
{OpenStr}               {
                            Tok((int)Tokens.STRING_LITERAL);
                            Errors.Add("Unterminated string " + yylloc);
                            return (int)Tokens.STRING_LITERAL;
                        }

"**"                    { return Tok((int)Tokens.EXPONENTIATION); }
"||"                    { return Tok((int)Tokens.LOGICALOR); }
"&&"                    { return Tok((int)Tokens.LOGICALAND); }
"^^"                    { return Tok((int)Tokens.EXCLUSIVEOR); }
"!="                    { return Tok((int)Tokens.INEQUALITY); }
"=="                    { return Tok((int)Tokens.EQUALITY); }
"<="                    { return Tok((int)Tokens.LESSTHANOREQUALTO); }
">="                    { return Tok((int)Tokens.GREATERTHANOREQUALTO); }
"~="                    { return Tok((int)Tokens.APPROXIMATEEQUALITY); }
"<<"                    { return Tok((int)Tokens.LEFTSHIFT); }
">>"                    { return Tok((int)Tokens.RIGHTSHIFT); }
">>>"                   { return Tok((int)Tokens.RIGHTSHIFTTRIPLE); }
"++"                    { return Tok((int)Tokens.INCREMENT); }
"--"                    { return Tok((int)Tokens.DECREMENT); }
"~"                     { return Tok((int)Tokens.APPROXIMATE); }
[!-/]|[:-@]|[\[-`]|[{-}] { return Tok(yytext[0]); }
.                       { return Tok((int)Tokens.CHARACTER); }

<CMT>"*/"               { BEGIN(INITIAL); Skip(commentStart.Merge(Location((int)Tokens.COMMENT))); }
<CMT>[^*]+|"*"          { }
<CMT><<EOF>>            { Errors.Add("Unterminated comment " + commentStart); return EndOfFile(); }

<META>{Ident}           { return Tok((int)Tokens.IDENTIFIER); }
<META>"="               { BEGIN(METAVAL); return Tok('='); }
<META,METAVAL>"|"       { BEGIN(META); return Tok('|'); }
<META,METAVAL>">"       { BEGIN(META); return Tok('>'); }
<META,METAVAL>[ \t\r\n]+ { }
<METAVAL>{Int}/[ \t|>]   { return Tok((int)Tokens.INTEGER_LITERAL); }
<METAVAL>{Real}/[ \t|>]  { return Tok((int)Tokens.REAL_LITERAL); }
<METAVAL>{Str}/[ \t|>]   { return Tok((int)Tokens.STRING_LITERAL); }
<METAVAL>{Ident}/[ \t|>] { return Tok((int)Tokens.IDENTIFIER); }
<METAVAL>{MetaText}     { return Tok((int)Tokens.MULTIWORDS_FREETEXT); }
<META>.                 { return Tok(yytext[0]); }

<CPPHEAD>[ \t\r\n]+|{LineCmt}|{BlockCmt} { }
<CPPHEAD>"{"            { cppDepth = 1; BEGIN(CPPBODY); return Tok('{'); }
<CPPHEAD>.              { BEGIN(INITIAL); yyless(0); }
<CPPBODY>"{"            { cppDepth++; }
<CPPBODY>"}"            { if (--cppDepth == 0) { BEGIN(INITIAL); return Tok('}'); } }
<CPPBODY>{Str}|{CStr}|{LineCmt}|{BlockCmt}|[^{}\"'/]+|.  { }

<DEFNAME,DEFPARAMS,INCL>{Hs}+ { }
<DEFNAME>{Ident}        { BEGIN(DEFAFTER); return Tok((int)Tokens.IDENTIFIER); }
<DEFAFTER>"("           { BEGIN(DEFPARAMS); return Tok('('); }
<DEFAFTER>.             { BEGIN(DEFBODY); yyless(0); }
<DEFPARAMS>{Ident}      { return Tok((int)Tokens.IDENTIFIER); }
<DEFPARAMS>","          { return Tok(','); }
<DEFPARAMS>")"          { BEGIN(DEFBODY); return Tok(')'); }
<DEFBODY>{Hs}+          { }
<DEFBODY>{DefText}      { BEGIN(INITIAL); return Tok((int)Tokens.MACROS_DEFINE_FREETEXT); }
<INCL>"("               { return Tok('('); }
<INCL>{Path}            { return Tok((int)Tokens.MACROS_INCLUDE_FILEPATH); }
<INCL>")"               { BEGIN(INITIAL); return Tok(')'); }
<DEFNAME,DEFAFTER,DEFPARAMS,DEFBODY,INCL>\r?\n  { BEGIN(INITIAL); }
<DEFNAME,DEFPARAMS>.    { BEGIN(INITIAL); yyless(0); }

<INITIAL,META,METAVAL,CPPHEAD,CPPBODY,DEFNAME,DEFAFTER,DEFPARAMS,DEFBODY,INCL><<EOF>> { return EndOfFile(); }

%%
