/* GPPG grammar of UnrealScript for Parser (Parser.2.cs holds its tables, Parser.3.cs its actions).
   It holds the rules only: the actions stay in Parser.3.cs, whose case numbers are the rule numbers
   GPPG gives (rule 1 is $accept, the rules below count from 2 in order of appearance).
   The %token lines follow Tokens.cs, so GPPG gives each token its value there; the scanner returns
   the other single characters as their own code ('|' is the highest, so error is 126). */

%namespace MisaBex.UnrealScriptParser
%parsertype Parser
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
%token EXTENDS EDITORONLY EDITINLINENEW DONTCOLLAPSECATEGORIES DEPRECATED DEPENDSON DATABINDING
%token CONST CONFIG COLLAPSECATEGORIES CLASSGROUP CLASS BYTE BOOL AUTOEXPANDCATEGORIES ARRAY
%token ABSTRACT TRUE STRUCT STRICTCONFIG SKIP REPRETRY OUT OPTIONAL NOTFORCONSOLE NONTRANSACTIONAL
%token NOIMPORT NOCLEAR INTERP INPUT INIT IMMUTABLEWHENCOOKED IMMUTABLE FALSE EXPORT ENUM
%token EDITINLINEUSE EDITINLINE EDITFIXEDSIZE EDITCONST DUPLICATETRANSIENT COERCE ATOMICWHENCOOKED
%token ATOMIC FUNCTION LATENT ITERATOR SIMULATED STATIC SINGULAR EXEC UNRELIABLE OPERATOR
%token POSTOPERATOR PREOPERATOR SERVER CLIENT RELIABLE EVENT FINAL LOCAL FOR FOREACH DO UNTIL WHILE
%token CONTINUE BREAK IF ELSE SWITCH CASE DEFAULT GOTO GLOBAL SUPER STATE AUTO DOT CROSS
%token CLOCKWISEFROM STRUCTDEFAULTPROPERTIES INCREMENT DECREMENT NOT APPROXIMATE RETURN
%token DEFAULTPROPERTIES CPPTEXT STRUCTCPPTEXT REPLICATION VIRTUAL DEFINE ENDIF PROPERTY NEW
%token PROTECTEDWRITE PRIVATEWRITE IGNORES DELEGATE EDITHIDE CROSSLEVELPASSIVE EDITTEXTBOX
%token NOEXPORTHEADER SERIALIZETEXT MUTABLE SELF NONE MACROS_IF MACROS_ELSE MACROS_ENDIF
%token MACROS_DEFINE MACROS_INCLUDE MACROS_INCLUDE_FILEPATH MACROS_IDENTIFIER MACROS_UNDEFINE
%token MACROS_DEFINE_FREETEXT MACROS_INSERT MULTIWORDS_FREETEXT CPPTEXTBODY DLLBIND DLLIMPORT
%token BEGIN_OBJECT END_OBJECT

/* '}' is 125: GPPG would number the tokens from 127 with it among the literals, so the rules name
   it RBRACE and the table script maps RBRACE back to 125. */
%token RBRACE

/* Words the scanner has no keyword for (it returns them as IDENTIFIER or as another token): their
   rules keep the numbers that Parser.3.cs's cases need, but never match. */
%token POINTERSPEC CROSSLEVELACTIVE ARCHETYPE TRAVEL EDITCONSTARRAY TYPEDEF NAME
%token DEMORECORDING K2CALL K2PURE K2OVERRIDE GLOBALSPEC

/* Precedence: the binary operators share one rule (case 236), so they share one level. */
%right ASSIGN '='
%right '?' ':'
%left BINARY '+' '-' '*' '/' '%' EXPONENTIATION '<' '>' LESSTHANOREQUALTO GREATERTHANOREQUALTO EQUALITY INEQUALITY APPROXIMATEEQUALITY LOGICALAND LOGICALOR EXCLUSIVEOR '&' '|' '^' LEFTSHIFT RIGHTSHIFT RIGHTSHIFTTRIPLE '$' '@' DOT CROSS CLOCKWISEFROM
%right UNARY '!' APPROXIMATE
%left INCREMENT DECREMENT
%left '.' '[' INTEGER_LITERAL REAL_LITERAL

%%

/* The rules are numbered as GPPG numbers them (rule 1 is $accept); each number is the case of
   Parser.3.cs's DoAction that builds its value. A rule without a case passes $1 on. */

unit : header declsOpt ;                                                         /*2*/
header : classDecl                                                               /*3*/
    | interfaceDecl ;                                                            /*4*/
declsOpt : /* empty */ ;                                                         /*5*/
classDecl : CLASS ident classSpecsOpt ';' ;                                      /*6*/
interfaceDecl : INTERFACE ident classSpecsOpt ';' ;                              /*7*/
classSpecsOpt : /* empty */                                                      /*8*/
    | classSpecs ;                                                               /*9*/
classSpecs : classSpec                                                           /*10*/
    | classSpecs classSpec ;                                                     /*11*/
classSpec : extendsSpec ;                                                        /*12*/
extendsSpec : EXTENDS typeName ;                                                 /*13*/
classSpec : ABSTRACT                                                             /*14*/
    | HIDECATEGORIES '(' identifiers ')'                                         /*15*/
    | CONST                                                                      /*16*/
    | DEPRECATED                                                                 /*17*/
    | EDITINLINENEW                                                              /*18*/
    | NOTEDITINLINENEW                                                           /*19*/
    | CONFIG '(' anyIdent ')'                                                    /*20*/
    | HIDEDROPDOWN                                                               /*21*/
    | PLACEABLE                                                                  /*22*/
    | NOTPLACEABLE                                                               /*23*/
    | NATIVE                                                                     /*24*/
    | NATIVEREPLICATION                                                          /*25*/
    | NOEXPORT                                                                   /*26*/
    | TRANSIENT                                                                  /*27*/
    | SHOWCATEGORIES '(' identifiers ')'                                         /*28*/
    | IMPLEMENTS '(' identifiers ')'                                             /*29*/
    | NATIVE '(' anyIdent ')'                                                    /*30*/
    | INHERITS '(' identifiers ')'                                               /*31*/
    | NONTRANSIENT                                                               /*32*/
    | PEROBJECTCONFIG                                                            /*33*/
    | DEPENDSON '(' identifiers ')'                                              /*34*/
    | PEROBJECTLOCALIZED                                                         /*35*/
    | CLASSGROUP '(' identifiers ')'                                             /*36*/
    | AUTOEXPANDCATEGORIES '(' identifiers ')'                                   /*37*/
    | COLLAPSECATEGORIES                                                         /*38*/
    | DONTCOLLAPSECATEGORIES '(' identifiers ')'                                 /*39*/
    | DONTSORTCATEGORIES '(' identifiers ')'                                     /*40*/
    | FORCESCRIPTORDER '(' literal ')'                                           /*41*/
    | DLLBIND parenIdentifiers                                                   /*42*/
    | WITHIN typeName ;                                                          /*43*/
declsOpt : decls ;                                                               /*44*/
decl : ';' ;                                                                     /*45*/
decl : error ;                                                                   /*46*/
decls : decl                                                                     /*47*/
    | decls decl ;                                                               /*48*/
decl : varDeclStmt                                                               /*49*/
    | cppText                                                                    /*50*/
    | constDecl                                                                  /*51*/
    | enumDeclStmt                                                               /*52*/
    | structDeclStmt                                                             /*53*/
    | funcStmt                                                                   /*54*/
    | stateDecl                                                                  /*55*/
    | replication                                                                /*56*/
    | defaultProps                                                               /*57*/
    | preprocDirective ;                                                         /*58*/
editorsOpt : /* empty */                                                         /*59*/
    | editors ;                                                                  /*60*/
cppText : CPPTEXT '{' RBRACE ;                                                   /*61*/
varDeclStmt : VAR varDecl ;                                                      /*62*/
varDecl : editorsOpt varSpecsOpt type varIds ';' ;                               /*63*/
varSpecsOpt : /* empty */                                                        /*64*/
    | varSpecs ;                                                                 /*65*/
varSpecs : varSpec                                                               /*66*/
    | varSpecs varSpec ;                                                         /*67*/
varSpec : CONST                                                                  /*68*/
    | CONFIG                                                                     /*69*/
    | GLOBALCONFIG                                                               /*70*/
    | LOCALIZED                                                                  /*71*/
    | PRIVATE                                                                    /*72*/
    | PROTECTED                                                                  /*73*/
    | PUBLIC                                                                     /*74*/
    | PRIVATEWRITE                                                               /*75*/
    | PROTECTEDWRITE                                                             /*76*/
    | REPNOTIFY                                                                  /*77*/
    | DEPRECATED                                                                 /*78*/
    | INSTANCED                                                                  /*79*/
    | DATABINDING                                                                /*80*/
    | DUPLICATETRANSIENT                                                         /*81*/
    | NOIMPORT                                                                   /*82*/
    | NATIVE                                                                     /*83*/
    | NOEXPORT                                                                   /*84*/
    | NONTRANSACTIONAL                                                           /*85*/
    | POINTERSPEC                                                                /*86*/
    | INIT                                                                       /*87*/
    | REPRETRY                                                                   /*88*/
    | ALLOWABSTRACT                                                              /*89*/
    | TRANSIENT                                                                  /*90*/
    | EDITCONST                                                                  /*91*/
    | EDITFIXEDSIZE                                                              /*92*/
    | EDITINLINE                                                                 /*93*/
    | EDITINLINEUSE                                                              /*94*/
    | NOCLEAR                                                                    /*95*/
    | EXPORT                                                                     /*96*/
    | EDITHIDE                                                                   /*97*/
    | EDITTEXTBOX                                                                /*98*/
    | INPUT                                                                      /*99*/
    | INTERP                                                                     /*100*/
    | NOTFORCONSOLE                                                              /*101*/
    | NATIVE '{' cppWords RBRACE                                                 /*102*/
    | PRIVATE '{' cppWords RBRACE                                                /*103*/
    | PROTECTED '{' cppWords RBRACE                                              /*104*/
    | PUBLIC '{' cppWords RBRACE                                                 /*105*/
    | PRIVATEWRITE '{' cppWords RBRACE                                           /*106*/
    | PROTECTEDWRITE '{' cppWords RBRACE                                         /*107*/
    | CONFIG '(' anyIdent ')'                                                    /*108*/
    | GLOBALCONFIG '(' anyIdent ')'                                              /*109*/
    | LOCALIZED '(' anyIdent ')'                                                 /*110*/
    | SERIALIZETEXT                                                              /*111*/
    | CROSSLEVELPASSIVE                                                          /*112*/
    | CROSSLEVELACTIVE                                                           /*113*/
    | ARCHETYPE                                                                  /*114*/
    | TRAVEL                                                                     /*115*/
    | EDITCONSTARRAY                                                             /*116*/
    | EDITORONLY ;                                                               /*117*/
varIds : varId                                                                   /*118*/
    | varIds ',' varId ;                                                         /*119*/
varId : anyIdent typeInfoOpt metadataOpt                                         /*120*/
    | anyIdent arraySize typeInfoOpt metadataOpt ;                               /*121*/
typeInfoOpt : /* empty */ ;                                                      /*122*/
editors : '(' identifiersOpt ')' ;                                               /*123*/
arraySize : '[' expr ']' ;                                                       /*124*/
typeInfoOpt : typeInfo ;                                                         /*125*/
typeInfo : '{' STRUCT ident RBRACE                                               /*126*/
         | '{' CLASS ident RBRACE                                                /*127*/
         | '{' ENUM ident RBRACE                                                 /*128*/
         | '{' cppWord ident RBRACE                                              /*129*/
         | '{' TYPEDEF ident RBRACE                                              /*130*/
         | '{' ident RBRACE                                                      /*131*/
    | '{' cppNs RBRACE                                                           /*132*/
    | '{' cppTypes RBRACE ;                                                      /*133*/
cppNs : ident                                                                    /*134*/
      | cppNsColon ':' ident nothing ;                                           /*135*/
types : argType                                                                  /*136*/
    | types ',' argType ;                                                        /*137*/
tArgsOpt : /* empty */                                                           /*138*/
    | tArgs ;                                                                    /*139*/
cppTypes : cppType                                                               /*140*/
    | cppTypes ',' cppType ;                                                     /*141*/
cppTypesOpt : /* empty */ ;                                                      /*142*/
argType : varSpecs type ;                                                        /*143*/
argType : type ;                                                                 /*144*/
type : baseType                                                                  /*145*/
    | enumType                                                                   /*146*/
    | refType ;                                                                  /*147*/
cppTypesOpt : cppTypes ;                                                         /*148*/
cppBase : type ;                                                                 /*149*/
cppBase : CONST cppBase ;                                                        /*150*/
cppPtr : '*'                                                                     /*151*/
    | '&' ;                                                                      /*152*/
cppWords : cppWord                                                               /*153*/
    | cppWords cppWord ;                                                         /*154*/
cppWord : IDENTIFIER                                                             /*155*/
    | MUTABLE                                                                    /*156*/
    | PUBLIC ;                                                                   /*157*/
baseType : BYTE                                                                  /*158*/
    | intWord                                                                    /*159*/
    | BOOL                                                                       /*160*/
    | FLOAT                                                                      /*161*/
    | STRING                                                                     /*162*/
    | NAME                                                                       /*163*/
    | ARRAY tArgs                                                                /*164*/
    | CLASS tArgsOpt                                                             /*165*/
    | DELEGATE tArgs ;                                                           /*166*/
intWord : INT                                                                    /*167*/
    | UINT ;                                                                     /*168*/
tArgs : '<' types '>' ;                                                          /*169*/
refType : typeName                                                               /*170*/
    | typeName '{' cppTypes RBRACE                                               /*171*/
    | POINTER ;                                                                  /*172*/
classRef : CLASS '\'' qname '\'' ;                                               /*173*/
propRef : PROPERTY '\'' qname '\'' ;                                             /*174*/
identRef : ident '\'' qname '\'' ;                                               /*175*/
cppType : cppType cppPtr                                                         /*176*/
        | cppType cppTArgs ;                                                     /*177*/
cppBase : CLASS cppBase ;                                                        /*178*/
cppBase : STRUCT cppBase ;                                                       /*179*/
cppType : cppType CONST ;                                                        /*180*/
cppTArgs : '<' cppTypesOpt '>' ;                                                 /*181*/
enumDeclStmt : enumType ';' ;                                                    /*182*/
enumType : ENUM ident '{' enumMembers RBRACE ;                                   /*183*/
enumMembers : enumMember                                                         /*184*/
    | enumMembers ',' enumMember ;                                               /*185*/
enumMembers : enumMembers ',' ;                                                  /*186*/
enumMember : ident metadataOpt ;                                                 /*187*/
structDeclStmt : structType ';' ;                                                /*188*/
structType : STRUCT typeInfoOpt structSpecsOpt ident extendsOpt '{' structBodyOpt RBRACE ; /*189*/
structBodyOpt : /* empty */ ;                                                    /*190*/
structCppText : STRUCTCPPTEXT '{' RBRACE ;                                       /*191*/
structBody : structDecl                                                          /*192*/
    | structBody structDecl ;                                                    /*193*/
structDecl : varDeclStmt                                                         /*194*/
    | structCppText                                                              /*195*/
    | structDefaultProps                                                         /*196*/
    | enumDeclStmt ;                                                             /*197*/
structDefaultProps : STRUCTDEFAULTPROPERTIES '{' dpListOpt RBRACE                /*198*/
    | STRUCTDEFAULTPROPERTIES '{' dpListOpt EOF ;                                /*199*/
structSpecsOpt : /* empty */                                                     /*200*/
    | structSpecs ;                                                              /*201*/
structSpecs : structSpec                                                         /*202*/
    | structSpecs structSpec ;                                                   /*203*/
structSpec : NATIVE                                                              /*204*/
    | EXPORT                                                                     /*205*/
    | TRANSIENT                                                                  /*206*/
    | IMMUTABLE                                                                  /*207*/
    | IMMUTABLEWHENCOOKED                                                        /*208*/
    | ATOMIC                                                                     /*209*/
    | ATOMICWHENCOOKED                                                           /*210*/
    | STRICTCONFIG ;                                                             /*211*/
constDecl : CONST ident '=' expr ';' ;                                           /*212*/
structBodyOpt : structBody ;                                                     /*213*/
structDecl : constDecl                                                           /*214*/
    | ';' ;                                                                      /*215*/
literalExpr : literal ;                                                          /*216*/
literal : INTEGER_LITERAL                                                        /*217*/
    | REAL_LITERAL                                                               /*218*/
    | CHARACTER_LITERAL                                                          /*219*/
    | STRING_LITERAL                                                             /*220*/
    | '-' INTEGER_LITERAL                                                        /*221*/
    | '-' REAL_LITERAL                                                           /*222*/
    | '+' INTEGER_LITERAL                                                        /*223*/
    | '+' REAL_LITERAL                                                           /*224*/
    | nameLiteral                                                                /*225*/
    | TRUE                                                                       /*226*/
    | FALSE ;                                                                    /*227*/
nameLiteral : '\'' anyIdent '\'' ;                                               /*228*/
call : memberAccess '(' argsOpt ')' ;                                            /*229*/
expr : primary ;                                                                 /*230*/
parenExpr : '(' expr ')' ;                                                       /*231*/
expr : expr assignOp expr %prec ASSIGN                                              /*232*/
    | expr '.' expr                                                              /*233*/
    | newExpr                                                                    /*234*/
    | castExpr                                                                   /*235*/
    | expr binop expr %prec BINARY                                                  /*236*/
    | expr '[' expr ']'                                                          /*237*/
    | expr '?' expr ':' expr                                                     /*238*/
    | unaryOp expr %prec UNARY                                                     /*239*/
    | expr incDecOp %prec INCREMENT ;                                            /*240*/
newExpr : NEW newArgsOpt classRef                                                /*241*/
    | NEW newArgsOpt classRef '(' expr ')'                                       /*242*/
    | NEW newArgsOpt idAccess                                                    /*243*/
    | NEW newArgsOpt idAccess '(' expr ')' ;                                     /*244*/
newArgsOpt : /* empty */                                                         /*245*/
    | '(' args ')' ;                                                             /*246*/
castExpr : baseType '(' expr ')' ;                                               /*247*/
keywordExpr : NONE                                                               /*248*/
    | SELF ;                                                                     /*249*/
funcStmt : funcDecl ;                                                            /*250*/
funcDecl : funcSpecs ident '(' paramsOpt ')' trailingSpecOpt funcBody            /*251*/
    | funcSpecs type ident '(' paramsOpt ')' trailingSpecOpt funcBody            /*252*/
    | funcSpecs type unaryOp '(' paramsOpt ')' trailingSpecOpt funcBody          /*253*/
    | funcSpecs type binop '(' paramsOpt ')' trailingSpecOpt funcBody ;          /*254*/
binop : '+'                                                                      /*255*/
    | '-'                                                                        /*256*/
    | '*'                                                                        /*257*/
    | '/'                                                                        /*258*/
    | '%'                                                                        /*259*/
    | EXPONENTIATION                                                             /*260*/
    | '<'                                                                        /*261*/
    | '>'                                                                        /*262*/
    | LESSTHANOREQUALTO                                                          /*263*/
    | GREATERTHANOREQUALTO                                                       /*264*/
    | EQUALITY                                                                   /*265*/
    | INEQUALITY                                                                 /*266*/
    | APPROXIMATEEQUALITY                                                        /*267*/
    | LOGICALAND                                                                 /*268*/
    | LOGICALOR                                                                  /*269*/
    | EXCLUSIVEOR                                                                /*270*/
    | '&'                                                                        /*271*/
    | '|'                                                                        /*272*/
    | '^'                                                                        /*273*/
    | LEFTSHIFT                                                                  /*274*/
    | RIGHTSHIFT                                                                 /*275*/
    | RIGHTSHIFTTRIPLE                                                           /*276*/
    | '$'                                                                        /*277*/
    | '@'                                                                        /*278*/
    | DOT                                                                        /*279*/
    | CROSS                                                                      /*280*/
    | CLOCKWISEFROM ;                                                            /*281*/
compoundAssign : binop '=' ;                                                     /*282*/
unaryOp : '!'                                                                    /*283*/
    | '-'                                                                        /*284*/
    | APPROXIMATE                                                                /*285*/
    | incDecOp ;                                                                 /*286*/
incDecOp : INCREMENT                                                             /*287*/
    | DECREMENT ;                                                                /*288*/
assignOp : '='                                                                   /*289*/
    | compoundAssign ;                                                           /*290*/
funcSpecs : funcSpec                                                             /*291*/
    | funcSpecs funcSpec ;                                                       /*292*/
funcSpec : FUNCTION                                                              /*293*/
    | EVENT                                                                      /*294*/
    | DELEGATE                                                                   /*295*/
    | constSpec                                                                  /*296*/
    | PREOPERATOR                                                                /*297*/
    | POSTOPERATOR                                                               /*298*/
    | FINAL                                                                      /*299*/
    | STATIC ;                                                                   /*300*/
trailingSpecOpt : /* empty */ ;                                                  /*301*/
funcSpec : SIMULATED                                                             /*302*/
    | SINGULAR                                                                   /*303*/
    | EXEC                                                                       /*304*/
    | ITERATOR                                                                   /*305*/
    | LATENT                                                                     /*306*/
    | PRIVATE                                                                    /*307*/
    | PROTECTED                                                                  /*308*/
    | PUBLIC ;                                                                   /*309*/
constSpec : CONST ;                                                              /*310*/
funcSpec : SERVER                                                                /*311*/
    | CLIENT                                                                     /*312*/
    | RELIABLE                                                                   /*313*/
    | UNRELIABLE                                                                 /*314*/
    | NOEXPORT                                                                   /*315*/
    | DEMORECORDING                                                              /*316*/
    | K2CALL                                                                     /*317*/
    | K2PURE                                                                     /*318*/
    | K2OVERRIDE                                                                 /*319*/
    | NATIVE numberParamOpt                                                      /*320*/
    | OPERATOR numberParam ;                                                     /*321*/
numberParamOpt : /* empty */ ;                                                   /*322*/
numberParam : '(' INTEGER_LITERAL ')' ;                                          /*323*/
numberParamOpt : numberParam ;                                                   /*324*/
funcSpec : NOEXPORTHEADER ;                                                      /*325*/
paramsOpt : /* empty */ ;                                                        /*326*/
params : param                                                                   /*327*/
    | params ',' param ;                                                         /*328*/
param : paramSpecsOpt type anyIdent defaultOpt                                   /*329*/
    | paramSpecsOpt type anyIdent arraySize defaultOpt ;                         /*330*/
defaultOpt : /* empty */                                                         /*331*/
    | '=' expr ;                                                                 /*332*/
paramSpecsOpt : /* empty */                                                      /*333*/
    | paramSpecs ;                                                               /*334*/
paramSpecs : paramSpec                                                           /*335*/
    | paramSpecs paramSpec ;                                                     /*336*/
paramSpec : CONST                                                                /*337*/
    | OUT                                                                        /*338*/
    | OPTIONAL                                                                   /*339*/
    | COERCE                                                                     /*340*/
    | SKIP ;                                                                     /*341*/
paramsOpt : params ;                                                             /*342*/
funcBody : '{' stmtsOpt RBRACE                                                   /*343*/
    | '{' stmtsOpt EOF                                                           /*344*/
    | ';' ;                                                                      /*345*/
stmt : ';' ;                                                                     /*346*/
stmtsOpt : /* empty */                                                           /*347*/
    | stmts ;                                                                    /*348*/
stmts : stmt                                                                     /*349*/
    | stmts stmt ;                                                               /*350*/
stmt : localDecl                                                                 /*351*/
    | forStmt                                                                    /*352*/
    | foreachStmt                                                                /*353*/
    | doStmt                                                                     /*354*/
    | whileStmt                                                                  /*355*/
    | continueStmt                                                               /*356*/
    | breakStmt                                                                  /*357*/
    | ifStmt                                                                     /*358*/
    | switchStmt                                                                 /*359*/
    | gotoStmt                                                                   /*360*/
    | returnStmt                                                                 /*361*/
    | labelStmt                                                                  /*362*/
    | defaultCase                                                                /*363*/
    | caseStmt                                                                   /*364*/
    | exprStmt                                                                   /*365*/
    | preprocDirective ;                                                         /*366*/
localDecl : LOCAL varDecl ;                                                      /*367*/
forStmt : FOR '(' exprOpt ';' exprOpt ';' exprOpt ')' codeBlock ;                /*368*/
foreachStmt : FOREACH call codeBlock ;                                           /*369*/
doStmt : DO codeBlock UNTIL '(' expr ')' ';' ;                                   /*370*/
whileStmt : WHILE '(' expr ')' codeBlock ;                                       /*371*/
continueStmt : CONTINUE ';' ;                                                    /*372*/
breakStmt : BREAK ';' ;                                                          /*373*/
ifStmt : IF '(' expr ')' codeBlock                                               /*374*/
    | IF '(' expr ')' codeBlock ELSE codeBlock ;                                 /*375*/
switchStmt : SWITCH '(' expr ')' switchBody ;                                    /*376*/
exprOpt : /* empty */                                                            /*377*/
    | expr ;                                                                     /*378*/
switchBody : '{' stmtsOpt RBRACE ;                                               /*379*/
gotoStmt : GOTO anyIdent ';' ;                                                   /*380*/
returnStmt : RETURN exprOpt ';' ;                                                /*381*/
labelStmt : ident ':' ;                                                          /*382*/
defaultCase : DEFAULT ':' ;                                                      /*383*/
caseStmt : CASE expr ':' ;                                                       /*384*/
exprStmt : expr ';' ;                                                            /*385*/
stateDecl : stateSpecsOpt STATE editorsOpt stateName extendsOpt '{' ignoresOpt stateBodyOpt RBRACE /*386*/
    | stateSpecsOpt STATE editorsOpt stateName extendsOpt '{' ignoresOpt stateBodyOpt EOF ; /*387*/
stateSpecsOpt : /* empty */                                                      /*388*/
    | stateSpecs ;                                                               /*389*/
stateSpecs : stateSpec                                                           /*390*/
    | stateSpecs stateSpec ;                                                     /*391*/
extendsOpt : /* empty */ ;                                                       /*392*/
stateSpec : AUTO                                                                 /*393*/
    | SIMULATED ;                                                                /*394*/
extendsOpt : extendsSpec ;                                                       /*395*/
stateBodyOpt : /* empty */ ;                                                     /*396*/
stateBody : stateItem                                                            /*397*/
    | stateBody stateItem ;                                                      /*398*/
stateBodyOpt : stateBody ;                                                       /*399*/
stateItem : funcStmt                                                             /*400*/
    | stmt ;                                                                     /*401*/
ignoresOpt : /* empty */ ;                                                       /*402*/
ignoresClause : IGNORES identifiers ;                                            /*403*/
replication : REPLICATION '{' repRulesOpt RBRACE ;                               /*404*/
repRulesOpt : /* empty */ ;                                                      /*405*/
repRules : repRule                                                               /*406*/
    | repRules repRule ;                                                         /*407*/
repRule : IF '(' expr ')' identifiers ';' ;                                      /*408*/
preprocDirective : MACROS_IF '(' expr ')'                                        /*409*/
    | MACROS_DEFINE anyIdent '(' identifiersOpt ')' MACROS_DEFINE_FREETEXT       /*410*/
    | MACROS_DEFINE anyIdent MACROS_DEFINE_FREETEXT                              /*411*/
    | MACROS_DEFINE anyIdent                                                     /*412*/
    | MACROS_UNDEFINE '(' anyIdent ')'                                           /*413*/
    | MACROS_ELSE                                                                /*414*/
    | MACROS_ENDIF                                                               /*415*/
    | MACROS_INCLUDE MACROS_INCLUDE_FILEPATH                                     /*416*/
    | MACROS_INCLUDE '(' MACROS_INCLUDE_FILEPATH ')' ;                           /*417*/
preprocExpr : macroIdent '(' argsOpt ')'                                         /*418*/
    | macroIdent ;                                                               /*419*/
repRulesOpt : repRules ;                                                         /*420*/
ignoresOpt : ignoresClause ';' ;                                                 /*421*/
metaOn : /* empty */ ;                                                           /*422*/
metaOff : /* empty */ ;                                                          /*423*/
metadata : '<' metaTags '>' metaOff metaEnd ;                                    /*424*/
metaTags : metaOn metaTag                                                        /*425*/
    | metaTags '|' metaTag ;                                                     /*426*/
metaTag : ident                                                                  /*427*/
        | ident '=' literalExpr                                                  /*428*/
        | ident '=' idAccess                                                     /*429*/
        | ident '=' keywordExpr                                                  /*430*/
        | ident '=' MULTIWORDS_FREETEXT ;                                        /*431*/
metadataOpt : /* empty */                                                        /*432*/
    | metadata ;                                                                 /*433*/
dpList : dpItem                                                                  /*434*/
    | dpList dpItem ;                                                            /*435*/
dpItem : dpEntry                                                                 /*436*/
    | dpEntry ';'                                                                /*437*/
    | dpEntry ',' ;                                                              /*438*/
structFields : '(' fields ',' ')' ;                                              /*439*/
dpEntry : dpLhs '{' dpValue RBRACE ;                                             /*440*/
dpEntry : dpAssign                                                               /*441*/
    | dpLhs ;                                                                    /*442*/
dpArgs : dpValue                                                                 /*443*/
       | dpArgsComma dpValue nothing ;                                           /*444*/
dpEntry : objectDecl ;                                                           /*445*/
dpListOpt : /* empty */                                                          /*446*/
    | dpList ;                                                                   /*447*/
dpItem : error ;                                                                 /*448*/
dpAssign : dpLhs '=' dpValue ;                                                   /*449*/
dpLhs : idAccess ;                                                               /*450*/
dpLhs : idAccess '(' dpValue ')' ;                                               /*451*/
dpArgsOpt : /* empty */ ;                                                        /*452*/
dpLhs : idAccess '(' dpArgsOpt ')' ;                                             /*453*/
structLit : structFields ;                                                       /*454*/
dpArgsOpt : dpArgs ;                                                             /*455*/
structLit : '(' fieldsOpt ')' ;                                                  /*456*/
dpValue : '{' dpValue RBRACE ;                                                   /*457*/
dpValue : expr                                                                   /*458*/
    | structLit ;                                                                /*459*/
fields : field                                                                   /*460*/
       | fieldsComma field nothing ;                                             /*461*/
fieldsOpt : /* empty */                                                          /*462*/
    | fields ;                                                                   /*463*/
field : dpValue ;                                                                /*464*/
structLit : '(' error ')' ;                                                      /*465*/
objectDecl : BEGIN_OBJECT dpListOpt END_OBJECT ;                                 /*466*/
dpValue : ident '(' dpArgsOpt ')' ;                                              /*467*/
defaultProps : DEFAULTPROPERTIES '{' dpListOpt RBRACE                            /*468*/
    | DEFAULTPROPERTIES '{' dpListOpt EOF ;                                      /*469*/
stmt : error ;                                                                   /*470*/
codeBlock : stmt                                                                 /*471*/
    | '{' stmtsOpt RBRACE ;                                                      /*472*/
memberAccess : DEFAULT                                                           /*473*/
    | STATIC                                                                     /*474*/
    | CONST                                                                      /*475*/
    | GLOBAL                                                                     /*476*/
    | callingSpec ;                                                              /*477*/
idAccess : exprName ;                                                            /*478*/
memberAccess : classRef                                                          /*479*/
    | identRef                                                                   /*480*/
    | propRef ;                                                                  /*481*/
callingSpec : GLOBALSPEC                                                         /*482*/
    | SUPER                                                                      /*483*/
    | SUPER '(' ident ')' ;                                                      /*484*/
memberAccess : idAccess ;                                                        /*485*/
primary : literalExpr                                                            /*486*/
    | call                                                                       /*487*/
    | parenExpr                                                                  /*488*/
    | keywordExpr                                                                /*489*/
    | memberAccess                                                               /*490*/
    | preprocExpr ;                                                              /*491*/
kwIdent : STATE                                                                  /*492*/
        | OUT                                                                    /*493*/
        | GOTO ;                                                                 /*494*/
dotKw : DEFAULT                                                                  /*495*/
      | STATIC                                                                   /*496*/
      | CONST ;                                                                  /*497*/
argsOpt : /* empty */ ;                                                          /*498*/
stmt : ELSE codeBlock ;                                                          /*499*/
stateName : anyIdent                                                             /*500*/
    | anyIdent MACROS_IDENTIFIER ;                                               /*501*/
qname : exprName                                                                 /*502*/
    | exprName REAL_LITERAL qtail ;                                              /*503*/
qtail : anyIdent ;                                                               /*504*/
args : expr                                                                      /*505*/
    | args ',' expr ;                                                            /*506*/
argsOpt : args ;                                                                 /*507*/
identifiersOpt : /* empty */ ;                                                   /*508*/
identifiers : anyIdent                                                           /*509*/
    | identifiers ',' anyIdent ;                                                 /*510*/
identifiersOpt : identifiers ;                                                   /*511*/
parenIdentifiers : '(' identifiers ')' ;                                         /*512*/
qtail : qtail '.' anyIdent ;                                                     /*513*/
anyIdent : ident ;                                                               /*514*/
ident : IDENTIFIER ;                                                             /*515*/
anyIdent : kwIdent ;                                                             /*516*/
kwIdent : CLASS ;                                                                /*517*/
macroIdent : MACROS_IDENTIFIER ;                                                 /*518*/
dotIdent : anyIdent ;                                                            /*519*/
dotIdent : dotKw ;                                                               /*520*/
typeName : ident                                                                 /*521*/
    | typeName '.' anyIdent ;                                                    /*522*/
exprName : anyIdent                                                              /*523*/
         | exprName '.' dotIdent ;                                               /*524*/

/* Past the last case: rules that only pass $1 on. */
cppType : cppBase ;
trailingSpecOpt : constSpec ;
metaEnd : /* empty */ ;
/* Cases 135, 444 and 461 read their item one symbol before the end: an empty symbol ends
   those rules, and the separator before the item goes with the list. */
nothing : /* empty */ ;
cppNsColon : cppNs ':' ;
dpArgsComma : dpArgs ',' ;
fieldsComma : fields ',' ;
cppWord : PROTECTED | PRIVATE ;

/* Default properties are read a line at a time by the engine, which passes over what follows a
   value: a stray ')' or a struct value with no name between the entries is taken here too. */
dpItem : ')' ;
dpEntry : structLit ;
field : dpAssign ;

%%
