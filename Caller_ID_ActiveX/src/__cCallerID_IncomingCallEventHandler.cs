/*
 * Parameterless handler for the IncomingCall notification, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{



    [ComVisible(false)]
    public delegate void __cCallerID_IncomingCallEventHandler();
}
