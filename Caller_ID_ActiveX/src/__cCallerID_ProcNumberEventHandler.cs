/*
 * Handler for ProcNumber, taking a procedure number and a result number; hidden from COM.
 */
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{



    [ComVisible(false)]
    public delegate void __cCallerID_ProcNumberEventHandler([In] int ProcNumber,[In] int ResultNumber);
}
