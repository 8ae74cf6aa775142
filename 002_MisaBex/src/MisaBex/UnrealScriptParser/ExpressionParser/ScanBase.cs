/*
 * Base for the expression scanner: fixes values to BaseElement and spans to LexLocationEx, and
 * keeps yylloc in a field rather than discarding it.
 */
using MisaBex.UnrealScriptDomainObjectModel.Base;

using QUT.Gppg;


namespace MisaBex.UnrealScriptParser.ExpressionParser
{
    public abstract class ScanBase : AbstractScanner<BaseElement, LexLocationEx>
    {
        private LexLocationEx __yylloc = new LexLocationEx();
        public override LexLocationEx yylloc
        {
            get { return __yylloc; }
            set { __yylloc = value; }
        }

        /// <summary>
        /// Returns true unless a subclass overrides it.
        /// </summary>
        protected virtual bool yywrap()
        {
            return true;
        }
    }
}
