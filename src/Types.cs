// The program's own types, in their decompiled form: opaque blocks of the size the code reaches.
// The sort predicates' lambda types each compare the element's leading field, ascending.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 120)] [NativeCppClass] internal struct CBasicCallavioConv { }
/// <summary>
/// Assign copies these 16 bytes as two 8-byte halves at 0 and 8, so a change of size must be
/// matched there.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct CCallavioTime { }
/// <summary>
/// CopyConstruct moves exactly these 88 bytes and SaveDescriptorImpl writes them as desc.dat, so
/// the file's length follows this size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 88)] [NativeCppClass] internal struct CChannel { }
[StructLayout(LayoutKind.Sequential, Size = 88)] [NativeCppClass] internal struct CChannelEx { }
[StructLayout(LayoutKind.Sequential, Size = 120)] [NativeCppClass] internal struct CCommonWriter { }
/// <summary>
/// Within these 60 bytes the IIR code reaches +8 (the IPP state address), +20 (the ready byte), +24
/// (the filter type) and +40 (the address of the sampling rate double), so each must stay inside
/// this size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 60)] [NativeCppClass] internal struct CCustomIirFiltrDouble { }
[StructLayout(LayoutKind.Sequential, Size = 188)] [NativeCppClass] internal struct CDCallavioPath { }
[StructLayout(LayoutKind.Sequential, Size = 728)] [NativeCppClass] internal struct CDatConverter { }
/// <summary>
/// SaveDescriptorVirtual casts this helper to the Impl type below, which works only while both keep
/// the same 4-byte layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CDescriptorFileHelper { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CDescriptorFileHelperImpl { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CDeviceFSO { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct CDriveChecker { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct CDriveCheckerImpl { }
[StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct CFileHelper { }
[StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct CFileParam { }
[StructLayout(LayoutKind.Sequential, Size = 40)] [NativeCppClass] internal struct CFlashCallavioConv240 { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct CFlashCallavioConv7xxx { }
[StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct CGpsLogWriter { }
[StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass] internal struct CHeaderCtrlEx { }
/// <summary>
/// Four bytes beyond the base, holding the order that IirSet writes at +56; Example allocates
/// exactly 64 bytes for it and hands it to the base's Init by a cast, which works only while the
/// base's offsets are shared.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct CIirFiltrInternalDouble { }
/// <summary>
/// IirRate and IirSet take the filter as an untyped pointer, so this type relies on the same
/// offsets for rate, state, type, ready flag and order as the internal filter.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 128)] [NativeCppClass] internal struct CIirFiltrSeismoCorrectionDouble { }
[StructLayout(LayoutKind.Sequential, Size = 152)] [NativeCppClass] internal struct CListCtrlEx2 { }
[StructLayout(LayoutKind.Sequential, Size = 424)] [NativeCppClass] internal struct CLoadFileProcess { }
/// <summary>
/// Attach keeps the owner window address in the first 4 bytes and the help id in the next 4; Detach
/// zeroes both.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct COnHelp { }
[StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass] internal struct CProgressCtrlEx { }
/// <summary>
/// Example allocates these 800 bytes; the code reaches the selection index at +196, the option byte
/// at +200 and date pickers at +452, +568 and +684.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 800)] [NativeCppClass] internal struct CSelectDialog { }
[StructLayout(LayoutKind.Sequential, Size = 1252)] [NativeCppClass] internal struct CSelectTrendDlg { }
[StructLayout(LayoutKind.Sequential, Size = 176)] [NativeCppClass] internal struct CSilentConverterApp { }
[StructLayout(LayoutKind.Sequential, Size = 1556)] [NativeCppClass] internal struct CSilentConverterDlg { }
[StructLayout(LayoutKind.Sequential, Size = 284)] [NativeCppClass] internal struct CSingleTrendWriter { }
[StructLayout(LayoutKind.Sequential, Size = 280)] [NativeCppClass] internal struct CTrendWriter { }
[StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass] internal struct CTrendvaluegrid1 { }
/// <summary>
/// WriteChunk reads the output file's handle at +4.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct CZdtConverter { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct CompressionInfo { }
[StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct WMInfo { }
[StructLayout(LayoutKind.Sequential, Size = 72)] [NativeCppClass] internal struct _ChannelPackage { }
[StructLayout(LayoutKind.Sequential, Size = 44)] [NativeCppClass] internal struct _ChannelStatistic { }
[StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct _ParameterPackage { }
[StructLayout(LayoutKind.Sequential, Size = 56)] [NativeCppClass] internal struct _WorkStatistic { }
[StructLayout(LayoutKind.Sequential, Size = 36)] [NativeCppClass] internal struct datPpsErrorsStruct { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct datQualityStruct { }
[StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct jx { }
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct mg { }
[StructLayout(LayoutKind.Sequential, Size = 632)] [NativeCppClass] internal struct mv { }
[StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct mx { }
[StructLayout(LayoutKind.Sequential, Size = 80)] [NativeCppClass] internal struct my { }
[StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct na { }
/// <summary>
/// BuildSpline keeps the start of its piece array at +12 and sets both +16 and +20 to its end;
/// EvaluateSpline starts from the piece just before +16 and walks down.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct Interpolator
{
    /// <summary>
    /// Twenty bytes are five floats, the x, a, b, c and d of one piece, which is the stride of 5
    /// floats used by BuildSpline and EvaluateSpline.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)] [NativeCppClass] internal struct spline_tuple { }
}

/// <summary>
/// The internal filter's Init accepts only this type, and the seismo correction's Init rejects it.
/// </summary>
internal enum TypeFiltr { notchFilt = 22 }
internal enum TypeInterpolation { Spline = 1 }
internal enum TypeDoingAfterError { ExitProgram, SendMessageToWindow }

namespace b
{
    [StructLayout(LayoutKind.Sequential, Size = 560)] [NativeCppClass] internal struct array_my_7 { }
}

namespace deviceparcer
{
    /// <summary>
    /// CopyConstruct moves all 136 bytes at once and Destroy frees only the record itself, so
    /// nothing inside may own memory.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 136)] [NativeCppClass] internal struct channeldata { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct deviceparcer { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct devicetype { }
}

namespace w.__l44
{
    /// <summary>
    /// A strict less-than on the leading 8 bytes read as a double gives an ascending sort; for
    /// equal keys it returns false both ways, leaving their order to the sort.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct LessByLeadingDouble
    {
        internal unsafe bool Invoke(std.og* left, std.og* right)
        {
            // Only the leading double is read, whatever else the element holds.
            return *(double*)left < *(double*)right;
        }
    }
}

namespace w.__l45
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct LessByLeadingDouble
    {
        internal unsafe bool Invoke(std.og* left, std.og* right)
        {
            return *(double*)left < *(double*)right;
        }
    }
}

namespace w.__l46
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct LessByLeadingDouble
    {
        /// <summary>
        /// The same comparison on another element type; only the leading field being a double is
        /// relied on.
        /// </summary>
        internal unsafe bool Invoke(std.om* left, std.om* right)
        {
            return *(double*)left < *(double*)right;
        }
    }
}

namespace w.__l47
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct LessByLeadingDouble
    {
        internal unsafe bool Invoke(std.oh* left, std.oh* right)
        {
            return *(double*)left < *(double*)right;
        }
    }
}

namespace f.__l27
{
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct LessInt
    {
        /// <summary>
        /// A strict less-than on the ints, so ascending; equal values compare false both ways.
        /// </summary>
        internal unsafe bool Invoke(int* left, int* right)
        {
            return *left < *right;
        }
    }
}
