// Stand-in for the telephone lines that TAPI 3 and the Caller ID hardware control watch.
// There are no lines or exchange here: the line names come from the environment variable
// TAPI_LINES (names separated by ';'), and Ring rings one call on them.
using System;

namespace Stubs
{
    public delegate void RingHandler(string Line, string CallerNumber, string CalledNumber);

    public static class TelephoneLines
    {
        /// <summary>
        /// Raised for each call rung; the stand-ins pass it on for the lines they watch.
        /// </summary>
        public static event RingHandler Rung;

        /// <summary>
        /// The line names, in the order TAPI_LINES gives them.
        /// </summary>
        public static string[] Names
        {
            get
            {
                string lines = Environment.GetEnvironmentVariable("TAPI_LINES") ?? "";
                return lines.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Rings a call from CallerNumber to CalledNumber on the named line; a line that
        /// TAPI_LINES does not name rings nowhere.
        /// </summary>
        public static void Ring(string Line, string CallerNumber, string CalledNumber)
        {
            RingHandler handler = Rung;
            if (handler != null && Array.IndexOf(Names, Line) >= 0)
                handler(Line, CallerNumber, CalledNumber);
        }
    }
}
