// Stand-in for kernel32 on this machine's own files: a HANDLE is the descriptor of a file the
// program opened.
using System;

internal unsafe partial class Module1
{
    internal static int CloseHandle(uint hObject) => throw new NotImplementedException("issue 6");
    internal static int UnmapViewOfFile(uint lpBaseAddress) => throw new NotImplementedException("issue 6");
}
