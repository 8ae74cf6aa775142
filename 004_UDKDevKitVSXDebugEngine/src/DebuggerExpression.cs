using System.Linq;
using Microsoft.VisualStudio.Debugger.Interop;
using UDKDevKitVSXDebugEngine.Classes;
using UDKDevKitVSXDebugEngine.Definitions;

namespace UDKDevKitVSXDebugEngine
{
    /// <summary>
    /// An expression of a watch, a data tip or a condition. The game evaluates it: it becomes one
    /// of the game's user watches, which the game sends again at every stop.
    /// </summary>
    internal class DebuggerExpression : IDebugExpression2
    {
        private const int WatchTimeout = 2000;
        private readonly string expression;
        private readonly Engine engine;

        public DebuggerExpression(string expression, Engine engine)
        {
            this.expression = expression;
            this.engine = engine;
        }

        private WatchEntry Find()
        {
            var watches = engine.DebugContext.Watches;
            return watches == null ? null : watches.FirstOrDefault(watch => watch.Name == expression);
        }

        /// <summary>
        /// The game's user watch for the expression, asked for when the game has not sent it
        /// yet; null when the game gave none.
        /// </summary>
        private WatchEntry FindOrRequest()
        {
            var watch = Find();
            if (watch == null && engine.ExecSimulator != null && engine.ExecSimulator.RequestWatch(expression, WatchTimeout))
                watch = Find();
            return watch;
        }

        /// <summary>
        /// The value as the game writes it, or null.
        /// </summary>
        public object Evaluate()
        {
            var watch = FindOrRequest();
            return watch == null ? null : watch.Value;
        }

        public int EvaluateSync(enum_EVALFLAGS flags, uint timeout, IDebugEventCallback2 callback, out IDebugProperty2 result)
        {
            var watch = FindOrRequest();
            result = watch == null ? null : new Property(watch, false, true);
            return watch == null ? Constants.E_FAIL : Constants.S_OK;
        }

        public int EvaluateAsync(enum_EVALFLAGS flags, IDebugEventCallback2 callback)
        {
            return Constants.E_NOTIMPL;
        }

        public int Abort()
        {
            return Constants.E_NOTIMPL;
        }
    }
}
