/*
 * Hosts the caller-ID ActiveX control on a nearly invisible borderless form, opens a TAPI line
 * picked by a device name read from the current user's registry, and re-raises each control
 * caller-ID event as this form's CallerID event with only the caller number. All setup runs in the
 * Load handler, so no event can fire until the form loads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AxCaller_ID_ActiveX;
using Caller_ID_ActiveX;
using Microsoft.Win32;

namespace TapiCallerID
{
    public partial class CallerIDActXHost : Form
    {
        public event CallerIDHandle CallerID;
        public CallerIDActXHost()
        {
            InitializeComponent();
        }

        private void CallerIDActXHost_Load(object sender, EventArgs e)
        {
            this.axcCallerID1.Init("YOUR-CALLERID-LICENSE-KEY");
            string DeviceName = "";
            // A missing key or empty TapiDeviceName value ends loading before the handler is
            // attached, so CallerID never fires.
            RegistryKey RegKey = Registry.CurrentUser.OpenSubKey("Software\\ValneLio\\Commerce\\Settings");
            if (RegKey == null)
                return;
 
            DeviceName=RegKey.GetValue("TapiDeviceName") as string;
            RegKey.Close();
            if (string.IsNullOrEmpty(DeviceName))
                return;


            LineDevCap DeviceCap = new LineDevCap();
            this.axcCallerID1.LineInitialize();
            for (int i = 0; i != this.axcCallerID1.NumOfLines() ; i++)
            {
                this.axcCallerID1.LineGetDevDetails(ref DeviceCap);
                //Open the specified line
                if (DeviceCap.DeviceName == DeviceName)
                {
                    this.axcCallerID1.LineOpen(LINECALLPRIVILEGE.LINECALLPRIVILEGE_OWNER, LINEMEDIAMODE.LINEMEDIAMODE_DATAMODEM);
                    break;
                }
            }


            this.axcCallerID1.CallerID += new AxCaller_ID_ActiveX.__cCallerID_CallerIDEventHandler(axcCallerID1_CallerID);
        }


        void axcCallerID1_CallerID(object sender, __cCallerID_CallerIDEvent e)
        {
            if (CallerID != null)
                CallerID(e.callerNumber);
        }



    }
}
