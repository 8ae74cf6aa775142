/*
 * Part of a shift-reduce parser built on the QUT.Gppg runtime: it turns terminal numbers into
 * readable text, exposes the parse root, and records matching brace locations when brace tracking
 * is switched on. AddBraces stores each pair in both directions in one shared dictionary, and the
 * BuildMatchedBraces flag decides whether anything is stored.
 */
using System.Collections.Generic;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using QUT.Gppg;

namespace MisaBex.UnrealScriptParser
{
    public partial class Parser : ShiftReduceParser<BaseElement, LexLocationEx>
    {
        protected override string TerminalToString(int terminal) {
            // An alias wins first. Otherwise an enum cast of an undefined value prints as its
            // number, so a name different from the digits means a real token; e.g. 40 with no
            // Tokens member gives "40" and falls through to CharToString('(').
            if (aliasses != null && aliasses.ContainsKey(terminal))
                return aliasses[terminal];
            else if (((Tokens)terminal).ToString() != terminal.ToString(System.Globalization.CultureInfo.InvariantCulture))
                return ((Tokens)terminal).ToString();
            else
                return CharToString((char)terminal);
        }
        /// <summary>
        /// Set to true to generate MatchedBraces, false to disable.
        /// </summary>
        public bool BuildMatchedBraces
        {
            get
            {
                return dq;
            }
            set
            {
                dq = value;
            }
        }

        /// <summary>
        /// Storage for the generated MatchedBraces
        /// </summary>
        public IDictionary<ILexLocationEx, ILexLocationEx> matchedBraces = new SortedDictionary<ILexLocationEx, ILexLocationEx>();

        public Parser(Scanner scanner) : base(scanner)
        {
            Scanner = scanner;
        }

        public BaseElement Root
        {
            get
            {
                return root;
            }
        }

        /// <summary>
        /// Gets the outstanding matched braces
        /// </summary>
        public IDictionary<ILexLocationEx, ILexLocationEx> MatchedBraces
        {
            get
            {
                return matchedBraces;
            }
        }

        /// <summary>
        /// Safely adds an entry to the MatchedBraces.
        /// </summary>
        private void AddBraces(ILexLocationEx left, ILexLocationEx right)
        {
            // When tracking is off nothing is recorded, and MatchedBraces stays empty.
            if (!BuildMatchedBraces)
                return;

            // Each brace is keyed to its partner so a lookup from either side works; the indexer
            // overwrites a repeated key instead of throwing.
            MatchedBraces[left] = right;
            MatchedBraces[right] = left;
        }


        /// <summary>
        /// Debug Output
        /// </summary>
        /// <param name="value">value to output</param>
        private void Dbg(string value)
        {
            // Debug.Write calls are compiled in only for DEBUG builds.
            System.Diagnostics.Debug.Write("[Parser]: ");
            System.Diagnostics.Debug.WriteLine(value);
        }
    }
}
