// Stand-in for the IPP signal library's IIR filtering: the state (taps and delay line) lives in
// the low heap and is kept across calls.
using System;

internal unsafe partial class Module1
{
    internal static int ippsIIR_64f(double* pSrc, double* pDst, int len, uint pState) => throw new NotImplementedException("issue 5");
    internal static int ippsIIR_64f_I(double* pSrcDst, int len, uint pState) => throw new NotImplementedException("issue 5");
}
