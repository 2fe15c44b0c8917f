/*
 * One named shared-memory block between the connection and the heat-load program (kernel32 file
 * mappings): the connection writes a record for the program into "MMF-FROM-DHCI-<window>" and reads
 * the program's records from "MMF-TO-DHCI-<window>", which the program creates. One payload at a
 * time: creating the block again replaces the former one. Written from its caller (HHInstance). It
 * exists on Windows only: Mono maps kernel32 to its own library, which holds no file mappings, so
 * the first call throws EntryPointNotFoundException.
 */
using System;
using System.Runtime.InteropServices;

namespace Talrovel.Interface.DHCI
{
    internal unsafe class SharedMemory
    {
        private const uint PAGE_READWRITE = 0x04;
        private const uint FILE_MAP_WRITE = 0x02;
        private const uint FILE_MAP_READ = 0x04;
        private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

        private readonly string name;
        private IntPtr mapping = IntPtr.Zero;

        internal SharedMemory(string name)
        {
            this.name = name;
        }

        /// <summary>The mapped block, or null while none is open.</summary>
        internal byte* Address { get; private set; }

        internal void CreateForWrite(int size)
        {
            Close();
            mapping = CreateFileMapping(INVALID_HANDLE_VALUE, IntPtr.Zero, PAGE_READWRITE, 0, (uint)size, name);
            Map(FILE_MAP_WRITE, size);
        }

        internal void CreateForRead(int size)
        {
            Close();
            mapping = OpenFileMapping(FILE_MAP_READ, false, name);
            Map(FILE_MAP_READ, size);
        }

        internal void Flush()
        {
            if (Address != null)
                FlushViewOfFile((IntPtr)Address, UIntPtr.Zero);
        }

        internal void Close()
        {
            if (Address != null)
                UnmapViewOfFile((IntPtr)Address);
            if (mapping != IntPtr.Zero)
                CloseHandle(mapping);
            Address = null;
            mapping = IntPtr.Zero;
        }

        private void Map(uint access, int size)
        {
            if (mapping == IntPtr.Zero)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
            Address = (byte*)MapViewOfFile(mapping, access, 0, 0, (UIntPtr)(uint)size);
            if (Address == null)
                throw new System.ComponentModel.Win32Exception(Marshal.GetLastWin32Error());
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "CreateFileMappingW")]
        private static extern IntPtr CreateFileMapping(IntPtr file, IntPtr attributes, uint protect, uint sizeHigh, uint sizeLow, string name);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "OpenFileMappingW")]
        private static extern IntPtr OpenFileMapping(uint access, bool inherit, string name);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr MapViewOfFile(IntPtr mapping, uint access, uint offsetHigh, uint offsetLow, UIntPtr bytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FlushViewOfFile(IntPtr address, UIntPtr bytes);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool UnmapViewOfFile(IntPtr address);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);
    }
}
