/*
 * Checks single routines of the program: numeric helpers, text conversion, colour scales, header
 * capture and statistics set-up. Several take an object pointer they are given null for. Inputs
 * live in blocks from the program's allocator, with fields set at fixed byte offsets, and each
 * result is compared with values worked out by hand.
 */
using System;
using Xunit;

// The runtime, and the routines that run on it alone.
public unsafe class RuntimeTests
{
    [Fact]
    public void IntegerPowerSquaresAndInverts()
    {
        // 2^5 = 32, and a power of 0 gives 1. A negative power inverts, so 2^-2 = 0.25 and 0^-1 is
        // positive infinity.
        Assert.Equal(32f, Module1._Pow_int(2f, 5));
        Assert.Equal(1f, Module1._Pow_int(7f, 0));
        Assert.Equal(0.25f, Module1._Pow_int(2f, -2));
        Assert.True(float.IsPositiveInfinity(Module1._Pow_int(0f, -1)));
    }

    [Fact]
    public void Latin1OutputReplacesWhatItCannotHold()
    {
        string text = "A\u00e9\u20ac\ud83d\ude00\udc00";
        ushort* data = (ushort*)Module1.@new(16u);
        for (int i = 0; i < text.Length; i++)
            data[i] = text[i];
        byte* result = (byte*)Module1.@new(16u);
        byte* end = Module1.DecodeUtf16ToLatin1(data, (uint)text.Length, result, default);
        // Five UTF-16 units give only four bytes. The two Latin-1 characters pass through, and the
        // remaining units yield just two 63 bytes between them.
        Assert.Equal(4, end - result);
        Assert.Equal(new byte[] { 65, 0xE9, 63, 63 }, new[] { result[0], result[1], result[2], result[3] });
    }

    [Fact]
    public void DecibelConstantsAreSetAtLoad()
    {
        Assert.Equal(10 / Math.Log(10), Module1.TenLog10E, 12);
        Assert.Equal(20 / Math.Log(10), Module1.TwentyLog10E, 12);
        // The float forms are the double constants rounded to single precision.
        Assert.Equal((float)Module1.TenLog10E, Module1.TenLog10EFloat);
        Assert.Equal((float)Module1.TwentyLog10E, Module1.TwentyLog10EFloat);
    }

    [Fact]
    public void TrendColoursFollowTheirScales()
    {
        // null is passed as the object. The expected integers pin each scale at low, high and
        // in-between inputs.
        Assert.Equal(0x800000, Module1.GetNumberColor(null, 2));
        Assert.Equal(0x800000, Module1.GetNumberColor(null, 25));
        Assert.Equal(0x0000FF, Module1.GetNumberColor(null, -1));
        Assert.Equal(0x00FFFF, Module1.GetStaLtaColor(null, 5));
        Assert.Equal(0x0000FF, Module1.GetStaLtaColor(null, 20));
        Assert.Equal(0x0000FF, Module1.GetVoltageColor(null, 9000));
        Assert.Equal(0x00FF80, Module1.GetVoltageColor(null, 12110));
        Assert.Equal(0x00FF00, Module1.GetVoltageColor(null, 12800));
        Assert.Equal(0xFF0000, Module1.GetTemperatureColor(null, -50));
        Assert.Equal(0x00807F, Module1.GetTemperatureColor(null, 50));
        Assert.Equal(0x0000FF, Module1.GetTemperatureColor(null, 80));
    }

    [Fact]
    public void RecordingHeaderIsKeptFromALongEnoughBuffer()
    {
        CDatConverter* converter = (CDatConverter*)Module1.@new(728u);
        sbyte* buffer = (sbyte*)Module1.@new(600u);
        for (int i = 0; i < 600; i++)
            buffer[i] = (sbyte)i;
        Module1.SetHeader(converter, buffer, 511);
        // With 511 bytes the header at byte 216 is left untouched.
        Assert.Equal(0, *((byte*)converter + 216 + 5));
        Module1.SetHeader(converter, buffer, 512);
        // With 512 bytes the first 512 are copied, so header byte 5 is 5 and byte 511 is 511
        // truncated to 255.
        Assert.Equal(5, *((byte*)converter + 216 + 5));
        Assert.Equal(255, *((byte*)converter + 216 + 511));
    }

    [Fact]
    public void RecordingHeaderWithTheMarkerWordsIsTakenTwoBytesOn()
    {
        CDatConverter* converter = (CDatConverter*)Module1.@new(728u);
        byte* buffer = (byte*)Module1.@new(600u);
        ushort[] marker = { 0, 4660, 22136, 39612, 57072 };
        for (int i = 0; i < marker.Length; i++)
            *(ushort*)(buffer + 224 + 2 * i) = marker[i];
        buffer[2] = 9;
        buffer[512] = 7;
        Module1.SetHeader(converter, (sbyte*)buffer, 512);
        // With the marker words at 224, the header is taken from buffer byte 2 on, so buffer[2] =
        // 9 becomes header byte 0.
        Assert.Equal(9, *((byte*)converter + 216));
        // Nothing past the caller's 512 bytes is read.
        Assert.NotEqual(7, *((byte*)converter + 216 + 510));
    }

    [Fact]
    public void SamplingRateDependsOnTheAdcMode()
    {
        _ADC_INFO_USB* adc = (_ADC_INFO_USB*)Module1.@new(192u);
        double* frequency = (double*)Module1.@new(8u);
        *frequency = 25600000;
        *(ushort*)((byte*)adc + 188) = 2;
        // Clock 25600000 with the word at 188 set to 2 gives 50000.
        Assert.Equal(50000, Module1.GetSamplingRate(null, frequency, adc));
        *frequency = 37200000;
        *(ushort*)((byte*)adc + 186) = 1;
        *(ushort*)((byte*)adc + 188) = 0;
        *(ushort*)((byte*)adc + 36) = 3;
        Assert.Equal(5000, Module1.GetSamplingRate(null, frequency, adc));
        *(ushort*)((byte*)adc + 36) = 6;
        // Doubling the word at 36 from 3 to 6 halves the rate, from 5000 to 2500.
        Assert.Equal(2500, Module1.GetSamplingRate(null, frequency, adc));
        *(ushort*)((byte*)adc + 186) = 0;
        *frequency = 2.56e9;
        Assert.Equal(500, Module1.GetSamplingRate(null, frequency, adc));
    }

    [Fact]
    public void FullScaleLevelUsesTheDeviceBits()
    {
        float* level = (float*)Module1.@new(4u);
        deviceparcer.devicetype* type = (deviceparcer.devicetype*)Module1.@new(4u);
        double* resolution = (double*)Module1.@new(8u);
        float* sense = (float*)Module1.@new(4u);
        *(int*)type = 12;
        *resolution = 0.0001;
        *sense = 1f;
        Module1.GetMaxLevel(null, level, type, resolution, sense);
        // 262144 × 0.0001 = 26.2144, so type 12 with sense 1 scales the resolution by 2^18.
        Assert.Equal(26.2144f, *level, 4);
        *(int*)type = 16;
        *resolution = 0.0002;
        *sense = 2f;
        Module1.GetMaxLevel(null, level, type, resolution, sense);
        Assert.Equal((float)(Math.Pow(2, 32) * 0.0001 * 0.5), *level);
    }

    [Fact]
    public void TrendMinimumMaximumAndLastValue()
    {
        float* values = (float*)Module1.@new(8u);
        values[0] = 0f;
        values[1] = 3f;
        Module1.KeepMinimum((CTrendWriter*)null, values, values + 1);
        // A stored 0 is replaced even by a larger value, as the 3 here shows, and the later -1
        // then wins as a true minimum.
        Assert.Equal(3f, values[0]);
        values[1] = -1f;
        Module1.KeepMinimum((CTrendWriter*)null, values, values + 1);
        Assert.Equal(-1f, values[0]);
        values[1] = 5f;
        Module1.KeepMaximum((CTrendWriter*)null, values, values + 1);
        Assert.Equal(5f, values[0]);
        values[1] = 0f;
        Module1.KeepMaximum((CTrendWriter*)null, values, values + 1);
        Assert.True(float.IsNaN(values[0]));
        values[1] = 7f;
        Module1.KeepMinimum((CTrendWriter*)null, values, values + 1);
        Assert.True(float.IsNaN(values[0]));
        Module1.SetLastValue(null, values, values + 1);
        // SetLastValue copies the new value in unconditionally.
        Assert.Equal(7f, values[0]);
    }

    [Fact]
    public void TrendInterpolationBlendsNeighbours()
    {
        CTrendWriter* writer = (CTrendWriter*)Module1.@new(280u);
        float* source = (float*)Module1.@new(16u);
        float* destination = (float*)Module1.@new(32u);
        for (int i = 0; i < 4; i++)
            source[i] = i * 2;
        // Source 0, 2, 4, 6 spread over eight points gives 3 at index 3 and ends on 6. The last
        // value, 6, is also kept at byte 276 of the writer.
        Module1.Interpolate(writer, source, 4, destination, 8);
        Assert.Equal(3f, destination[3]);
        Assert.Equal(6f, destination[7]);
        Assert.Equal(6f, *(float*)((byte*)writer + 276));
    }

    [Fact]
    public void ResamplingCopiesOrInterpolates()
    {
        float* source = (float*)Module1.@new(16u);
        float* destination = (float*)Module1.@new(32u);
        for (int i = 0; i < 4; i++)
            source[i] = i * 2;
        // Equal lengths copy, so the last point is 6.
        Assert.True(Module1.ResampleLinear(source, 4, destination, 4));
        Assert.Equal(6f, destination[3]);
        Assert.True(Module1.ResampleLinear(source, 4, destination, 8));
        // Doubling the length halves the step, so the first four points are 0, 1, 2, 3. A null
        // source returns false.
        Assert.Equal(new[] { 0f, 1f, 2f, 3f }, new[] { destination[0], destination[1], destination[2], destination[3] });
        Assert.Equal(6f, destination[7]);
        Assert.False(Module1.ResampleLinear(null, 4, destination, 8));
    }

    [Fact]
    public void StatisticsResetToZero()
    {
        byte* channel = (byte*)Module1.@new(44u);
        byte* work = (byte*)Module1.@new(56u);
        for (int i = 0; i < 44; i++)
            channel[i] = 0xFF;
        for (int i = 0; i < 56; i++)
            work[i] = 0xFF;
        // Both blocks start as all 0xFF bytes, so reading all zeros afterwards shows that
        // Construct cleared every byte.
        Module1.Construct((_ChannelStatistic*)channel);
        Module1.Construct((_WorkStatistic*)work);
        for (int i = 0; i < 44; i++)
            Assert.Equal(0, channel[i]);
        for (int i = 0; i < 56; i++)
            Assert.Equal(0, work[i]);
    }

    [Fact]
    public void ModuleSupportRoutines()
    {
        Assert.True(Module1.IsSafeForManagedCode());
        var error = Assert.Throws<c.ModuleLoadException>(() => Module1.ThrowModuleLoadException("load failed"));
        Assert.Equal("load failed", error.Message);
        Guid expected = Guid.NewGuid();
        _GUID* native = (_GUID*)Module1.@new(16u);
        byte[] bytes = expected.ToByteArray();
        for (int i = 0; i < 16; i++)
            ((byte*)native)[i] = bytes[i];
        // The 16 bytes are laid out as Guid.ToByteArray produces them, and FromGUID must rebuild
        // the same Guid.
        Assert.Equal(expected, Module1.FromGUID(native));
    }

    [Fact]
    public void AppFlagsReturnTheirMaskedBits()
    {
        CWinApp* app = (CWinApp*)Module1.@new(176u);
        *(int*)((byte*)app + 172) = 0x2A;
        // 0x2A sets bits 32, 8 and 2. Each accessor returns only its own masked bit, so three give
        // their bit and three give 0.
        Assert.Equal(new[] { 32, 0, 8, 0, 2, 0 }, new[] { Module1.RestoreAutosavedFilesAtRestart(app), Module1.ReopenPreviousFilesAtRestart(app), Module1.SupportsAutosaveAtInterval(app), Module1.SupportsAutosaveAtRestart(app), Module1.SupportsApplicationRecovery(app), Module1.SupportsRestartManager(app) });
    }
}
