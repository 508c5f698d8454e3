// Stand-in for oleaut32's OLE strings, which live in the low heap.

internal partial class Module1
{
    internal static unsafe void SysFreeString(int bstr)
    {
        delete(bstr);
    }

    internal static unsafe void SysFreeString(uint bstr)
    {
        delete((int)bstr);
    }
}
