/*
 * Parses UnrealScript source into a syntax tree and checks it with MSTest assertions: the class
 * declaration, the code body, the functions and the variable declarations must be present and
 * named. TestLogic holds the shared helpers and RecoveryTests inherits them. GetParserAndParse
 * runs a Scanner and Parser over the text, and the resulting Root goes to DeclarationValidation
 * and CodeBodyValidation, which both expect a CompileUnit. Each recovery test then walks the body
 * items as functions and checks their local variable declarations. The inputs are deliberately
 * broken snippets, and the tests expect the parser still to build a tree that passes these checks.
 */
using System;
using System.Text;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MisaBex.UnrealScriptDomainObjectModel;
using System.IO;
using MisaBex.UnrealScriptParser;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Statements;

namespace UnrealScriptParserTest
{
	/// <summary>
	/// Carries no test attribute, so it runs no tests of its own. It only supplies assertion
	/// helpers to subclasses.
	/// </summary>
	public class TestLogic
	{
        /// <summary>
        /// Root is cast with `as`, so a root of another type gives null and fails the first
        /// assertion instead of throwing. An empty Items list passes, since the loop then asserts
        /// nothing. The same CodeBody is returned for the caller to walk.
        /// </summary>
        public CodeDeclarations CodeBodyValidation(Parser parser)
        {
            var unit = parser.Root as MisaBex.UnrealScriptDomainObjectModel.Unit.CompileUnit;
            Assert.IsNotNull(unit);
            Assert.IsNotNull(unit.CodeBody);
            Assert.IsInstanceOfType(unit.CodeBody, typeof(MisaBex.UnrealScriptDomainObjectModel.CodeDeclarations));

            var codeBody = unit.CodeBody;
            Assert.IsNotNull(codeBody);
            Assert.IsNotNull(codeBody.Items);
            foreach (var item in codeBody.Items)
                Assert.IsNotNull(item);

            return unit.CodeBody;
        }

        /// <summary>
        /// Checks the root type before calling GetClassDeclaration, which needs a CompileUnit root.
        /// A null Specifiers means no specifiers and is accepted, but if present its Items and
        /// every item in it must be non-null.
        /// </summary>
        public void DeclarationValidation(Parser parser)
        {
            Assert.IsNotNull(parser.Root);
            Assert.IsInstanceOfType(parser.Root, typeof(MisaBex.UnrealScriptDomainObjectModel.Unit.CompileUnit));

            var declaration = GetClassDeclaration(parser);

            if (declaration.Specifiers != null)
            {
                Assert.IsNotNull(declaration.Specifiers.Items);
                foreach (var item in declaration.Specifiers.Items)
                    Assert.IsNotNull(item);
            }
        }

        /// <summary>
        /// Precondition: Root must be a CompileUnit. Otherwise unit is null and reading
        /// CodeDeclaration throws instead of failing an assertion.
        /// </summary>
        public MisaBex.UnrealScriptDomainObjectModel.Class.ClassKindDeclaration GetClassDeclaration(Parser parser)
        {
            var unit = parser.Root as MisaBex.UnrealScriptDomainObjectModel.Unit.CompileUnit;

            Assert.IsNotNull(unit.CodeDeclaration);

            Assert.IsTrue(unit.CodeDeclaration is MisaBex.UnrealScriptDomainObjectModel.Class.ClassKindDeclaration);

            return (MisaBex.UnrealScriptDomainObjectModel.Class.ClassKindDeclaration)unit.CodeDeclaration;
        }

        /// <summary>
        /// Parse runs before the error check, and only the first scanner error message is carried
        /// into the exception. Because Encoding.ASCII is used, characters outside ASCII reach the
        /// scanner as '?'.
        /// </summary>
        public Parser GetParserAndParse(string code)
        {
            Scanner scanner = new Scanner(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(code)));
            Parser parser = new Parser(scanner);
            parser.Parse();

            if (scanner.Errors.Count > 0)
                throw new Exception(scanner.Errors[0]);

            return parser;
        }
        /// <summary>
        /// The parameter named code is used as a path and opened read-only, so a missing file
        /// throws from the FileStream constructor.
        /// </summary>
        public Parser GetParserAndParseFromFilePath(string code)
        {
            // Unlike GetParserAndParse, scanner errors are not turned into an exception here. The
            // file is closed once it is parsed.
            using (var file = new FileStream(code, FileMode.Open, FileAccess.Read))
            {
                Scanner scanner = new Scanner(file);
                Parser parser = new Parser(scanner);
                parser.Parse();

                return parser;
            }
        }

        /// <summary>
        /// Casts the item to GlobalVariableDeclarationStatement and runs the shared variable
        /// checks. It returns the unwrapped declaration so callers such as TestVariableArraySize
        /// can make further checks.
        /// </summary>
        public MisaBex.UnrealScriptDomainObjectModel.Variable.VariableDeclaration GetTestedVariableDecl(BaseElement varDeclItem)
        {
            Assert.IsInstanceOfType(varDeclItem, typeof(MisaBex.UnrealScriptDomainObjectModel.Statements.GlobalVariableDeclarationStatement));
            var varDecl = ((MisaBex.UnrealScriptDomainObjectModel.Statements.GlobalVariableDeclarationStatement)varDeclItem).VariableDeclaration;

            TestVariable(varDeclItem);

            return varDecl;
        }

        /// <summary>
        /// Same checks as GetTestedVariableDecl, with the added rule that the declaration carries
        /// an Editor.
        /// </summary>
        public void TestEditableVariable(BaseElement varDeclItem)
        {
            Assert.IsInstanceOfType(varDeclItem, typeof(MisaBex.UnrealScriptDomainObjectModel.Statements.GlobalVariableDeclarationStatement));
            var varDecl = ((MisaBex.UnrealScriptDomainObjectModel.Statements.GlobalVariableDeclarationStatement)varDeclItem).VariableDeclaration;

            TestVariable(varDeclItem);
            Assert.IsNotNull(varDecl.Editor);
        }

        /// <summary>
        /// An enum with an empty member list fails because at least one member is required. The
        /// `as` cast after the type assertion cannot give null.
        /// </summary>
        public void TestEnum(MisaBex.UnrealScriptDomainObjectModel.Types.TypeDeclaration type)
        {
            Assert.IsNotNull(type);
            Assert.IsInstanceOfType(type, typeof(MisaBex.UnrealScriptDomainObjectModel.Types.EnumType));
            var enumType = type as MisaBex.UnrealScriptDomainObjectModel.Types.EnumType;
            Assert.IsNotNull(enumType.Members);
            Assert.IsNotNull(enumType.Members.Items);
            Assert.IsTrue(enumType.Members.Items.Count > 0);
            foreach (var member in enumType.Members.Items)
                Assert.IsNotNull(member);

        }

        /// <summary>
        /// The two `is` tests are independent, so a declaration of neither type skips the
        /// identifier checks. Precondition: func and its FunctionDeclaration must be non-null.
        /// </summary>
        public void TestFunction(MisaBex.UnrealScriptDomainObjectModel.Statements.FunctionDeclarationStatement func)
        {
            if (func.FunctionDeclaration is MisaBex.UnrealScriptDomainObjectModel.Function.FunctionDeclaration)
            {
                Assert.IsNotNull(((MisaBex.UnrealScriptDomainObjectModel.Function.FunctionDeclaration)func.FunctionDeclaration).Identifier);
                Assert.IsTrue(!string.IsNullOrEmpty(((MisaBex.UnrealScriptDomainObjectModel.Function.FunctionDeclaration)func.FunctionDeclaration).Identifier.Name));
            }

            if (func.FunctionDeclaration is MisaBex.UnrealScriptDomainObjectModel.Function.EventDeclaration)
            {
                Assert.IsNotNull(((MisaBex.UnrealScriptDomainObjectModel.Function.EventDeclaration)func.FunctionDeclaration).Identifier);
                Assert.IsTrue(!string.IsNullOrEmpty(((MisaBex.UnrealScriptDomainObjectModel.Function.EventDeclaration)func.FunctionDeclaration).Identifier.Name));
            }

            // A null Parameters means no parameter list, while a non-null one must hold at least
            // one item, each with a non-empty name.
            if (func.FunctionDeclaration.Parameters != null)
            {
                Assert.IsTrue(func.FunctionDeclaration.Parameters.Items.Count > 0);
                foreach (var item in func.FunctionDeclaration.Parameters.Items)
                {
                    Assert.IsNotNull(item.Identifier);
                    Assert.IsTrue(!string.IsNullOrEmpty(item.Identifier.Name));
                }
            }
        }

        /// <summary>
        /// Only local variable declarations among the statements are checked. Other statements,
        /// such as the stray tokens in a recovery snippet, are passed over. Statements must be
        /// non-null.
        /// </summary>
        public void TestLocalDeclFunctionStatements(MisaBex.UnrealScriptDomainObjectModel.Code.CodeStatement item, MisaBex.UnrealScriptDomainObjectModel.Statements.FunctionDeclarationStatement func)
        {
            foreach (var funcItem in func.FunctionDeclaration.Statements.Items)
            {
                if (funcItem is MisaBex.UnrealScriptDomainObjectModel.Statements.LocalVariableDeclarationStatement)
                {
                    var varDecl = (MisaBex.UnrealScriptDomainObjectModel.Statements.LocalVariableDeclarationStatement)funcItem;
                    TestVariable(varDecl.VariableDeclaration);
                }
            }
        }

        /// <summary>
        /// Unwraps a local declaration statement to the shared VariableDeclaration check.
        /// </summary>
        public void TestVariable(MisaBex.UnrealScriptDomainObjectModel.Statements.LocalVariableDeclarationStatement varDeclItem)
        {
            var varDecl = varDeclItem.VariableDeclaration;

            TestVariable(varDecl);
        }

        /// <summary>
        /// With skipNonVars true, items that are not global variable statements are ignored. For
        /// example, a body holding a function and a variable has only the variable checked. With
        /// false, any other item fails the type assertion.
        /// </summary>
        public void TestVariable(BaseElement varDeclItem, bool skipNonVars = false)
        {
            if (skipNonVars && !(varDeclItem is GlobalVariableDeclarationStatement))
                return;

            Assert.IsInstanceOfType(varDeclItem, typeof(MisaBex.UnrealScriptDomainObjectModel.Statements.GlobalVariableDeclarationStatement));
            var varDecl = ((MisaBex.UnrealScriptDomainObjectModel.Statements.GlobalVariableDeclarationStatement)varDeclItem).VariableDeclaration;

            TestVariable(varDecl);
        }

        /// <summary>
        /// Only the first variable is examined, so the later names in a declaration like "var int
        /// a, b;" are not checked.
        /// </summary>
        public void TestVariable(MisaBex.UnrealScriptDomainObjectModel.Variable.VariableDeclaration varDecl)
        {
            Assert.IsNotNull(varDecl.GetFirstVariable());
            Assert.IsNotNull(varDecl.GetFirstVariable().Identifier);
            Assert.IsTrue(!string.IsNullOrEmpty(varDecl.GetFirstVariable().Identifier.Name));
            Assert.IsNotNull(varDecl.Type);
        }

        /// <summary>
        /// Precondition: the first variable must be an ArrayVariableIdentifier. Otherwise the `as`
        /// cast gives null and reading ArraySize throws instead of failing an assertion.
        /// </summary>
        public MisaBex.UnrealScriptDomainObjectModel.Variable.VariableDeclaration TestVariableArraySize(BaseElement varDeclItem)
        {
            var varDecl = GetTestedVariableDecl(varDeclItem);

            Assert.IsNotNull((varDecl.GetFirstVariable() as MisaBex.UnrealScriptDomainObjectModel.Variable.ArrayVariableIdentifier).ArraySize);

            return varDecl;
        }

        /// <summary>
        /// Applies TestVariable to each body item in order, passing skipNonVars through.
        /// </summary>
        public void TestVariables(MisaBex.UnrealScriptDomainObjectModel.CodeDeclarations codeBody, bool skipNonVars = false)
        {
            foreach (var item in codeBody.Items)
            {
                TestVariable(item, skipNonVars);
            }
        }
    }

    /// <summary>
    /// Each test uses a valid class header followed by a malformed body and runs the same sequence
    /// of parse, declaration check, body check, then per-function checks.
    /// </summary>
    [TestClass]
    public class RecoveryTests : TestLogic
    {
        [TestMethod]
        public void Declarations_RecoveryTest()
        {
            // Nonsense token runs sit before and after a local declaration. The function and its
            // "local int i" must still reach the tree.
            string code = @"
    
                class WorldInfo extends ZoneInfo;

                function MyFunc()
                {
                    asd 1 2 3
                    local int i;
                    asd 1 2 3
                }
                ";

            // GetParserAndParse throws on the first scanner error, so these snippets must scan
            // cleanly even though they do not parse cleanly.
            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);

            var codeBody = CodeBodyValidation(parser);
            
            // Each item is cast with `as` and passed straight to TestFunction, which dereferences
            // it. The loop therefore expects the body to hold only function declarations.
            foreach (var item in codeBody.Items)
            {
                var func = item as MisaBex.UnrealScriptDomainObjectModel.Statements.FunctionDeclarationStatement;

                TestFunction(func);

                TestLocalDeclFunctionStatements(item, func);
            }
        }

        [TestMethod]
        public void Declarations_RecoveryTestNotClosedFunction()
        {
            // The function body is never closed, and the input ends right after the local
            // declaration.
            string code = @"
    
                class WorldInfo extends ZoneInfo;

                function MyFunc()
                {
                    local int i;
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);

            var codeBody = CodeBodyValidation(parser);

            foreach (var item in codeBody.Items)
            {
                var func = item as MisaBex.UnrealScriptDomainObjectModel.Statements.FunctionDeclarationStatement;

                TestFunction(func);

                TestLocalDeclFunctionStatements(item, func);
            }
        }

        [TestMethod]
        public void Declarations_RecoveryTestNotClosedFunction2()
        {
            // The unclosed function is followed by an auto state block, which the recovered tree
            // must still allow to pass the function-only loop.
            string code = @"
    
                class WorldInfo extends ZoneInfo;

                function MyFunc()
                {
                    local int i;

                auto state state1
                {
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);

            var codeBody = CodeBodyValidation(parser);

            foreach (var item in codeBody.Items)
            {
                var func = item as MisaBex.UnrealScriptDomainObjectModel.Statements.FunctionDeclarationStatement;

                TestFunction(func);

                TestLocalDeclFunctionStatements(item, func);
            }
        }

        [TestMethod]
        public void Declarations_RecoveryTestNotClosedFunction3()
        {
            // As in the previous test, but the unclosed function is followed by a default block
            // instead of a state.
            string code = @"
    
                class WorldInfo extends ZoneInfo;

                function MyFunc()
                {
                    local int i;

                default
                {
                }
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);

            var codeBody = CodeBodyValidation(parser);

            foreach (var item in codeBody.Items)
            {
                var func = item as MisaBex.UnrealScriptDomainObjectModel.Statements.FunctionDeclarationStatement;

                TestFunction(func);

                TestLocalDeclFunctionStatements(item, func);
            }
        }

        [TestMethod]
        public void Declarations_RecoveryTestNotClosedFunction4()
        {
            // The first function is complete. The second ends with a dangling member access "Act."
            // at end of input, after a call statement.
            string code = @"
    
                class Test1 extends Object;

                function func12()
                {
	                local Pawn MyLocal;
                }

                function fu1()
                {
	                local Actor Act;
	
	                func12();

	                Act.
                ";

            var parser = GetParserAndParse(code);

            DeclarationValidation(parser);

            var codeBody = CodeBodyValidation(parser);

            foreach (var item in codeBody.Items)
            {
                var func = item as MisaBex.UnrealScriptDomainObjectModel.Statements.FunctionDeclarationStatement;

                TestFunction(func);

                TestLocalDeclFunctionStatements(item, func);
            }
        }
    }
}
