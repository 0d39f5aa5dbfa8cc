// Stand-in for ISDNCOMPONENTPRJLib, the interop of the client application's own type library,
// which is not available here: only the event interface that TapiCallerID calls.
namespace ISDNCOMPONENTPRJLib
{
    /// <summary>
    /// Implemented by the client to be told of each incoming call.
    /// </summary>
    public interface ISDNEvents
    {
        void IncomingCall(int Line, string CallerNumber, int CallerType, string CallerName, string CalledNumber);
    }
}
