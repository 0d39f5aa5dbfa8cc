/*
 * Selects whether an operation targets a line, an address or a call, as single-bit values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [Guid("FD0EB925-2DB1-45FD-831B-CD9B0DAD2748")]
    public enum LINECALLSELECT
    {
        LINECALLSELECT_LINE = 1,
        LINECALLSELECT_ADDRESS = 2,
        LINECALLSELECT_CALL = 4
    }
}
