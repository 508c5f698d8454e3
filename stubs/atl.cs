// Stand-in for ATL's strings: a CString is a 4-byte field pointing at its UTF-16 text in the low
// heap; CComBSTR holds an OLE string.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CStringT { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CSimpleStringT { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CComBSTR { }
}

internal partial class Module1
{
    /// <summary>
    /// The text of a CString: its field, or an empty text when the field is null.
    /// </summary>
    private static unsafe readonly char* emptyText = (char*)@new(2u);

    private static unsafe int CopyText(char* text)
    {
        int length = 0;
        while (text[length] != '\0')
            length++;
        if (length == 0)
            return 0;
        char* copy = (char*)@new((uint)(length + 1) * 2u);
        memmove(copy, text, (uint)length * 2u);
        return (int)copy;
    }

    /// <summary>
    /// CString(): empty.
    /// </summary>
    internal static unsafe ATL.CStringT* Construct(ATL.CStringT* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// CString(const CString&amp;): a copy of the other's text.
    /// </summary>
    internal static unsafe ATL.CStringT* Construct(ATL.CStringT* self, ATL.CStringT* other)
    {
        *(int*)self = CopyText(GetString((ATL.CSimpleStringT*)other));
        return self;
    }

    /// <summary>
    /// operator=: the other's text replaces this one's.
    /// </summary>
    internal static unsafe ATL.CStringT* Assign(ATL.CStringT* self, ATL.CStringT* other)
    {
        if (self != other)
        {
            int copy = CopyText(GetString((ATL.CSimpleStringT*)other));
            Destroy(self);
            *(int*)self = copy;
        }
        return self;
    }

    /// <summary>
    /// ~CString
    /// </summary>
    internal static unsafe void Destroy(ATL.CStringT* self)
    {
        delete(*(int*)self);
        *(int*)self = 0;
    }

    internal static unsafe void Destroy(ATL.CSimpleStringT* self)
    {
        Destroy((ATL.CStringT*)self);
    }

    /// <summary>
    /// operator PCXSTR: the text.
    /// </summary>
    internal static unsafe char* GetString(ATL.CSimpleStringT* self)
    {
        return *(int*)self != 0 ? (char*)*(int*)self : emptyText;
    }

    /// <summary>
    /// Find: the index of sub at or after start, or -1.
    /// </summary>
    internal static unsafe int Find(ATL.CStringT* self, char* sub, int start)
    {
        string text = new string(GetString((ATL.CSimpleStringT*)self));
        if (start < 0 || start > text.Length)
            return -1;
        return text.IndexOf(new string(sub), start, StringComparison.Ordinal);
    }
}
