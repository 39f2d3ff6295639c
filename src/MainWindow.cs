using System;
using System.Windows;

namespace QuickStartButton
{
    /// <summary>
    /// Holds the program's shared parts (controller, radios, batteries, menu window) and starts
    /// the program.
    /// </summary>
    public static class MainWindow
    {
        public static EC EC1;
        public static RfDevices RFD1;
        public static Battery BA1;
        public static MenuWindow MW1;
        public static bool MW1Drag;
        public static double MW1ScreenX;
        public static double MW1ScreenY;
        public static bool ChargeFlag;

        [STAThread]
        static void Main()
        {
            // The application comes first, so the window's images can be loaded from its resources.
            Application app = new Application();
            EC1 = new EC();
            new DeviceAttached().Initialize();
            BA1 = new Battery();
            BA1.Initialize();
            RFD1 = new RfDevices();
            MW1 = new MenuWindow();
            // The Enable flags must be read before the saved switches are filtered by them.
            MW1.GetRFStatus();
            RFD1.Initialize();
            MW1.Initialize();
            MW1.BtnSwitch();
            MW1.Opened = true;
            app.Run(MW1);
        }

        /// <summary>
        /// Applies the user's switches to the controller. Both WWAN modems hang on the WWAN bit.
        /// </summary>
        public static void RFDeviceControl()
        {
            if (RfDevices.SwitchAir)
            {
                RfDevices.Set(0x00);
            }
            else
            {
                RFD1.Switch(RfDevices.WLAN, RfDevices.SwitchWlan);
                RFD1.Switch(RfDevices.BLUETOOTH, RfDevices.SwitchBluetooth);
                RFD1.Switch(RfDevices.WWAN_3G, RfDevices.SwitchWwan_3G || RfDevices.SwitchGobi2000);
                RFD1.Switch(RfDevices.GPS, RfDevices.SwitchGps);
            }
        }

        public static String GetRegStr(String name)
        {
            return RegistryAccess.GetStringRegistryValue(name, "");
        }

        public static void SetRegString(String name, String value)
        {
            RegistryAccess.SetStringRegistryValue(name, value);
        }
    }
}
