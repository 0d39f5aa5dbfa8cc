// Stand-in for TAPI3Lib, the interop of Windows' TAPI 3, which Linux does not have. It holds
// only the members that TapiCallerID calls, under their TAPI 3 names and shapes. Its addresses
// are the stand-in telephone lines (Stubs.TelephoneLines); a call rung on a line whose address
// is registered for call notifications raises TE_CALLNOTIFICATION, if EventFilter lets it through.
using System;
using System.Collections;
using Stubs;

namespace TAPI3Lib
{
    public enum TAPI_EVENT
    {
        TE_CALLNOTIFICATION = 0x4
    }

    public enum CALLINFO_STRING
    {
        CIS_CALLERIDNUMBER = 1,
        CIS_CALLEDIDNUMBER = 3
    }

    public delegate void ITTAPIEventNotification_EventEventHandler(TAPI_EVENT TapiEvent, object pEvent);

    public interface ITCollection : IEnumerable
    {
    }

    public interface ITAddress
    {
    }

    public interface ITMediaSupport
    {
        int MediaTypes { get; }
    }

    public interface ITCallInfo
    {
        string get_CallInfoString(CALLINFO_STRING CallInfoString);
    }

    public interface ITCallNotificationEvent
    {
        ITCallInfo Call { get; }
    }

    /// <summary>
    /// The TAPI object: after Initialize, one address a stand-in telephone line.
    /// </summary>
    public class TAPIClass
    {
        private ArrayList addresses;
        private Hashtable registered = new Hashtable();

        public event ITTAPIEventNotification_EventEventHandler ITTAPIEventNotification_Event_Event;

        public int EventFilter { get; set; }

        public void Initialize()
        {
            addresses = new ArrayList();
            foreach (string Name in TelephoneLines.Names)
                addresses.Add(new Address(Name));
            TelephoneLines.Rung += Line_Rung;
        }

        public object Addresses
        {
            get { return new Collection(addresses); }
        }

        public int RegisterCallNotifications(ITAddress pAddress, bool fMonitor, bool fOwner, int lMediaTypes, int lCallbackInstance)
        {
            if (!fMonitor && !fOwner)
                throw new ArgumentException("neither monitor nor owner");
            if ((lMediaTypes & ((ITMediaSupport)pAddress).MediaTypes) == 0)
                throw new ArgumentException("media type not supported");
            registered[((Address)pAddress).Name] = lCallbackInstance;
            // Returns how many addresses are registered, and registering the same address again
            // overwrites its entry, so the number does not grow. TAPI 3 instead returns a separate
            // registration handle for each call, for use with UnregisterNotifications.
            return registered.Count;
        }

        private void Line_Rung(string Line, string CallerNumber, string CalledNumber)
        {
            ITTAPIEventNotification_EventEventHandler handler = ITTAPIEventNotification_Event_Event;
            if (handler != null && registered.ContainsKey(Line) && (EventFilter & (int)TAPI_EVENT.TE_CALLNOTIFICATION) != 0)
                handler(TAPI_EVENT.TE_CALLNOTIFICATION, new CallNotificationEvent(new CallInfo(CallerNumber, CalledNumber)));
        }

        private class Collection : ITCollection
        {
            private ArrayList items;
            public Collection(ArrayList Items) { items = Items; }
            public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        }

        private class Address : ITAddress, ITMediaSupport
        {
            private string name;
            public Address(string Name) { name = Name; }
            public string Name { get { return name; } }
            // TAPIMEDIATYPE_AUDIO: the lines carry voice calls.
            public int MediaTypes { get { return 0x8; } }
        }

        private class CallInfo : ITCallInfo
        {
            private string callerNumber;
            private string calledNumber;
            public CallInfo(string CallerNumber, string CalledNumber) { callerNumber = CallerNumber; calledNumber = CalledNumber; }

            public string get_CallInfoString(CALLINFO_STRING CallInfoString)
            {
                switch (CallInfoString)
                {
                    case CALLINFO_STRING.CIS_CALLERIDNUMBER: return callerNumber;
                    case CALLINFO_STRING.CIS_CALLEDIDNUMBER: return calledNumber;
                    default: throw new ArgumentException("not known on this call");
                }
            }
        }

        private class CallNotificationEvent : ITCallNotificationEvent
        {
            private ITCallInfo call;
            public CallNotificationEvent(ITCallInfo Call) { call = Call; }
            public ITCallInfo Call { get { return call; } }
        }
    }
}
