using System;
using System.Collections.Concurrent;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UDKDevKitVSXCore.Classes;

namespace UnrealScriptPackageTests
{
    [TestClass]
    public class IpcTest
    {
        private class Listener : IpcCommandListener
        {
            /// <summary>
            /// The listener calls back on its own thread, and the test waits on this collection
            /// with a timeout.
            /// </summary>
            public readonly BlockingCollection<string> Received = new BlockingCollection<string>();
            public Listener(string channel) : base(channel) { }
            protected override void OnProcessCommand(string command) { Received.Add(command); }
            protected override void OnClose() { Received.Add("<closed>"); }
        }

        private class Sender : IpcCommandSender
        {
            public Sender(string channel) : base(channel) { }
            public void SendLine(string command) { Send(command); }
        }

        [TestMethod]
        public void LinesArriveInOrderAndCloseEndsListening()
        {
            // A fresh channel name for each run keeps this test from reaching any other listener.
            string channel = "ipctest" + Guid.NewGuid().ToString("N");
            var listener = new Listener(channel);
            var sender = new Sender(channel);
            sender.SendLine("go");
            sender.SendLine("addbreakpoint Game.Pawn 12");
            // 'Close' is not passed on as a command: the listener reports it through OnClose.
            sender.SendLine("Close");
            sender.Close();

            string line;
            foreach (string expected in new[] { "go", "addbreakpoint Game.Pawn 12", "<closed>" })
            {
                // Each line has 10 seconds to arrive, and the lines must come in the order they
                // were sent.
                Assert.IsTrue(listener.Received.TryTake(out line, 10000), "nothing arrived for " + expected);
                Assert.AreEqual(expected, line);
            }
        }
    }
}
