using System.Collections.Generic;
using System.Linq;
using MisaBex.UnrealScriptDomainObjectModel.Interface;

namespace MisaBex.UnrealScriptPackage.LanguageService.CodeDom
{
    /// <summary>
    /// Line index of the parser tokens of one buffer. Lines are one-based, as the parser counts
    /// them. A token that spans several lines (a block comment) is listed on each of them, so every
    /// line lists the tokens a line scanner sees on it, in source order.
    /// </summary>
    public class PositionsTokens
    {
        private static readonly ILexLocationEx[] none = new ILexLocationEx[0];
        private readonly Dictionary<int, List<ILexLocationEx>> tokensByLine = new Dictionary<int, List<ILexLocationEx>>();

        public PositionsTokens(IEnumerable<ILexLocationEx> tokens)
        {
            if (tokens == null)
            {
                return;
            }
            foreach (var token in tokens.Where(x => x != null))
            {
                for (int line = token.StartLine; line <= token.EndLine; line++)
                {
                    List<ILexLocationEx> list;
                    if (!tokensByLine.TryGetValue(line, out list))
                    {
                        tokensByLine[line] = list = new List<ILexLocationEx>();
                    }
                    list.Add(token);
                }
            }
        }

        /// <summary>
        /// The tokens on the one-based line; empty when there are none.
        /// </summary>
        public IEnumerable<ILexLocationEx> FindTokensByLocation(int line)
        {
            List<ILexLocationEx> list;
            return tokensByLine.TryGetValue(line, out list) ? (IEnumerable<ILexLocationEx>)list : none;
        }
    }
}
