/*
 * Call privilege levels passed to LineOpen and LineSetCallPrivilege; each value is a distinct bit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [Guid("4049208A-20DB-49C9-B117-8FB5DBC3BD21")]
    public enum LINECALLPRIVILEGE
    {
        LINECALLPRIVILEGE_NONE = 1,
        LINECALLPRIVILEGE_MONITOR = 2,
        LINECALLPRIVILEGE_OWNER = 4
    }
}
