/*
 * Colours and classifies UnrealScript tokens for the editor by laying the results of the last
 * parse over a simple colour scanner. SetSource hands each line's text to the simple scanner and
 * records its length, and SetCurrentLine fetches the parsed tokens and syntax elements that the
 * source holds for that line. ScanTokenAndProvideInfoAboutIt lets the simple scanner advance, then
 * replaces its result with the next parsed token, classified by ProcessLex. ProvideAdvInfoAboutIt
 * walks the same line's elements and recolours parameters and names that resolve to declared
 * types. SetCurrentLine must run before either scan call for a line, and parse results are used
 * only while CheckIfLineCanUseLastParsingToBeColored allows them.
 */
using System.Collections.Generic;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TextManager.Interop;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using MisaBex.UnrealScriptPackage.LanguageService.CodeDom;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptPackage.Interfaces;
using MisaBex.UnrealScriptParser;

namespace MisaBex.UnrealScriptPackage.LanguageService
{
	/// <summary>
	/// Implements IScanner so the language service can drive it line by line. The simple scanner
	/// always runs, and parse results are laid over its answer when they apply.
	/// </summary>
	internal class UnrealScriptAdvScannerAdapter : IScanner
	{
		/// <summary>
		/// These three colours are cast from integers, so they pick colours by index rather than by
		/// a named TokenColor member. DelimiterColor marks punctuation and operators, TypeColor
		/// names of declared types, and ParameterColor function parameters.
		/// </summary>
		private const TokenColor DelimiterColor = (TokenColor)6;
		private const TokenColor TypeColor = (TokenColor)7;
		private const TokenColor ParameterColor = (TokenColor)8;

		/// <summary>
		/// Runs on every token so its own position and state keep advancing. Its answer stands
		/// whenever no parsed token is available for the line.
		/// </summary>
		private IScanner baseScanner;
		private IVsTextBuffer buffer;
		private CodeNavigator codeNavigator;
		/// <summary>
		/// Walks the syntax elements of the current line. ProvideAdvInfoAboutIt resumes it on each
		/// call, so one pass over the line colours each element at most once.
		/// </summary>
		private IEnumerator<BaseElement> elementsByLine;
		private Microsoft.VisualStudio.Package.LanguageService language;
		/// <summary>
		/// Zero-based editor line set by SetCurrentLine. The parser's lines are one-based, hence
		/// the line + 1 used throughout. It starts at -1, so before any line is set the parse is
		/// used only when the tokens are fully valid.
		/// </summary>
		private int line;
		/// <summary>
		/// Length of the text given to SetSource, used to clip a multi-line token to the end of
		/// this line.
		/// </summary>
		private int lineLength;
		/// <summary>
		/// Cached on first use by the Source property.
		/// </summary>
		private Source source;
		/// <summary>
		/// The same source object seen through its indexed tokens-and-elements interface. It stays
		/// null when the source does not implement that interface.
		/// </summary>
		private IIndexedTokensAndElementsInterface tokens;
		/// <summary>
		/// Walks the parsed tokens of the current line, one per call to
		/// ScanTokenAndProvideInfoAboutIt.
		/// </summary>
		private IEnumerator<ILexLocationEx> tokensByLine;

		public UnrealScriptAdvScannerAdapter(Microsoft.VisualStudio.Package.LanguageService svc, IVsTextBuffer buffer, CodeDomBuilder codeDomBuilder)
		{
			this.buffer = buffer;
			language = svc;
			baseScanner = new UnrealScriptSimpleColorScannerAdapter();
			codeNavigator = new CodeNavigator(codeDomBuilder);
			line = -1;
		}

		public TextSpan ParsingInvalidSpan
		{
			// With no indexed tokens this returns an empty span whose start line is 0. That makes
			// the line < iStartLine test fail for every line, so no parse results are used.
			get { return SourceTokens == null ? new TextSpan() : SourceTokens.ParsingInvalidSpan; }
		}

		public Source Source
		{
			get
			{
				if (source == null)
				{
					// Looked up lazily because the language service may not yet hold a Source for
					// the buffer when this scanner is created.
					source = language.GetSource((IVsTextLines)buffer);
				}
				return source;
			}
		}

		public IIndexedTokensAndElementsInterface SourceTokens
		{
			get
			{
				if (tokens == null)
				{
					// Only a successful cast is kept. While the cast yields null it is retried on
					// every access.
					tokens = Source as IIndexedTokensAndElementsInterface;
				}
				return tokens;
			}
		}

		public bool ValidTokens
		{
			get
			{
				return SourceTokens == null ? false : SourceTokens.IsValid;
			}
		}

		/// <summary>
		/// Converts the parser's exclusive end column into the inclusive EndIndex that TokenInfo
		/// expects. A token at columns 4 up to 7 gets StartIndex 4 and EndIndex 6, three
		/// characters. Type and Color are left to the caller.
		/// </summary>
		public static void InitTokenInfo(TokenInfo tokenInfo, ILexLocationEx cur, int token)
		{
			tokenInfo.StartIndex = cur.StartColumn;
			tokenInfo.EndIndex = cur.EndColumn - 1;
			tokenInfo.Token = token;
		}

		public static void ProcessLex(TokenInfo tokenInfo, ILexLocationEx cur)
		{
			// Same exclusive-to-inclusive conversion as InitTokenInfo, followed by full
			// classification.
			ProcessLex(tokenInfo, cur.StartColumn, cur.EndColumn - 1, cur.Token);
		}

		/// <summary>
		/// Resets type, colour and triggers first, so a reused TokenInfo keeps nothing from the
		/// previous token. It then sets triggers and a type and colour from the token code.
		/// Triggers are added with |=, so '(' ends with both MatchBraces and ParameterStart.
		/// </summary>
		public static void ProcessLex(TokenInfo tokenInfo, int startColumn, int endColumn, int token)
		{
			tokenInfo.StartIndex = startColumn;
			tokenInfo.EndIndex = endColumn;
			tokenInfo.Token = token;
			tokenInfo.Type = TokenType.Unknown;
			tokenInfo.Color = TokenColor.Text;
			tokenInfo.Trigger = TokenTriggers.None;

			// Work out the [Match Pair] and [Brace Matching] semantics based on the tokens returned.
			switch ((char)token)
			{
				case '(':
				case '[':
				case '{':
				case '<':
					tokenInfo.Trigger |= TokenTriggers.MatchBraces;
					break;
				case ')':
				case ']':
				case '}':
				case '>':
					tokenInfo.Trigger |= TokenTriggers.MatchBraces;
					break;
			}

			switch ((char)token)
			{
				case '.':
					tokenInfo.Trigger |= TokenTriggers.MemberSelect;
					break;
				case '(':
					tokenInfo.Trigger |= TokenTriggers.ParameterStart;
					break;
				case ')':
					tokenInfo.Trigger |= TokenTriggers.ParameterEnd;
					break;
			}

			switch ((char)token)
			{
				// These single characters return at once as delimiters, so the parser-code switch
				// below never sees them. '<' and '>' are absent here and are classified by the
				// default branch.
				case '\'':
				case '(':
				case ')':
				case '.':
				case ':':
				case ';':
				case '?':
				case '[':
				case ']':
				case '`':
				case '{':
				case '}':
					tokenInfo.Type = TokenType.Delimiter;
					tokenInfo.Color = DelimiterColor;
					return;

				default:
					switch ((Tokens)token)
					{
						case (Tokens)UnrealScriptParserTokens.IDENTIFIER:
							tokenInfo.Type = TokenType.Identifier;
							tokenInfo.Color = TokenColor.Identifier;
							break;
						case (Tokens)UnrealScriptParserTokens.INTEGER_LITERAL:
						case (Tokens)UnrealScriptParserTokens.FLOAT_LITERAL:
							tokenInfo.Type = TokenType.Literal;
							tokenInfo.Color = TokenColor.Number;
							break;
						case (Tokens)UnrealScriptParserTokens.STRING_LITERAL:
						case (Tokens)UnrealScriptParserTokens.NAME_LITERAL:
						case (Tokens)UnrealScriptParserTokens.MULTI_LINE_STRING_LITERAL:
							tokenInfo.Type = TokenType.Literal;
							tokenInfo.Color = TokenColor.String;
							break;
						// A comma also fires ParameterNext, so parameter help moves to the next
						// argument.
						case (Tokens) UnrealScriptParserTokens.COMMAPUNC:
							tokenInfo.Type = TokenType.Delimiter;
							tokenInfo.Color = DelimiterColor;
							tokenInfo.Trigger |= TokenTriggers.ParameterNext;
							break;
						case (Tokens) UnrealScriptParserTokens.QUESTIONPUNC:
						case (Tokens) UnrealScriptParserTokens.EXCLPUNC:
						case (Tokens) UnrealScriptParserTokens.HASHPUNC:
						case (Tokens) UnrealScriptParserTokens.AMPERSANDPUNCT:
						case (Tokens) UnrealScriptParserTokens.BACKQUOTEPUNCT:
						case (Tokens) UnrealScriptParserTokens.ATPUNCT:
						case (Tokens) UnrealScriptParserTokens.PERCENTPUNCT:
						case (Tokens) UnrealScriptParserTokens.NOTPUNC:
						case (Tokens) UnrealScriptParserTokens.TILDEPUNC:
						case (Tokens) UnrealScriptParserTokens.LBRACEPUNC:
						case (Tokens) UnrealScriptParserTokens.PIPEPUNC:
						case (Tokens) UnrealScriptParserTokens.RBRACEPUNC:
						case (Tokens) UnrealScriptParserTokens.LPARENPUNC:
						case (Tokens) UnrealScriptParserTokens.LBRACKETPUNC:
						case (Tokens) UnrealScriptParserTokens.RPARENPUNC:
						case (Tokens) UnrealScriptParserTokens.RBRACKETPUNC:
						case (Tokens) UnrealScriptParserTokens.SEMIPUNC:
						case (Tokens) UnrealScriptParserTokens.PERIODPUNC:
						case (Tokens) UnrealScriptParserTokens.STARPUNC:
						case (Tokens) UnrealScriptParserTokens.PLUSPUNC:
						case (Tokens) UnrealScriptParserTokens.DIVPUNC:
						case (Tokens) UnrealScriptParserTokens.MODPUNC:
						case (Tokens) UnrealScriptParserTokens.BACKSLPUNC:
						case (Tokens) UnrealScriptParserTokens.ASSIGNPUNC:
						case (Tokens) UnrealScriptParserTokens.LTPUNC:
						case (Tokens) UnrealScriptParserTokens.GTPUNC:
						case (Tokens) UnrealScriptParserTokens.MINUSPUNC:
						case (Tokens) UnrealScriptParserTokens.COLONPUNC:
						case (Tokens) UnrealScriptParserTokens.APOSPUNC:
							tokenInfo.Type = TokenType.Delimiter;
							tokenInfo.Color = DelimiterColor;
							break;
						// An include directive is shown in the string colour but keeps the Unknown
						// type.
						case (Tokens)UnrealScriptParserTokens.PREPROCESSOR_INLCUDE:
							tokenInfo.Type = TokenType.Unknown;
							tokenInfo.Color = TokenColor.String;
							break;
						case (Tokens)UnrealScriptParserTokens.COMMENT:
							tokenInfo.Type = TokenType.Comment;
							tokenInfo.Color = TokenColor.Comment;
							break;
						// Whitespace gets its own type while keeping the plain text colour.
						case (Tokens)UnrealScriptParserTokens.WHITESPACE:
							tokenInfo.Type = TokenType.WhiteSpace;
							tokenInfo.Color = TokenColor.Text;
							break;

						// Modifiers, structural keywords, the built-in literal words and NOT all
						// share the keyword type and colour.
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CLIENTCONST:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CONST:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_ANIMATIONRELATED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CLASSCLOSURE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COLLECTIONALITY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CONFIG:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COPY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COSMETIC:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CROSSLEVEL:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CROSSLEVEL_ACTIVE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DATABINDING:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DEBUGINFO:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DECOMPRECEDENCE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DEFAULTCONFIG:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DEFAULTPROPERTIES:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DEPRECATED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DUPLICATETRANSIENT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDCOSMETIC:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDFINDABLE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITINLINE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITCONST:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITINLINENEW:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITINLINEUSE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITTYPE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITFIXEDSIZE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITORONLY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITORTEXTBOX:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EXPORTSTRUCTS:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EXPORT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOEXPORT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_HIDEDROPDOWN:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_INTERP:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_INTRINSIC:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_LOCALIZED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_META:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_MATINEEDEFAULT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_MATINEEFORCEPLACEHOLDER:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_MODIFIERS:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NATIVE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NATIVEREP:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOEXPORTHEADER:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOIMPORT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOMANAGEDIMPORT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOPROETPORTMEMBERS:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOTPLACABLE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOT_CLIENTVARIABLE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOTVISABLE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_OPTIONAL:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_OUT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_PROTECTED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_PUBLIC:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_PRIVATE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_PROTECTEDWRITE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_SAFEREPLACE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_SERIALIZETEXT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_SIMULATED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_SKIP:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_SAVEGAME:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_TEXTURE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOTEXTURESTREAM:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_TRANSIENT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_UNAJSENTINEDCESSARY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_UNCOOKEDONLY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_VIRTUAL:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NATIVEONLY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_REP_NOTIFY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_ALWAYSINIT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NABSTRACT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_ARCHETYPE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CACHEEXEMPT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CANCELHOTRELOAD:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CLEANXYZDELETE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COLLIDEACTORS:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COLLIDEWORLDCOMPONENTS:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COMMITTED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COMPILED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_COMPONENTTEMPLATE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_CONSOLEMOD:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DELETECANCELHOTRELOAD:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DLLBIND:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DEPLOYPERSISTENT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_DUPLICATTRANSIENTONLYWHENDIFFERENT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EDITINALINEMOVE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EXECUTEINEDITOR:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_EXPORTOBJETScT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NONEXPORT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_FORCESCRIPTORDEWR:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_FULLYCOMPILED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_GLOBALCONFIGE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_HIDECATEGORIES:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_HOSTCACHEEXEMPT:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_INHERETS:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_INTRRINSIC:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_INTRRINSICOVERIDE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_INTERNAL:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_IGNORESIGNAURES:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_INJECTED:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_L10N:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_L10NGNORE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_MATINEParamEPOTION_COMPONENT_PROPERTY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_MEMBER:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_MINIMAL_VTABLE_CLASS:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOCLEANUP:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NODEBUGINFODATA:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NODEFINITION:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOEDITINLINENEW:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOEXPORTTOAPI:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NONPROPERTYCPP:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOMYAUTOMANAGE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NONGIDATA_FILE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NONOTIFY:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NONTRANSACTIONAL:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOTSELECTIVE:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_NOUVERIDES:
						case (Tokens)UnrealScriptParserTokens.MODIFIER_OVERIDE:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_CLASS:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_EXTENDS:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_WITHIN:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_DEPENDSON:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_IMPLEMENTS:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_INTERFACE:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_VAR:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_LOCAL:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_FUNCTION:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_EVENT:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_STATE:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_STRUCT:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_ENUM:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_IF:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_ELSE:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_FOR:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_FOREACH:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_WHILE:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_DO:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_UNTIL:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_SWITCH:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_CASE:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_DEFAULT:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_BREAK:
						case (Tokens)UnrealScriptParserTokens.KEYWORD_RETURN:
						case (Tokens)UnrealScriptParserTokens.TRUE_LITERAL:
						case (Tokens)UnrealScriptParserTokens.FALSE_LITERAL:
						case (Tokens)UnrealScriptParserTokens.NULL_LITERAL:
						case (Tokens)UnrealScriptParserTokens.VECT_LITERAL:
						case (Tokens)UnrealScriptParserTokens.ROT_LITERAL:
						case (Tokens)UnrealScriptParserTokens.RNG_LITERAL:
						case (Tokens)UnrealScriptParserTokens.NONE_LITERAL:
						case (Tokens)UnrealScriptParserTokens.BITFIELD_CONST:
						case (Tokens) UnrealScriptParserTokens.NOT:
							tokenInfo.Type = TokenType.Keyword;
							tokenInfo.Color = TokenColor.Keyword;
							break;
						// The parser's other words are keywords too, and its operators and the
						// other single characters delimiters. Any other code keeps the Text colour
						// and Unknown type set at the top.
						default:
							if (Scanners.SimpleColor.Scanner.IsKeyword(token))
							{
								tokenInfo.Type = TokenType.Keyword;
								tokenInfo.Color = TokenColor.Keyword;
							}
							else if (token > ' ' && token < (int)Tokens.error ||
							         token >= (int)Tokens.COMMA && token <= (int)Tokens.EXPONENTIATION ||
							         token >= (int)Tokens.INCREMENT && token <= (int)Tokens.APPROXIMATE)
							{
								tokenInfo.Type = TokenType.Delimiter;
								tokenInfo.Color = DelimiterColor;
							}
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Each call resumes the line's element walk and colours at most one element, returning
		/// true. The caller keeps calling until it gets false, which means the elements are used up
		/// or the parse no longer applies to this line. Elements that match no rule are skipped
		/// without colouring.
		/// </summary>
		public bool ProvideAdvInfoAboutIt(TokenInfo tokenInfo)
		{
			while (CheckIfLineCanUseLastParsingToBeColored() && elementsByLine != null && elementsByLine.MoveNext())
			{
				// A parameter declaration is coloured over the element's own span with
				// ParameterColor.
				if (elementsByLine.Current is FunctionParameter)
				{
					SetColor(tokenInfo, elementsByLine.Current, ParameterColor);
					return true;
				}
				
				if (elementsByLine.Current is Identifier)
				{
					// An identifier is resolved to the element it names. The branches below colour
					// it as a type only when that element, or the identifier itself, leads to a
					// declared type.
					BaseElement be = CodeNavigator.ResolveForColoring(elementsByLine.Current);

					ReferenceType referenceType = be as ReferenceType;
					// For a reference type, the span coloured is the reference type's own span,
					// not the identifier's.
					if (referenceType != null && IsTypeDeclared(referenceType.Identifier))
					{
						SetColor(tokenInfo, referenceType);
						return true;
					}

					ClassKindDeclaration ckd = be as ClassKindDeclaration;
					// A class declaration colours its identifier without checking whether the type
					// is declared.
					if (ckd != null)
					{
						SetColor(tokenInfo, elementsByLine.Current);
						return true;
					}

					if (be is ClassSpecifier)
					{
						if (IsTypeDeclared(elementsByLine.Current))
						{
							SetColor(tokenInfo, elementsByLine.Current);
							return true;
						}
					}

					if (be is FunctionParameter)
					{
						SetColor(tokenInfo, elementsByLine.Current, ParameterColor);
						return true;
					}
				}

				MethodInvokationExpression invoke = elementsByLine.Current as MethodInvokationExpression;
				if (invoke != null)
				{
					IdentifierAccessExpression thisPtr = invoke.MemberAccess as IdentifierAccessExpression;
					// A one-argument call on a plain identifier. When that name is a declared
					// type, it is coloured as a type; this is how a cast written as
					// TypeName(value) is spotted.
					if (thisPtr != null && invoke.Parameters != null && invoke.Parameters.Items.Count == 1)
					{
						DotExpression p = invoke.Parent as DotExpression;
						// A call on the right of a dot, as in a.Name(x), names a member, not a
						// type, so it is not coloured here.
						bool leftHandMember = p == null || p.Right != invoke;

						if (leftHandMember)
						{
							if (IsTypeDeclared(thisPtr.Identifier))
							{
								SetColor(tokenInfo, thisPtr.Identifier);
								return true;
							}

							// Tried only when the simple identifier does not lead to a declared
							// type.
							if (IsTypeDeclared(thisPtr.MultiPartIdentifier))
							{
								SetColor(tokenInfo, thisPtr.MultiPartIdentifier);
								return true;
							}
						}
					}
				}

				// Class, enum and struct type uses colour only their identifier, and only when it
				// resolves to a declaration that IsTypeDeclared accepts.
				ClassReferenceType type1 = elementsByLine.Current as ClassReferenceType;
				if (type1 != null && IsTypeDeclared(type1.Identifier))
				{
					SetColor(tokenInfo, type1.Identifier);
					return true;
				}

				EnumType type2 = elementsByLine.Current as EnumType;
				if (type2 != null && IsTypeDeclared(type2.Identifier))
				{
					SetColor(tokenInfo, type2.Identifier);
					return true;
				}

				StructType type3 = elementsByLine.Current as StructType;
				if (type3 != null && IsTypeDeclared(type3.Identifier))
				{
					SetColor(tokenInfo, type3.Identifier);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the simple scanner's answer unless a parsed token is available, in which case
		/// that token's span and class replace it and the result is true. The simple scanner is
		/// still called first so that its position stays in step with the line.
		/// </summary>
		public bool ScanTokenAndProvideInfoAboutIt(TokenInfo tokenInfo, ref int state)
		{
			bool retValue = false;
			
			if (baseScanner != null)
			{
				retValue = baseScanner.ScanTokenAndProvideInfoAboutIt(tokenInfo, ref state);
			}
			if (CheckIfLineCanUseLastParsingToBeColored() && tokensByLine != null && tokensByLine.MoveNext())
			{
				// A token over several lines (a block comment) gives this line the part of it that
				// lies on this line.
				ILexLocationEx cur = tokensByLine.Current;
				ProcessLex(tokenInfo, cur.StartLine == line + 1 ? cur.StartColumn : 0,
				           cur.EndLine == line + 1 ? cur.EndColumn - 1 : lineLength - 1, cur.Token);
				retValue = true;
			}
			return retValue;
		}

		/// <summary>
		/// Records the new line and returns the previous one. The enumerators are rebuilt only when
		/// the parse can colour this line; otherwise the old ones stay in place, and both scan
		/// methods check the same condition before using them.
		/// </summary>
		public int SetCurrentLine(int line)
		{
			int i = this.line;
			this.line = line;

			Source tmpSource = Source;
			if (tmpSource == null || !CheckIfLineCanUseLastParsingToBeColored() || SourceTokens == null)
			{
				return i;
			}
			
			tokensByLine = null;
			elementsByLine = null;

			// The parser numbers lines from one, hence line + 1. A null result leaves the
			// enumerator null, so only the simple scanner colours the line.
			IEnumerable<ILexLocationEx> t = SourceTokens.GetTokens(this.line + 1);

			if (t != null)
			{
				tokensByLine = t.GetEnumerator();
			}

			IEnumerable<BaseElement> e = SourceTokens.GetElements(this.line + 1);

			if (e != null)
			{
				elementsByLine = e.GetEnumerator();
			}
			return i;
		}

		public void SetSource(string source, int offset)
		{
			// The whole string's length is recorded, whatever the offset. Only the simple scanner
			// receives the offset.
			lineLength = source.Length;
			if (baseScanner != null)
			{
				baseScanner.SetSource(source, offset);
			}
		}

		/// <summary>
		/// Colours an element's whole span as an identifier, using TypeColor unless another colour
		/// is passed.
		/// </summary>
		private static void SetColor(TokenInfo tokenInfo, BaseElement multiParam, TokenColor color = TypeColor)
		{
			InitTokenInfo(tokenInfo, multiParam.CurrentLocationSpan, (int) UnrealScriptParserTokens.IDENTIFIER);
			tokenInfo.Type = TokenType.Identifier;
			tokenInfo.Color = color;
		}

		/// <summary>
		/// The last parse applies when its tokens are valid, or when the line lies above the first
		/// line of the span the parse marked invalid. With line at -1, only the first test can
		/// pass.
		/// </summary>
		private bool CheckIfLineCanUseLastParsingToBeColored()
		{
			return ValidTokens || (line >= 0 && line < ParsingInvalidSpan.iStartLine);
		}

		/// <summary>
		/// True only when the element's type declaration is found and is a compile unit, a struct
		/// declaration or an enum declaration. A null element or a missing declaration gives false.
		/// </summary>
		private bool IsTypeDeclared(BaseElement baseElement)
		{
			if (baseElement == null)
			{
				return false;
			}

			BaseElement be = codeNavigator.FindTypeDeclaration(baseElement);
			if (be == null)
			{
				return false;
			}

			return be is CompileUnit || be is StructDeclarationStatement || be is EnumDeclarationStatement;
		}
		
		private static object monitor = new object();
	}
}
