/*
 * Abstract lexer base: yylex yields tokens, and EolState reads and writes the start condition so
 * it can be kept between lines.
 */
namespace MisaBex.UnrealScriptPackage.LanguageService.Scanners.SimpleColor
{
    abstract class ScanBase
    {
        public abstract int yylex();
        protected abstract int CurrentSc { get; set; }

        protected virtual bool yywrap()
        {
            return true;

        }
        
        public virtual int EolState
        {
            get { return CurrentSc; }
            set { CurrentSc = value; }
        }
    }
}
