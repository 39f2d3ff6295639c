/*
 * Tests that the radio switches RfDevices saves to the registry come back on reading, filtered by
 * the radios' Enable flags, with defaults for missing values. The switches and flags are static,
 * so the constructor clears the stored key and enables every radio before each test.
 */
using System;
using Microsoft.Win32;
using Xunit;

namespace QuickStartButton.Tests
{
    public class RfDevicesTests
    {
        readonly RfDevices RFD = new RfDevices();

        public RfDevicesTests()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\QuickStartButton", false);
            RfDevices.EnableWlan = RfDevices.EnableBluetooth = RfDevices.EnableWwan_3G = RfDevices.EnableGps = true;
        }

        [Fact]
        public void SavedSwitchesComeBack()
        {
            RfDevices.SwitchAir = true;
            RfDevices.SwitchWlan = true;
            RfDevices.SwitchBluetooth = false;
            RfDevices.SwitchWwan_3G = false;
            RfDevices.SwitchGps = true;
            RfDevices.SwitchGobi2000 = true;
            RFD.SaveRegistrySwitch();
            // Flipping every switch before reading proves that the values come from the registry
            // and not from memory.
            RfDevices.SwitchAir = RfDevices.SwitchWlan = RfDevices.SwitchGps = RfDevices.SwitchGobi2000 = false;
            RfDevices.SwitchBluetooth = RfDevices.SwitchWwan_3G = true;

            RFD.GetRegistrySwitch();

            Assert.Equal(new[] { true, true, false, false, true, true }, Switches());
        }

        [Fact]
        public void SavedOnIsDroppedForARadioThatIsNotEnabled()
        {
            RfDevices.SwitchAir = RfDevices.SwitchWlan = RfDevices.SwitchBluetooth = true;
            RfDevices.SwitchWwan_3G = RfDevices.SwitchGps = RfDevices.SwitchGobi2000 = true;
            RFD.SaveRegistrySwitch();
            // Clearing the WLAN and WWAN flags after saving makes reading drop their stored on
            // values; the test expects Gobi2000 to be dropped along with WWAN.
            RfDevices.EnableWlan = false;
            RfDevices.EnableWwan_3G = false;

            RFD.GetRegistrySwitch();

            Assert.Equal(new[] { true, false, true, false, true, false }, Switches());
        }

        [Fact]
        public void MissingValuesTakeTheirDefaults()
        {
            RFD.GetRegistrySwitch();
            Assert.Equal(new[] { false, false, true, false, false, false }, Switches());

            // Writing an unrelated value creates the key, so this second read checks the defaults
            // when the key exists but the switch values do not; only Bluetooth defaults to on.
            RegistryAccess.SetStringRegistryValue("Program", @"C:\Tools\tool.exe");
            RFD.GetRegistrySwitch();
            Assert.Equal(new[] { false, false, true, false, false, false }, Switches());
        }

        [Fact]
        public void StoredTextOtherThanTrueOrFalseThrows()
        {
            RegistryAccess.SetStringRegistryValue("SwitchWlan", "yes");
            Assert.Throws<FormatException>(() => RFD.GetRegistrySwitch());
        }

        static bool[] Switches()
        {
            return new[] { RfDevices.SwitchAir, RfDevices.SwitchWlan, RfDevices.SwitchBluetooth,
                RfDevices.SwitchWwan_3G, RfDevices.SwitchGps, RfDevices.SwitchGobi2000 };
        }
    }
}
