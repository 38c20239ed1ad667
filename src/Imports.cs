/*
 * The process lookup and the kernel32 memory calls that MHW uses once the game is attached. The
 * handle passed to the reads and writes is the Process.Handle of the process OpenProcess found.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace BRARERO
{
    class Imports
    {
        /// <summary>
        /// Finds the first running process with this name; false when none is running.
        /// </summary>
        public static bool OpenProcess(string processName, out Process process)
        {
            process = Process.GetProcessesByName(processName).FirstOrDefault();
            return process != null;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, int dwSize, out IntPtr lpNumberOfBytesRead);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, int nSize, out IntPtr lpNumberOfBytesWritten);
    }
}
