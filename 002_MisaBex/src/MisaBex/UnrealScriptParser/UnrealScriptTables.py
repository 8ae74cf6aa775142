# Regenerates the parse tables in Parser.2.cs from UnrealScript.y (run from this folder):
#   DOTNET_ROLL_FORWARD=Major dotnet <YaccLexTools.Gppg 1.5.3.1>/tools/net8.0/Gppg.dll /no-lines /out:<tmp>/Parser.g.cs UnrealScript.y
#   python3 UnrealScriptTables.py <tmp>/Parser.g.cs
# Only the tables (rules, states, nonTerms and the static constructor that fills them) are taken:
# the actions are Parser.3.cs's, TerminalToString is Parser.4.cs's and the tokens are Tokens.cs's.
# The rules name '}' RBRACE (a '}' literal would move every token code by one), so RBRACE's code
# is turned back into '}' (125) here.
import re
import sys

generated = open(sys.argv[1]).read()
rbrace = int(re.search(r'\bRBRACE=(\d+)', generated).group(1))


def tokens_back(match):
    # State action lists are pairs (token, action); only the tokens are mapped.
    items = match.group(2).split(',')
    for i in range(0, len(items), 2):
        if int(items[i]) == rbrace:
            items[i] = '125'
    return match.group(1) + ','.join(items) + '}'


def rule_back(match):
    items = ['125' if int(x) == rbrace else x for x in match.group(2).split(',') if x]
    return match.group(1) + ','.join(items) + '}'


tables = generated[generated.index('  private static Rule[] rules'):generated.index('  protected override void Initialize()')]
tables = re.sub(r'(new State\(new int\[\]\{)([^}]*)\}', tokens_back, tables)
tables = re.sub(r'(new Rule\(-?\d+, new int\[\]\{)([^}]*)\}', rule_back, tables)

target = open('Parser.2.cs').read()
start = target.index('private static Rule[] rules')
end = target.index('protected override void Initialize()')
end = target.rindex('\n', 0, end) + 1
open('Parser.2.cs', 'w').write(target[:start] + tables.lstrip() + target[end:])
