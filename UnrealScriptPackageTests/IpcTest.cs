/*
 * Checks that command lines sent over a named IPC channel arrive in order, and that "Close" ends
 * listening. Listener turns each received command into an item of a blocking queue and signals
 * closing with "<closed>". Sender exposes Send. A unique channel per run keeps separate runs
 * apart. The test waits up to 10 s per expected item, and then expects an IOException once nothing
 * listens any more.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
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
            /// Lets the test wait with a timeout for each command instead of polling.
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
            string channel = "ipctest" + Guid.NewGuid().ToString("N");
            var listener = new Listener(channel);
            var sender = new Sender(channel);
            sender.SendLine("go");
            sender.SendLine("addbreakpoint Game.Pawn 12");
            // "Close" is not passed to OnProcessCommand; it shows up as "<closed>" from OnClose.
            sender.SendLine("Close");

            string line;
            foreach (string expected in new[] { "go", "addbreakpoint Game.Pawn 12", "<closed>" })
            {
                Assert.IsTrue(listener.Received.TryTake(out line, 10000), "nothing arrived for " + expected);
                Assert.AreEqual(expected, line);
            }
            // The listener has gone: the sender is told that a command was not delivered.
            Thread.Sleep(500);
            Assert.ThrowsException<IOException>(() => sender.SendLine("go"));
            sender.Close();
        }
    }
}
