/*
 * Holds one open handle to a game process and reads, writes and searches its memory through
 * kernel32 calls. SetupProcess must run first: it opens the handle with read, write and operation
 * rights and records the main module's base and size. Every read, write and scan goes through that
 * single handle. Numeric reads decode raw bytes with BitConverter, and ReadPointer follows a chain
 * of pointers plus offsets. ScanMainModule looks for a hex byte pattern with wildcards, reading
 * the module in large overlapping chunks.
 */
using System;
using System.Linq;
using System.Diagnostics;

namespace BRARERO
{
    class MHWmemory
    {
        /// <summary>
        /// Bit values for the Windows process access rights passed to OpenProcess; combine them
        /// with a bitwise OR.
        /// </summary>
        [Flags]
        public enum ProcessAccessFlags : uint
        {
            All = 0x001F0FFF,
            Terminate = 0x00000001,
            CreateThread = 0x00000002,
            VirtualMemoryOperation = 0x00000008,
            VirtualMemoryRead = 0x00000010,
            VirtualMemoryWrite = 0x00000020,
            DuplicateHandle = 0x00000040,
            CreateProcess = 0x000000080,
            SetQuota = 0x00000100,
            SetInformation = 0x00000200,
            QueryInformation = 0x00000400,
            QueryLimitedInformation = 0x00001000,
            Synchronize = 0x00100000
        }

        // reading and writing memory
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr OpenProcess(ProcessAccessFlags processAccess, bool bInheritHandle, int processId);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, int dwSize, out IntPtr lpNumberOfBytesRead);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool WriteProcessMemory(IntPtr hProcess, IntPtr lpBaseAddress, byte[] lpBuffer, int nSize, out IntPtr lpNumberOfBytesWritten);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hHandle);

        public string m_ProcessName = String.Empty;
        /// <summary>
        /// The process handle, or IntPtr.Zero until SetupProcess runs; it is closed on re-setup and
        /// in the finalizer.
        /// </summary>
        public IntPtr m_Handle = IntPtr.Zero;
        /// <summary>
        /// The base and size of the main module define the range that ScanMainModule searches.
        /// </summary>
        public IntPtr m_MainModuleBase = IntPtr.Zero;
        public int m_MainModuleSize = 0;
        public int m_ProcessId = 0;

        public MHWmemory(string process_name)
        {
            m_ProcessName = process_name;
        }

        /// <summary>
        /// The finalizer releases the native handle if one was ever opened.
        /// </summary>
        ~MHWmemory()
        {
            if (m_Handle != IntPtr.Zero)
                CloseHandle(m_Handle);
        }

        public void SetupProcess(Process process)
        {
            // The previous handle is closed first, so calling this again to attach to a new
            // process does not leak it.
            if (m_Handle != IntPtr.Zero)
                CloseHandle(m_Handle);
            m_ProcessId = process.Id;
            m_Handle = OpenProcess(ProcessAccessFlags.VirtualMemoryOperation | ProcessAccessFlags.VirtualMemoryRead | ProcessAccessFlags.VirtualMemoryWrite | ProcessAccessFlags.QueryInformation, false, process.Id);
            m_MainModuleBase = process.MainModule.BaseAddress;
            m_MainModuleSize = process.MainModule.ModuleMemorySize;
        }

        /// <summary>
        /// Reads Marshal.SizeOf(T) bytes and decodes them in the machine's byte order. It returns
        /// false if the read fails, or if T is not one of the listed numeric types even after a
        /// successful read; on failure value stays default(T).
        /// </summary>
        public bool ReadValue<T>(IntPtr address, out T value)
        {
            value = default(T);
            var bytes = new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(T))];
            IntPtr bytesRead;
            if (ReadProcessMemory(m_Handle, address, bytes, bytes.Length, out bytesRead))
            {
                var type = typeof(T);
                     if (type == typeof(sbyte))                          value = (T)(object)(sbyte)bytes[0];
                else if (type == typeof(byte))                           value = (T)(object)bytes[0];
                else if (type == typeof(short))                          value = (T)(object)BitConverter.ToInt16(bytes, 0);
                else if (type == typeof(ushort))                         value = (T)(object)BitConverter.ToUInt16(bytes, 0);
                else if (type == typeof(int))                            value = (T)(object)BitConverter.ToInt32(bytes, 0);
                else if (type == typeof(uint))                           value = (T)(object)BitConverter.ToUInt32(bytes, 0);
                else if (type == typeof(long))                           value = (T)(object)BitConverter.ToInt64(bytes, 0);
                else if (type == typeof(ulong))                          value = (T)(object)BitConverter.ToUInt64(bytes, 0);
                else if (type == typeof(float))                          value = (T)(object)BitConverter.ToSingle(bytes, 0);
                else if (type == typeof(double))                         value = (T)(object)BitConverter.ToDouble(bytes, 0);
                else return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads a pointer-sized value, which is 4 bytes in a 32-bit process and 8 bytes in a
        /// 64-bit one. The width depends on this process's bitness, not the target's.
        /// </summary>
        public bool ReadValue(IntPtr address, out IntPtr value)
        {
            value = IntPtr.Zero;
            var bytes = new byte[IntPtr.Size];
            IntPtr bytesRead;
            if (ReadProcessMemory(m_Handle, address, bytes, bytes.Length, out bytesRead))
            {
                value = (IntPtr)(IntPtr.Size == 4
                    ? BitConverter.ToInt32(bytes, 0)
                    : BitConverter.ToInt64(bytes, 0)
                );
                return true;
            }
            return false;
        }

        public bool ReadValue(IntPtr address, out UIntPtr value)
        {
            value = UIntPtr.Zero;
            var bytes = new byte[UIntPtr.Size];
            IntPtr bytesRead;
            if (ReadProcessMemory(m_Handle, address, bytes, bytes.Length, out bytesRead))
            {
                value = (UIntPtr)(UIntPtr.Size == 4
                    ? BitConverter.ToUInt32(bytes, 0)
                    : BitConverter.ToUInt64(bytes, 0)
                );
                return true;
            }
            return false;
        }

        /// <summary>
        /// Follows a pointer chain and returns the final address without reading through it. For
        /// example, with offsets {0x10, 0x8} it reads a pointer at base_address and adds 0x10,
        /// reads a pointer at that address, adds 0x8 and returns the sum. It returns IntPtr.Zero on
        /// any failed read, and also when offsets is empty.
        /// </summary>
        public IntPtr ReadPointer(IntPtr base_address, int[] offsets)
        {
            var value = IntPtr.Zero;
            for (int i = 0; i < offsets.Length; i++)
            {
                if (ReadValue(base_address, out value))
                {
                    value += offsets[i];
                    base_address = value;
                }
                else
                    return IntPtr.Zero;
            }
            return value;
        }

        /// <summary>
        /// Converts the value to raw bytes by marshalling it into unmanaged memory and copying that
        /// memory back. Any type that Marshal can lay out can be written, not only the types
        /// ReadValue&lt;T&gt; decodes.
        /// </summary>
        public bool WriteValue<T>(IntPtr address, T value)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(typeof(T));
            byte[] buffer = new byte[size];
            IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            try
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(value, ptr, false);
                System.Runtime.InteropServices.Marshal.Copy(ptr, buffer, 0, size);
            }
            finally
            {
                // The unmanaged buffer is freed even if StructureToPtr throws.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }
            if (buffer != null)
                return WriteByteArray(address, buffer);
            return false;
        }

        public bool WriteByteArray(IntPtr address, byte[] buffer)
        {
            IntPtr bytesWritten;
            return WriteProcessMemory(m_Handle, address, buffer, buffer.Length, out bytesWritten);
        }

        /// <summary>
        /// The end address is base plus module size, which is exclusive.
        /// </summary>
        public IntPtr ScanMainModule(string signature)
        {
            return ScanMemory(signature, m_MainModuleBase, m_MainModuleBase + m_MainModuleSize);
        }

        /// <summary>
        /// Returns the address of the first match in the range, or IntPtr.Zero if there is none.
        /// </summary>
        public IntPtr ScanMemory(string signature, IntPtr begin, IntPtr end)
        {
            var curr = begin;
            IntPtr bytesRead;
            int mem_size = 0x100000;
            var data = new byte[mem_size];

            // Each wildcard form ("**", "?", "*") becomes "99", and the comparison below treats
            // every 0x99 pattern byte as a match for any data byte. For example, "48 8B ? 05"
            // becomes 48 8B 99 05.
            signature = signature.Replace("**", "99");
            signature = signature.Replace("?", "99");
            signature = signature.Replace("*", "99");
            while (signature.Contains(" "))
                signature = signature.Replace(" ", "");

            // The pattern must be an even number of hex digits after spaces are removed; an odd
            // trailing digit is dropped.
            int search_len = signature.Length / 2;
            var search_bytes = new byte[search_len];
            for (int i = 0; i < search_len; i++)
                search_bytes[i] = Convert.ToByte(signature.Substring(i * 2, 2), 16);

            // Only starts whose whole pattern fits inside the chunk read are tested.
            var search_range = mem_size - search_len + 1;
            while ((ulong)curr.ToInt64() < (ulong)end.ToInt64())
            {
                // The last chunk is cut at the range's end, so its read does not run past it. A
                // chunk whose read fails is skipped entirely, and the scan moves on to the next
                // chunk.
                var read_size = (int)Math.Min(mem_size, end.ToInt64() - curr.ToInt64());
                if (ReadProcessMemory(m_Handle, curr, data, read_size, out bytesRead))
                {
                    for (int i = 0; i < read_size - search_len + 1; i++)
                    {
                        bool found = true;
                        for (int j = 0; j < search_len; j++)
                        {
                            if (data[i + j] != search_bytes[j] && search_bytes[j] != 0x99)
                            {
                                found = false;
                                break;
                            }
                        }
                        if (found)
                            return curr + i;
                    }
                }
                // Moving ahead by search_range instead of mem_size makes chunks overlap by
                // search_len-1 bytes, so a match that crosses a chunk border is still found. With
                // a 4-byte pattern, each new chunk starts 3 bytes before the previous one ended.
                curr = curr + search_range;
            }

            return IntPtr.Zero;
        }
    }
}
