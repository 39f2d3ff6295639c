//*****************************************************************************
//
// MODULE:  RfDevices.cs
//
// PURPOSE: Handles RF Switch Device On/Off
//
//*****************************************************************************
using System;

namespace QuickStartButton
{
    /// <summary>
    /// Keeps the requested Switch flags and the read-back Enable flags as statics, shared by every
    /// instance and by MenuWindow. It moves them to and from MainWindow.EC1 command calls and
    /// registry values.
    /// </summary>
    public class RfDevices
    {
        /// <summary>
        /// Command codes: the first goes to WriteSupportECCOMMAND with an on/off byte, the second
        /// to ReadSupportECCOMMAND to read the status byte.
        /// </summary>
        const UInt32 ECCOMMAND_DEVICE_ON_OFF = 0x8C;
        const UInt32 ECCOMMAND_DEVICE_STATUS = 0x8E;

        public const bool ON = true;
        public const bool OFF = false;

        /// <summary>
        /// These masks differ from the DeviceAttached masks (GPS is 0x08 here but 0x10 there), so
        /// bytes from the two classes must not be mixed.
        /// </summary>
        public const byte WLAN = 0x01;
        
        public const byte BLUETOOTH = 0x02;
        
        public const byte WWAN_3G = 0x04;
        
        public const byte GPS = 0x08;

        /// <summary>
        /// Set by Get and updated by Switch. Switch therefore starts from the last value read or
        /// written, or from 0 if neither has happened.
        /// </summary>
        static byte Devices;// Devices and voltages state
        
        //Default Enable flag
        public static bool EnableWlan;
        public static bool EnableBluetooth;
        public static bool EnableWwan_3G;
        public static bool EnableGps;

        public static bool SwitchAir;// Switch
        public static bool SwitchWlan;// Switch
        public static bool SwitchBluetooth;// Switch
        public static bool SwitchWwan_3G;// Switch
        public static bool SwitchGps;// Switch
        public static bool SwitchGobi2000;// Switch

        public void Initialize()
        {
            Byte DevicesStatus;
            DevicesStatus = 0;

            // GetRegistrySwitch clears every saved switch whose Enable flag is false. If the
            // Enable flags were never set, they default to false and every device switch reads as
            // off.
            GetRegistrySwitch();

            //Airplane Mode
            if (SwitchAir == true)
            {
                // Airplane mode writes 0 regardless of the other switches, but those switches keep
                // their saved values.
                DevicesStatus = 0x00;
            }
            //Not Airplane Mode
            else
            {
                // Example: SwitchWlan and SwitchGps true give 0x01 | 0x08 = 0x09. SwitchGobi2000
                // contributes no bit here.
                if (SwitchWlan == true)
                {
                    DevicesStatus |= RfDevices.WLAN;
                }
                if (SwitchBluetooth == true)
                {
                    DevicesStatus |= RfDevices.BLUETOOTH;
                }
                if (SwitchWwan_3G == true)
                {
                    DevicesStatus |= RfDevices.WWAN_3G;
                }
                if (SwitchGps == true)
                {
                    DevicesStatus |= RfDevices.GPS;
                }
            }
            // Set writes the byte directly and leaves Devices unchanged.
            Set(DevicesStatus);
        }

        public void SetEnableWlan(Boolean Wlan)
        {
            EnableWlan = Wlan;
        }

        public void GetRegistrySwitch()
        {
            // Convert.ToBoolean accepts "True" or "False" in any case and throws FormatException
            // on other text. Among the fallback strings, only Bluetooth's is "true".
            SwitchAir = Convert.ToBoolean(RegistryAccess.GetStringRegistryValue("SwitchAir", "false"));
            SwitchWlan = Convert.ToBoolean(RegistryAccess.GetStringRegistryValue("SwitchWlan", "false"));
            SwitchBluetooth = Convert.ToBoolean(RegistryAccess.GetStringRegistryValue("SwitchBluetooth", "true"));
            SwitchWwan_3G = Convert.ToBoolean(RegistryAccess.GetStringRegistryValue("SwitchWwan_3G", "false"));
            SwitchGps = Convert.ToBoolean(RegistryAccess.GetStringRegistryValue("SwitchGps", "false"));
            SwitchGobi2000 = Convert.ToBoolean(RegistryAccess.GetStringRegistryValue("SwitchGobi2000", "false"));
            // Uses the non-short-circuit &, which gives the same result as && for bools.
            // SwitchGobi2000 is tied to EnableWwan_3G.
            if (!EnableWlan & SwitchWlan)
                SwitchWlan = false;
            if (!EnableBluetooth & SwitchBluetooth)
                SwitchBluetooth = false;
            if (!EnableWwan_3G & SwitchWwan_3G)
                SwitchWwan_3G = false;
            if (!EnableGps & SwitchGps)
                SwitchGps = false;
            if (!EnableWwan_3G & SwitchGobi2000)
                SwitchGobi2000 = false;
        }

        public void SaveRegistrySwitch()
        {
            // bool.ToString writes "True" or "False", which GetRegistrySwitch reads back through
            // Convert.ToBoolean.
            RegistryAccess.SetStringRegistryValue("SwitchAir", SwitchAir.ToString());
            RegistryAccess.SetStringRegistryValue("SwitchWlan", SwitchWlan.ToString());
            RegistryAccess.SetStringRegistryValue("SwitchBluetooth", SwitchBluetooth.ToString());
            RegistryAccess.SetStringRegistryValue("SwitchWwan_3G", SwitchWwan_3G.ToString());
            RegistryAccess.SetStringRegistryValue("SwitchGps",SwitchGps.ToString());
            RegistryAccess.SetStringRegistryValue("SwitchGobi2000", SwitchGobi2000.ToString());
        }

        public void Switch(Byte devices, bool OnOff)
        {
            if (OnOff == true)
            {
                // Example: Devices 0x05 with devices 0x02 and OnOff true gives 0x07. With devices
                // 0x04 and OnOff false, 0x05 becomes 0x01.
                Devices |= devices;
            }
            else
            {
                Devices &= (byte)(~devices);
            }
            MainWindow.EC1.WriteSupportECCOMMAND(ECCOMMAND_DEVICE_ON_OFF, Devices);
        }

        public Byte Get()
        {
            // The stored result becomes the starting value for a later Switch call.
            Devices = MainWindow.EC1.ReadSupportECCOMMAND(ECCOMMAND_DEVICE_STATUS);
            return Devices;
        }

        public static void Set(Byte DevicesOnOff)
        {
            // Static, and does not update Devices, so a later Switch still starts from the last
            // byte read or switched.
            MainWindow.EC1.WriteSupportECCOMMAND(ECCOMMAND_DEVICE_ON_OFF, DevicesOnOff);
        }
    }
}
