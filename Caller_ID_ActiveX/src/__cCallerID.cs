/*
 * Declares an IDispatch-only COM interface of seven call-progress notifications: an incoming call,
 * each ring with its number, the caller's name and number, connection, disconnection, idle, and a
 * procedure and result number pair. Callers reach the members through IDispatch by the DispId
 * values 1 to 7, so these IDs, not the order or names of the methods, must match the type library.
 * __cCallerID_SinkHelper implements this interface and forwards each notification to a delegate.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace Caller_ID_ActiveX
{

    [Guid("82E3DBFF-D636-42FE-A57C-4A9A9205A601")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(4240)]
    public interface __cCallerID
    {
        /// <summary>
        /// PreserveSig keeps each void signature exactly as written, with no HRESULT-to-exception
        /// translation wrapped around it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(1)]
        void ProcNumber([In] int ProcNumber, [In] int ResultNumber);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(2)]
        void IncomingCall();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(3)]
        void Ring([In] int RingNumber);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(4)]
        void Connected();
        /// <summary>
        /// The caller's name and number both arrive as BSTRs, and either one may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(5)]
        void CallerID([In][MarshalAs(UnmanagedType.BStr)] string CallerName, [In][MarshalAs(UnmanagedType.BStr)] string CallerNumber);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(6)]
        void Disconnected();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [DispId(7)]
        void Idle();
    }

}
