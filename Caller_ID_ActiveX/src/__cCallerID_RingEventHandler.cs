/*
 * Handler for Ring, taking the ring number; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{



    [ComVisible(false)]
    public delegate void __cCallerID_RingEventHandler([In] int RingNumber);
}
