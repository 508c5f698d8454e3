using System;

// Test helpers: text in the low heap, as the program's CStrings and wide strings hold it.
internal static unsafe class Native
{
    // A CString (a 4-byte field in the low heap) holding text.
    internal static ATL.CStringT* CString(string text)
    {
        char* chars = (char*)Module1.@new((uint)(text.Length + 1) * 2u);
        for (int i = 0; i < text.Length; i++)
            chars[i] = text[i];
        ATL.CStringT* field = (ATL.CStringT*)Module1.@new(4u);
        *(int*)field = (int)chars;
        return field;
    }

    internal static string Text(ATL.CStringT* field) => new string(Module1.GetString((ATL.CSimpleStringT*)field));
}
