// Stand-in for the compiler's COM support library: _bstr_t and its shared, counted data block
// (wide string at 0, narrow copy at 4, reference count at 8).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct _bstr_t
{
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct Data_t { }
}
[StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct _GUID { }

internal partial class Module1
{
    /// <summary>
    /// Release: one reference less; the last one frees both strings and the block.
    /// </summary>
    internal static unsafe void BstrDataRelease(uint data)
    {
        _bstr_t.Data_t* block = (_bstr_t.Data_t*)(int)data;
        if (--*(int*)((nint)block + 8) == 0)
        {
            _Free(block);
            delete(block);
        }
    }
}
