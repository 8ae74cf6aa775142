using QUT.Gppg;


using MisaBex.UnrealScriptDomainObjectModel;
using MisaBex.UnrealScriptDomainObjectModel.Base;

namespace MisaBex.UnrealScriptParser
{
public partial class Parser: ShiftReduceParser<BaseElement, LexLocationEx>
	{
/// <summary>
/// The array is allocated at 78 slots here, but no entries are filled in this code; InitRules
/// receives it as allocated.
/// </summary>
private static Rule[] rules = new Rule[78];
private static State[] states = new State[188];
/// <summary>
/// Order matters: a nonterminal's position in this array is the index the grammar tables use for
/// it, so entries must not be reordered.
/// </summary>
private static string[] nonTerms = new string[] {"mrodudfunedecl", "@2", "mrodudfuncedecl", "mrodudinnstvardecl", "@1", "mrodunnstvardecl", "mrodunnstvareinit", "mrodufunargs", "mrodufunarg", "mrodufunargsn", "mrodufunstmt", "mrodufunexpr", "modfunnamect", "mrodubrst", "mrodulblst", "mrodulblstel", "mrodudfunedecl2", "mrodudfunedeclgo", "mrodufunrettype", "mrodudoblk", "mrodufuncblkn", "mrodufuncblkp", "mrodufuncbggoto", "mrodufuncbggotoexpr", "mrodufuncbggotoexpr2", "mrodufuncblk", "mrodutype", "mrodutypedotn", "mrodutypedot", "mrodutypeel", "mrodutypearr", "mrodutypearr3", "mrodutypearr4", "mrodufuntypequal", "mrodufuntypequalel", "mrodufuntypequalel2", "mrodufunqecl", "mrodibracks", "mrodifunnrettype", "mrodulblst2", "mrodunnstvareinit2", "mrodufunexpr2", "mrodufunexpr3", "mrodufunexpr4", "mrodufunexpr5", "mrodufunexpr6", "mrodufunexpr7", "mrodufunexpr8", "mrodufunexpr10", "mrodibrack1", "mrodibrack2", "mrodinfstmt", "mrodutypedot2", "mrodbefstm", "$accept"};
		protected override void Initialize()
		{
			// This call registers the error and end-of-input token numbers.
			this.InitSpecialTokens((int)Tokens.error, (int)Tokens.EOF);
			// The states are registered before the rules and nonterminal names.
			this.InitStates(states);
			this.InitRules(rules);
			this.InitNonTerminals(nonTerms);
		}
	}
}
