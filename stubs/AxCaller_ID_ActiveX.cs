// Stand-in for AxCaller_ID_ActiveX, what aximp makes from the Caller ID hardware control, which
// is not available here (and Mono's AxHost hosts no ActiveX control). It is the control as the
// form hosts it, with only the members that the form calls; its lines are the stand-in telephone
// lines (Stubs.TelephoneLines). It accepts no licence key: Init always answers with an error.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Caller_ID_ActiveX;
using Stubs;

namespace AxCaller_ID_ActiveX
{
    public delegate void __cCallerID_CallerIDEventHandler(object sender, __cCallerID_CallerIDEvent e);

    public class __cCallerID_CallerIDEvent
    {
        public string callerName;
        public string callerNumber;

        public __cCallerID_CallerIDEvent(string callerName, string callerNumber)
        {
            this.callerName = callerName;
            this.callerNumber = callerNumber;
        }
    }

    public class AxcCallerID : Control, ISupportInitialize
    {
        // The lines as LineInitialize found them, the index of the next one LineGetDevDetails
        // describes, and the line LineOpen opened.
        private string[] lines = new string[0];
        private int nextLine;
        private string openLine;

        public event __cCallerID_CallerIDEventHandler CallerID;

        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public int Init(string sKey)
        {
            return -1;
        }

        public object LineInitialize()
        {
            lines = TelephoneLines.Names;
            nextLine = 0;
            return 0;
        }

        public int NumOfLines()
        {
            return lines.Length;
        }

        /// <summary>
        /// Describes the next line; -1 once every line has been described.
        /// </summary>
        public int LineGetDevDetails(ref LineDevCap DeviceType)
        {
            if (nextLine >= lines.Length)
                return -1;
            DeviceType.DeviceName = lines[nextLine++];
            return 0;
        }

        /// <summary>
        /// Opens the line that LineGetDevDetails last described; -1 if none was.
        /// </summary>
        public int LineOpen(LINECALLPRIVILEGE CallPrivilege, LINEMEDIAMODE MediaMode)
        {
            if (nextLine == 0)
                return -1;
            if (openLine == null)
                TelephoneLines.Rung += Line_Rung;
            openLine = lines[nextLine - 1];
            return 0;
        }

        private void Line_Rung(string Line, string CallerNumber, string CalledNumber)
        {
            __cCallerID_CallerIDEventHandler handler = CallerID;
            if (handler != null && Line == openLine)
                handler(this, new __cCallerID_CallerIDEvent("", CallerNumber));
        }
    }
}
