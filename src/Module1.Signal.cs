using System;

internal unsafe partial class Module1
{
    internal static bool cfl(CIirFiltrInternalDouble* self, TypeFiltr type, int order, double freq) => throw new NotImplementedException("issue 5");
    internal static bool cgj(CIirFiltrSeismoCorrectionDouble* self, TypeFiltr type, double naturalFrequency, double damping, double correctedFrequency) => throw new NotImplementedException("issue 5");
    internal static bool dhc(qn* self, float* x, float* y, int n) => throw new NotImplementedException("issue 5");
    internal static float dhd(qn* self, float x) => throw new NotImplementedException("issue 5");
    internal static int WMF_FindPPS(float* pBuffer, int lSize, int* lAdress, int* lRTC, byte* ucQuality) => throw new NotImplementedException("issue 5");
}
