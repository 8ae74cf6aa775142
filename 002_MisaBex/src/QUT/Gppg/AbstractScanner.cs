/*
 * Scanner contract for gppg: yylex returns each token code, while yylval and yylloc carry its
 * value and span.
 */
namespace QUT.Gppg
{
    public abstract class AbstractScanner<TValue, TSpan> where TSpan : IMerge<TSpan>
    {
        public TValue yylval;
        public abstract int yylex();
        public virtual TSpan yylloc
        {
            get { return default(TSpan); }
            set { }
        }
        public virtual void yyerror(string format, params object[] args) { }
    }
}
