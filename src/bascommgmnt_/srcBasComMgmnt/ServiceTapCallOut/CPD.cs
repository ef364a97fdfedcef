/*
 * Callbacks that the service framework reaches through IServiceCallOut at set points of a service
 * call: start, end, error handling, after the BOD is unpacked, before and after the process step,
 * and after pre-processing. They also cover the start, end and error points of GetBOD and
 * BuildOutSegments, and of workflow placeholder filling. Each int hook follows one pattern: an
 * optional timestamped profiler line through the inherited WriteProfiler, then a try block that
 * returns 0, and a catch that logs the exception message and returns 999. The void hooks have
 * empty try blocks and only log in their catch. The class declares no fields of its own, so
 * nothing shown links one hook call to the next.
 */
using System;
using System.Collections;
using com.ramco.vw.tp;
using Plf.Ramco.AppCallout.Interface;

namespace bascommgmnt_
{
    /// <summary>
    /// Inheriting CUtil is what gives every hook here access to WriteProfiler, and implementing
    /// IServiceCallOut fixes the exact signatures below, so renaming a method or changing a
    /// parameter breaks the interface contract.
    /// </summary>
    public class CPD : CUtil, IServiceCallOut
    {


        // This method get called while calling the service (Service_Start)
        #region For the Tap Service Objects

        #region Start Interfaces
        public int ProcessService_Start(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd)
        {
            // The profiler line is written before the try, so if WriteProfiler throws, the
            // exception reaches the caller instead of becoming 999 in the catch; for a service
            // named OrderSave the line reads "Service -OrderSave Started at " followed by the
            // current time in the thread culture's format.
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {

                // Returning 0 marks the normal path; new logic belongs inside this try so its
                // failures are logged and reported as 999, and szOutMtd goes back to the caller
                // exactly as received because nothing assigns it.
                return 0;
            }
            catch (Exception exc)
            {
                // Only exc.Message is logged, so the stack trace and inner exceptions are dropped,
                // and the 999 return is the only failure signal the caller receives.
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }


        #endregion

        // This method get called before completing the service (Service_End)
        #region End Interfaces
        public int ProcessService_End(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd)
        {
            // The message text is identical to ProcessService_Start's, so the start and end of one
            // service show up as two lines with the same text and differ only in their timestamps.
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        // This method get called during handling the error while processing the service (Service_Errhdlr)
        #region ErrorHandle Interfaces
        public int ProcessService_Errhdlr(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd, ref Exception ex)
        {
            // ex arrives by reference, so this hook could replace the exception the caller goes on
            // to handle; as written it returns 0 and leaves ex as it came.
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        // This method get called while completing unpacking the BOD in the service (outSendSegments is unpacked to corresponding DRs) (Service_After_UnPackBOD)
        #region After_UnPackBOD Interfaces
        public int ProcessService_After_UnPackBOD(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd)
        {
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        // This method get called before calling the Process method of the service (Service_Before_ProcessPS)
        #region Before_ProcessPS Interfaces
        public int ProcessService_Before_ProcessPS(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd)
        {
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        // This method get called after calling the Process method of the service (Service_After_ProcessPS)
        #region After_ProcessPS Interfaces
        public int ProcessService_After_ProcessPS(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd)
        {
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        // This method get called after pre-processing the service (Service_After_Service_Pre_Process)
        #region After_Service_Pre_Process Interfaces
        public int ProcessService_After_Service_Pre_Process(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd)
        {
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }
        #endregion
        #endregion

        #region For the GL Service Objects

        #region GetBOD Start Interfaces
        /// <summary>
        /// The GetBOD hooks take only allSegments and write no entry line, so unlike the
        /// service-level hooks they leave a profiler trace only when their catch runs.
        /// </summary>
        public int ProcessService_GetBOD_Start(bool allSegments)
        {
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        #region GetBOD End Interfaces
        public int ProcessService_GetBOD_End(bool allSegments)
        {
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        #region GetBOD Errhdlr Interfaces
        public int ProcessService_GetBOD_Errhdlr(bool allSegments, ref Exception ex)
        {
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        #endregion

        #region BuildOutSegments Start

        /// <summary>
        /// These BuildOutSegments hooks return void and therefore carry no status code; an
        /// exception raised inside the try is logged and swallowed, and the caller carries on as if
        /// the hook had succeeded.
        /// </summary>
        public void ProcessService_BuildOutSegments_Start()
        {
            try
            {

            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
            }
        }
        #endregion

        #region BuildOutSegments End
        public void ProcessService_BuildOutSegments_End()
        {
            try
            {
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
            }
        }

        #endregion

        #region BuildOutSegments Errhdlr

        /// <summary>
        /// As with the other error hooks, ex is passed by reference but this body does not reassign
        /// it.
        /// </summary>
        public void ProcessService_BuildOutSegments_Errhdlr(ref Exception ex)
        {
            try
            {
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
            }
        }
        #endregion

        #endregion

        #region For Workflow

        /// <summary>
        /// PlaceHolderData is a Hashtable passed by reference, so a hook can add entries to it or
        /// swap it out for the workflow instance given by lInstance; this one returns 0 without
        /// touching it.
        /// </summary>
        public int FillPlaceHolderValue_Start(ref Hashtable PlaceHolderData, long lInstance)
        {

            // szServiceName is not a parameter of this method, so the logged name comes from a
            // member within the class's reach, not from anything the workflow caller passes in.
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        /// <summary>
        /// Mirrors FillPlaceHolderValue_Start, including its log text, so the two cannot be told
        /// apart in the profiler output except by timestamp.
        /// </summary>
        public int FillPlaceHolderValue_End(ref Hashtable PlaceHolderData, long lInstance)
        {

            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }
        }

        /// <summary>
        /// Adds ex by reference on top of the placeholder arguments, following the same pattern as
        /// the other error hooks: log, return 0, leave both the table and the exception unchanged.
        /// </summary>
        public int FillPlaceHolderValue_Errhdlr(ref Hashtable PlaceHolderData, long lInstance, ref Exception ex)
        {
            WriteProfiler("Service -" + szServiceName + " Started at " + DateTime.Now.ToString());
            try
            {
                return 0;
            }
            catch (Exception exc)
            {
                WriteProfiler("RvwException in ProcessService - " + exc.Message);
                return 999;
            }

        }

        #endregion


    }

}
