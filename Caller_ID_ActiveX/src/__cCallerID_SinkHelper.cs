/*
 * Receives the seven __cCallerID notifications and relays each one to the matching public delegate
 * field, so managed code subscribes just by setting those fields. A notification whose delegate is
 * null is dropped without error. Delegates run synchronously on the calling thread, so an
 * exception thrown by a handler propagates back into the caller of the sink method. The internal
 * constructor starts every delegate at null and m_dwCookie at 0, so only code in this assembly can
 * create a sink.
 */
namespace Caller_ID_ActiveX
{

    /// <summary>
    /// Basic implementation of __cCallerID that implements
    /// a multicast event callback mechanism. 
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class __cCallerID_SinkHelper : __cCallerID
    {
        /// <summary>
        /// Each delegate field is public and may hold a multicast chain; adding with += appends a
        /// handler, and invoking the field runs every handler in the order they were added.
        /// </summary>
        public __cCallerID_ProcNumberEventHandler m_ProcNumberDelegate;
        public __cCallerID_IncomingCallEventHandler m_IncomingCallDelegate;
        public __cCallerID_RingEventHandler m_RingDelegate;
        public __cCallerID_ConnectedEventHandler m_ConnectedDelegate;
        public __cCallerID_CallerIDEventHandler m_CallerIDDelegate;
        public __cCallerID_DisconnectedEventHandler m_DisconnectedDelegate;
        public __cCallerID_IdleEventHandler m_IdleDelegate;
        /// <summary>
        /// The constructor sets this to 0; no member of this class reads or changes it afterwards.
        /// </summary>
        public int m_dwCookie;
        public void ProcNumber(int ProcNumber, int ResultNumber)
        {
            // Both numbers are passed through unchanged; when no delegate is set the call simply
            // returns.
            if (m_ProcNumberDelegate != null) m_ProcNumberDelegate(ProcNumber, ResultNumber);

        }

        public void IncomingCall()
        {
            if (m_IncomingCallDelegate != null) m_IncomingCallDelegate();

        }

        public void Ring(int RingNumber)
        {
            // The ring number is forwarded exactly as it was received, with no counting or
            // checking done here.
            if (m_RingDelegate != null) m_RingDelegate(RingNumber);

        }

        public void Connected()
        {
            if (m_ConnectedDelegate != null) m_ConnectedDelegate();

        }

        public void CallerID(string CallerName, string CallerNumber)
        {
            // The name and number are forwarded exactly as received, including null strings.
            if (m_CallerIDDelegate != null) m_CallerIDDelegate(CallerName, CallerNumber);

        }

        public void Disconnected()
        {
            if (m_DisconnectedDelegate != null) m_DisconnectedDelegate();

        }

        public void Idle()
        {
            if (m_IdleDelegate != null) m_IdleDelegate();

        }

        /// <summary>
        /// Internal, so code outside this assembly cannot create a sink; the explicit assignments
        /// match the field defaults and make the starting state plain.
        /// </summary>
        internal __cCallerID_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProcNumberDelegate = null;
            m_IncomingCallDelegate = null;
            m_RingDelegate = null;
            m_ConnectedDelegate = null;
            m_CallerIDDelegate = null;
            m_DisconnectedDelegate = null;
            m_IdleDelegate = null;
        }

    }
}
