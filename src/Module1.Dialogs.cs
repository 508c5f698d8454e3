using System;

internal unsafe partial class Module1
{
    internal static void bsf(COnHelp* self, int id, CWnd* owner) => throw new NotImplementedException("issue 4");
    internal static void bsg(COnHelp* self) => throw new NotImplementedException("issue 4");
    internal static void cue(CSelectDialog* self) => throw new NotImplementedException("issue 4");
    internal static void cur(CSelectDialog* self, int value) => throw new NotImplementedException("issue 4");
    internal static void cun(CSelectDialog* self) => throw new NotImplementedException("issue 4");
}
