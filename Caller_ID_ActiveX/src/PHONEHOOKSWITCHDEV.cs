/*
 * Phone hookswitch devices as single-bit values, so handset, speaker and headset can be combined
 * in one mask.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [Guid("2C8FDF7D-DF5F-4C77-95D0-06C6BB3CD48F")]
    public enum PHONEHOOKSWITCHDEV
    {
        PHONEHOOKSWITCHDEV_HANDSET = 1,
        PHONEHOOKSWITCHDEV_SPEAKER = 2,
        PHONEHOOKSWITCHDEV_HEADSET = 4
    }
}
