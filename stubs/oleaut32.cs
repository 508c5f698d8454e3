// Stand-in for oleaut32's OLE strings, which live in the low heap.
using System;

internal unsafe partial class Module1
{
    internal static void SysFreeString(int bstr) => throw new NotImplementedException("issue 4");
    internal static void SysFreeString(uint bstr) => throw new NotImplementedException("issue 4");
}
