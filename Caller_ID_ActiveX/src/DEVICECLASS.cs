/*
 * Lists device classes as integer codes, exposed to COM under a fixed GUID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [Guid("69748987-41E3-4EC6-B36F-1EF23E9DDAB8")]
    public enum DEVICECLASS
    {
        WAVEIN = 1,
        WAVEOUT = 2,
        WAVEINOUT = 4,
        COMMDATA = 22
    }
}
