// Stand-in for the embedded controller, a device that is not here. It holds the controller RAM
// and the radio byte: command 0x8C powers the radios, command 0x8E reads them back. A new
// stand-in has every radio on; its RAM is zero except what the environment variable EC_RAM
// sets, as hex address=value pairs separated by commas (EC_RAM=47C=28,480=3,482=2C,483=1).
using System;

namespace QuickStartButton
{
    public class EC
    {
        const UInt32 ECCOMMAND_DEVICE_ON_OFF = 0x8C;
        const UInt32 ECCOMMAND_DEVICE_STATUS = 0x8E;

        byte[] Ram = new byte[0x10000];
        byte Radios = 0x0F;

        public EC()
        {
            String settings = Environment.GetEnvironmentVariable("EC_RAM");
            if (String.IsNullOrEmpty(settings))
                return;
            foreach (String pair in settings.Split(','))
            {
                String[] parts = pair.Split('=');
                Ram[Convert.ToUInt32(parts[0], 16)] = Convert.ToByte(parts[1], 16);
            }
        }

        public Byte ReadECRAM(UInt32 address)
        {
            return Ram[address];
        }

        public Byte ReadSupportECCOMMAND(UInt32 command)
        {
            return command == ECCOMMAND_DEVICE_STATUS ? Radios : (byte)0;
        }

        public void WriteSupportECCOMMAND(UInt32 command, Byte data)
        {
            if (command == ECCOMMAND_DEVICE_ON_OFF)
                Radios = data;
        }
    }
}
