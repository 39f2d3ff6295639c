using System;

namespace QuickStartButton
{
    /// <summary>
    /// Presence and charge-cycle counts of both batteries, read from controller RAM. Each count
    /// is 16 bits, low byte first. Example: 0x2C at 0x482 and 0x01 at 0x483 give 300 cycles.
    /// </summary>
    public class Battery
    {
        const UInt32 ECRAM_BATTERY_EXIST = 0x480;
        const UInt32 ECRAM_BATTERY1_CHARGE_CYCLES_LOW = 0x482;
        const UInt32 ECRAM_BATTERY1_CHARGE_CYCLES_HIGH = 0x483;
        const UInt32 ECRAM_BATTERY2_CHARGE_CYCLES_LOW = 0x484;
        const UInt32 ECRAM_BATTERY2_CHARGE_CYCLES_HIGH = 0x485;

        public const byte BATTERY1 = 0x01;

        public const byte BATTERY2 = 0x02;

        public bool Battery1Exist;
        public bool Battery2Exist;
        public int Battery1ChargeCycles;
        public int Battery2ChargeCycles;

        public void Initialize()
        {
            Byte BatteryExist = MainWindow.EC1.ReadECRAM(ECRAM_BATTERY_EXIST);
            Battery1Exist = (BatteryExist & BATTERY1) != 0;
            Battery2Exist = (BatteryExist & BATTERY2) != 0;
            Battery1ChargeCycles = MainWindow.EC1.ReadECRAM(ECRAM_BATTERY1_CHARGE_CYCLES_LOW)
                | (MainWindow.EC1.ReadECRAM(ECRAM_BATTERY1_CHARGE_CYCLES_HIGH) << 8);
            Battery2ChargeCycles = MainWindow.EC1.ReadECRAM(ECRAM_BATTERY2_CHARGE_CYCLES_LOW)
                | (MainWindow.EC1.ReadECRAM(ECRAM_BATTERY2_CHARGE_CYCLES_HIGH) << 8);
        }
    }
}
