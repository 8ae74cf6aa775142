using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Package;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UnrealScriptHost;
using VsHost;

namespace UnrealScriptPackageTests
{
    /// <summary>
    /// The INI language service on the sample .ini, created as the package does. Outlining, brace
    /// matching, the navigation bar and the comment format read the document's Source, whose
    /// constructor needs WPF: what runs here is the colouring and the scanner's tokens they read.
    /// </summary>
    [TestClass]
    public class IniLanguageServiceTest
    {
        private static readonly TextBuffer ini = TextBuffer.Open(Path.Combine(PackageHost.SampleFolder, "..", "SampleConfig", "DefaultSampleGame.ini"));

        [TestMethod]
        public void ColouringMarksCommentsSectionsKeysAndQuotedValues()
        {
            var colours = PackageHost.Colorize(new PackageHost().Ini, ini).Select((line, i) => string.Concat(line.Take(ini[i].Length).Select(a => a & 0xFF))).ToList();
            Assert.AreEqual("67777777777777776", colours[1]);
            Assert.AreEqual("11111600", colours[6]);
            Assert.AreEqual(new string('2', ini[10].Length), colours[10]);
            Assert.AreEqual("111111116644444444444446", colours[12]);
        }

        [TestMethod]
        public void ScannerGivesTheTokensOutliningBracesAndNavigationBarRead()
        {
            IScanner scanner = new PackageHost().Ini.GetScanner(ini);
            var tokens = new[] { 1, 6, 10, 12 }.Select(line =>
            {
                var token = new TokenInfo();
                int state = 0;
                string text = string.Empty;
                scanner.SetSource(ini[line], 0);
                while (scanner.ScanTokenAndProvideInfoAboutIt(token, ref state))
                    text += token.Type + (token.Type == TokenType.Delimiter ? ((char)token.Token).ToString() : string.Empty) + " ";
                return text;
            });
            CollectionAssert.AreEqual(new[] { "Delimiter[ Keyword Delimiter] ", "Identifier Operator Literal ", "LineComment ", "Identifier Operator Delimiter\" String Delimiter\" " }, tokens.ToList());
        }
    }
}
