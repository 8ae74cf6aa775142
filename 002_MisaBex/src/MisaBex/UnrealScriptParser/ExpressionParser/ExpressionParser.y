/* GPPG grammar of one UnrealScript expression, for ExpressionParser (ExpressionParser.cs holds its
   tables, ExpressionParser.2.cs its actions). It holds the rules only: the actions stay in
   ExpressionParser.2.cs, whose case numbers are the rule numbers GPPG gives (rule 1 is $accept,
   the rules below count from 2 in order of appearance, as the comments show).
   The %token lines follow the main Tokens.cs, so the codes of the one Scanner that feeds both
   parsers are the codes here; the scanner returns the other single characters as their own code
   ('|' is the highest, so error is 126).
   Each '.' is a DotExpression (a.b(c) is a.(b(c))), operators bind as UnrealScript ranks them.
   Regenerate the tables of ExpressionParser.cs with the command in the README. */

%namespace MisaBex.UnrealScriptParser.ExpressionParser
%parsertype ExpressionParser
%tokentype Tokens
%partial
%YYSTYPE BaseElement
%YYLTYPE LexLocationEx

%token COMPILE_UNIT IDENTIFIER CHARACTER WHITESPACE COMMENT MACROLINE INTEGER_LITERAL REAL_LITERAL
%token CHARACTER_LITERAL STRING_LITERAL COMMA EQ GT LT STRINGCONCATENATIONWITHADDITIONALSPACE
%token STRINGCONCATENATION MULTIPLY DIVIDE ADD SUBTRACT LOGICALOR LOGICALAND EXCLUSIVEOR BITWISEAND
%token BITWISEOR BITWISEEXLUSIVEOR INEQUALITY EQUALITY LESSTHANOREQUALTO GREATERTHANOREQUALTO
%token APPROXIMATEEQUALITY LEFTSHIFT RIGHTSHIFT RIGHTSHIFTTRIPLE MODULO EXPONENTIATION
%token DONTSORTCATEGORIES ALLOWABSTRACT WITHIN VAR TRANSIENT STRING SHOWCATEGORIES REPNOTIFY PUBLIC
%token PROTECTED PRIVATE POINTER PLACEABLE PEROBJECTLOCALIZED PEROBJECTCONFIG NOTPLACEABLE
%token NOTEDITINLINENEW NONTRANSIENT NOEXPORT NATIVEREPLICATION NATIVE LOCALIZED INTERFACE INT UINT
%token INSTANCED INHERITS IMPLEMENTS HIDEDROPDOWN HIDECATEGORIES GLOBALCONFIG FORCESCRIPTORDER FLOAT
%token EXTENDS EDITORONLY EDITINLINENEW DONTCOLLAPSECATEGORIES DEPRECATED DEPENDSON DATABINDING CONST
%token CONFIG COLLAPSECATEGORIES CLASSGROUP CLASS BYTE BOOL AUTOEXPANDCATEGORIES ARRAY ABSTRACT TRUE
%token STRUCT STRICTCONFIG SKIP REPRETRY OUT OPTIONAL NOTFORCONSOLE NONTRANSACTIONAL NOIMPORT NOCLEAR
%token INTERP INPUT INIT IMMUTABLEWHENCOOKED IMMUTABLE FALSE EXPORT ENUM EDITINLINEUSE EDITINLINE
%token EDITFIXEDSIZE EDITCONST DUPLICATETRANSIENT COERCE ATOMICWHENCOOKED ATOMIC FUNCTION LATENT
%token ITERATOR SIMULATED STATIC SINGULAR EXEC UNRELIABLE OPERATOR POSTOPERATOR PREOPERATOR SERVER
%token CLIENT RELIABLE EVENT FINAL LOCAL FOR FOREACH DO UNTIL WHILE CONTINUE BREAK IF ELSE SWITCH CASE
%token DEFAULT GOTO GLOBAL SUPER STATE AUTO DOT CROSS CLOCKWISEFROM STRUCTDEFAULTPROPERTIES INCREMENT
%token DECREMENT NOT APPROXIMATE RETURN DEFAULTPROPERTIES CPPTEXT STRUCTCPPTEXT REPLICATION VIRTUAL
%token DEFINE ENDIF PROPERTY NEW PROTECTEDWRITE PRIVATEWRITE IGNORES DELEGATE EDITHIDE
%token CROSSLEVELPASSIVE EDITTEXTBOX NOEXPORTHEADER SERIALIZETEXT MUTABLE SELF NONE MACROS_IF
%token MACROS_ELSE MACROS_ENDIF MACROS_DEFINE MACROS_INCLUDE MACROS_INCLUDE_FILEPATH MACROS_IDENTIFIER
%token MACROS_UNDEFINE MACROS_DEFINE_FREETEXT MACROS_INSERT MULTIWORDS_FREETEXT CPPTEXTBODY DLLBIND
%token DLLIMPORT BEGIN_OBJECT END_OBJECT

%start Start

%%

/* The end of input is part of the rule, so Root is only set when the whole text is one
   expression (the parser reduces by default without looking at the next token). */
Start : Expression EOF ;                                                      /*2*/

Expression : TernaryOperatorExpression                                        /*3*/
    | UnaryPreExpr '=' Expression ;                                           /*4*/

TernaryOperatorExpression : BinaryExprLvl0                                    /*5*/
    | BinaryExprLvl0 '?' Expression ':' Expression ;                          /*6*/

/* Lowest binding first: $ @ (40), || (32), && ^^ (30), & | ^ (28), != (26),
   == < > <= >= ~= ClockwiseFrom (24), << >> >>> (22), + - (20), * / % Dot Cross (16), ** (12). */
BinaryExprLvl0 : BinaryExprLvl1                                               /*7*/
    | BinaryExprLvl0 ConcatOperator BinaryExprLvl1 ;                          /*8*/
BinaryExprLvl1 : BinaryExprLvl2                                               /*9*/
    | BinaryExprLvl1 OrOperator BinaryExprLvl2 ;                              /*10*/
BinaryExprLvl2 : BinaryExprLvl3                                               /*11*/
    | BinaryExprLvl2 AndOperator BinaryExprLvl3 ;                             /*12*/
BinaryExprLvl3 : BinaryExprLvl4                                               /*13*/
    | BinaryExprLvl3 BitOperator BinaryExprLvl4 ;                             /*14*/
BinaryExprLvl4 : BinaryExprLvl5                                               /*15*/
    | BinaryExprLvl4 BinaryOpNE BinaryExprLvl5 ;                              /*16*/
BinaryExprLvl5 : NormalExprLvl2                                               /*17*/
    | BinaryExprLvl5 BinaryOpEq NormalExprLvl2 ;                              /*18*/
NormalExprLvl2 : NormalExprLvl3                                               /*19*/
    | NormalExprLvl2 ShiftOperator NormalExprLvl3 ;                           /*20*/
NormalExprLvl3 : NormalExprLvl4                                               /*21*/
    | NormalExprLvl3 AddOperator NormalExprLvl4 ;                             /*22*/
NormalExprLvl4 : NormalExprLvl5                                               /*23*/
    | NormalExprLvl4 MulOperator NormalExprLvl5 ;                             /*24*/
NormalExprLvl5 : UnaryPreExpr                                                 /*25*/
    | NormalExprLvl5 PowerOperator UnaryPreExpr ;                             /*26*/

ConcatOperator : '$'                                                          /*27*/
    | '@' ;                                                                   /*28*/
OrOperator : LOGICALOR ;                                                      /*29*/
AndOperator : LOGICALAND                                                      /*30*/
    | EXCLUSIVEOR ;                                                           /*31*/
BitOperator : '&'                                                             /*32*/
    | '|'                                                                     /*33*/
    | '^' ;                                                                   /*34*/
BinaryOpNE : INEQUALITY ;                                                     /*35*/
BinaryOpEq : EQUALITY                                                         /*36*/
    | '<'                                                                     /*37*/
    | '>'                                                                     /*38*/
    | LESSTHANOREQUALTO                                                       /*39*/
    | GREATERTHANOREQUALTO                                                    /*40*/
    | APPROXIMATEEQUALITY                                                     /*41*/
    | CLOCKWISEFROM ;                                                         /*42*/
ShiftOperator : LEFTSHIFT                                                     /*43*/
    | RIGHTSHIFT                                                              /*44*/
    | RIGHTSHIFTTRIPLE ;                                                      /*45*/
AddOperator : '+'                                                             /*46*/
    | '-' ;                                                                   /*47*/
MulOperator : '*'                                                             /*48*/
    | '/'                                                                     /*49*/
    | '%'                                                                     /*50*/
    | DOT                                                                     /*51*/
    | CROSS ;                                                                 /*52*/
PowerOperator : EXPONENTIATION ;                                              /*53*/

UnaryPreExpr : UnaryPostExpr                                                  /*54*/
    | UnaryOperator UnaryPreExpr ;                                            /*55*/
UnaryOperator : DECREMENT                                                     /*56*/
    | INCREMENT                                                               /*57*/
    | '-'                                                                     /*58*/
    | APPROXIMATE                                                             /*59*/
    | '!' ;                                                                   /*60*/
UnaryPostExpr : PrimaryExpr                                                   /*61*/
    | PrimaryExpr PostOperator ;                                              /*62*/
PostOperator : INCREMENT                                                      /*63*/
    | DECREMENT ;                                                             /*64*/

PrimaryExpr : Term                                                            /*65*/
    | PrimaryExpr '.' DotMember                                               /*66*/
    | PrimaryExpr '[' Expression ']' ;                                        /*67*/

Term : MemberAccess                                                           /*68*/
    | Invocation                                                              /*69*/
    | KeywordMemberAccess                                                     /*70*/
    | Literal                                                                 /*71*/
    | '(' Expression ')'                                                      /*72*/
    | CastOperatorExpression                                                  /*73*/
    | NewOperatorExpression                                                   /*74*/
    | NONE                                                                    /*75*/
    | SELF                                                                    /*76*/
    | ClassReferenceType                                                      /*77*/
    | PropertyReferenceType                                                   /*78*/
    | IdentifierReferenceType                                                 /*79*/
    | MacroIdentifier '(' InvocationParameters ')'                            /*80*/
    | MacroIdentifier ;                                                       /*81*/

/* After a '.' a member may also be named by a word that is a keyword elsewhere (x.class). */
DotMember : MemberAccess                                                      /*82*/
    | Invocation                                                              /*83*/
    | KeywordMemberAccess                                                     /*84*/
    | KeywordName ;                                                           /*85*/

MemberAccess : Name ;                                                         /*86*/
Invocation : MemberAccess '(' InvocationParameters ')' ;                      /*87*/
KeywordMemberAccess : DEFAULT                                                 /*88*/
    | STATIC                                                                  /*89*/
    | CONST                                                                   /*90*/
    | GLOBAL                                                                  /*91*/
    | FunctionCallingSpecifier ;                                              /*92*/
FunctionCallingSpecifier : SUPER                                              /*93*/
    | SUPER '(' Identifier ')' ;                                              /*94*/

/* An argument may be left out: f(a,,b). */
InvocationParameters : Parameter                                              /*95*/
    | InvocationParameters ',' Parameter ;                                    /*96*/
Parameter : /* empty */                                                       /*97*/
    | Expression ;                                                            /*98*/

Literal : INTEGER_LITERAL                                                     /*99*/
    | REAL_LITERAL                                                            /*100*/
    | CHARACTER_LITERAL                                                       /*101*/
    | STRING_LITERAL                                                          /*102*/
    | TRUE                                                                    /*103*/
    | FALSE                                                                   /*104*/
    | '\'' QuotedIdentifier '\'' ;                                            /*105*/

CastOperatorExpression : CastOperator '(' Expression ')' ;                    /*106*/
CastOperator : BOOL                                                           /*107*/
    | BYTE                                                                    /*108*/
    | FLOAT                                                                   /*109*/
    | INT                                                                     /*110*/
    | STRING                                                                  /*111*/
    | CLASS MetaClass ;                                                       /*112*/
MetaClass : '<' TypeDeclarations '>' ;                                        /*113*/
TypeDeclarations : TypeDeclaration ;                                          /*114*/
TypeDeclaration : QualifiedName ;                                             /*115*/

/* new, new(Outer) or new(Outer, Name, Flags), then a class'...' or a class value, and an
   optional template in brackets. */
NewOperatorExpression : NEW NewParameters ClassReferenceType                  /*116*/
    | NEW NewParameters ClassReferenceType '(' Expression ')'                 /*117*/
    | NEW NewParameters MemberAccess                                          /*118*/
    | NEW NewParameters MemberAccess '(' Expression ')' ;                     /*119*/
NewParameters : /* empty */                                                   /*120*/
    | '(' InvocationParameters ')' ;                                          /*121*/

ClassReferenceType : CLASS '\'' QualifiedName '\'' ;                          /*122*/
PropertyReferenceType : PROPERTY '\'' QualifiedName '\'' ;                    /*123*/
IdentifierReferenceType : Identifier '\'' QualifiedName '\'' ;                /*124*/

Identifier : IDENTIFIER ;                                                     /*125*/
KeywordIdentifier : CLASS                                                     /*126*/
    | NONE ;                                                                  /*127*/
QuotedIdentifier : Identifier                                                 /*128*/
    | KeywordIdentifier ;                                                     /*129*/
MacroIdentifier : MACROS_IDENTIFIER ;                                         /*130*/
QualifiedName : QuotedIdentifier                                              /*131*/
    | QualifiedName '.' QuotedIdentifier ;                                    /*132*/
Name : Identifier ;                                                           /*133*/
KeywordName : KeywordIdentifier ;                                             /*134*/

%%
