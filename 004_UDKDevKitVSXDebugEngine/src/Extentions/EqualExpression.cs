using System;

namespace UDKDevKitVSXDebugEngine.Extentions
{
    /// <summary>
    /// A breakpoint condition: <c>expression == value</c> holds when the game gives the
    /// expression that value (quotes and case aside); a condition without <c>==</c> holds when
    /// its value is True.
    /// </summary>
    internal class EqualExpression
    {
        private readonly string condition;
        private readonly Engine engine;

        public EqualExpression(string condition, Engine engine)
        {
            this.condition = condition;
            this.engine = engine;
        }

        public object Evaluate()
        {
            string[] sides = condition.Split(new[] { "==" }, 2, StringSplitOptions.None);
            object value = new DebuggerExpression(sides[0].Trim(), engine).Evaluate();
            string expected = sides.Length == 2 ? sides[1].Trim().Trim('"') : "True";
            return value != null && string.Equals(value.ToString(), expected, StringComparison.OrdinalIgnoreCase);
        }
    }
}
