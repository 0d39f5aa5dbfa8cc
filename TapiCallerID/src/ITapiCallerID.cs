/*
 * Declares the COM-visible interface holding an event consumer, and a delegate carrying a caller
 * number.
 */
using System.Runtime.InteropServices;
namespace TapiCallerID
{
    [ComVisible(true), GuidAttribute("5E6D9E69-596A-4736-8463-E1629551841B")]
    public interface ITapiCallerID
    {
        object EventConsumer { get; set; }
    }

    public delegate void CallerIDHandle(string CallerNumber);
}
