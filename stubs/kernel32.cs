// Stand-in for kernel32 on this machine's own files: a HANDLE is the descriptor of a file the
// program opened, a Windows path has its backslashes turned into '/'. There is no file mapping.
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    [DllImport("libc", EntryPoint = "open")]
    private static unsafe extern int libc_open(string path, int flags, int mode);

    [DllImport("libc", EntryPoint = "write")]
    private static unsafe extern nint libc_write(int fd, void* buffer, nuint count);

    [DllImport("libc", EntryPoint = "close")]
    private static unsafe extern int libc_close(int fd);

    private static unsafe string LocalPath(char* fileName)
    {
        return new string(fileName).Replace('\\', '/');
    }

    /// <summary>
    /// Dispositions 1 to 5 (create new, create always, open existing, open always, truncate
    /// existing) as open flags; INVALID_HANDLE_VALUE when the file cannot be opened.
    /// </summary>
    internal static unsafe uint CreateFileW(char* lpFileName, uint dwDesiredAccess, uint dwShareMode, void* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, uint hTemplateFile)
    {
        int access = (dwDesiredAccess & 0xC0000000u) == 0xC0000000u ? 2 : (dwDesiredAccess & 0x40000000u) != 0u ? 1 : 0;
        int[] creation = { 0, 0xC0, 0x240, 0, 0x40, 0x200 };
        return (uint)libc_open(LocalPath(lpFileName), access | creation[dwCreationDisposition], 438/*0666*/);
    }

    internal static unsafe int WriteFile(uint hFile, void* lpBuffer, uint nNumberOfBytesToWrite, uint* lpNumberOfBytesWritten, void* lpOverlapped)
    {
        nint written = libc_write((int)hFile, lpBuffer, nNumberOfBytesToWrite);
        *lpNumberOfBytesWritten = written < 0 ? 0u : (uint)written;
        return written < 0 ? 0 : 1;
    }

    internal static unsafe int CloseHandle(uint hObject)
    {
        return libc_close((int)hObject) == 0 ? 1 : 0;
    }

    internal static unsafe int UnmapViewOfFile(uint lpBaseAddress)
    {
        return lpBaseAddress != 0u ? 1 : 0;
    }
}
