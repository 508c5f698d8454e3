// Stand-in for ATL's strings: a CString is a 4-byte field pointing at its UTF-16 text in the low
// heap; CComBSTR holds an OLE string.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ck { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct cl { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CComBSTR { }
}

internal unsafe partial class Module1
{
    // The text of a CString: its field, or an empty text when the field is null.
    private static readonly char* emptyText = (char*)@new(2u);

    private static int CopyText(char* text)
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

    // CString(): empty.
    internal static ATL.ck* dma(ATL.ck* self)
    {
        *(int*)self = 0;
        return self;
    }

    // CString(const CString&): a copy of the other's text.
    internal static ATL.ck* dma(ATL.ck* self, ATL.ck* other)
    {
        *(int*)self = CopyText(dnd((ATL.cl*)other));
        return self;
    }

    // operator=: the other's text replaces this one's.
    internal static ATL.ck* dmb(ATL.ck* self, ATL.ck* other)
    {
        if (self != other)
        {
            int copy = CopyText(dnd((ATL.cl*)other));
            dmc(self);
            *(int*)self = copy;
        }
        return self;
    }

    // ~CString
    internal static void dmc(ATL.ck* self)
    {
        delete(*(int*)self);
        *(int*)self = 0;
    }

    internal static void dmv(ATL.cl* self) => dmc((ATL.ck*)self);

    // operator PCXSTR: the text.
    internal static char* dnd(ATL.cl* self) => *(int*)self != 0 ? (char*)*(int*)self : emptyText;

    // Find: the index of sub at or after start, or -1.
    internal static int dmf(ATL.ck* self, char* sub, int start)
    {
        string text = new string(dnd((ATL.cl*)self));
        if (start < 0 || start > text.Length)
            return -1;
        return text.IndexOf(new string(sub), start, StringComparison.Ordinal);
    }
}
