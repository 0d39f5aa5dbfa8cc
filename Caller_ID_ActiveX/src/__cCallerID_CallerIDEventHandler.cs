/*
 * Handler for the CallerID notification, receiving the caller's name and number; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{



    [ComVisible(false)]
    public delegate void __cCallerID_CallerIDEventHandler([In][MarshalAs(UnmanagedType.BStr)] string CallerName,[In][MarshalAs(UnmanagedType.BStr)] string CallerNumber);
}
