// Stand-in for Ramco's platform interface Plf.Ramco.AppCallout.Interface.IServiceCallOut,
// through which Ramco's service runtime calls a service callout; written from CPD's methods.
using System;
using System.Collections;

namespace Plf.Ramco.AppCallout.Interface
{
    public interface IServiceCallOut
    {
        int ProcessService_Start(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd);
        int ProcessService_End(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd);
        int ProcessService_Errhdlr(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd, ref Exception ex);
        int ProcessService_After_UnPackBOD(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd);
        int ProcessService_Before_ProcessPS(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd);
        int ProcessService_After_ProcessPS(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd);
        int ProcessService_After_Service_Pre_Process(string szServiceName, string szInMtd, string szSessionToken, ref string szOutMtd);

        int ProcessService_GetBOD_Start(bool allSegments);
        int ProcessService_GetBOD_End(bool allSegments);
        int ProcessService_GetBOD_Errhdlr(bool allSegments, ref Exception ex);
        void ProcessService_BuildOutSegments_Start();
        void ProcessService_BuildOutSegments_End();
        void ProcessService_BuildOutSegments_Errhdlr(ref Exception ex);

        int FillPlaceHolderValue_Start(ref Hashtable PlaceHolderData, long lInstance);
        int FillPlaceHolderValue_End(ref Hashtable PlaceHolderData, long lInstance);
        int FillPlaceHolderValue_Errhdlr(ref Hashtable PlaceHolderData, long lInstance, ref Exception ex);
    }
}
