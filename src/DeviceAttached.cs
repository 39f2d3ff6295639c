/*
 * Reads one byte through MainWindow.EC1.ReadECRAM at offset ECRAM_DEVICE_ATTACHED and splits it
 * into six static Attached flags, one for each mask bit. The flags stay false until Initialize
 * runs. MenuWindow reads AttachedGobi2000, AttachedWwan_3G and AttachedGps to decide which
 * switches its button clicks change.
 */
using System;

namespace QuickStartButton
{
    public class DeviceAttached
    {
        /// <summary>
        /// Offset passed to ReadECRAM. Each mask below tests one bit of the byte stored there.
        /// </summary>
        const UInt32 ECRAM_DEVICE_ATTACHED = 0x47C;

        /// <summary>
        /// The masks are single distinct bits, 0x01 through 0x20, so any combination can be set at
        /// once. Bits 0x40 and 0x80 are never tested.
        /// </summary>
        public const byte WEBCAM = 0x01;

        public const byte COMPORT = 0x02;

        public const byte SMARTCARD = 0x04;

        public const byte GOBI2000 = 0x08;

        public const byte GPS = 0x10;

        public const byte WWAN_3G = 0x20;

        /// <summary>
        /// Holds the byte from the last Initialize call. Because it is static, all instances share
        /// it.
        /// </summary>
        static byte CurrentDeviceAttached;

        /// <summary>
        /// Static, so the values set by any instance's Initialize are seen everywhere. Each flag is
        /// true exactly when its mask bit was set in the last byte read.
        /// </summary>
        public static bool AttachedWebcam;
        public static bool AttachedComport;
        public static bool AttachedSmartcard;
        public static bool AttachedGobi2000;
        public static bool AttachedGps;
        public static bool AttachedWwan_3G;

        public void Initialize()
        {
            // Example: a byte of 0x28 sets AttachedGobi2000 (0x08) and AttachedWwan_3G (0x20) and
            // clears the other four flags.
            CurrentDeviceAttached = Get();
            if ((CurrentDeviceAttached & WEBCAM) != 0)
            {
                AttachedWebcam = true;
            }
            else
            {
                AttachedWebcam = false;
            }

            if ((CurrentDeviceAttached & COMPORT) != 0)
            {
                AttachedComport = true;
            }
            else
            {
                AttachedComport = false;
            }

            if ((CurrentDeviceAttached & SMARTCARD) != 0)
            {
                AttachedSmartcard = true;
            }
            else
            {
                AttachedSmartcard = false;
            }
            if ((CurrentDeviceAttached & GOBI2000) != 0)
            {
                AttachedGobi2000 = true;
            }
            else
            {
                AttachedGobi2000 = false;
            }
            if ((CurrentDeviceAttached & GPS) != 0)
            {
                AttachedGps = true;
            }
            else
            {
                AttachedGps = false;
            }
            if ((CurrentDeviceAttached & WWAN_3G) != 0)
            {
                AttachedWwan_3G = true;
            }
            else
            {
                AttachedWwan_3G = false;
            }

        }

        /// <summary>
        /// Reads a fresh byte on each call and changes neither CurrentDeviceAttached nor the flags.
        /// </summary>
        public Byte Get()
        {
            return MainWindow.EC1.ReadECRAM(ECRAM_DEVICE_ATTACHED);
        }

    }
}
