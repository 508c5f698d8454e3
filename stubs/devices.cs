// Stand-in for the recording devices' libraries: their ADC description record, file checks and
// exclusive-use release. There is no device on this machine.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 192)] [NativeCppClass] internal struct _ADC_INFO_USB { }

internal unsafe partial class Module1
{
    internal static int zfFileExistsW(char* fileName) => throw new NotImplementedException("issue 6");
    internal static int ZExclusive1Close(int type, int number) => throw new NotImplementedException("issue 6");
}
