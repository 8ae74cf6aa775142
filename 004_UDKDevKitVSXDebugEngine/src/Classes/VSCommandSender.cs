using UDKDevKitVSXCore.Classes;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// Sends the debugger's commands to the game, one line each, in the command words of the
    /// game's debugger interface. Classes are named <c>Package.Class</c> and lines are one-based.
    /// </summary>
    internal class VSCommandSender : IpcCommandSender
    {
        /// <summary>
        /// The pipe on which the game's debugger interface reads commands.
        /// </summary>
        public const string ChannelName = "UnrealScriptDebuggerCommands";

        private readonly object sending = new object();

        public VSCommandSender() : base(ChannelName)
        {
        }

        private void Command(string command)
        {
            // The engine's callers and the events' thread both send.
            lock (sending)
            {
                Send(command);
            }
        }

        public void Break()
        {
            Command("break");
        }

        public void Continue()
        {
            Command("go");
        }

        public void StepInto()
        {
            Command("stepinto");
        }

        public void StepOver()
        {
            Command("stepover");
        }

        public void StepOut()
        {
            Command("stepoutof");
        }

        /// <summary>
        /// The game cannot step back, so nothing is sent.
        /// </summary>
        public void StepBackwards()
        {
        }

        /// <summary>
        /// Detaches the game's debugger and ends this pipe.
        /// </summary>
        public void StopDebugging()
        {
            Command("stopdebugging");
            Command("Close");
            Close();
        }

        public void AddBreakpoint(string classPath, uint line)
        {
            Command("addbreakpoint " + classPath + " " + line);
        }

        public void RemoveBreakpoint(string classPath, uint line)
        {
            Command("removebreakpoint " + classPath + " " + line);
        }

        public void BreakOnNone(bool on)
        {
            Command("breakonnone " + (on ? "1" : "0"));
        }

        public void AddWatch(string expression)
        {
            Command("addwatch " + expression);
        }
    }
}
