using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    /// <summary>
    /// The control's coclass interface: _cCallerID's members and the events of __cCallerID.
    /// new cCallerID() creates cCallerIDClass.
    /// </summary>
    [Guid("12DDB8F7-0851-4199-AF95-15138FBA0865")]
    [CoClass(typeof(cCallerIDClass))]
    [ComImport]
    public interface cCallerID : _cCallerID, __cCallerID_Event
    {
    }
}
