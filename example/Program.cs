using System;
using ISDNCOMPONENTPRJLib;
using Microsoft.Win32;
using Stubs;

namespace Example
{
    /// <summary>
    /// A client of TapiCallerID: it prints each incoming call. Its argument, if any, is the
    /// device name it stores as its TapiDeviceName setting. Each input line "line;caller;called"
    /// rings that call on the stand-in telephone lines.
    /// </summary>
    class Program : ISDNEvents
    {
        public void IncomingCall(int Line, string CallerNumber, int CallerType, string CallerName, string CalledNumber)
        {
            Console.WriteLine("IncomingCall from {0} to {1}", CallerNumber, CalledNumber);
        }

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                RegistryKey Settings = Registry.CurrentUser.CreateSubKey("Software\\ValneLio\\Commerce\\Settings");
                Settings.SetValue("TapiDeviceName", args[0]);
                Settings.Close();
            }

            TapiCallerID.TapiCallerID CallerID = new TapiCallerID.TapiCallerID();
            CallerID.EventConsumer = new Program();

            string Input;
            while ((Input = Console.ReadLine()) != null)
            {
                string[] Call = Input.Split(';');
                if (Call.Length == 3)
                    TelephoneLines.Ring(Call[0], Call[1], Call[2]);
            }
        }
    }
}
