/*
 * Returns the system's physical memory load percentage by calling the Win32 GlobalMemoryStatusEx,
 * or null when the call fails or throws.
 */
using System.Runtime.InteropServices;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// 内存使用率（%），取不到时为 null
    /// </summary>
    public static class MemoryManagerClass
    {
        /// <summary>
        /// Sequential layout keeps these fields in this order so they match the native structure
        /// the API fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct MEMORYSTATUSEX
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile, ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll")]
        static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX status);

        public static double? GetMemoryUsedRate()
        {
            try
            {
                MEMORYSTATUSEX status = new MEMORYSTATUSEX();
                // The API requires dwLength to hold the structure size before the call, and it
                // fails otherwise.
                status.dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
                if (!GlobalMemoryStatusEx(ref status))
                    return null;
                return status.dwMemoryLoad;
            }
            catch
            {
                return null;
            }
        }
    }
}
