using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    /// <summary>
    /// The .NET events of __cCallerID. The runtime creates __cCallerID_EventProvider for the COM
    /// object when a handler is first added.
    /// </summary>
    [ComEventInterface(typeof(__cCallerID), typeof(__cCallerID_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __cCallerID_Event
    {
        event __cCallerID_ProcNumberEventHandler ProcNumber;
        event __cCallerID_IncomingCallEventHandler IncomingCall;
        event __cCallerID_RingEventHandler Ring;
        event __cCallerID_ConnectedEventHandler Connected;
        event __cCallerID_CallerIDEventHandler CallerID;
        event __cCallerID_DisconnectedEventHandler Disconnected;
        event __cCallerID_IdleEventHandler Idle;
    }
}
