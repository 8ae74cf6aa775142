/*
 * Checks the parser on two small UnrealScript sources: that a syntax error is collected on the
 * scanner while a tree is still built, and that brace pairs are recorded in both directions. Parse
 * feeds the source to a Scanner, runs one Parser over it and hands back both objects, because
 * errors live on the scanner and the tree and brace map live on the parser.
 */
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MisaBex.UnrealScriptDomainObjectModel.Unit;
using MisaBex.UnrealScriptParser;

namespace UnrealScriptParserTest
{
    [TestClass]
    public class ParserJobsTest
    {
        private static Parser Parse(string code, out Scanner scanner)
        {
            // ASCII encoding turns any non-ASCII character in the source into '?', so test sources
            // must stay ASCII.
            scanner = new Scanner(new MemoryStream(Encoding.ASCII.GetBytes(code)));
            // BuildMatchedBraces is set before Parse() because MatchedBraces is read after parsing
            // in Parser_MatchedBracesPairBothWays.
            var parser = new Parser(scanner) { BuildMatchedBraces = true };
            parser.Parse();
            return parser;
        }

        [TestMethod]
        public void Parser_SyntaxErrorIsReportedWithItsLocationAndTheTreeIsKept()
        {
            Scanner scanner;
            var parser = Parse("class A extends Object;\nvar int ;\nfunction F() { }", out scanner);

            var unit = parser.Root as CompileUnit;
            Assert.IsNotNull(unit);
            // The stray ';' does not drop the tree: one code body item is still there.
            Assert.AreEqual(1, unit.CodeBody.Items.Count);
            Assert.AreEqual(1, scanner.SyntaxErrors.Count);
            StringAssert.StartsWith(scanner.SyntaxErrors[0], "Syntax error, unexpected ';'");
            // Lines are one-based and columns zero-based: in "var int ;" the ';' sits at column 8.
            StringAssert.Contains(scanner.SyntaxErrors[0], "Start: Ln 2, Col 8");
        }

        [TestMethod]
        public void Parser_MatchedBracesPairBothWays()
        {
            Scanner scanner;
            var parser = Parse("class A extends Object;\nfunction F(int i)\n{\n  if (i > 0) { i = 1; }\n}", out scanner);

            // The parameter list, the function body, the condition and the block: each pair both ways.
            Assert.AreEqual(8, parser.MatchedBraces.Count);
            var body = parser.MatchedBraces.Keys.Single(k => k.StartLine == 3);
            Assert.AreEqual(5, parser.MatchedBraces[body].StartLine);
            Assert.AreSame(body, parser.MatchedBraces[parser.MatchedBraces[body]]);

            // `undefine's parentheses pair, and not the name with what follows it.
            parser = Parse("class A extends Object;\n`undefine(Foo)\n", out scanner);
            // In "`undefine(Foo)", '(' is at zero-based column 9 and ')' at 13.
            Assert.AreEqual(13, parser.MatchedBraces[parser.MatchedBraces.Keys.Single(k => k.StartColumn == 9)].StartColumn);
        }
    }
}
