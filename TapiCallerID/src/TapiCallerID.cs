/*
 * Picks a caller-ID source when constructed: if a registry CLSID key exists, it subscribes to a
 * hidden host form's CallerID event; otherwise it calls Initializetapi3. Both handlers pass the
 * number to the consumer's IncomingCall and swallow any exception. The consumer must be assigned
 * through EventConsumer before calls arrive, or numbers are dropped.
 */
using System;
using System.Runtime.InteropServices;
using TAPI3Lib;
#pragma warning disable 618

namespace TapiCallerID
{
    [ComVisible(true),Guid("749BAE6B-4A62-4816-9B73-FCB07026CD60")]
    public partial class TapiCallerID : ITapiCallerID
    {
        private TAPIClass tobj;
        private ISDNCOMPONENTPRJLib.ISDNEvents _EventConsumer;
        CallerIDActXHost CallerIDActXHost = new CallerIDActXHost();

        public TapiCallerID()
        {
            // Only the key's presence selects the hardware path; nothing in it is read.
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"CLSID\{105F7059-BA99-4A39-846C-381CB9CCF784}");
            if (Key != null)
            {
                //Use CallerID Hardware 
                CallerIDActXHost.CallerID += new CallerIDHandle(CallerIDActXHost_CallerID);
                // The host is shown and then hidden, so it never stays visible to the user.
                CallerIDActXHost.Show();
                CallerIDActXHost.Visible = false;
                Key.Close();
            }
            else
            {
                // Use TAPI3 connector
                Initializetapi3();
            }
        }

        void CallerIDActXHost_CallerID(string CallerNumber)
        {
            try
            {
                // If no consumer has been set, this throws and the catch drops the number.
                _EventConsumer.IncomingCall(0, CallerNumber, 0, "", "");
            }
            catch (Exception)
            {
            }
        }

        void tobj_ITTAPIEventNotification_Event_Event(TAPI3Lib.TAPI_EVENT TapiEvent, object eobj)
        {
            if (TapiEvent == TAPI_EVENT.TE_CALLNOTIFICATION)
            {
                try
                {
                    if (_EventConsumer != null)
                    {
                        string sFrom = "";
                        string sTo = "";
                        // The inner catch still lets IncomingCall fire. If the caller lookup
                        // fails, both strings stay empty. If only the called lookup fails, sFrom
                        // is kept and sTo stays empty.
                        try
                        {
                            sFrom = (eobj as ITCallNotificationEvent).Call.get_CallInfoString(CALLINFO_STRING.CIS_CALLERIDNUMBER);
                            sTo = (eobj as ITCallNotificationEvent).Call.get_CallInfoString(CALLINFO_STRING.CIS_CALLEDIDNUMBER);
                        }
                        catch (Exception)
                        {
                        }
                        _EventConsumer.IncomingCall(0, sFrom, 0, "", sTo);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public object EventConsumer
        {
            set
            {
                // Anything that does not implement ISDNEvents becomes null, which disables
                // notifications.
                _EventConsumer = value as ISDNCOMPONENTPRJLib.ISDNEvents;
            }

            get
            {
                return _EventConsumer;
            }
        }
    }
}
