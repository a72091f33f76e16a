using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;

namespace fr.talvatec.transit.utils
{
    class CoreHelper
    {
        // API Constants
        public const int SW_MINIMIZED = 6;

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern int SipShowIM(int dwFlag);
        /// <summary>
        /// SipShowIM takes 1 to show and 0 to hide the on-screen keyboard.
        /// </summary>
        public static void ShowSip(bool showSip)
        {
            if (showSip)
                SipShowIM(0x01);
            else
                SipShowIM(0x00);
        }
        [DllImport("coredll.dll")]
        public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

        private const int NLED_COUNT_INFO_ID = 0;
        private const int NLED_SETTINGS_INFO_ID = 2; 

        [DllImport("coredll.dll")]
        private static extern bool NLedGetDeviceInfo(uint nID, NLED_COUNT_INFO pOutput);

        [DllImport("coredll.dll")]
        private static extern bool NLedSetDevice(uint nID, NLED_SETTINGS_INFO pOutput);

        /// <summary>
        /// Vibration is driven as a notification LED: every LED the device reports gets the same
        /// on/off state. Returns false only when the LED count cannot be read.
        /// </summary>
        public static bool SetVibrate(NotifyLedStatus stat)
        {
            int nLeds;
            NLED_COUNT_INFO pOutput = new NLED_COUNT_INFO();
            if (NLedGetDeviceInfo(NLED_COUNT_INFO_ID, pOutput))
            {
                nLeds = pOutput.cLeds;

                // Tune notification and turn it on
                NLED_SETTINGS_INFO nsi = new NLED_SETTINGS_INFO();

                // The enum values are the raw codes passed to the device: 0 off, 1 on, 2 blink.
                nsi.OffOnBlink = ((uint)stat);
                
                for (int i = 0; i < nLeds; i++)
                {
                    nsi.LedNum = ((uint)i);
                    NLedSetDevice(NLED_SETTINGS_INFO_ID, nsi);
                }
            }
            else // no more notification
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A 25 ms pulse; the Sleep blocks the calling thread, so this runs on the UI thread for
        /// that long.
        /// </summary>
        public static void hapticFeedback()
        {
            SetVibrate(NotifyLedStatus.ON);
            System.Threading.Thread.Sleep(25);
            SetVibrate(NotifyLedStatus.OFF);
        }
    }
    public enum NotifyLedStatus
    {
        OFF = 0x00,
        ON = 0x01,
        BLINK = 0x02
    }

    /// <summary>
    /// Field order and types form the native layout passed to NLedSetDevice; reordering them
    /// changes what the device reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    class NLED_SETTINGS_INFO
    {
        public uint LedNum;		// Which LED brightness you want to modified.
        public uint OffOnBlink;		// OFF, ON, or BLINK the LED.
        public int TotalCycleTime;	// How long each on/off (or off/on) cycle of a blink is.
        public int OnTime;			// How long the LED should stay on in a cycle.
        public int OffTime;			// How long the LED should stay off in a cycle.
        public int MetaCycleOn;		// How many blink cycles to perform.
        public int MetaCycleOff;	// How many blink cycles to wait before repeating when MetaCycleOn has been run out.
    }

    [StructLayout(LayoutKind.Sequential)]
    class NLED_COUNT_INFO
    {
        public int cLeds;	// Number of LEDs installed on the system.
    }

}
