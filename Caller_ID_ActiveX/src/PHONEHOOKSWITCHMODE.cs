/*
 * Hookswitch modes as single-bit values; UNKNOWN takes the highest bit, 16, apart from the
 * on-hook, microphone and speaker states.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Caller_ID_ActiveX
{
    [Guid("7CE635B6-D9CC-4043-8002-11E806CD41FF")]
    public enum PHONEHOOKSWITCHMODE
    {
        PHONEHOOKSWITCHMODE_ONHOOK = 1,
        PHONEHOOKSWITCHMODE_MIC = 2,
        PHONEHOOKSWITCHMODE_SPEAKER = 4,
        PHONEHOOKSWITCHMODE_MICSPEAKER = 8,
        PHONEHOOKSWITCHMODE_UNKNOWN = 16
    }
}
