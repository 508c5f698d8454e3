/*
 * Tests an IIR filter set, a spline interpolator and a PPS pulse search, all called through
 * Module1 on unmanaged memory from Module1.@new. Helpers fill buffers with sine samples or given
 * floats and measure sine amplitude. Each test checks that bad calls fail, then compares outputs
 * with values worked out by hand.
 */
using System;
using Xunit;

// IIR filters, spline interpolation, PPS search.
public unsafe class SignalTests
{
    static double* Sine(int n, double f, double fs)
    {
        double* p = (double*)Module1.@new((uint)n * 8u);
        for (int i = 0; i < n; i++)
            p[i] = Math.Sin(2 * Math.PI * f * i / fs);
        return p;
    }

    // Amplitude of a sine over its last n samples (a whole number of periods).
    static double Amp(double* p, int n)
    {
        double s = 0;
        for (int i = 0; i < n; i++)
            s += p[i] * p[i];
        // For a sine of amplitude A the mean square is A²/2, so a unit sine gives sqrt(2·0.5) = 1.
        return Math.Sqrt(2 * s / n);
    }

    [Fact]
    public void NotchFilterRemovesItsFrequency()
    {
        var f = (CCustomIirFiltrDouble*)Module1.@new(64u);
        var fi = (CIirFiltrInternalDouble*)f;
        double* rate = (double*)Module1.@new(8u);
        *rate = 1000;
        double* x = Sine(2000, 50, 1000), y = (double*)Module1.@new(16000u);
        // Filtering before any Init is expected to fail.
        Assert.False(Module1.Filter(f, x, y, 1000));
        Assert.True(Module1.Init(f, rate));
        // A notch at 500 Hz with a 1000 Hz rate is expected to be rejected.
        Assert.False(Module1.Init(fi, TypeFiltr.notchFilt, 500));
        Assert.True(Module1.Init(f, TypeFiltr.notchFilt, 50));
        Assert.True(Module1.Init(fi, TypeFiltr.notchFilt, 50));
        Assert.Equal(2, Module1.GetOrder(fi));
        Assert.True(Module1.Filter(f, x, y, 1000));
        // The second half of x continues from the state the first Filter call left, and is
        // filtered in place.
        Assert.True(Module1.FilterInPlace(f, x + 1000, 1000));
        Assert.False(Module1.FilterInPlace(f, x, 0));
        // The last 500 samples, once the filter has settled, must be below -60 dB, an amplitude
        // under 0.001.
        Assert.True(20 * Math.Log10(Amp(x + 1500, 500)) < -60);
        double* z = Sine(2000, 200, 1000);
        // Init is run again before z is filtered, so a 200 Hz tone should keep unit amplitude.
        Assert.True(Module1.Init(fi, TypeFiltr.notchFilt, 50));
        Assert.True(Module1.FilterInPlace(f, z, 2000));
        Assert.Equal(1, Amp(z + 1000, 1000), 2);

        // Seismometer of 10 Hz corrected to 1 Hz, damping 0.7, seen at 3 Hz.
        var s = (CIirFiltrSeismoCorrectionDouble*)Module1.@new(128u);
        Module1.Init((CCustomIirFiltrDouble*)s, rate);
        *((byte*)s + 20) = 1;
        double* p = (double*)((byte*)s + 104);
        p[0] = 10; p[1] = 0.7; p[2] = 1;
        Assert.True(Module1.Reinit(s));
        Assert.Equal(2, Module1.GetOrder((CIirFiltrInternalDouble*)s));
        double* w = Sine(3000, 3, 1000);
        Assert.True(Module1.FilterInPlace((CCustomIirFiltrDouble*)s, w, 3000));
        double w0 = 20 * Math.PI, w1 = 2 * Math.PI, v = 6 * Math.PI;
        // Both sections have damping 0.7 (1.4 = 2·0.7) and are taken at v = 2π·3. The expected
        // gain is the 10 Hz section's magnitude over the 1 Hz section's.
        double gain = Math.Sqrt((Math.Pow(w0 * w0 - v * v, 2) + Math.Pow(1.4 * w0 * v, 2)) / (Math.Pow(w1 * w1 - v * v, 2) + Math.Pow(1.4 * w1 * v, 2)));
        Assert.Equal(1, Amp(w + 2000, 1000) / gain, 2);
        *(int*)((byte*)s + 24) = (int)TypeFiltr.notchFilt;
        Assert.False(Module1.Reinit(s));

        Assert.Equal(new uint[] { 0, 12, 12, 10, 8, 6, 4, 2 },
            new[] { Module1.FilterOrder(60, 100), Module1.FilterOrder(30, 100), Module1.FilterOrder(15, 100), Module1.FilterOrder(7, 100),
                Module1.FilterOrder(3, 100), Module1.FilterOrder(1, 100), Module1.FilterOrder(0.2, 100), Module1.FilterOrder(1, 1000) });
    }

    static float* F(params float[] v)
    {
        float* p = (float*)Module1.@new((uint)v.Length * 4u);
        for (int i = 0; i < v.Length; i++)
            p[i] = v[i];
        return p;
    }

    [Fact]
    public void SplinePassesThroughItsPointsSmoothly()
    {
        var q = (Interpolator*)Module1.@new(24u);
        float* o = F(0, 0, 0, 0, 0, 0);
        Assert.False(Module1.SetInterpolationType(q, 0));
        Assert.False(Module1.Interpolate(q, F(0, 1), F(0, 1), 2, F(0), o, 1));
        Assert.True(Module1.SetInterpolationType(q, TypeInterpolation.Spline));
        Assert.True(Module1.SetInterpolationType(q, 0));
        // Points on a line give that line, past the ends too.
        Assert.True(Module1.Interpolate(q, F(0, 1, 3, 4), F(1, 3, 7, 9), 4, F(-1, 0.5f, 2, 5), o, 4));
        // The points lie on y = 2x + 1, so -1, 0.5, 2 and 5 map to -1, 2, 5 and 11.
        Assert.Equal(new float[] { -1, 2, 5, 11 }, new[] { o[0], o[1], o[2], o[3] });
        float* x = F(0, 1, 2, 4, 5), y = F(1, 3, 2, 0, 1);
        Assert.True(Module1.Interpolate(q, x, y, 5, x, o, 5));
        for (int i = 0; i < 5; i++)
            Assert.Equal(y[i], o[i], 4);
        // Slopes and curvature match on both sides of the knot at 2.
        const float e = 0.01f;
        Assert.True(Module1.Interpolate(q, x, y, 5, F(2 - 2 * e, 2 - e, 2, 2 + e, 2 + 2 * e), o, 5));
        // Forward and backward difference slopes across the knot must agree to one decimal place.
        Assert.Equal((o[2] - o[1]) / e, (o[3] - o[2]) / e, 1);
        // The second differences on each side must agree to the nearest whole number.
        Assert.Equal((o[2] - 2 * o[1] + o[0]) / (e * e), (o[4] - 2 * o[3] + o[2]) / (e * e), 0);
        Assert.False(Module1.Interpolate(q, x, y, 1, x, o, 5));
        // X values that are not increasing must be rejected.
        Assert.False(Module1.Interpolate(q, F(0, 2, 1), y, 3, x, o, 5));
    }

    [Fact]
    public void PpsIsFoundAtItsRisingEdge()
    {
        float* p = (float*)Module1.@new(2800u);
        for (int i = 0; i < 700; i++)
            p[i] = i >= 7 && i < 10 || i >= 507 && i < 510 ? 65 : 1;
        int a, r;
        byte q;
        Assert.Equal(0, Module1.WMF_FindFirstPPS(p, 700, &a, &r, &q));
        Assert.Equal((7, 500, 1), (a, r, q));
        Assert.Equal(0, Module1.WMF_FindFirstPPS(p, 400, &a, &r, &q));
        // With only 400 samples the second pulse is out of range, so the second and third outputs
        // are 0.
        Assert.Equal((7, 0, 0), (a, r, q));
        // Seven samples end before the first pulse, so the search returns -1.
        Assert.Equal(-1, Module1.WMF_FindFirstPPS(p, 7, &a, &r, &q));
        Assert.True(Module1.WMI_GetSamplePPS(64));
        Assert.False(Module1.WMI_GetSamplePPS(63));
    }
}
