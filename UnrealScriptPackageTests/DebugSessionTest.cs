/*
 * Plays one whole debug session in ClassInitialize, and the test methods only compare the strings
 * it saved. PlaySession starts the game's AutoDebug script on a background thread, launches and
 * resumes it through the engine, then works through the jobs in a fixed order. Each job depends on
 * the one before it: the stopped thread, which breakpoints exist, and the game's position in its
 * script. Until pulls events from the shared callback and appends each name to log. Each job
 * stores its result in seen under its own key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DebugSessionManager;
using Microsoft.VisualStudio.Debugger.Interop;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UDKDevKitVSXDebugEngine;

namespace UnrealScriptPackageTests
{
    /// <summary>
    /// One debug session of the sample game, played by the game stand-in (udk.exe -autodebug, here
    /// in-process) against the engine; each test checks what one job gave.
    /// </summary>
    [TestClass]
    public class DebugSessionTest
    {
        /// <summary>
        /// Written only by PlaySession. If that method fails partway, the later keys are missing
        /// and their tests fail on the lookup.
        /// </summary>
        private static readonly Dictionary<string, string> seen = new Dictionary<string, string>();
        /// <summary>
        /// One callback serves as both the port's and the launch's event sink, so every event
        /// reaches Until in arrival order.
        /// </summary>
        private static DebugEventCallback events;
        /// <summary>
        /// log collects event names and is cleared before a job so that job's entry shows only its
        /// own events. sample ends with a separator so that Where's Replace leaves a relative path.
        /// </summary>
        private static string log, sample;

        /// <summary>
        /// Skips events until one has the given name, recording every event, skipped or not, in
        /// log. It fails with the log so far if no event comes within 10000 ms.
        /// </summary>
        private static DebugEvent Until(string name)
        {
            DebugEvent next;
            do
            {
                next = events.Next(10000);
                Assert.IsNotNull(next, "no " + name + " after " + log);
                log += next.Name + " ";
            } while (next.Name != name);
            return next;
        }

        private static FRAMEINFO[] Frames(IDebugThread2 thread)
        {
            IEnumDebugFrameInfo2 frames;
            uint count, fetched = 0;
            // The 10 is the radix for formatted values, not a frame limit; every frame is fetched
            // by the single Next below.
            thread.EnumFrameInfo(enum_FRAMEINFO_FLAGS.FIF_FUNCNAME | enum_FRAMEINFO_FLAGS.FIF_FUNCNAME_LINES | enum_FRAMEINFO_FLAGS.FIF_FRAME, 10, out frames);
            frames.GetCount(out count);
            var info = new FRAMEINFO[count];
            frames.Next(count, info, ref fetched);
            return info;
        }

        /// <summary>
        /// The stop's file (below the sample folder) and zero-based line.
        /// </summary>
        private static string Where(DebugEvent stop)
        {
            IDebugDocumentContext2 document;
            string file;
            var begin = new TEXT_POSITION[1];
            // Index 0 is the innermost frame, where the stop happened.
            Frames(stop.Thread)[0].m_pFrame.GetDocumentContext(out document);
            document.GetName(enum_GETNAME_TYPE.GN_FILENAME, out file);
            document.GetStatementRange(begin, new TEXT_POSITION[1]);
            // For example "SampleGame\Classes\SamplePawn.uc:11" on Windows, with the line taken as
            // dwLine of the statement's start.
            return file.Replace(sample, "") + ":" + begin[0].dwLine;
        }

        /// <summary>
        /// Flattens properties depth-first into "name=value " entries, with each child prefixed by
        /// its parent's name and '&gt;'. For example, Health under "[[ Pawn ]]" becomes "[[ Pawn
        /// ]]&gt;Health=100 ".
        /// </summary>
        private static string Variables(IEnumDebugPropertyInfo2 properties, string parent = "")
        {
            var info = new DEBUG_PROPERTY_INFO[1];
            uint fetched;
            string text = "";
            // Next returns 0 while it still yields an item, so the loop ends at the first non-zero
            // result.
            while (properties.Next(1, info, out fetched) == 0)
            {
                IEnumDebugPropertyInfo2 children;
                var none = Guid.Empty;
                info[0].pProperty.EnumChildren(enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_STANDARD, 10, ref none, 0, null, 0, out children);
                text += parent + info[0].bstrName + "=" + info[0].bstrValue + " " + Variables(children, info[0].bstrName + ">");
            }
            return text;
        }

        private static string Locals(DebugEvent stop)
        {
            IEnumDebugPropertyInfo2 properties;
            uint count;
            var filter = new Guid("e74721bb-10c0-40f5-807f-920d37f95419");
            // The count is not used; the enumeration itself is walked by Variables.
            Frames(stop.Thread)[0].m_pFrame.EnumProperties(enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_STANDARD, 10, ref filter, 0, out count, out properties);
            return Variables(properties);
        }

        [ClassInitialize]
        public static void PlaySession(TestContext context)
        {
            string bin = Path.GetDirectoryName(typeof(DebugSessionTest).Assembly.Location);
            // Four levels up from the test binaries, into examples\SampleProject.
            sample = Path.GetFullPath(Path.Combine(bin, "..", "..", "..", "..", "examples", "SampleProject")) + Path.DirectorySeparatorChar;
            // A background thread, so a hung game script does not keep the test process alive.
            var game = new System.Threading.Thread(() => Udk.AutoDebug.Play(Path.Combine(bin, "AutoDebugScript.txt"))) { IsBackground = true };
            game.Start();

            var engine = new Engine();
            var launch = (IDebugEngineLaunch2)engine;
            IDebugProcess2 process;
            IDebugPendingBreakpoint2 line, changed, none;
            IDebugExpressionContext2 expressions;
            IDebugExpression2 watch;
            IDebugProperty2 value;
            string error;
            uint at;
            events = new DebugEventCallback();
            // The process starts suspended and runs only after ResumeProcess.
            launch.LaunchSuspended(null, new DebugPort(engine, events), "udk.exe", "-autodebug", sample, null, null, enum_LAUNCH_FLAGS.LAUNCH_DEBUG, 0, 0, 0, events, out process);
            launch.ResumeProcess(process);
            // The game waits at LoadComplete until continued, and only then reaches its entry
            // point.
            engine.Continue(Until("LoadCompleteEvent").Thread);
            var stop = Until("EntryPointEvent");
            seen["launch"] = log + Where(stop);

            log = "";
            ((IDebugEngine2)engine).CreatePendingBreakpoint(BreakpointRequest.AtLine(sample + Path.Combine("SampleGame", "Classes", "SamplePawn.uc"), 11), out line);
            // Binding sends BreakpointBoundEvent, which Until records in log ahead of the hit.
            line.Bind();
            engine.Continue(stop.Thread);
            stop = Until("BreakpointEvent");
            seen["hit"] = log + Where(stop);
            // Frame names innermost first, joined by '|', then the stop location.
            seen["stack"] = string.Join("|", Frames(stop.Thread).Select(frame => frame.m_bstrFuncName)) + "|" + Where(stop);
            seen["locals"] = Locals(stop);
            Frames(stop.Thread)[0].m_pFrame.GetExpressionContext(out expressions);
            // Parsed in the innermost frame's context; the name comes back as typed ("armor"), not
            // as declared ("Armor").
            expressions.ParseText("armor", 0, 10, out watch, out error, out at);
            var info = new DEBUG_PROPERTY_INFO[1];
            watch.EvaluateSync(0, 0, null, out value);
            value.GetPropertyInfo(enum_DEBUGPROP_INFO_FLAGS.DEBUGPROP_INFO_STANDARD, 10, 0, null, 0, info);
            seen["watch"] = info[0].bstrName + "=" + info[0].bstrValue;

            engine.Step(stop.Thread, enum_STEPKIND.STEP_OVER, enum_STEPUNIT.STEP_LINE);
            seen["step"] = Where(Until("StepCompleteEvent"));
            engine.Continue(stop.Thread);
            stop = Until("BreakpointEvent");
            seen["continue"] = Where(stop) + " " + Locals(stop);

            line.Delete();
            ((IDebugEngine2)engine).CreatePendingBreakpoint(BreakpointRequest.AtLine(sample + Path.Combine("SampleGame", "Classes", "SamplePawn.uc"), 12), out changed);
            changed.Bind();
            // The condition is set only after the bound event has arrived.
            Until("BreakpointBoundEvent");
            changed.SetCondition(new BP_CONDITION { styleCondition = enum_BP_COND_STYLE.BP_COND_WHEN_CHANGED, bstrCondition = "Damage" });
            ((IDebugEngine2)engine).CreatePendingBreakpoint(BreakpointRequest.AtFunction("breakonnone"), out none);
            none.Bind();
            log = "";
            engine.Continue(stop.Thread);
            // log shows no BreakpointEvent here, so the condition on Damage did not stop the rest
            // of the Damage=95 call.
            seen["none"] = Where(Until("BreakEvent")) + " " + log;

            none.Delete();
            engine.Continue(stop.Thread);
            seen["changed"] = Where(Until("BreakpointEvent")) + " " + Locals(stop);

            changed.Delete();
            engine.Continue(stop.Thread);
            // Asks for a break while the game runs; the test checks only that the stop lies in a
            // .uc file.
            engine.CauseBreak();
            seen["break"] = Where(Until("BreakEvent"));

            log = "";
            engine.Detach();
            Until("ProgramDestroyEvent");
            // Traced result: Join gives True, TerminateProcess gives 0, and a null from Next adds
            // nothing, so the string is "... True 0 ".
            seen["detach"] = log + game.Join(10000) + " " + launch.TerminateProcess(process) + " " + events.Next(500);
        }

        [TestMethod]
        public void LaunchStopsAtTheGamesFirstLine()
        {
            Assert.AreEqual("EngineCreateEvent ProgramCreateEvent ThreadCreateEvent LoadCompleteEvent EntryPointEvent " + Path.Combine("SampleGame", "Classes", "SampleGameInfo.uc") + ":7", seen["launch"]);
        }

        [TestMethod]
        public void BreakpointIsBoundAndHit()
        {
            StringAssert.EndsWith(seen["hit"], "BreakpointBoundEvent BreakpointEvent " + Path.Combine("SampleGame", "Classes", "SamplePawn.uc") + ":11");
        }

        [TestMethod]
        public void CallStackIsInnermostFirstWithSourcePosition()
        {
            Assert.AreEqual("SampleGame.SamplePawn.TakeHit Line:12|SampleGame.SampleGameInfo.PostBeginPlay|" + Path.Combine("SampleGame", "Classes", "SamplePawn.uc") + ":11", seen["stack"]);
        }

        [TestMethod]
        public void LocalsAndGlobalsHaveValuesAndChildren()
        {
            // Locals come first, then a class node whose single child level holds the globals.
            Assert.AreEqual("Damage=30 Absorbed=20 Armor=0 [[ Pawn ]]=[[ Base Class ]] [[ Pawn ]]>Health=100 [[ Pawn ]]>Controller=None ", seen["locals"]);
        }

        [TestMethod]
        public void WatchIsEvaluatedByTheGame()
        {
            Assert.AreEqual("armor=0", seen["watch"]);
        }

        [TestMethod]
        public void StepOverStopsAtTheNextLine()
        {
            StringAssert.EndsWith(seen["step"], "SamplePawn.uc:12");
        }

        [TestMethod]
        public void ContinueRunsToTheBreakpointAgain()
        {
            StringAssert.Contains(seen["continue"], "SamplePawn.uc:11 Damage=95 ");
        }

        [TestMethod]
        public void BreakOnNoneStopsWhereNoneIsAccessed()
        {
            StringAssert.EndsWith(seen["none"], "SamplePawn.uc:14 BreakpointBoundEvent OutputStringEvent BreakEvent ");
        }

        /// <summary>
        /// A "has changed" condition on Damage, set at the second hit (Damage=95): the rest of that
        /// call (Damage unchanged) runs on to the None access, the next call (Damage=30) stops.
        /// </summary>
        [TestMethod]
        public void HasChangedConditionBreaksOnlyWhenTheValueChanges()
        {
            Assert.IsFalse(seen["none"].Contains("BreakpointEvent"));
            StringAssert.Contains(seen["changed"], "SamplePawn.uc:12 Damage=30 ");
        }

        [TestMethod]
        public void BreakStopsTheRunningGame()
        {
            StringAssert.Contains(seen["break"], ".uc:");
        }

        [TestMethod]
        public void DetachEndsTheGameAndStopAfterItSendsNothingMore()
        {
            Assert.AreEqual("OutputStringEvent ProgramDestroyEvent True 0 ", seen["detach"]);
        }
    }
}
