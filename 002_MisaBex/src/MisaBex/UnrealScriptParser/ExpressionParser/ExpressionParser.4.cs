using System.Collections.Generic;
using MisaBex.UnrealScriptDomainObjectModel.Base;
using MisaBex.UnrealScriptDomainObjectModel.Interface;
using QUT.Gppg;

namespace MisaBex.UnrealScriptParser.ExpressionParser
{
    public partial class ExpressionParser : ShiftReduceParser<BaseElement, LexLocationEx>
    {
        /// <summary>
        /// Token names for error messages: an alias registered for the terminal wins, then the
        /// Tokens enum name, and last the terminal read as a single character.
        /// </summary>
        protected override string TerminalToString(int terminal) {
            if (aliasses != null && aliasses.ContainsKey(terminal))
                return aliasses[terminal];
            else if (((UnrealScriptParser.Tokens)terminal).ToString() != terminal.ToString(System.Globalization.CultureInfo.InvariantCulture))
                return ((UnrealScriptParser.Tokens)terminal).ToString();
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
                return dp;
            }
            set
            {
                dp = value;
            }
        }

        /// <summary>
        /// The brackets, parentheses and quotes of the expression, each mapped to its partner.
        /// </summary>
        public IDictionary<ILexLocationEx, ILexLocationEx> MatchedBraces { get; } = new SortedDictionary<ILexLocationEx, ILexLocationEx>();

        public ExpressionParser(Scanner scanner) : base(scanner)
        {
            // Kept separately from the base class so partial parser code can reach the concrete
            // Scanner type.
            Scanner = scanner;
        }

        /// <summary>
        /// The expression, or null when the text is not one whole expression.
        /// </summary>
        public BaseElement Root
        {
            get
            {
                return root;
            }
        }

        /// <summary>
        /// Records both braces of a pair when BuildMatchedBraces is on.
        /// </summary>
        private void AddBraces(ILexLocationEx left, ILexLocationEx right)
        {
            if (!BuildMatchedBraces)
                return;
            MatchedBraces[left] = right;
            MatchedBraces[right] = left;
        }
    }
}
