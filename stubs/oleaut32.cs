// Stand-in for oleaut32's OLE strings, which live in the low heap.

internal unsafe partial class Module1
{
    internal static void SysFreeString(int bstr) => delete(bstr);
    internal static void SysFreeString(uint bstr) => delete((int)bstr);
}
