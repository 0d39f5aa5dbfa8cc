using System;
using System.Collections.Generic;
using ISDNCOMPONENTPRJLib;
using Microsoft.Win32;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    class Consumer : ISDNEvents
    {
        public readonly List<string> Calls = new List<string>();

        public void IncomingCall(int Line, string CallerNumber, int CallerType, string CallerName, string CalledNumber)
        {
            // Records each call as Line|CallerNumber|CallerType|CallerName|CalledNumber; a null
            // string joins in as empty.
            Calls.Add(Line + "|" + CallerNumber + "|" + CallerType + "|" + CallerName + "|" + CalledNumber);
        }
    }

    /// <summary>
    /// TapiCallerID as a client uses it, on two stand-in telephone lines. Each test sets the
    /// registry keys it needs and deletes them after.
    /// </summary>
    public class TapiCallerIDTests : IDisposable
    {
        /// <summary>
        /// The tests that create this key expect calls to come through the hardware control rather
        /// than through TAPI 3.
        /// </summary>
        const string ControlKey = @"CLSID\{105F7059-BA99-4A39-846C-381CB9CCF784}";
        const string SettingsKey = @"Software\ValneLio\Commerce\Settings";

        public TapiCallerIDTests()
        {
            Environment.SetEnvironmentVariable("TAPI_LINES", "Line 1;Line 2");
            // Deletes keys left over from an earlier test; DeleteSubKeyTree with false does not
            // throw when a key is missing.
            Dispose();
        }

        public void Dispose()
        {
            Registry.ClassesRoot.DeleteSubKeyTree(ControlKey, false);
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
        }

        static void UseHardwareControl(string deviceName)
        {
            Registry.ClassesRoot.CreateSubKey(ControlKey).Close();
            RegistryKey settings = Registry.CurrentUser.CreateSubKey(SettingsKey);
            // With null, TapiDeviceName is not written at all.
            if (deviceName != null)
                settings.SetValue("TapiDeviceName", deviceName);
            settings.Close();
        }

        [Fact]
        public void Tapi3CallsReachTheConsumer()
        {
            Consumer consumer = new Consumer();
            new TapiCallerID.TapiCallerID().EventConsumer = consumer;

            TelephoneLines.Ring("Line 1", "5551234", "5559876");

            // With no control key, the call takes the TAPI 3 path. Line and caller type arrive as
            // 0, the caller name is empty and the called number is passed on.
            Assert.Equal(new[] { "0|5551234|0||5559876" }, consumer.Calls);
        }

        [Fact]
        public void HardwareControlCallsOnTheNamedLineReachTheConsumer()
        {
            UseHardwareControl("Line 2");
            Consumer consumer = new Consumer();
            new TapiCallerID.TapiCallerID().EventConsumer = consumer;

            TelephoneLines.Ring("Line 2", "5551234", "5559876");
            TelephoneLines.Ring("Line 1", "5554321", "5556789");

            Assert.Equal(new[] { "0|5551234|0||" }, consumer.Calls);
        }

        [Fact]
        public void HardwareControlWithNoDeviceNameReachesNobody()
        {
            UseHardwareControl(null);
            Consumer consumer = new Consumer();
            new TapiCallerID.TapiCallerID().EventConsumer = consumer;

            TelephoneLines.Ring("Line 1", "5551234", "5559876");
            TelephoneLines.Ring("Line 2", "5551234", "5559876");

            // With no device name, no call on either line reaches the consumer.
            Assert.Empty(consumer.Calls);
        }

        [Fact]
        public void AConsumerThatIsNotISDNEventsIsNullAndCallsAreDropped()
        {
            UseHardwareControl("Line 2");
            TapiCallerID.TapiCallerID callerId = new TapiCallerID.TapiCallerID();
            callerId.EventConsumer = new object();

            TelephoneLines.Ring("Line 2", "5551234", "5559876");

            Assert.Null(callerId.EventConsumer);
        }
    }
}
