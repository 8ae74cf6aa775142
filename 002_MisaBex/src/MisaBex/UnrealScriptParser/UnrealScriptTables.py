# Regenerates the parse tables in Parser.2.cs from UnrealScript.y; run it from this folder:
#   python3 UnrealScriptTables.py [path of Gppg.dll]
# (default: the YaccLexTools.Gppg 1.5.3.1 package in ~/.nuget/packages, run under .NET 8 or later).
# Only the tables (rules, states, nonTerms and the static constructor that fills them) are taken:
# the actions are Parser.3.cs's, TerminalToString is Parser.4.cs's and the tokens are Tokens.cs's.
# The rules name '}' RBRACE (a '}' literal would move every token code by one), so RBRACE's code
# is turned back into '}' (125) here.
import os
import re
import shutil
import subprocess
import sys
import tempfile

gppg = sys.argv[1] if len(sys.argv) > 1 else os.path.expanduser(
    '~/.nuget/packages/yacclextools.gppg/1.5.3.1/tools/net8.0/Gppg.dll')
work = tempfile.mkdtemp()
try:
    # GPPG also writes its runtime (ShiftReduceParserCode.cs) beside its output, so it runs in a
    # folder of its own; it takes a path starting with '/' for an option, hence the relative names.
    shutil.copy('UnrealScript.y', work)
    run = subprocess.run(['dotnet', gppg, '/no-lines', '/conflicts', '/out:Parser.g.cs', 'UnrealScript.y'], cwd=work,
                         env=dict(os.environ, DOTNET_ROLL_FORWARD='Major'), stdout=subprocess.PIPE, stderr=subprocess.STDOUT)
    if run.returncode != 0:
        sys.exit(run.stdout.decode())
    generated = open(os.path.join(work, 'Parser.g.cs')).read()
    conflicts = open(os.path.join(work, 'UnrealScript.conflicts')).read()
    print('%d conflicts (GPPG shifts on shift/reduce and takes the earlier rule on reduce/reduce)'
          % len(re.findall(r'^(?:Shift|Reduce)/Reduce conflict', conflicts, re.M)))
finally:
    shutil.rmtree(work)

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
