/*
 * Declares the COM interface of the caller ID control. Its calls cover initialising and
 * deinitialising the control, querying country code, city code and line count, opening, answering,
 * dropping, shutting down and closing a line, showing the translate and configuration dialogs,
 * reading device details, and checking line state. Calls are bound by the consecutive DispId
 * values starting at 1610809356, so these must match the control's type library exactly. Most
 * methods return an int. GetTapiStrError turns an error number passed as a VARIANT into a string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{



    [Guid("12DDB8F7-0851-4199-AF95-15138FBA0865")]
    [ComImport]
    [TypeLibType(4304)]
    public interface _cCallerID
    {
        /// <summary>
        /// sKey is optional, so late-bound callers may omit it; when it is given, it is marshalled
        /// as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        int Init([In][Optional][MarshalAs(UnmanagedType.BStr)] String sKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        int DeInit();
        /// <summary>
        /// ErrorNumber is a by-reference VARIANT, so any boxed value can be passed and the callee
        /// may replace it before returning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTapiStrError([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref Object ErrorNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCountryCode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCityCode();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        int NumOfLines();
        /// <summary>
        /// Returns a VARIANT unboxed to object, so callers must check its runtime type before using
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Struct)]
        Object LineInitialize();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        int LineDrop();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        int LineAnswer();
        /// <summary>
        /// Both enums are marshalled as integers; the media mode may be a bitwise OR of several
        /// LINEMEDIAMODE values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        int LineOpen([In] LINECALLPRIVILEGE CallPrivilege, [In] LINEMEDIAMODE MediaMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        int LineShutdown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        int LineClose();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LineTranslateDialog();
        /// <summary>
        /// Takes the line index as a BSTR string rather than as a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        int LineConfigDialog([In][MarshalAs(UnmanagedType.BStr)] String LineIndex);
        /// <summary>
        /// The struct is passed by reference in both directions, so its fields, including the
        /// DeviceName BSTR, are written back to the caller's variable on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        int LineGetDevDetails([In] [Out] ref LineDevCap DeviceType);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        bool IsLineOpen();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        bool LineIsConnected();
        /// <summary>
        /// Takes a single LINECALLPRIVILEGE value marshalled as an integer, the same enum that
        /// LineOpen accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        int LineSetCallPrivilege([In] LINECALLPRIVILEGE CallPrivilege);
    }
}
