/*
 * Runs the UnrealScript scanner over small sources and checks what it reports. The first test
 * lexes a mixed snippet with BuildTokens on. It checks each token's code, line (counted from 1)
 * and column (counted from 0). It also checks that TokensWithLexes holds the same tokens plus the
 * skipped ones, in order. The second test checks that an unterminated string gives one error whose
 * text carries its start and end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using MisaBex.UnrealScriptParser;

namespace UnrealScriptParserTest
{
    [TestClass]
    public class ScannerTest
    {
        [TestMethod]
        public void Scanner_TokenCodesAndLocations()
        {
            // Keywords in any case, comments and a # directive skipped, name quotes and single
            // characters as their own code, operators and literals as Tokens codes.
            var scanner = new Scanner { BuildTokens = true };
            scanner.SetSource("CLASS Foo extends Object;\n  /* c */ // d\n#exec obj load\nfunction F() { X = 'N' $ \"s\" >= 1.5; }", 0);
            var tokens = new List<LexLocationEx>();
            for (int code = scanner.yylex(); code != (int)Tokens.EOF; code = scanner.yylex())
            {
                // yylloc must describe the token just returned, so its Token always equals the
                // code yylex gave back.
                Assert.AreEqual(code, scanner.yylloc.Token);
                tokens.Add(scanner.yylloc);
            }

            // Each row is the token code, then its line, then its column, in the order yylex
            // returns the tokens.
            int[,] expected = {
                { (int)Tokens.CLASS, 1, 0 }, { (int)Tokens.IDENTIFIER, 1, 6 }, { (int)Tokens.EXTENDS, 1, 10 },
                { (int)Tokens.IDENTIFIER, 1, 18 }, { ';', 1, 24 }, { (int)Tokens.FUNCTION, 4, 0 },
                { (int)Tokens.IDENTIFIER, 4, 9 }, { '(', 4, 10 }, { ')', 4, 11 }, { '{', 4, 13 },
                { (int)Tokens.IDENTIFIER, 4, 15 }, { '=', 4, 17 }, { '\'', 4, 19 }, { (int)Tokens.IDENTIFIER, 4, 20 },
                { '\'', 4, 21 }, { '$', 4, 23 }, { (int)Tokens.STRING_LITERAL, 4, 25 },
                { (int)Tokens.GREATERTHANOREQUALTO, 4, 29 }, { (int)Tokens.REAL_LITERAL, 4, 32 }, { ';', 4, 35 }, { '}', 4, 37 } };
            Assert.AreEqual(expected.GetLength(0), tokens.Count);
            for (int i = 0; i < expected.GetLength(0); i++)
            {
                var token = tokens[i];
                Assert.AreEqual(expected[i, 0], token.Token, "token " + i);
                Assert.AreEqual(expected[i, 1], token.StartLine, "line of token " + i);
                Assert.AreEqual(expected[i, 2], token.StartColumn, "column of token " + i);
            }
            // Row 18 is the REAL_LITERAL, whose Text keeps the digits as written.
            Assert.AreEqual("1.5", tokens[18].Text);
            Assert.AreEqual(0, scanner.Errors.Count);
            // The package's token list also holds what the parser does not see, in order.
            CollectionAssert.AreEqual(tokens, scanner.TokensWithLexes.Where(t => t.Token != (int)Tokens.WHITESPACE &&
                t.Token != (int)Tokens.COMMENT && t.Token != (int)Tokens.MACROLINE).ToList());
            Assert.AreEqual(3, scanner.TokensWithLexes.Count(t => t.Token == (int)Tokens.COMMENT || t.Token == (int)Tokens.MACROLINE));
        }

        [TestMethod]
        public void Scanner_UnterminatedStringGivesOneErrorWithLocation()
        {
            var scanner = new Scanner(new MemoryStream(Encoding.ASCII.GetBytes("var string S;\nS = \"abc;\nS = 1;")));
            while (scanner.yylex() != (int)Tokens.EOF) { }

            Assert.AreEqual(1, scanner.Errors.Count);
            StringAssert.StartsWith(scanner.Errors[0], "Unterminated string Start: Ln 2, Col 4 (18) - End: Ln 2, Col 9 (23)");
        }
    }
}
