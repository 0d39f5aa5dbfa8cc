/*
 * Carries line device capabilities passed in and out of LineGetDevDetails, laid out sequentially
 * with 4-byte packing so the unmanaged side sees the fields in declaration order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("403CF743-BDEB-4448-BEB8-826559D3A9A3")]
    public struct LineDevCap
    {
        public short MediaUnknown;
        public short MediaInteractivevoice;
        public short MediaAutomatedvoice;
        public short MediaDatamodem;
        public short MediaG3fax;
        public short TapiCapability;
        /// <summary>
        /// Marshalled as a COM BSTR, which carries its own length.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)] public string DeviceName;
        public int MaxRate;
        public short Voice;
        public short MonitorDigits;
        public short GenerateDigits;
    }
}
