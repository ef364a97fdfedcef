// Stand-in for Ramco's platform type com.ramco.vw.tp.CUtil, written from what CPD calls.
// Ramco's service runtime is not rebuilt here: the profiler log is standard output.
using System;

namespace com.ramco.vw.tp
{
    public class CUtil
    {
        // The name of the service being run; the runtime sets it.
        public string szServiceName;

        // Writes the message as one line to the profiler log.
        public void WriteProfiler(string szMessage)
        {
            Console.WriteLine(szMessage);
        }
    }
}
