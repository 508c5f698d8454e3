using System;

internal partial class Module1
{
    /// <summary>
    /// The sampling rate from the double whose address Init keeps at +40, or 0 when unset or when
    /// freq is not between 0 and half the rate.
    /// </summary>
    private static unsafe double IirRate(void* self, double freq)
    {
        double* rate = (double*)*(int*)((nint)self + 40);
        return rate != null && freq > 0d && freq < *rate * 0.5 ? *rate : 0d;
    }

    /// <summary>
    /// Bilinear transform (s = K (1 - 1/z) / (1 + 1/z)) of s^2 + c1 s + c0 into three taps.
    /// </summary>
    private static unsafe void IirBilinear(double* taps, double K, double c1, double c0)
    {
        taps[0] = K * K + c1 * K + c0;
        taps[1] = 2d * (c0 - K * K);
        taps[2] = K * K - c1 * K + c0;
    }

    /// <summary>
    /// Replaces the filter's IPP state with a second-order one and marks the filter ready.
    /// </summary>
    private static unsafe bool IirSet(void* self, TypeFiltr type, double* taps)
    {
        delete(*(int*)((nint)self + 8));
        *(uint*)((nint)self + 8) = ippsIIRInit_64f(2, taps);
        *(int*)((nint)self + 24) = (int)type;
        *(int*)((nint)self + 56) = 2;
        *((byte*)self + 20) = 1;
        return true;
    }

    /// <summary>
    /// Second-order notch, Q = 30; the notch design is second order whatever order is asked.
    /// </summary>
    internal static unsafe bool Init(CIirFiltrInternalDouble* self, TypeFiltr type, int order, double freq)
    {
        double fs = IirRate(self, freq);
        if (fs <= 0d || type != TypeFiltr.notchFilt)
            return false;
        double K = 2d * fs, w = K * Math.Tan(Math.PI * freq / fs);
        double* taps = stackalloc double[6];
        IirBilinear(taps, K, 0d, w * w);
        IirBilinear(taps + 3, K, w / 30d, w * w);
        return IirSet(self, type, taps);
    }

    /// <summary>
    /// Moves a sensor of natural frequency f0 to f1 with the same damping h:
    /// H(s) = (s^2 + 2 h w0 s + w0^2) / (s^2 + 2 h w1 s + w1^2), both frequencies prewarped.
    /// </summary>
    internal static unsafe bool Init(CIirFiltrSeismoCorrectionDouble* self, TypeFiltr type, double naturalFrequency, double damping, double correctedFrequency)
    {
        double fs = IirRate(self, naturalFrequency);
        if (fs <= 0d || IirRate(self, correctedFrequency) <= 0d || type == TypeFiltr.notchFilt)
            return false;
        double K = 2d * fs, w0 = K * Math.Tan(Math.PI * naturalFrequency / fs), w1 = K * Math.Tan(Math.PI * correctedFrequency / fs);
        double* taps = stackalloc double[6];
        IirBilinear(taps, K, 2d * damping * w0, w0 * w0);
        IirBilinear(taps + 3, K, 2d * damping * w1, w1 * w1);
        return IirSet(self, type, taps);
    }

    /// <summary>
    /// Natural cubic spline into the vector at +12 of n - 1 pieces (x, a, b, c, d):
    /// y = a + b t + c t^2 + d t^3 with t = X - x.
    /// </summary>
    internal static unsafe bool BuildSpline(Interpolator* self, float* x, float* y, int n)
    {
        if (n < 2)
            return false;
        for (int i = 1; i < n; i++)
            if (!(x[i] > x[i - 1]))
                return false;
        // h: widths, m: slopes, c: half the second derivatives (c[n-1] = 0, the natural end).
        double[] h = new double[n], m = new double[n], c = new double[n], mu = new double[n], z = new double[n];
        for (int i = 0; i < n - 1; i++)
        {
            h[i] = (double)x[i + 1] - x[i];
            m[i] = ((double)y[i + 1] - y[i]) / h[i];
        }
        for (int i = 1; i < n - 1; i++)
        {
            double l = 2d * (h[i - 1] + h[i]) - h[i - 1] * mu[i - 1];
            mu[i] = h[i] / l;
            z[i] = (3d * (m[i] - m[i - 1]) - h[i - 1] * z[i - 1]) / l;
        }
        float* piece = (float*)@new((uint)(n - 1) * 20u);
        for (int j = n - 2; j >= 0; j--)
        {
            c[j] = z[j] - mu[j] * c[j + 1];
            float* p = piece + 5 * j;
            p[0] = x[j];
            p[1] = y[j];
            p[2] = (float)(m[j] - h[j] * (c[j + 1] + 2d * c[j]) / 3d);
            p[3] = (float)c[j];
            p[4] = (float)((c[j + 1] - c[j]) / (3d * h[j]));
        }
        delete(*(int*)((nint)self + 12));
        *(int*)((nint)self + 12) = (int)piece;
        *(int*)((nint)self + 16) = *(int*)((nint)self + 20) = (int)(piece + 5 * (n - 1));
        return true;
    }

    /// <summary>
    /// The first piece also covers x below the range, the last one x above it.
    /// </summary>
    internal static unsafe float EvaluateSpline(Interpolator* self, float x)
    {
        float* p = (float*)*(int*)((nint)self + 16) - 5;
        while (p > (float*)*(int*)((nint)self + 12) && x < p[0])
            p -= 5;
        float t = x - p[0];
        return p[1] + t * (p[2] + t * (p[3] + t * p[4]));
    }

    /// <summary>
    /// A pulse at the buffer's start: rtc counts the samples until the PPS bit rises again after
    /// falling, 0 when that is not in the buffer.
    /// </summary>
    internal static unsafe int WMF_FindPPS(float* pBuffer, int lSize, int* lAdress, int* lRTC, byte* ucQuality)
    {
        if (lSize <= 0 || !WMI_GetSamplePPS((int)pBuffer[0]))
            return -1;
        int i = 1;
        while (i < lSize && WMI_GetSamplePPS((int)pBuffer[i]))
            i++;
        while (i < lSize && !WMI_GetSamplePPS((int)pBuffer[i]))
            i++;
        *lAdress = 0;
        *lRTC = i < lSize ? i : 0;
        *ucQuality = (byte)(i < lSize ? 1 : 0);
        return 0;
    }
}
