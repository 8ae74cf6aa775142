using UDKDevKitVSXCore.Classes;

namespace UDKDevKitVSXDebugEngine.Classes
{
    /// <summary>
    /// Receives the game's debugger events and hands them to the <see cref="ExecSimulator"/>.
    /// </summary>
    /// <remarks>
    /// Each line is one call the game makes into its debugger interface: the call's name, then its
    /// arguments, separated by tabs (names and values may hold spaces, never a tab). Lines are
    /// one-based; a list kind is 0 for locals, 1 for globals and 2 for user watches.
    /// <code>
    /// EditorLoadClass      Package.Class          the class of the statement shown
    /// EditorGotoLine       line  highlight        its line
    /// SetCurrentObjectName object                 the object running it
    /// LockList             kind                   a list is being refilled
    /// ClearAWatch          kind                   empties the list
    /// AddAWatch            kind id parent name value   adds an entry, e.g. "Health ( Int )" "100";
    ///                                             the game numbers them, parent -1 is the top
    /// UnlockList           kind                   the list is complete
    /// CallStackClear                              the call stack follows,
    /// CallStackAdd         Package.Class.Function outermost first
    /// ShowDllForm                                 the stop is complete: the game waits
    /// AddBreakpoint        CLASS line             echoes of the breakpoint commands
    /// RemoveBreakpoint     CLASS line
    /// AddLineToLog         text                   a line of the game's log
    /// Close                                       the game has left the session
    /// </code>
    /// </remarks>
    internal class UDKConduitEventsListener : IpcCommandListener
    {
        /// <summary>
        /// The pipe on which the game's debugger interface writes its events.
        /// </summary>
        public const string ChannelName = "UnrealScriptDebuggerEvents";

        private readonly ExecSimulator execSimulator;

        public UDKConduitEventsListener(ExecSimulator execSimulator) : base(ChannelName)
        {
            this.execSimulator = execSimulator;
        }

        protected override void OnProcessCommand(string command)
        {
            execSimulator.OnGameEvent(command.Split('\t'));
        }

        protected override void OnClose()
        {
            execSimulator.RaiseDebugEventsOnTerminateProcess();
        }
    }
}
