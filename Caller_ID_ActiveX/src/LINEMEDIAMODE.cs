/*
 * Media modes passed to LineOpen, each a distinct power of two, so several can be combined with
 * bitwise OR into one argument.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [Guid("67FD1FB3-E01B-4AA3-A1D8-06E527B34543")]
    public enum LINEMEDIAMODE
    {
        /// <summary>
        /// No member has the value 1; the lowest defined bit is 2.
        /// </summary>
        LINEMEDIAMODE_UNKNOWN = 2,
        LINEMEDIAMODE_INTERACTIVEVOICE = 4,
        LINEMEDIAMODE_AUTOMATEDVOICE = 8,
        LINEMEDIAMODE_DATAMODEM = 16,
        LINEMEDIAMODE_G3FAX = 32,
        LINEMEDIAMODE_TDD = 64,
        LINEMEDIAMODE_G4FAX = 128,
        LINEMEDIAMODE_DIGITALDATA = 256,
        LINEMEDIAMODE_TELETEX = 512,
        LINEMEDIAMODE_VIDEOTEX = 1024,
        LINEMEDIAMODE_TELEX = 2048,
        LINEMEDIAMODE_MIXED = 4096,
        LINEMEDIAMODE_ADSI = 8192
    }
}
