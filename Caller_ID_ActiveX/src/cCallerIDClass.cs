/*
 * Exposes a registered COM ActiveX control to managed code as a class whose members have no
 * managed bodies: each method call is routed by the runtime through COM to the control, and each
 * event is raised when the control fires the matching member of its event source interface.
 * Callers create an instance, call its methods, and subscribe to the events to be told of call
 * activity.
 */
namespace Caller_ID_ActiveX
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes new create the COM object by its class id rather than run
    /// managed code. The source-interface string lists event interface names separated by nulls and
    /// ended by a double null. FControl marks the type library entry as a control.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FControl), ComSourceInterfaces("Caller_ID_ActiveX.__cCallerID\0\0"), Guid("105f7059-ba99-4a39-846c-381cb9ccf784")]
    public class cCallerIDClass : _cCallerID, cCallerID, __cCallerID_Event
    {
        /// <summary>
        /// All DispIds here run in sequence, and a call made through the dispatch interface is
        /// matched by this id, so each must agree with the control's type library.
        /// </summary>
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Init([In, Optional, MarshalAs(UnmanagedType.BStr)] string sKey);
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DeInit();
        /// <summary>
        /// ErrorNumber goes by reference as a VARIANT, so the control can read the caller's object
        /// and also replace it; the text comes back as a BSTR.
        /// </summary>
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTapiStrError([In, Out, MarshalAs(UnmanagedType.Struct)] ref object ErrorNumber);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCountryCode();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCityCode();
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int NumOfLines();
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object LineInitialize();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        public virtual extern int LineDrop();
        [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LineAnswer();
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LineOpen([In] LINECALLPRIVILEGE CallPrivilege, [In] LINEMEDIAMODE MediaMode);
        [DispId(0x60030016), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LineShutdown();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030017)]
        public virtual extern int LineClose();
        [DispId(0x60030018), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LineTranslateDialog();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030019)]
        public virtual extern int LineConfigDialog([MarshalAs(UnmanagedType.BStr), In] string LineIndex);
        /// <summary>
        /// DeviceType is marshalled in and out, so fields the control fills are copied back into
        /// the caller's struct.
        /// </summary>
        [DispId(0x6003001a), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LineGetDevDetails([In, Out] ref LineDevCap DeviceType);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003001b)]
        public virtual extern bool IsLineOpen();
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LineIsConnected();
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LineSetCallPrivilege([In] LINECALLPRIVILEGE CallPrivilege);
        /// <summary>
        /// Handlers attach through the control's connection point for the __cCallerID source
        /// interface and run only when the control fires that event.
        /// </summary>
        public virtual extern event __cCallerID_ProcNumberEventHandler ProcNumber;
        public virtual extern event __cCallerID_IncomingCallEventHandler IncomingCall;
        public virtual extern event __cCallerID_RingEventHandler Ring;
        public virtual extern event __cCallerID_ConnectedEventHandler Connected;
        public virtual extern event __cCallerID_CallerIDEventHandler CallerID;
        public virtual extern event __cCallerID_DisconnectedEventHandler Disconnected;
        public virtual extern event __cCallerID_IdleEventHandler Idle;
    }
}
