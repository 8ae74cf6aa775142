/*
 * Unit tests feed short UnrealScript sources to the parser and check the shape of the object model
 * it builds. Each test follows the same order: GetParserAndParse turns the text into a parsed
 * parser, DeclarationValidation checks the class header, and CodeBodyValidation returns the body
 * declarations, which are then cast to node types and asserted on. Shared checks such as
 * TestFunction, TestVariables and TestEnum come from the TestLogic base class. Most sources sit in
 * verbatim strings, where a doubled quote stands for one quote character in the UnrealScript text.
 * Two tests at the end read source files from a fixed local folder instead.
 */
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MisaBex.UnrealScriptParser;
using MisaBex.UnrealScriptDomainObjectModel.Class;
using MisaBex.UnrealScriptDomainObjectModel.Expressions;
using MisaBex.UnrealScriptDomainObjectModel.Statements;
using MisaBex.UnrealScriptDomainObjectModel.Variable;
using MisaBex.UnrealScriptDomainObjectModel.Common;
using MisaBex.UnrealScriptDomainObjectModel.Literals;
using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Code;
using MisaBex.UnrealScriptDomainObjectModel.Enums;
using MisaBex.UnrealScriptDomainObjectModel.Function;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Types;
using MisaBex.UnrealScriptDomainObjectModel.Replication;

namespace UnrealScriptParserTest
{
    /// <summary>
    /// MSTest finds this class through the TestClass attribute and runs each TestMethod separately.
    /// The parse and validation helpers called throughout are inherited from TestLogic.
    /// </summary>
    [TestClass]
    public class PraserUnitTests : TestLogic
    {
        /// <summary>
        /// Backing store for the TestContext property. MSTest assigns it on each new instance
        /// before a test runs.
        /// </summary>
        private TestContext testContextInstance;

        /// <summary>
        /// MSTest builds a fresh instance for every test method, so no field set here or during one
        /// test carries over to another.
        /// </summary>
        public PraserUnitTests()
        {
        }

        /// <summary>
        /// MSTest looks for a public TestContext property by this name and sets it before the test
        /// method runs.
        /// </summary>
        public TestContext TestContext
        {
            get { return testContextInstance; }
            set { testContextInstance = value; }
        }

        /// <summary>
        /// Covers a class header carrying many specifiers at once, including dependson twice and
        /// both notplaceable and placeable, with the semicolon only at the very end.
        /// </summary>
        [TestMethod]
        public void ClassDeclaration1()
        {
            // The tab and line breaks inside the verbatim string are part of the input, so the
            // parser has to accept mixed whitespace between specifiers.
            var code = @"
                class WorldInfo extends ZoneInfo
	                abstract
                    collapsecategories
                    config(game)
                    dependson(MusicTrackDataStructures)
                    dependson(PostProcessEffect)
                    hidecategories(Actor,Advanced,Display,Events,Object,Attachment)
                    inherits(FExec,FGlobalDataStoreClientManager,FCallbackEventDevice)
                    native
                    nativereplication
                    noexport
                    notplaceable
                    transient
                    within GameViewportClient
                    placeable
                    dontsortcategories(ReverbVolume);";

            // Every in-memory test starts here: the source text goes in and the parser comes back
            // with the parse already done.
            var parser = GetParserAndParse(code);

            // The header is checked before the body is looked at; all tests in this class call
            // this right after parsing.
            DeclarationValidation(parser);
            // Only the lookup of the class declaration is exercised here; the specifier list
            // itself is inspected in the native(ZoneInfo) test below.
            GetClassDeclaration(parser);
        }

        /// <summary>
        /// Checks that native with no parenthesised argument is accepted as a class specifier.
        /// </summary>
        [TestMethod]
        public void ClassDeclaration2_NativeEmpty()
        {
            var code = @"
                class WorldInfo extends ZoneInfo
	                native;";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
        }

        /// <summary>
        /// Checks that native followed by a parenthesised name is accepted and keeps that name.
        /// </summary>
        [TestMethod]
        public void ClassDeclaration2_NativeNotEmpty()
        {
            var code = @"
                class WorldInfo extends ZoneInfo
	                native(ZoneInfo);";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);

            // The class declaration node carries the specifiers that follow extends.
            var classDeclaration = GetClassDeclaration(parser);
            // The test expects the native specifier at index 1 of Specifiers.Items; an index past
            // the end would throw and fail the test.
            var nativeSpecifier = classDeclaration.Specifiers.Items[1];
            Assert.IsNotNull(nativeSpecifier);
            // Parameter must hold the parenthesised argument, ZoneInfo here; the no-argument case
            // above has no such check.
            Assert.IsNotNull(nativeSpecifier.Parameter);
        }

        /// <summary>
        /// Covers dynamic arrays of built-in, struct and object types, a class limiter, an array of
        /// delegates and an array of pointers with specifiers inside the angle brackets.
        /// </summary>
        [TestMethod]
        public void Declarations_AggregateDataTypes()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var() array<int> ai;
                var() array<Vector> aa;
                var() array<actor> ac;
                var class<Actor> ca;
                var protected array<delegate<OnFindDLCComplete> > FindDLCDelegates;
                var array<const native transient pointer>	ConvexMeshes;
            ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            // The returned collection lists the body declarations; the index checks below expect
            // them in source order, one item per var line.
            var codeDeclarations = CodeBodyValidation(parser);
            // Runs the shared variable checks over all six declarations before the first four get
            // type-specific assertions.
            TestVariables(codeDeclarations);

            // Items[0] is the array<int> line. If the node were another kind, the as-cast would
            // give null and the next line would throw, which still fails the test.
            var statement0 = codeDeclarations.Items[0] as GlobalVariableDeclarationStatement;
            Assert.IsNotNull(statement0.VariableDeclaration);
            Assert.IsInstanceOfType(statement0.VariableDeclaration.Type, typeof(DynamicArrayType));

            var statement1 = codeDeclarations.Items[1] as GlobalVariableDeclarationStatement;
            Assert.IsNotNull(statement1.VariableDeclaration);
            Assert.IsInstanceOfType(statement1.VariableDeclaration.Type, typeof(DynamicArrayType));

            var statement2 = codeDeclarations.Items[2] as GlobalVariableDeclarationStatement;
            Assert.IsNotNull(statement2.VariableDeclaration);
            Assert.IsInstanceOfType(statement2.VariableDeclaration.Type, typeof(DynamicArrayType));

            // Items[3] is var class<Actor> ca, which must become a ClassType rather than a
            // DynamicArrayType.
            var statement3 = codeDeclarations.Items[3] as GlobalVariableDeclarationStatement;
            Assert.IsNotNull(statement3.VariableDeclaration);
            Assert.IsInstanceOfType(statement3.VariableDeclaration.Type, typeof(ClassType));

            // The casts are repeated into typed locals so the element types can be read; the
            // instance checks above already ensure they are not null.
            var dynamicArrayType1 = statement0.VariableDeclaration.Type as DynamicArrayType;
            var dynamicArrayType2 = statement1.VariableDeclaration.Type as DynamicArrayType;
            var dynamicArrayType3 = statement2.VariableDeclaration.Type as DynamicArrayType;
            var classType = statement3.VariableDeclaration.Type as ClassType;

            // Expected mapping: array<int> nests a BuiltInType, while array<Vector> and
            // array<actor> both nest a ReferenceType, so struct and object names are treated alike
            // here.
            Assert.IsNotNull(dynamicArrayType1.NestedType);
            Assert.IsInstanceOfType(dynamicArrayType1.NestedType, typeof(BuiltInType));
            Assert.IsNotNull(dynamicArrayType2.NestedType);
            Assert.IsInstanceOfType(dynamicArrayType2.NestedType, typeof(ReferenceType));
            Assert.IsNotNull(dynamicArrayType3.NestedType);
            Assert.IsInstanceOfType(dynamicArrayType3.NestedType, typeof(ReferenceType));
            // For class<Actor>, Type holds the limiting class named in the angle brackets.
            Assert.IsNotNull(classType.Type);
        }

        /// <summary>
        /// Covers assignment forms whose right sides mix arithmetic, comparison, a class cast,
        /// string concatenation with $ and @, the $= compound operator and nested calls and
        /// indexing.
        /// </summary>
        [TestMethod]
        public void Declarations_ArithmeticExpression()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function Test()
                {
                	local string LoginString;

                    b = Pawn(Owner).InvManager != None;
                    c = q + class<vector>(r) + 10;
            		Text = Mid(Text,Idx-1,Len(Text));
            		Text = Mid(Text,Idx+1,Len(Text));
			        out_Result $= StringArray[i];

                    LoginString = a1@1;
                    LoginString = P.PlayerReplicationInfo.PlayerName@""logged in as a server administrator."";

        			Canvas.DrawText("""" $ i @ MobileInput.Touches[i].bInUse @ MobileInput.Touches[i].State @ MobileInput.Touches[i].Zone @ MobileInput.Touches[i].Handle);
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            
            // The body holds a single function, so this loop runs once; each item is cast to a
            // function declaration before the shared checks.
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                // TestFunction checks the function node itself, and
                // TestLocalDeclFunctionStatements receives both the raw item and its cast form.
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                // Walks the statements of the function body; the local declaration is not an
                // ExpressionStatement and skips the checks below.
                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    if (functionDeclarationStatement is ExpressionStatement)
                    {
                        var expressionStatement = functionDeclarationStatement as ExpressionStatement;
                        Assert.IsNotNull(expressionStatement);

                        // Only assignments have their sides checked. For example, the
                        // Canvas.DrawText(...) line is an expression statement but a call, so it
                        // passes through without assertions.
                        if (expressionStatement.Expression is AssignmentExpression)
                        {
                            Assert.IsInstanceOfType(expressionStatement.Expression, typeof(AssignmentExpression));
                            Assert.IsNotNull((expressionStatement.Expression as AssignmentExpression).LeftValue);
                            Assert.IsNotNull((expressionStatement.Expression as AssignmentExpression).RightValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Covers primitive casts such as string(i) and vector(r), and a class&lt;vector&gt;(r)
        /// cast inside an addition.
        /// </summary>
        [TestMethod]
        public void Declarations_CastExpression()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function Test()
                {
                    local int i;
                    local string s;
                    local vector v, q;
                    local rotator r;
 
                    s = string(i);  
                    s = string(v);  
                    v = vector(r);
                    c = q + class<vector>(r) + 10;
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            
            // One function is declared, so the outer loop runs once.
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    if (functionDeclarationStatement is ExpressionStatement)
                    {
                        var expressionStatement = functionDeclarationStatement as ExpressionStatement;
                        Assert.IsNotNull(expressionStatement);

                        // Unlike the arithmetic test, every expression statement here must be an
                        // assignment; all four in the source are s =, s =, v = and c =.
                        Assert.IsInstanceOfType(expressionStatement.Expression, typeof(AssignmentExpression));
                        Assert.IsNotNull((expressionStatement.Expression as AssignmentExpression).LeftValue);
                        Assert.IsNotNull((expressionStatement.Expression as AssignmentExpression).RightValue);
                    }
                }
            }
        }

        /// <summary>
        /// Covers const declarations with integer, float, string, hex, negative and call values,
        /// with and without spaces around the equals sign.
        /// </summary>
        [TestMethod]
        public void Declarations_Consts()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                const LargeNumber = 123456;
                const PI = 3.14159;
                const MyName = ""Tim"";
                const Northeast=Vect(1.0,1.0,0.0);

                const MaxInt = 0x7fffffff;
                const Pi = 3.1415926535897932;
                const RadToDeg = 57.295779513082321600;	// 180 / Pi
                const DegToRad = 0.017453292519943296;		// Pi / 180
                const UnrRotToRad = 0.00009587379924285;		// Pi / 32768
                const RadToUnrRot = 10430.3783504704527;		// 32768 / Pi
                const DegToUnrRot = 182.0444;
                const UnrRotToDeg = 0.00549316540360483;
                const INDEX_NONE = -1;

                // Aspect ratio constants
                const AspectRatio4x3 = 1.33333;
                const AspectRatio5x4 = 1.25;
                const AspectRatio16x9 = 1.77778;
                const InvAspectRatio4x3 = 0.75;
                const InvAspectRatio5x4 = 0.8;
                const InvAspectRatio16x9 = 0.56249;

                const MyName = ""\`k"";
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // count is incremented before the checks, so it is 1 for the first const.
            var count = 0;
            foreach (var codeStatement in codeDeclarations.Items)
            {
                count++;
                var constDeclaration = codeStatement as ConstDeclarationStatement;
                // Each const must keep a non-empty name and a value expression.
                Assert.IsNotNull(constDeclaration.Identifier);
                Assert.IsTrue(!string.IsNullOrEmpty(constDeclaration.Identifier.Name));
                Assert.IsNotNull(constDeclaration.ValueExpression);
                Assert.IsInstanceOfType(constDeclaration.ValueExpression, typeof(Expression));

                // The fourth const is Northeast=Vect(1.0,1.0,0.0); its value is cast to a call
                // node but not asserted on, so it alone is exempt from the literal check.
                if (count == 4)
                {
                    var expressionStatement = constDeclaration.ValueExpression as MethodInvokationExpression;
                }
                else
                {
                    // Every other value, including 0x7fffffff, the quoted strings and INDEX_NONE =
                    // -1, must parse as a LiteralExpression; the -1 must therefore be a literal,
                    // not an operator applied to 1.
                    Assert.IsInstanceOfType(constDeclaration.ValueExpression, typeof(LiteralExpression));
                }
            }
        }

        /// <summary>
        /// Covers a cpptext block whose content contains nested braces that have to be balanced to
        /// find the block's end.
        /// </summary>
        [TestMethod]
        public void Declarations_CppText()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                cpptext
                {
                    { { xxx } }
                }

                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            // No node assertions follow; the test passes if parsing and the two validation calls
            // succeed.
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
            }
        }

        /// <summary>
        /// Covers a defaultproperties block mixing subobject definitions, object references, method
        /// calls, struct and nested struct values, indexed elements, brace-wrapped values, a macro
        /// reference and a division.
        /// </summary>
        [TestMethod]
        public void Declarations_DefaultProperty()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                defaultproperties
                {
	                Begin Object NAME=Sprite
		                Sprite=Texture2D'EditorResources.AmbientSoundIcons.S_Ambient_Sound'
		                Scale=0.25
		                SpriteCategoryName=""Sounds""
	                End Object
                	Components.Add(DrawSoundRadius0)
                	SupportedEvents.Empty()

                	SupportedEvent = (EventID=GAMEEVENT_MATCH_STARTED,EventName=""Match Started"",StatGroup=(Group=GSG_Game,Level=1),EventDataType=`GET_GameInt)

                	Anims(0)=(Weight=1.0)
                	Anims(1)=()

                    StaticMesh=StaticMesh'NodeBuddies.3D_Icons.NodeBuddy__BASE_TALL'

                	SupportedEvents.Add((EventID=GAMEEVENT_MATCH_STARTED,EventName=""Match Started"",StatGroup=(Group=GSG_Game,Level=1),EventDataType=`GET_GameInt))

                	SplitscreenInfo(eSST_None)=	(PlayerData=((SizeX=1.0f,SizeY=1.0f,OriginX=0.0f,OriginY=0.0f)))

                	SplitscreenInfo(eSST_2P_HORIZONTAL)={(PlayerData=((SizeX=1.0f,SizeY=0.5f,OriginX=0.0f,OriginY=0.0f),(SizeX=1.0f,SizeY=0.5f,OriginX=0.0f,OriginY=0.5f)))}

	                RenderInstance {NULL}

                	UpdateTime_Delta=1.0/60.0

                	Children(0)=(Name=""Standing""),Weight=1.0

                    TimeShift=((StartTime=0.0,Radius=512,Brightness=16,LightColor=(R=255,G=255,B=255,A=255)),(StartTime=0.8,Radius=1024,Brightness=16,LightColor=(R=255,G=255,B=255,A=255)),(StartTime=0.9,Radius=2048,Brightness=32,LightColor=(R=255,G=255,B=255,A=255)),(StartTime=1.3,Radius=2048,Brightness=32,LightColor=(R=255,G=255,B=255,A=255)),(StartTime=1.8,Radius=1024,Brightness=16,LightColor=(R=255,G=255,B=220,A=255)),(StartTime=2.0,Radius=1024,Brightness=8,LightColor=(R=255,G=255,B=255,A=255))),(StartTime=4.5,Radius=768,Brightness=8,LightColor=(R=255,G=255,B=128,A=255))))
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // Items[0] must be the DefaultProperties node; the whole block becomes one item.
            var defaultPropertyStatement = codeDeclarations.Items[0] as DefaultProperties;
            Assert.IsNotNull(defaultPropertyStatement);
            Assert.IsNotNull(defaultPropertyStatement.Expressions);

            // The block yields more than assignments, such as Begin Object sections and calls like
            // SupportedEvents.Empty(), so left and right values are checked only when the item is
            // an AssignmentExpression.
            foreach (var item in defaultPropertyStatement.Expressions.Items)
            {
                // No entry in the expression list may be null, whatever its kind.
                Assert.IsNotNull(item);
                if (item is AssignmentExpression)
                {
                    Assert.IsNotNull((item as AssignmentExpression).LeftValue);
                    Assert.IsNotNull((item as AssignmentExpression).RightValue);
                }
            }
        }

        /// <summary>
        /// Covers defaultproperties lines with plus-signed and zero-padded floats, TRUE and true,
        /// class'...' references, a stray semicolon, a brace-wrapped struct with and without a
        /// trailing comma, a value starting with a dot and an empty Begin Object section.
        /// </summary>
        [TestMethod]
        public void Declarations_DefaultProperty1()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                defaultproperties
                {
	                // For safety, make everything before the async work. Move actors to
	                // the during group one at a time to find bugs.
	                TickGroup=TG_PreAsyncWork
	                CustomTimeDilation=+1.0

	                DrawScale=+00001.000000
	                DrawScale3D=(X=1,Y=1,Z=1)
	                bJustTeleported=true
	                Role=ROLE_Authority
	                RemoteRole=ROLE_None
	                NetPriority=+00001.000000
	                bMovable=true
	                InitialState=None
	                NetUpdateFrequency=100
	                MessageClass=class'LocalMessage'
	                bEditable=true
	                bHiddenEdGroup=false
	                bHiddenEdLayer=false
	                bHiddenEdTemporary=false
	                bHiddenEdLevel=false
	                bReplicateMovement=true
	                bRouteBeginPlayEvenIfStatic=TRUE
	                bPushedByEncroachers=true
	                bCanStepUpOn=TRUE

	                SupportedEvents(0)=class'SeqEvent_Touch'
	                SupportedEvents(1)=class'SeqEvent_Destroyed'
	                SupportedEvents(2)=class'SeqEvent_TakeDamage'
	                SupportedEvents(3)=class'SeqEvent_HitWall'
	                SupportedEvents(4)=class'SeqEvent_AnimNotify'
	                ReplicatedCollisionType=COLLIDE_Max

	                bAllowFluidSurfaceInteraction=TRUE;

	                EditorIconColor=(R=255,G=255,B=255,A=255)
	                bSkipAttachedMoves=true

	                MenuName=""Add ApexDestructibleActor""
	                NewActorClass=class'Engine.ApexDestructibleActor'
	                GameplayActorClass=class'Engine.ApexDestructibleActorSpawnable'
	                bStartAwake=FALSE
	                RBChannel=RBCC_EffectPhysics
	                CollideWithChannels={(
                                Default=TRUE,
                                BlockingVolume=TRUE,
                                GameplayPhysics=TRUE,
                                EffectPhysics=TRUE
                                )}
	                
                    CollideWithChannels1={(
                                Default=TRUE,
                                BlockingVolume=TRUE,
                                GameplayPhysics=TRUE,
                                EffectPhysics=TRUE,
                                )}

                	MinOcclusion=.1

	                Begin Object Class=DistributionFloatUniform Name=DistributionLifetime
	                End Object

                	Constraints=(0,180,350,900);

                	Meshes(CT_None)=(Base=StaticMesh'NodeBuddies.3D_Icons.NodeBuddy__BASE_TALL')
                }
                ";

            // The same item loop as the first defaultproperties test follows, so only assignments
            // have their sides checked.
            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            var defaultPropertyStatement = codeDeclarations.Items[0] as DefaultProperties;
            Assert.IsNotNull(defaultPropertyStatement);
            Assert.IsNotNull(defaultPropertyStatement.Expressions);

            foreach (var item in defaultPropertyStatement.Expressions.Items)
            {
                Assert.IsNotNull(item);
                if (item is AssignmentExpression)
                {
                    Assert.IsNotNull((item as AssignmentExpression).LeftValue);
                    Assert.IsNotNull((item as AssignmentExpression).RightValue);
                }
            }
        }

        /// <summary>
        /// Covers the smallest Begin Object section: one name and one property inside.
        /// </summary>
        [TestMethod]
        public void Declarations_DefaultProperty_Simple()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                defaultproperties
                {
	                Begin Object NAME=Sprite
		                Scale=0.25
	                End Object
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // The single defaultproperties block must still come back as item 0.
            var defaultPropertyStatement = codeDeclarations.Items[0] as DefaultProperties;
            Assert.IsNotNull(defaultPropertyStatement);
            Assert.IsNotNull(defaultPropertyStatement.Expressions);

            foreach (var item in defaultPropertyStatement.Expressions.Items)
            {
                Assert.IsNotNull(item);
                if (item is AssignmentExpression)
                {
                    Assert.IsNotNull((item as AssignmentExpression).LeftValue);
                    Assert.IsNotNull((item as AssignmentExpression).RightValue);
                }
            }
        }

        /// <summary>
        /// Covers one line in isolation where an indexed element is set to a struct and a comma
        /// then leads to a second assignment, Weight=1.0.
        /// </summary>
        [TestMethod]
        public void Declarations_DefaultProperty_Test1()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                defaultproperties
                {
                    Children(0)=(Name=""Standing""),Weight=1.0
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // The entries this line yields must each be non-null, and any that are assignments
            // need both sides.
            var defaultPropertyStatement = codeDeclarations.Items[0] as DefaultProperties;
            Assert.IsNotNull(defaultPropertyStatement);
            Assert.IsNotNull(defaultPropertyStatement.Expressions);

            foreach (var item in defaultPropertyStatement.Expressions.Items)
            {
                Assert.IsNotNull(item);
                if (item is AssignmentExpression)
                {
                    Assert.IsNotNull((item as AssignmentExpression).LeftValue);
                    Assert.IsNotNull((item as AssignmentExpression).RightValue);
                }
            }
        }

        /// <summary>
        /// Covers do-until loops with a one-statement body and with an empty body.
        /// </summary>
        [TestMethod]
        public void Declarations_DoUntilStatement()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function ForExample()
                {
                   do { n = 0; } until (True);
                   do {} until (False);
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                // DoUntilStatement nodes are picked out by type only; the test asserts nothing on
                // their parts.
                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    if (functionDeclarationStatement is DoUntilStatement)
                    {
                        var doUntilStatement = functionDeclarationStatement as DoUntilStatement;
                    }
                }
            }
        }

        /// <summary>
        /// Covers a standalone enum, an enum declared inline in a var line with two variable names,
        /// an enum with a trailing comma and an inline enum whose values carry metadata in angle
        /// brackets.
        /// </summary>
        [TestMethod]
        public void Declarations_Enum()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                enum EColor
                {
                   CO_Red,
                   CO_Green,
                   CO_Blue
                };
                
                var EColor ShirtColor, HatColor;

                var enum EFruit
                {
                   FRUIT_Apple,
                   FRUIT_Orange,
                   FRUIT_Bannana
                } FirstFruit, SecondFruit;

                /** Various ways to interpolate TAlphaBlend. */
                enum AlphaBlendType
                {
	                ABT_Linear,
	                ABT_Cubic,
	                ABT_Sinusoidal,
	                ABT_EaseInOutExponent2,
	                ABT_EaseInOutExponent3,
	                ABT_EaseInOutExponent4,
	                ABT_EaseInOutExponent5,
                };

                var(DepthOfField) enum EDOFType
                {
	                DOFType_SimpleDOF<DisplayName=SimpleDOF>, 
	                DOFType_ReferenceDOF<DisplayName=ReferenceDOF>, 
	                DOFType_BokehDOF<DisplayName=BokehDOF>, 
                } DepthOfFieldType;
            ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // Items[0] is the EColor enum; if the cast failed, declaration would be null and the
            // assertion would fail.
            var declaration = codeDeclarations.Items[0] as EnumDeclarationStatement;
            Assert.IsNotNull(declaration);
            TestEnum(declaration.Enum);

            // Items[2] is the var enum EFruit line; Items[1], the var EColor line, is not
            // inspected.
            TestVariable(codeDeclarations.Items[2], false);
            var variable1 = GetTestedVariableDecl(codeDeclarations.Items[2]);
            Assert.IsNotNull(variable1);
            Assert.IsNotNull(variable1.Type);
            // TestEnum is applied to the variable's Type, so the inline enum must itself become
            // the declared type of FirstFruit and SecondFruit.
            TestEnum(variable1.Type);
        }

        /// <summary>
        /// Covers an iterator loop over a member-call iterator with a class literal argument and a
        /// nested if with a one-line body.
        /// </summary>
        [TestMethod]
        public void Declarations_ForEachStatement()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function Test()
                {
                    foreach ViewportOwner.Actor.DynamicActors(class'Pawn', P)
                    {
                        if( P.LightType = LT_None )
                            log( A );
                    }
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                // ForEachStatement nodes are picked out by type only; their parts are not
                // asserted.
                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    if (functionDeclarationStatement is ForEachStatement)
                    {
                        var forEachStatement = functionDeclarationStatement as ForEachStatement;
                    }
                }
            }
        }

        /// <summary>
        /// Covers for loops with all clauses empty, with an empty statement or block as body, with
        /// only an initializer and with a single-statement body.
        /// </summary>
        [TestMethod]
        public void Declarations_ForStatement()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function ForExample()
                {
                   for( ;; );
                   for( ;; ) {}
                   for( i = 0;; ) {}
                   for( i = 0;; ) n = 10;
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                // ForStatement nodes are picked out by type only; the parse itself carries the
                // test.
                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    if (functionDeclarationStatement is ForStatement)
                    {
                        var forStatement = functionDeclarationStatement as ForStatement;
                    }
                }
            }
        }

        /// <summary>
        /// Covers a label and a goto to it on one line.
        /// </summary>
        [TestMethod]
        public void Declarations_Goto()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function ForExample()
                {
                    Exit: goto Exit;
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    // The label node must keep a non-empty identifier name.
                    if (functionDeclarationStatement is LabelStatement)
                    {
                        var labelStatement = functionDeclarationStatement as LabelStatement;
                        Assert.IsNotNull(labelStatement.Identifier);
                        Assert.IsFalse(string.IsNullOrEmpty(labelStatement.Identifier.Name));
                    }

                    // The two checks are independent, so the test passes whether the labelled goto
                    // becomes one node or a label node followed by a goto node.
                    if (functionDeclarationStatement is GotoStatement)
                    {
                        var gotoStatement = functionDeclarationStatement as GotoStatement;
                        Assert.IsNotNull(gotoStatement.Identifier);
                        Assert.IsFalse(string.IsNullOrEmpty(gotoStatement.Identifier.Name));
                    }
                }
            }
        }

        /// <summary>
        /// Covers an if with an else, where the else block holds a backtick macro call before it, a
        /// trailing line comment and an inner if without else.
        /// </summary>
        [TestMethod]
        public void Declarations_IfElse()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function ForExample()
                {
	                if (OwnerPawn == None)
	                {
		                `Warn(""Spawned with no Owner"");
		                Destroy();
	                }
	                else
	                {
		                SetBase(Owner); // makes sure net relevancy is the same as Owner
		                if (WorldInfo.NetMode != NM_DedicatedServer)
		                {
			                AttachToOwner();
		                }
	                }
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    // Only direct statements of the function are visited; the inner if sits in the
                    // else block.
                    var ifStatement = functionDeclarationStatement as IfStatement;
                    if (ifStatement != null)
                    {
                        Assert.IsNotNull(ifStatement.Condition);
                        Assert.IsNotNull(ifStatement.CodeBlock);
                        // The else assertion holds for the outer if; the inner if has no else, so
                        // the test relies on it not being listed among the function's own
                        // statements.
                        Assert.IsNotNull(ifStatement.Else);
                    }
                }
            }
        }

        /// <summary>
        /// Covers local declarations, including one line that declares two names, v and q.
        /// </summary>
        [TestMethod]
        public void Declarations_LocalVariables()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function Test()
                {
                    local int i;
                    local string error1;
                    local vector v, q;
                    local string Error;
                }
                ";
            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                // For this body the shared local-declaration check is the whole assertion.
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);
            }
        }

        /// <summary>
        /// Covers call forms: plain, Super, Super(Class), Global, Default, Static, a chained static
        /// call with mixed literal arguments, a static call through a class cast, and a call on a
        /// member.
        /// </summary>
        [TestMethod]
        public void Declarations_MethodInvokation()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function ForExample()
                {
                    ForExample();
                    Super.ForExample();
                    Super(Pawn).ForExample();
                    Global.ForExample();
                    Default.ForExample();
                    Static.ForExample();

                    PC.static.SomeFunction().SomeFunction2(123, True, ""Hello"");

                    class<Pawn>(C).static.SomeFunction();

                    Components.Add(DrawSoundRadius0);
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                // The statements are walked without assertions; the parse and the shared function
                // checks carry the test.
                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                }
            }
        }

        /// <summary>
        /// Covers one var line declaring a fixed-size array followed by three plain names sharing
        /// the byte type.
        /// </summary>
        [TestMethod]
        public void Declarations_MultipleVariable()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var() byte Table[64], a, b, c;";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            
            // All four names must come back in one declaration, item 0, rather than as separate
            // items.
            var statement0 = codeDeclarations.Items[0] as GlobalVariableDeclarationStatement;
            Assert.IsNotNull(statement0);
            Assert.IsNotNull(statement0.VariableDeclaration);
            Assert.IsNotNull(statement0.VariableDeclaration.Variables);

            // Each of Table, a, b and c must have a non-empty identifier name.
            foreach (var variable in statement0.VariableDeclaration.Variables.Items)
            {
                Assert.IsNotNull(variable);
                Assert.IsNotNull(variable.Identifier);
                Assert.IsTrue(!string.IsNullOrEmpty(variable.Identifier.Name));
            }
        }

        /// <summary>
        /// Covers new with only a class, with an outer and name in parentheses, and with those plus
        /// a template argument after the class.
        /// </summary>
        [TestMethod]
        public void Declarations_NewExpression()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function Test()
                {
                    new class'Engine.LightFunction';
                    new(Self,'NewLight') class'Engine.LightFunction';
                    new(None,'NewLight2') class'Engine.LightFunction2' (LightFunctionTemplate);
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                // count is local to the function loop and starts at 0; it numbers the three new
                // statements 1 to 3.
                var count = 0;
                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    count++;
                    var expressionStatement = functionDeclarationStatement as ExpressionStatement;
                    // Every statement in this body must be an expression statement holding a
                    // NewExpression with a class reference.
                    Assert.IsNotNull(expressionStatement);
                    var newExpression = expressionStatement.Expression as NewExpression;
                    Assert.IsNotNull(newExpression.ClassReference);

                    // From the second statement on, new(Self,'NewLight') and
                    // new(None,'NewLight2'), the parenthesised arguments must produce at least one
                    // parameter.
                    if (count >= 2)
                    {
                        Assert.IsNotNull(newExpression.Parameters);
                        Assert.IsNotNull(newExpression.Parameters.Items);
                        Assert.IsTrue(newExpression.Parameters.Items.Count > 0);
                    }

                    // Only the third statement has the trailing (LightFunctionTemplate), which
                    // must be kept as Template.
                    if (count >= 3)
                    {
                        Assert.IsNotNull(newExpression.Template);
                    }
                }
            }
        }

        /// <summary>
        /// Covers nested conditional directives, defines with and without a value, includes with
        /// and without a semicolon, a parameterised define and conditionals around var lines and
        /// around an else branch.
        /// </summary>
        [TestMethod]
        public void Declarations_PreProcessorCommands()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                // this define allows us to detect code that is directly calling functions that should only be called through a macro, such as
                // LogInternal & WarnInternal
                `if(`isdefined(FINAL_RELEASE))
	                `if(`isdefined(FINAL_RELEASE_DEBUGCONSOLE))
	                `define	prevent_direct_calls
	                `else
	                `define	prevent_direct_calls    private
	                `endif
                `else
	                `define	prevent_direct_calls
                `endif

                `include(Engine\Classes\GameStats.uci);	

                `define StatId(Id) `StatsClass.const.GAMEEVENT_`Id

	            var int i, j;
                `if(`notdefined(FINAL_RELEASE))
	            var int LastMatchingPolicy;
                `endif
	            var string Policy, Mask;
	            var bool bAcceptAddress, bAcceptPolicy;

                `include(UTOnlineConstants.uci)
                /**
                 * TRUE to indicate that this scene requires a valid network connection in order to be opened.  If no network connection is
                 * available, the scene will be closed.
                 */
                var(Flags)							bool					bRequiresNetwork;

                function SaveClassConfig()
                {
	                if (True)
	                {
                        i = 0;
	                }
                `if(`notdefined(FINAL_RELEASE))
	                else
	                {
                        i = 1;
	                }
                `endif
                }
                ";
            // Only the parse is exercised; the parser is not validated or inspected afterwards.
            var parser = GetParserAndParse(code);
        }

        /// <summary>
        /// Covers a define whose value is an if statement with macro parameters, a conditional
        /// local declaration and macro calls used as statements with string concatenation.
        /// </summary>
        [TestMethod]
        public void Declarations_PreProcessorCommands2()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                `define debugEffectIsRelevant(msg,cond)	if(bDebugEffectIsRelevant && `cond) { DebugMessagePlayer(`msg); }

                function bool CheckIPPolicy(string Address)
                {
                `if(`notdefined(FINAL_RELEASE))
	                local int LastMatchingPolicy;
                `endif

                    `debugEffectIsRelevant( ""EffectIsRelevant FAILED - dedicated server"", bForceDedicated );

	                `log(""Purchase complete:"");
	                `log(""  Product = "" $ Result.Data.StringValue);	
	                `log(""  bSuccess = "" $ Result.bSuccessful);	
	                `log(""  Result = "" $ Result.Data.IntValue);	
                }
                ";
            // As in the previous test, only the parse is exercised.
            var parser = GetParserAndParse(code);
        }

        /// <summary>
        /// Covers native map and mirror types whose C++ text appears in braces after the type or
        /// after the variable name, including nested angle brackets and an empty template.
        /// </summary>
        [TestMethod]
        public void Declarations_ReferenceType()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var Vector Position;
                var Vector Destination;

                var	native transient Map{FName,INT} SequenceCache;

                var	duplicatetransient native const	Map{USoundNode*,UINT} SoundNodeOffsetMap;

                var	duplicatetransient native const	multimap_mirror		SoundNodeResetWaveMap{TMultiMap<USoundNode*,FWaveInstance*>};

                var() Map{FName, class USoundClass*} SoundClasses;

                var	Map{FName, struct FSoundClassProperties}	SourceSoundClasses;

            	var	const native transient Map_Mirror EmitterInstanceMBInfoMap{TMap<const struct FParticleMeshEmitterInstance*, struct FParticleEmitterInstanceMotionBlurInfo>};

                var native transient const ThreadSafeCounter	PendingMipChangeRequestStatus{mutable FThreadSafeCounter};

                var editoronly native const BitArray_Mirror SelectedInstances{TBitArray<>};
            ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            
            // The shared variable checks are the only assertions, run over all nine declarations.
            TestVariables(codeDeclarations);
        }

        /// <summary>
        /// Covers a replication block of conditional rules whose conditions nest parentheses,
        /// negation and member access across lines, each followed by one or more variable names.
        /// </summary>
        [TestMethod]
        public void Declarations_Replication()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                //-----------------------------------------------------------------------------
                // Network replication.

                replication
                {
	                // Location
	                if ( (!bSkipActorPropertyReplication || bNetInitial) && bReplicateMovement
					                && (((RemoteRole == ROLE_AutonomousProxy) && bNetInitial)
						                || ((RemoteRole == ROLE_SimulatedProxy) && (bNetInitial || bUpdateSimulatedPosition) && ((Base == None) || Base.bWorldGeometry))) )
		                Location, Rotation;

	                if ( (!bSkipActorPropertyReplication || bNetInitial) && bReplicateMovement
					                && RemoteRole==ROLE_SimulatedProxy )
		                Base;

	                if( (!bSkipActorPropertyReplication || bNetInitial) && bReplicateMovement && (bNetInitial || bUpdateSimulatedPosition)
					                && RemoteRole==ROLE_SimulatedProxy && (Base != None) && !Base.bWorldGeometry)
		                RelativeRotation, RelativeLocation;

	                // Physics
	                if( (!bSkipActorPropertyReplication || bNetInitial) && bReplicateMovement
					                && ((RemoteRole == ROLE_SimulatedProxy) && (bNetInitial || bUpdateSimulatedPosition)) )
		                Velocity, Physics;

	                // Animation.
	                if ( (!bSkipActorPropertyReplication || bNetInitial) && (Role==ROLE_Authority) )
		                bHardAttach;

	                // Properties changed using accessor functions
	                if ( (!bSkipActorPropertyReplication || bNetInitial) && (Role==ROLE_Authority) && bNetDirty )
		                bHidden;

	                if ( (!bSkipActorPropertyReplication || bNetInitial) && (Role==ROLE_Authority) && bNetDirty
					                && (bCollideActors || bCollideWorld) )
		                bProjTarget, bBlockActors;

	                // Properties changed only when spawning or in script (relationships, rendering, lighting)
	                if ( (!bSkipActorPropertyReplication || bNetInitial) && (Role==ROLE_Authority) )
		                Role,RemoteRole,bNetOwner,bTearOff;

	                if ( (!bSkipActorPropertyReplication || bNetInitial) && (Role==ROLE_Authority)
					                && bNetDirty && bReplicateInstigator )
		                Instigator;

	                // Infrequently changed mesh properties
	                if ( (!bSkipActorPropertyReplication || bNetInitial) && (Role==ROLE_Authority)	&& bNetDirty )
		                DrawScale, bCollideActors, bCollideWorld, ReplicatedCollisionType;

	                // Properties changed using accessor functions
	                if ( bNetOwner && (!bSkipActorPropertyReplication || bNetInitial) && (Role==ROLE_Authority) && bNetDirty )
		                Owner;
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // Items[0] must be the Replication node. The source has eleven if blocks; the test
            // requires only that at least one rule was built.
            Assert.IsNotNull((codeDeclarations.Items[0] as Replication).ReplicationRules);
            Assert.IsNotNull((codeDeclarations.Items[0] as Replication).ReplicationRules.Items);
            Assert.IsTrue((codeDeclarations.Items[0] as Replication).ReplicationRules.Items.Count > 0);
            foreach (var rule in (codeDeclarations.Items[0] as Replication).ReplicationRules.Items)
            {
                // Each rule must keep its condition as Expression and its names as Identifiers.
                Assert.IsNotNull(rule.Expression);
                Assert.IsNotNull(rule.Identifiers);
                Assert.IsNotNull(rule.Identifiers.Items);

                // For example, the first rule yields the names Location and Rotation, and each
                // must be non-empty.
                foreach (var identifier in rule.Identifiers.Items)
                {
                    Assert.IsTrue(!string.IsNullOrEmpty(identifier.Name));
                }
            }
        }

        /// <summary>
        /// Covers basic var lines, including a type named class with a variable named Class and a
        /// dotted type name.
        /// </summary>
        [TestMethod]
        public void Declarations_Simple()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var int a;
                var string PlayerName;
                var actor Other;
                var native const editconst class Class;
                var KMeshProps.KAggregateGeom BrushAggGeom;
            ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            TestVariables(codeDeclarations);
        }

        /// <summary>
        /// Covers assignments of a string literal, a Vect call, a class constant via .const, class
        /// casts, a nested call with a class literal and a member assignment to an enum value.
        /// </summary>
        [TestMethod]
        public void Declarations_SimpleAssignment()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function Test()
                {
                    local string s;
                    local vector v, q;

                    s = ""Hello World!"";
                    v = Vect(1.0, 1.0, 1.0);
                    q = Vect(2.0, 2.0, 2.0);

                    i = class'Pawn'.const.LargeNumber;

                    i = class<AIController>(Controller.Class);

                    ACClass = class<AccessControl>(DynamicLoadObject(InOpt, class'Class'));

                    P.LightType = LT_None;
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    if (functionDeclarationStatement is ExpressionStatement)
                    {
                        var expressionStatement = functionDeclarationStatement as ExpressionStatement;
                        Assert.IsNotNull(expressionStatement);

                        // All statements after the locals here are assignments; any other
                        // expression statement would pass through unchecked.
                        if (expressionStatement.Expression is AssignmentExpression)
                        {
                            Assert.IsInstanceOfType(expressionStatement.Expression, typeof(AssignmentExpression));
                            Assert.IsNotNull((expressionStatement.Expression as AssignmentExpression).LeftValue);
                            Assert.IsNotNull((expressionStatement.Expression as AssignmentExpression).RightValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Covers function declarations with return types, out, coerce and optional parameters with
        /// defaults, an event, static final and simulated final specifiers, a replication-specifier
        /// function with fixed-size array parameters, and a return using the ** operator.
        /// </summary>
        [TestMethod]
        public void Declarations_SimpleFunctionDeclarations()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                function MyInstanceFunction()
                {
                }

                function float VectorSize( vector V )
                {
                }

                function VectorRange( vector V, out float Min, out float Max )
                {
                }

                function VectorRange2( vector V, coerce float Min, out float Max )
                {
                }

                function VectorRange3( optional vector V = Vect(1.0, 1.0, 1.0), optional int i = 10 )
                {
                }

                event Touch( Actor Other ) 
                { 
                }

                static final function float FInterpEaseIn(float A, float B, float Alpha, float Exp)
                {
	                return Lerp(A, B, Alpha**Exp);
                }

                simulated final function bool InCylinder( Vector Origin, Rotator Dir, float Width, Vector A, optional bool bIgnoreZ )
                {
                }

                reliable client function ClientReceiveInitialCoverReplicationInfo( int Index, CoverLink Link, bool bLinkDisabled,
								                byte NumSlotsEnabled, byte SlotsEnabled[8],
								                byte NumSlotsDisabled, byte SlotsDisabled[8],
								                byte NumSlotsAdjusted, byte SlotsAdjusted[8],
								                byte NumCoverTypesChanged, ManualCoverTypeInfo SlotsCoverTypeChanged[8],
								                bool bDone )
                {
	                local int i;
                }

                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            // Every item must be a function or event declaration; only TestFunction runs, so the
            // local in the last function gets no local-declaration check.
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
            }
        }

        /// <summary>
        /// Covers bodiless native declarations: with and without an index, a const suffix, a
        /// preoperator, an operator with a precedence, and optional parameters with a default and
        /// with out.
        /// </summary>
        [TestMethod]
        public void Declarations_SimpleFunctionDeclarations2()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                native(266) final function bool Move( vector Delta );

                native function int doSomething(string myData) const;

                native(129) static final preoperator  bool  !  ( bool A );
                native(242) static final operator(24) bool  == ( bool A, bool B );

                native static final function DebugBreak( optional int UserFlags, optional EDebugBreakType DebuggerType=DEBUGGER_NativeOnly );

                native final function float PointDistToLine(vector Point, vector Line, vector Origin, optional out vector OutClosestPoint);
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            
            // Each declaration ends with a semicolon instead of a body, and all must still come
            // back as function declaration items.
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
            }
        }

        /// <summary>
        /// Covers an editable state holding a function, an auto state with a label and latent
        /// calls, a state extending another with an event, and a state name followed by a macro.
        /// </summary>
        [TestMethod]
        public void Declarations_States()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                state() TriggerTurnsOn
                {
                   function Trigger( actor Other, pawn EventInstigator )
                   {
                      Enable( 'Tick' );
                   }
                }

                auto state MyState
                {
                Begin:
                   Log( ""MyState has just begun!"" );
                   Sleep( 2.0 );
                   Log( ""MyState has finished sleeping"" );
                   goto('Begin');
                }

                State FadeOut extends Pickup
                {
	                simulated event BeginState(Name PreviousStateName)
	                {
		                bFadeOut = true;
		                RotationRate.Yaw=60000;
		                SetPhysics(PHYS_Rotating);
		                LifeSpan = 1.0;
	                }
                }

                state MoveDown `DEBUGSTATE
                {
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            foreach (var codeStatement in codeDeclarations.Items)
            {
                // Each item must be a state declaration; the cast is not asserted, so a null here
                // would throw on the next line.
                var stateDeclaration = codeStatement as StateDeclarationStatement;
                // Statements is checked for null before looping, so a state such as the empty last
                // one passes either way.
                if (stateDeclaration.Statements != null)
                {
                    foreach (var functionDeclarationStatement in stateDeclaration.Statements.Items)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Covers structs with C++ type text in braces, native and export specifiers, immutable and
        /// extends, fixed-size array members, config members, a member array of another struct and
        /// a structdefaultproperties block.
        /// </summary>
        [TestMethod]
        public void Declarations_Structs()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                struct {QWORD} native AnimNotifyEvent
                {
	                var()	float						Time;
	                var()	instanced AnimNotify		Notify;
	                var()	editoronly Name				Comment;
	                var()	float						Duration;
                };

                struct native CameraShakeInstance
                {
	                var CameraShake    SourceShake;
	
	                var name SourceShakeName;

	                var float   OscillatorTimeRemaining;

	                var bool bBlendingIn;
	                var float CurrentBlendInTime;
	                var bool bBlendingOut;
	                var float CurrentBlendOutTime;

	                var	vector	LocSinOffset;
	                var	vector	RotSinOffset;
	                var	float	FOVSinOffset;

	                var float   Scale;

	                var CameraAnimInst AnimInst;

                    var ECameraAnimPlaySpace PlaySpace;
	                var matrix UserPlaySpaceMatrix;
                };

                struct native StatColorMapEntry
                {
	                var globalconfig float	In;
	                var globalconfig color	Out;
                };

                struct native StatColorMapping
                {
	                var globalconfig string	StatName;
	                var globalconfig array<StatColorMapEntry> ColorMap;
	                var globalconfig bool DisableBlend;
                };

                // A plane definition in 3d space.
                struct immutable Plane extends Vector
                {
	                var() float W;
                };

                // An orthogonal rotation in 3d space.
                struct immutable Rotator
                {
	                var() int Pitch, Yaw, Roll;
                };

                struct SHVector
                {
	                // Note: The number of SH coefficients must match NUM_SH_BASIS in SHMath.h!
	                // The struct must also be padded to be 16-byte aligned.
	                var() float V[9];
	                var float Padding[3];
                };

                /**
                    * Point Of View type.
                    */
                struct TPOV
                {
	                /** Location */
	                var() Vector	Location;
	                /** Rotation */
	                var() Rotator	Rotation;
	                /** FOV angle */
	                var() float		FOV;

	                structdefaultproperties
	                {
		                FOV=90.f
	                }
                };

                struct native export GeomSelection
                {
	                var int		Type;			// EGeometrySelectionType_
	                var int		Index;			// Index into the geometry data structures
	                var int		SelectionIndex;	// The selection index of this item
                };
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // count numbers the struct items from 1 in source order.
            var count = 0;
            foreach (var codeStatement in codeDeclarations.Items)
            {
                count++;
                // Every item is expected to be a struct declaration; each of the nine in the
                // source has at least one var line, which the count check below requires.
                var structStatement = codeStatement as StructDeclarationStatement;

                Assert.IsNotNull(structStatement.Struct);
                Assert.IsInstanceOfType(structStatement.Struct, typeof(StructType));
                Assert.IsNotNull(structStatement.Struct.Identifier);
                Assert.IsTrue(!string.IsNullOrEmpty(structStatement.Struct.Identifier.Name));

                Assert.IsNotNull(structStatement.Struct.VariableDeclarations);
                Assert.IsNotNull(structStatement.Struct.VariableDeclarations.Items);
                Assert.IsTrue(structStatement.Struct.VariableDeclarations.Items.Count > 0);
                
                // Only the first struct, written struct {QWORD} native AnimNotifyEvent, has the
                // braced text that must land in AdditionalTypeInfo.
                if (count == 1)
                {
                    Assert.IsNotNull(structStatement.Struct.AdditionalTypeInfo);
                }
            }
        }

        /// <summary>
        /// Covers a switch with a case that falls through to the next, a case ending in break and a
        /// default with an empty while loop before break.
        /// </summary>
        [TestMethod]
        public void Declarations_Switch()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function ForExample()
                {
                    switch (1)
                    {
                        case 1: 
                        case 2: break;
                        default: while (TRUE); break;
                    }
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    var switchStatement = functionDeclarationStatement as SwitchStatement;
                    if (switchStatement != null)
                    {
                        // Only the switch condition is asserted; the case labels are not
                        // inspected.
                        Assert.IsNotNull(switchStatement.Condition);
                    }
                }
            }
        }

        /// <summary>
        /// Covers class used as a keyword inside class&lt;AccessControl&gt;(...) and inside
        /// class'Class', with a commented-out log line above it.
        /// </summary>
        [TestMethod]
        public void Declarations_VarNamesAsKeywords()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function Test()
                {
            			//`log(WorldInfo.TimeSeconds @ class @ GetFuncName() @ ""bone or socket"" @ Action.BoneName @ ""not found on actor"" @ Self @ ""with mesh"" @ Mesh);
                        ACClass = class<AccessControl>(DynamicLoadObject(InOpt, class'Class'));
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            // No node assertions follow; the test passes if parsing and the validations succeed.
            var codeDeclarations = CodeBodyValidation(parser);
        }

        /// <summary>
        /// Covers pointer and mirror variables with access specifiers including
        /// protected{protected}, C++ type text in braces after the name, spaces around that text
        /// and fixed-size pointer arrays.
        /// </summary>
        [TestMethod]
        public void Declarations_VariablePointerSpecifiers()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var private native transient const pointer FluidSimulation{class FFluidSimulation};

                var const native transient pointer PerReductionCachedData{struct FPerTrackCachedInfo};

                var protected{protected} native const transient RenderCommandFence_Mirror ReleaseResourcesFence{FRenderCommandFence};

                var	native pointer ApexDestructibleActor   { physx::apex::NxDestructibleActor   };

                var native pointer ApexDestructiblePreview { physx::apex::NxDestructiblePreview };

                var const native duplicatetransient pointer MaterialResources[2]{FMaterialResource};

                var const native duplicatetransient pointer DefaultMaterialInstances[3]{class FDefaultMaterialInstance};
            ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // Items[0] is the FluidSimulation line, which must keep its specifiers, such as
            // private and native, in a non-empty list.
            var decl1 = (codeDeclarations.Items[0] as GlobalVariableDeclarationStatement).VariableDeclaration;
            Assert.IsNotNull(decl1);
            Assert.IsNotNull(decl1.Specifiers);
            Assert.IsNotNull(decl1.Specifiers.Items);
            Assert.IsTrue(decl1.Specifiers.Items.Count > 0);

            var decl2 = (codeDeclarations.Items[1] as GlobalVariableDeclarationStatement).VariableDeclaration;
            Assert.IsNotNull(decl2);
            Assert.IsNotNull(decl2.Specifiers);
            Assert.IsNotNull(decl2.Specifiers.Items);
            Assert.IsTrue(decl2.Specifiers.Items.Count > 0);

            // The pointer keyword must make the declared type a PointerType for both the first and
            // second lines.
            var ptr1 = decl1.Type as PointerType;
            Assert.IsNotNull(ptr1);

            var ptr2 = decl2.Type as PointerType;
            Assert.IsNotNull(ptr2);
        }

        /// <summary>
        /// Covers var lines with several specifiers before the type.
        /// </summary>
        [TestMethod]
        public void Declarations_VariableSpecifiers()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var config globalconfig localized Vector Position;
                var protected editoronly init coerce Vector Destination;";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            TestVariables(codeDeclarations);

            var decl = GetTestedVariableDecl(codeDeclarations.Items[0]);
            Assert.IsNotNull(decl.Specifiers);
            Assert.IsNotNull(decl.Specifiers.Items);
            Assert.IsTrue(decl.Specifiers.Items.Count > 0);
            // CONFIG must be the first stored specifier of the first line, matching the first word
            // after var.
            Assert.AreEqual(VariableSpecifierTypes.CONFIG, decl.Specifiers.Items[0].Type);

            var decl1 = GetTestedVariableDecl(codeDeclarations.Items[1]);
            Assert.IsNotNull(decl1.Specifiers);
            Assert.IsNotNull(decl1.Specifiers.Items);
            Assert.IsTrue(decl1.Specifiers.Items.Count > 0);
            // INIT must be the first stored specifier of the second line, so protected and
            // editoronly, which come earlier in the source, are not at index 0 of this list.
            Assert.AreEqual(VariableSpecifierTypes.INIT, decl1.Specifiers.Items[0].Type);
        }

        /// <summary>
        /// Covers variables with metadata in angle brackets after the name, including
        /// pipe-separated keys, a bare flag, free text with spaces and dots, and a spaced editor
        /// category.
        /// </summary>
        [TestMethod]
        public void Declarations_Vars_WithMetadata()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                /** Scaling factor, 1.0=normal size. */
                var(Display) const repnotify interp	float	DrawScale <UIMin=0.1 | UIMax=4.0>;

                /** When bResampleAnimation is true, this defines the desired framerate */
                var(Resampling)	float	ResampledFramerate<ClampMin=1.0 | ClampMax=30.0 | EditCondition=bResampleAnimation>;

                var() class<Actor>		ActorClass<AllowAbstract>;

            	var() bool			bApplyReverb<ToolTip=Whether to apply the reverb settings below>;
            	var( BandPass )		float	MFBandwidth<ToolTip=Band pass bandwidth (0.1 to 2.0).>;
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            TestVariables(codeDeclarations);

            // Only the first declaration, DrawScale with UIMin and UIMax, is required to keep its
            // metadata.
            Assert.IsNotNull((codeDeclarations.Items[0] as GlobalVariableDeclarationStatement).VariableDeclaration.GetFirstVariable().Metadata);
        }

        /// <summary>
        /// Covers while loops with a block holding continue and with a bare break as the body.
        /// </summary>
        [TestMethod]
        public void Declarations_WhileStatement_Break_Continue()
        {
            var code = @"
    
                class WorldInfo extends ZoneInfo;

                function ForExample()
                {
                   while (True) { continue; }
                   while (False) break;
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);
            foreach (var codeStatement in codeDeclarations.Items)
            {
                var functionDeclaration = codeStatement as FunctionDeclarationStatement;
                TestFunction(functionDeclaration);
                TestLocalDeclFunctionStatements(codeStatement, functionDeclaration);

                // WhileStatement nodes are picked out by type only; break and continue are not
                // asserted on.
                foreach (var functionDeclarationStatement in functionDeclaration.FunctionDeclaration.Statements.Items)
                {
                    if (functionDeclarationStatement is WhileStatement)
                    {
                        var whileStatement = functionDeclarationStatement as WhileStatement;
                    }
                }
            }
        }

        /// <summary>
        /// Covers fixed-size arrays sized by a number and by a const name, mixed with plain
        /// variables and a const.
        /// </summary>
        [TestMethod]
        public void Declarations_WithArray()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var int a;
                var byte Table[64];         
                var string PlayerName;
                var actor Other;
                var() float MaxTargetDist;
                var actor MyArray[20];

                const MAX_ACTIVE_CAMERA_ANIMS = 8;
                var protected CameraAnimInst AnimInstPool[MAX_ACTIVE_CAMERA_ANIMS];
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            // The extra true argument is passed only here, where one of the items is a const
            // rather than a variable.
            TestVariables(codeDeclarations, true);
            
            // Items[1] is var byte Table[64]; counting from 0, the items are a, Table, PlayerName,
            // Other, MaxTargetDist, MyArray.
            var decl = TestVariableArraySize(codeDeclarations.Items[1]);
            Assert.IsNotNull((decl.GetFirstVariable() as ArrayVariableIdentifier).ArraySize);
            // The size must be an IntegerLiteral holding 64; the expected value is written as long
            // so both sides compare as the same numeric type.
            Assert.AreEqual((long)64, ((((decl.GetFirstVariable() as ArrayVariableIdentifier).ArraySize as LiteralExpression).Literal) as IntegerLiteral).Value);

            // Items[5] is var actor MyArray[20], so its size literal must hold 20.
            var decl2 = TestVariableArraySize(codeDeclarations.Items[5]);
            Assert.IsNotNull((decl2.GetFirstVariable() as ArrayVariableIdentifier).ArraySize);
            Assert.AreEqual((long)20, ((((decl2.GetFirstVariable() as ArrayVariableIdentifier).ArraySize as LiteralExpression).Literal) as IntegerLiteral).Value);
        }

        /// <summary>
        /// Covers the editable var() form, a named category and two categories with metadata.
        /// </summary>
        [TestMethod]
        public void Declarations_WithEditor()
        {
            var code = @"
                class WorldInfo extends ZoneInfo;

                var() float MaxTargetDist;
                var(EditName) float MaxTargetDist2;
                var(DepthOfField, BlurAmount) float MaxNearBlurAmount<DisplayName=MaxNear>;
            ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);
            
            var codeDeclarations = CodeBodyValidation(parser);

            TestVariables(codeDeclarations);

            // Only the first two lines get the editable-variable check; the two-category line is
            // covered by the shared variable checks.
            TestEditableVariable(codeDeclarations.Items[0]);
            TestEditableVariable(codeDeclarations.Items[1]);
        }

        #region 'Real world tests'

        /// <summary>
        /// These tests a real world tests against existing UDK code.
        /// </summary>
        [TestMethod]
        public void RealTest_AllFiles()
        {
            // The test depends on this fixed folder existing on the machine running it; each
            // subfolder is treated as one package.
            var folders = System.IO.Directory.GetDirectories(@"D:\UDK\UDK-2011-12\Development\Src");
            foreach (var folder in folders)
            {
                // Each package folder needs a Classes subfolder, or GetFiles throws
                // DirectoryNotFoundException and the test fails.
                var files = System.IO.Directory.GetFiles(System.IO.Path.Combine(folder, "Classes"), "*.uc");
                foreach (var file in files)
                {
                    // Each file is parsed from its path rather than from an in-memory string.
                    var parser = GetParserAndParseFromFilePath(file);
                    // Files whose names end in uci are only parsed, not given the class header
                    // check.
                    if (!file.EndsWith("uci"))
                    {
                        DeclarationValidation(parser);
                    }
                }
            }
        }

        /// <summary>
        /// These tests a real world tests against existing UDK code.  This tests one file at a time.
        /// </summary>
        [TestMethod]
        public void RealTest_OneFile()
        {
            //1. Change the selected path to any file of interest to test for regression.
            var parser = GetParserAndParseFromFilePath(@"D:\UDK\UDK-2011-12\Development\Src\Engine\Classes\Pawn.uc");
            // Each parse result is checked with the header validation only; the body is not
            // inspected.
            DeclarationValidation(parser);

            //2. Change the selected path to any file of interest to test for regression.
            parser = GetParserAndParseFromFilePath(@"D:\UDK\UDK-2011-12\Development\Src\Engine\Classes\GameInfo.uc");
            // The parser variable is reused for the second file, so the first file's result is no
            // longer referenced after this point.
            DeclarationValidation(parser);
        }

        #endregion
    }
}
