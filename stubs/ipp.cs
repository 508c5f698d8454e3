// Stand-in for the IPP signal library's IIR filtering: the state (taps and delay line) lives in
// the low heap and is kept across calls.
using System;

internal partial class Module1
{
    /// <summary>
    /// State: order at +0, then the taps b0..bN, a1..aN divided by a0, then the N-double delay line.
    /// </summary>
    internal static unsafe uint ippsIIRInit_64f(int order, double* pTaps)
    {
        double* state = (double*)@new((uint)(3 * order + 2) * 8u);
        *(int*)state = order;
        for (int i = 0; i <= order; i++)
            state[1 + i] = pTaps[i] / pTaps[order + 1];
        for (int i = 1; i <= order; i++)
            state[1 + order + i] = pTaps[order + 1 + i] / pTaps[order + 1];
        return (uint)(int)state;
    }

    /// <summary>
    /// Direct form II transposed.
    /// </summary>
    internal static unsafe int ippsIIR_64f(double* pSrc, double* pDst, int len, uint pState)
    {
        if (pState == 0u || pSrc == null || pDst == null)
            return -8;
        if (len <= 0)
            return -6;
        double* s = (double*)(int)pState;
        int n = *(int*)s;
        double* b = s + 1, a = b + n, z = a + n + 1; // a[1..N] follow bN
        for (int k = 0; k < len; k++)
        {
            double x = pSrc[k], y = b[0] * x + z[0];
            for (int i = 0; i < n; i++)
                z[i] = b[i + 1] * x - a[i + 1] * y + (i + 1 < n ? z[i + 1] : 0d);
            pDst[k] = y;
        }
        return 0;
    }

    internal static unsafe int ippsIIR_64f_I(double* pSrcDst, int len, uint pState)
    {
        return ippsIIR_64f(pSrcDst, pSrcDst, len, pState);
    }
}
