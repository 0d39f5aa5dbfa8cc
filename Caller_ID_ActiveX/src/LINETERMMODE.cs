/*
 * Terminal modes as single-bit values from 1 to 128, so a set of modes fits in one byte-sized mask
 * combined with bitwise OR.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [Guid("B90B11B2-808C-4268-B5FB-CF55D7E18F29")]
    public enum LINETERMMODE
    {
        LINETERMMODE_BUTTONS = 1,
        LINETERMMODE_LAMPS = 2,
        LINETERMMODE_DISPLAY = 4,
        LINETERMMODE_RINGER = 8,
        LINETERMMODE_HOOKSWITCH = 16,
        LINETERMMODE_MEDIATOLINE = 32,
        LINETERMMODE_MEDIAFROMLINE = 64,
        LINETERMMODE_MEDIABIDIRECT = 128
    }
}
