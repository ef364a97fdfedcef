// Stands in for Ramco's service runtime, which is not rebuilt here: it loads the CPD callout,
// runs one service through IServiceCallOut and prints what each callout returned.
// Usage: dotnet run --project example -- NAME IN-MTD
using System;
using System.Collections;
using bascommgmnt_;
using Plf.Ramco.AppCallout.Interface;

namespace example
{
    public static class Program
    {
        /// <summary>
        /// Prints the callout name and its integer result as one line, e.g. "ProcessService_Start
        /// returned 0".
        /// </summary>
        private static void Report(string szCallOut, int iReturn)
        {
            Console.WriteLine(szCallOut + " returned " + iReturn);
        }

        public static int Main(string[] args)
        {
            // With no service name it prints usage to standard error and exits with 2. The in-MTD
            // argument is optional.
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: example NAME [IN-MTD]");
                return 2;
            }
            string szServiceName = args[0];
            // A missing in-MTD becomes the empty string, which sends the run down the
            // error-handler path further on.
            string szInMtd = args.Length > 1 ? args[1] : "";
            string szSessionToken = "example-session";
            // One out-MTD variable is passed by ref to every service-level callout, so whatever
            // one callout assigns to it is what the next one receives.
            string szOutMtd = "";
            Hashtable PlaceHolderData = new Hashtable();
            PlaceHolderData["ServiceName"] = szServiceName;
            long lInstance = 1001;

            // The service name is given to CPD here and also as the first argument of each
            // service-level callout; the other callouts take no name.
            IServiceCallOut callOut = new CPD { szServiceName = szServiceName };

            // The four pre-process callouts run before the process step whatever the in-MTD is.
            // Their results are only printed, never checked.
            Report("ProcessService_Start", callOut.ProcessService_Start(szServiceName, szInMtd, szSessionToken, ref szOutMtd));
            Report("ProcessService_After_Service_Pre_Process", callOut.ProcessService_After_Service_Pre_Process(szServiceName, szInMtd, szSessionToken, ref szOutMtd));
            Report("ProcessService_After_UnPackBOD", callOut.ProcessService_After_UnPackBOD(szServiceName, szInMtd, szSessionToken, ref szOutMtd));
            Report("ProcessService_Before_ProcessPS", callOut.ProcessService_Before_ProcessPS(szServiceName, szInMtd, szSessionToken, ref szOutMtd));
            // With an empty in-MTD the exception goes to the four error-handler callouts, each
            // given the same exception by ref. Main then returns 0 without calling any of the
            // callouts after this block.
            try
            {
                // The service's own process step: it fails when there is no in-MTD to process.
                if (szInMtd.Length == 0)
                {
                    throw new InvalidOperationException("Service -" + szServiceName + " has no in-MTD to process");
                }
            }
            catch (Exception ex)
            {
                Report("ProcessService_Errhdlr", callOut.ProcessService_Errhdlr(szServiceName, szInMtd, szSessionToken, ref szOutMtd, ref ex));
                Report("ProcessService_GetBOD_Errhdlr", callOut.ProcessService_GetBOD_Errhdlr(true, ref ex));
                // BuildOutSegments callouts return void, so a fixed line is printed in place of a
                // result.
                callOut.ProcessService_BuildOutSegments_Errhdlr(ref ex);
                Console.WriteLine("ProcessService_BuildOutSegments_Errhdlr returned");
                Report("FillPlaceHolderValue_Errhdlr", callOut.FillPlaceHolderValue_Errhdlr(ref PlaceHolderData, lInstance, ref ex));
                return 0;
            }
            // This is reached only with a non-empty in-MTD. ProcessService_End comes last.
            Report("ProcessService_After_ProcessPS", callOut.ProcessService_After_ProcessPS(szServiceName, szInMtd, szSessionToken, ref szOutMtd));
            Report("ProcessService_GetBOD_Start", callOut.ProcessService_GetBOD_Start(true));
            callOut.ProcessService_BuildOutSegments_Start();
            Console.WriteLine("ProcessService_BuildOutSegments_Start returned");
            callOut.ProcessService_BuildOutSegments_End();
            Console.WriteLine("ProcessService_BuildOutSegments_End returned");
            Report("ProcessService_GetBOD_End", callOut.ProcessService_GetBOD_End(true));
            Report("FillPlaceHolderValue_Start", callOut.FillPlaceHolderValue_Start(ref PlaceHolderData, lInstance));
            Report("FillPlaceHolderValue_End", callOut.FillPlaceHolderValue_End(ref PlaceHolderData, lInstance));
            Report("ProcessService_End", callOut.ProcessService_End(szServiceName, szInMtd, szSessionToken, ref szOutMtd));
            return 0;
        }
    }
}
