// Launcher for the SF-21 stand-in: starts SF21's menu with MyDevice pointed at the stand-in
// device list, so that transfer and run reach StandInHidDevice and print what they send.
using System;
using System.Windows.Forms;
using SF21;

namespace StandInDevice
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MyDevice.DeviceList = new StandInDeviceList();
            Application.Run(new SF21.Menu());
        }
    }
}
