/*
 * Runs each callout of CPD through the IServiceCallOut interface and checks both its return value
 * and the lines it writes to the captured profiler log. Profile swaps standard output for a
 * StringWriter around a batch of calls, and AssertStartedLines then checks the number and shape of
 * the captured lines. The three tests split the callouts into those given a service name argument,
 * those expected to write nothing, and those expected to log the name CPD holds.
 */
using System;
using System.Collections;
using System.IO;
using bascommgmnt_;
using Plf.Ramco.AppCallout.Interface;
using Xunit;

namespace tests
{
    // Calls CPD through IServiceCallOut, as Ramco's service runtime does, and reads the profiler log.
    // The tests stay in one class: they share standard output, so they must not run side by side.
    public class CPDTests
    {
        /// <summary>
        /// The previous writer is restored in finally, so a failed assertion inside the action does
        /// not leave Console.Out pointing at the StringWriter. RemoveEmptyEntries drops the empty
        /// piece after the final newline, so three logged lines give an array of three.
        /// </summary>
        private static string[] Profile(Action action)
        {
            TextWriter original = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(original);
            }
            return writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Each line must be the prefix followed by text that DateTime.TryParse accepts under the
        /// current culture; for passedName the prefix is "Service -passedName Started at ". The
        /// line itself is the failure message, so a bad line shows up in the report.
        /// </summary>
        private static void AssertStartedLines(string[] lines, int iCount, string szServiceName)
        {
            string szPrefix = "Service -" + szServiceName + " Started at ";
            Assert.Equal(iCount, lines.Length);
            Assert.All(lines, szLine =>
            {
                Assert.StartsWith(szPrefix, szLine);
                Assert.True(DateTime.TryParse(szLine.Substring(szPrefix.Length), out _), szLine);
            });
        }

        [Fact]
        public void TapServiceCallouts_ReturnZeroAndProfileTheServiceNamePassedIn()
        {
            // The held name differs from the one passed to each call, so expecting passedName in
            // every line shows that the name comes from the argument, not from the field.
            IServiceCallOut callOut = new CPD { szServiceName = "heldName" };
            string szOutMtd = "";
            Exception ex = new InvalidOperationException("service failed");
            string[] lines = Profile(() =>
            {
                Assert.Equal(0, callOut.ProcessService_Start("passedName", "inMtd", "token", ref szOutMtd));
                Assert.Equal(0, callOut.ProcessService_After_Service_Pre_Process("passedName", "inMtd", "token", ref szOutMtd));
                Assert.Equal(0, callOut.ProcessService_After_UnPackBOD("passedName", "inMtd", "token", ref szOutMtd));
                Assert.Equal(0, callOut.ProcessService_Before_ProcessPS("passedName", "inMtd", "token", ref szOutMtd));
                Assert.Equal(0, callOut.ProcessService_After_ProcessPS("passedName", "inMtd", "token", ref szOutMtd));
                Assert.Equal(0, callOut.ProcessService_End("passedName", "inMtd", "token", ref szOutMtd));
                Assert.Equal(0, callOut.ProcessService_Errhdlr("passedName", "inMtd", "token", ref szOutMtd, ref ex));
            });
            AssertStartedLines(lines, 7, "passedName");
        }

        [Fact]
        public void GLServiceObjectCallouts_ReturnZeroOrReturnWithoutProfiling()
        {
            // No szServiceName is set here, and Assert.Empty requires all six callouts to return
            // without writing any line.
            IServiceCallOut callOut = new CPD();
            Exception ex = new InvalidOperationException("service failed");
            string[] lines = Profile(() =>
            {
                Assert.Equal(0, callOut.ProcessService_GetBOD_Start(true));
                Assert.Equal(0, callOut.ProcessService_GetBOD_End(true));
                Assert.Equal(0, callOut.ProcessService_GetBOD_Errhdlr(true, ref ex));
                callOut.ProcessService_BuildOutSegments_Start();
                callOut.ProcessService_BuildOutSegments_End();
                callOut.ProcessService_BuildOutSegments_Errhdlr(ref ex);
            });
            Assert.Empty(lines);
        }

        [Fact]
        public void WorkflowCallouts_ReturnZeroAndProfileTheServiceNameHeldByCUtil()
        {
            // The FillPlaceHolderValue callouts take no service name, so the expected lines can
            // only carry heldName from the field.
            IServiceCallOut callOut = new CPD { szServiceName = "heldName" };
            Hashtable PlaceHolderData = new Hashtable();
            Exception ex = new InvalidOperationException("service failed");
            string[] lines = Profile(() =>
            {
                Assert.Equal(0, callOut.FillPlaceHolderValue_Start(ref PlaceHolderData, 1));
                Assert.Equal(0, callOut.FillPlaceHolderValue_End(ref PlaceHolderData, 1));
                Assert.Equal(0, callOut.FillPlaceHolderValue_Errhdlr(ref PlaceHolderData, 1, ref ex));
            });
            AssertStartedLines(lines, 3, "heldName");
        }
    }
}
