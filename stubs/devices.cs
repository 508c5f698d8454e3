// Stand-in for the recording devices' libraries: their ADC description record, file checks and
// exclusive-use release. There is no device on this machine.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 192)] [NativeCppClass] internal struct _ADC_INFO_USB { }

internal partial class Module1
{
    internal static unsafe int zfFileExistsW(char* fileName)
    {
        return File.Exists(LocalPath(fileName)) ? 1 : 0;
    }

    /// <summary>
    /// No device is held, so there is nothing to release.
    /// </summary>
    internal static unsafe int ZExclusive1Close(int type, int number)
    {
        return 0;
    }
}
