/*
 * Sequential-layout struct holding one 32-bit unsigned value for native interop.
 */
using System.Runtime.InteropServices;

namespace FFmpeg.AutoGen
{
    [StructLayout(LayoutKind.Sequential)]
    public struct size_t
    {
        public uint value;
    }
}
