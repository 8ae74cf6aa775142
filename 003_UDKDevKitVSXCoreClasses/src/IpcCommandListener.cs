using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;

namespace UDKDevKitVSXCore.Classes
{
    /// <summary>
    /// A IPC Protocol Server/Resiever.
    /// Listens for input form IpcCommandSender.
    /// This class waits for its details to be streamed through the pipe then it calls overridable methods to deal with data as required.
    /// Also allows the IpcCommandSender to close the connection by sending, "Close" which makes it tell you to clean up and stop processing inputs in an overridable event.
    /// Specific implementation is contained in the project that's using it.
    /// </summary>
    public abstract class IpcCommandListener
    {
        /// <summary>
        /// Set once in the constructor and used only to create the server pipe, so it must match
        /// the sender's channel name exactly.
        /// </summary>
        private string channelName;
        private CancellationTokenSource cts = new CancellationTokenSource();
        private NamedPipeServerStream pipeServer;

        /// <summary>
        /// Creates an instance of the IPC protocol listener that waits for data.
        /// </summary>
        /// <param name="channelName">Channel name. Use an identical name to the client.</param>
        public IpcCommandListener(string channelName)
        {
            Dbg("created");
            this.channelName = channelName;
            // Listening starts during construction, before a subclass constructor body has run, so
            // the overrides may be called on a partly built object.
            StartTask();
        }

        /// <summary>
        /// Stops any more data from being received.
        /// </summary>
        public void StopListening()
        {
            cts.Cancel();
            // Closing the pipe ends a wait for a sender that never came, and frees the channel.
            pipeServer?.Close();
        }

        private void StartTask()
        {
            // Passing the token only skips the start if cancellation is already requested; once
            // the task runs, cancellation is seen between lines only.
            Task.Factory.StartNew(() => { RMListener(); }, cts.Token);
        }

        private void RMListener()
        {
            CancellationToken token = cts.Token;
            token.ThrowIfCancellationRequested();

            Dbg("Started");
            // With one allowed instance, a second listener on the same channel name fails here
            // inside the task, which the constructor never sees.
            pipeServer = new NamedPipeServerStream(channelName, PipeDirection.In, 1);
            Dbg("WaitForConnection");
            // Blocks the background task until a sender connects or StopListening closes the
            // pipe.
            pipeServer.WaitForConnection();
            Dbg("Has connection.");

            using (StreamReader sr = new StreamReader(pipeServer))
            {
                // EndOfStream blocks until data arrives or the sender closes its end, so
                // cancellation is only noticed once a line or the close arrives.
                while (!sr.EndOfStream)
                {
                    try
                    {
                        if (cts.Token.IsCancellationRequested)
                        {
                            break;
                        }
                        string input = sr.ReadLine();

                        // Caps logged text at 1000 characters, so a 5000 character command logs
                        // only its first 1000.
                        if (input.Length < 1000)
                        {
                            Dbg("command: " + input);
                        }
                        else
                        {
                            Dbg("command: " + input.Substring(0, 1000));
                        }

                        // "Close" is a special command that means close the connection.
                        if ("Close".Equals(input))
                        {
                            OnClose();
                            break;
                        }
                        // Empty lines are still passed to the subclass, then followed by a half
                        // second pause.
                        OnProcessCommand(input);

                        if (String.IsNullOrEmpty(input))
                        {
                            Thread.Sleep(500);
                        }
                    }
                    catch (IOException e)
                    {
                        Dbg(String.Format("ERROR: {0}", e.Message));
                    }
                }

                Dbg("The connection is closed.");
                pipeServer.Close();
            }
        }

        #region Required Implementation Pattern

        /// <summary>
        /// Method must be overridden by your specific IpcCommandListener because after close your connection string can change.
        /// </summary>
        protected abstract void OnClose();

        /// <summary>
        /// Method must be overridden by your specific IpcCommandListener.
        /// </summary>
        protected abstract void OnProcessCommand(string command);

        #endregion

        private void Dbg(string msg)
        {
            if (Settings.DBG_ON)
            {
                Debug.WriteLine(this.GetType().Name + ": " + msg);
            }
        }
    }
}
