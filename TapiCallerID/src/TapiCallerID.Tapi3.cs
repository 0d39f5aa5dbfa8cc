using TAPI3Lib;

namespace TapiCallerID
{
    public partial class TapiCallerID
    {
        /// <summary>
        /// Sets TAPI 3 up: call notifications come through the event filter, every address is
        /// monitored for calls of the media types it supports, and each notification reaches
        /// tobj_ITTAPIEventNotification_Event_Event.
        /// </summary>
        private void Initializetapi3()
        {
            tobj = new TAPIClass();
            tobj.Initialize();
            tobj.EventFilter = (int)TAPI_EVENT.TE_CALLNOTIFICATION;
            foreach (ITAddress Address in (ITCollection)tobj.Addresses)
            {
                tobj.RegisterCallNotifications(Address, true, false, ((ITMediaSupport)Address).MediaTypes, 0);
            }
            tobj.ITTAPIEventNotification_Event_Event += new ITTAPIEventNotification_EventEventHandler(tobj_ITTAPIEventNotification_Event_Event);
        }
    }
}
