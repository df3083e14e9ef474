/*
 * Sequential-layout Win32 LASTINPUTINFO; set cbSize to the struct size before calling.
 */
using System.Runtime.InteropServices;

namespace Win32_API
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct LASTINPUTINFO
    {
        public uint cbSize;
        public uint dwTime;
    }

}
