/*
 * Finds the character data in the game's main module. The signature below starts 0x1D bytes
 * after the first slot's armour block, so the caller steps back 0x1D from the match.
 */
using System.Diagnostics;

namespace BRARERO
{
    class MHWData
    {
        /// <summary>
        /// Hex bytes with "?" as a one-byte wildcard, in the form MHWmemory.ScanMainModule takes.
        /// </summary>
        private const string CharDataSignature = "48 8B 0D ? ? ? ? 48 8B 01 FF 90 ? ? ? ? 84 C0 74";

        /// <summary>
        /// Opens the process through MHWmemory and scans its main module; false when nothing
        /// matches, and then address is 0.
        /// </summary>
        public static bool FindAddress(Process process, out nint address)
        {
            var memory = new MHWmemory(process.ProcessName);
            memory.SetupProcess(process);
            address = memory.ScanMainModule(CharDataSignature);
            return address != 0;
        }
    }
}
