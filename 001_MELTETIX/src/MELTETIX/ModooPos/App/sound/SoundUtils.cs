using System;

namespace MELTETIX.ModooPos.App.sound
{
    public class SoundUtils
    {
        [System.Runtime.InteropServices.DllImport("winmm.dll")]
        public static extern int waveOutGetVolume(IntPtr how, out uint dwVolume);
        [System.Runtime.InteropServices.DllImport("winmm.dll")]
        public static extern int waveOutSetVolume(IntPtr how, uint dwVolume);

        public static void setSoundVolumeLeft(int volume)
        {
            try
            {
                // Maps 0..10 onto the waveOut range in steps of 6553, so 10 gives 65530 and 5
                // gives 32765.
                int iVolume = (65535 / 10) * volume;

                // The value lands in the low word, which is the left channel, and is copied into
                // the high word, which holds the right channel.
                uint vol = (uint)((iVolume & 0x0000ffff) | (iVolume << 16));

                waveOutSetVolume(IntPtr.Zero, vol);
            }
            catch(Exception)
            {
            }
        }

        public static int getSoundVolumeLeft()
        {
            try
            {
                uint vol = 0; // dword contains both left and right channel

                waveOutGetVolume(IntPtr.Zero, out vol); // get current level

                // Only the left channel is read, and the right channel in the high word is
                // ignored.
                ushort left = (ushort)(vol & 0x0000ffff); // left channel 
                
                // Integer division by 6553 reverses the setter's scale, so both 65530 and 65535
                // give 10.
                return (left / 6553);
            }
            catch(Exception)
            {
            }

            // A failed read reports 0.
            return 0;
        }

        public static void setSoundVolumeMax()
        {
            try
            {
                // All bits set gives full volume, 0xFFFF, on both the left and the right channel.
                uint vol = uint.MaxValue;

                waveOutSetVolume(IntPtr.Zero, vol); // set the new levels
            }
            catch(Exception)
            {
            }
        }
    }
}
