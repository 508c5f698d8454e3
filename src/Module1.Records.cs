using System;

internal unsafe partial class Module1
{
    internal static void bjl(deviceparcer.channeldata* self, deviceparcer.channeldata* other) => throw new NotImplementedException("issue 6");
    internal static void boj(deviceparcer.channeldata* self, uint flags) => throw new NotImplementedException("issue 6");
    internal static void biw(CChannel* self, CChannel* other) => throw new NotImplementedException("issue 6");
    internal static void bix(CChannel* self) => throw new NotImplementedException("issue 6");
    internal static int dee(CZdtConverter* self, byte* data, int size) => throw new NotImplementedException("issue 6");
    internal static bool ckv(CDescriptorFileHelper* self, ATL.ck* sDirectory, CChannel* channel) => throw new NotImplementedException("issue 6");
    internal static bool chc(CDescriptorFileHelperImpl* self, ATL.ck* sDirectory, CChannel* channel) => throw new NotImplementedException("issue 6");
    internal static void cll(mg* self) => throw new NotImplementedException("issue 6");

    // Copies the 16-byte time.
    internal static CCallavioTime* dmr(CCallavioTime* self, CCallavioTime* other)
    {
        *(long*)self = *(long*)other;
        *(long*)((nint)self + 8) = *(long*)((nint)other + 8);
        return self;
    }
}
