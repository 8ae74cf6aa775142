using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;

namespace UDKDevKitVSXCore.Classes
{
    /// <summary>
    /// IpcCommandSender helps a service client and service work together. 
    /// The IpcCommandSender should belong to the client so that you use send and close to talk to the service using the IPC protocol.
    /// This protocol includes the word "Close" which tells the server to shut down. 
    /// The Server will call a method for you to override where you can dispose of resources and retirer any IpcCommandSender with the same id.
    /// </summary>
    public class IpcCommandSender
    {
        private NamedPipeClientStream pipeClient = null;
        private StreamWriter streamWriter = null;
        private string channelName;

        /// <summary>
        /// Creates an instance of the sender to talk to the listener.
        /// </summary>
        /// <param name="channelName">Channel name. Use an identical name to the listener.</param>
        public IpcCommandSender(string channelName)
        {
            if (String.IsNullOrEmpty(channelName))
            {
                throw new ArgumentException("channelName");
            }
            this.channelName = channelName;
        }

        /// <summary>
        /// Creates a pipeclient.
        /// </summary>
        protected NamedPipeClientStream PipeClient
        {
            get
            {
                if (pipeClient == null)
                {
                    // The pipe is write-only, so this sender can never read a reply from the
                    // listener.
                    pipeClient = new NamedPipeClientStream(".", channelName, PipeDirection.Out);
                    // Connect with no timeout blocks until a listener exists, so the first Send
                    // waits if none is running.
                    pipeClient.Connect();
                    Dbg("Connected to pipe.");
                    if (Settings.DBG_ON)
                    {
                        Dbg(String.Format("There are currently {0} pipe server instances open.", pipeClient.NumberOfServerInstances));
                    }
                }

                return pipeClient;
            }
        }

        /// <summary>
        /// Creates a streamwriter.
        /// </summary>
        protected StreamWriter StreamWriter
        {
            get
            {
                if (streamWriter == null)
                {
                    streamWriter = new StreamWriter(PipeClient);
                    // Flushes every line at once, so the listener sees each command without
                    // waiting for a buffer to fill.
                    streamWriter.AutoFlush = true;
                }
                return streamWriter;
            }
        }

        /// <summary>
        /// Closes this object's allocated resources. Should be accompanied by sending "Close" to the server.
        /// </summary>
        public void Close()
        {
            if (pipeClient != null)
            {
                // The pipe field is not cleared, so a Send after Close reuses the closed stream
                // and fails inside the catch, which passes it over.
                pipeClient.Close();
            }
        }

        /// <summary>
        /// Sends a command to the listener.
        /// </summary>
        /// <param name="command">Can't be null or empty.</param>
        protected void Send(string command)
        {
            // Empty commands are refused here, although the listener can accept them.
            if (String.IsNullOrEmpty(command))
            {
                throw new ArgumentException("command");
            }

            if (command.Length < 1000)
            {
                Dbg("send " + command);
            }
            else
            {
                Dbg("send " + command.Substring(0, 1000));
            }
            try
            {
                // WriteLine ends the command with a newline, and the listener reads up to that
                // newline; a command holding line breaks arrives as several commands.
                StreamWriter.WriteLine(command);
            }
            catch (Exception e)
            {
                Dbg(e.Message);
                // A send after Close is passed over; any other failure reaches the caller, which
                // would otherwise take the command as delivered.
                if (!(e is ObjectDisposedException))
                {
                    throw;
                }
            }
        }

        private void Dbg(string msg)
        {
            if (Settings.DBG_ON)
            {
                Debug.WriteLine(this.GetType().Name + ": " + msg);
            }
        }
    }
}
