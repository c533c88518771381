/*
 * Reads the total physical memory. It tries the Windows GlobalMemoryStatusEx call first. If the
 * library or entry point cannot be loaded, or the call returns false, it reads the MemTotal line
 * of /proc/meminfo instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Obvetor.Geo.Gui.WinApi
{
    public class SystemApi
    {
        /// <summary>
        /// Sequential layout maps the fields in order onto the native structure, so their types and
        /// order must stay as they are.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MEMORYSTATUSEX
        {
            public uint dwLength;
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);

        /// <summary>
        /// The machine's physical memory in bytes (where kernel32 is missing, as /proc/meminfo
        /// gives it; 0 when neither can be read).
        /// </summary>
        public static ulong GetTotalMemorySize()
        {
            try
            {
                MEMORYSTATUSEX status = new MEMORYSTATUSEX();
                // The native call expects dwLength to hold the structure's size before it fills
                // the rest.
                status.dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
                // A false return falls through to the /proc/meminfo reading.
                if (GlobalMemoryStatusEx(ref status))
                    return status.ullTotalPhys;
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }

            const string memInfoPath = "/proc/meminfo";
            if (File.Exists(memInfoPath))
            {
                // "MemTotal:       16314528 kB"
                string line = File.ReadLines(memInfoPath).FirstOrDefault(item => item.StartsWith("MemTotal:"));
                ulong kiloBytes;
                // All digits of the line are joined and parsed. The value is in kB, hence the
                // multiplication by 1024.
                if (line != null && ulong.TryParse(new string(line.Where(char.IsDigit).ToArray()), out kiloBytes))
                    return kiloBytes * 1024;
            }

            // Zero stands for an unknown size.
            return 0;
        }
    }
}
