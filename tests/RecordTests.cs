/*
 * Runs the record writers, the cleanup routines and the vector steps against real Linux
 * descriptors and the program's allocator. Each test instance gets its own temporary directory,
 * and Dispose deletes it. Handles opens files there and stores their descriptors into native
 * objects at given offsets. AssertClosed then uses /proc/self/fd to check that a cleanup closed
 * the descriptors and zeroed the fields. Other tests fill buffers with a fixed byte pattern and
 * compare what the routines wrote or copied.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using M = Module1;

// Records, output files, the descriptor helper, the drive checker and the device release.
public unsafe class RecordTests : IDisposable
{
    readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

    public void Dispose() => Directory.Delete(dir, true);

    [DllImport("libc")] static extern int open(string path, int flags, int mode);
    [DllImport("libc")] static extern int close(int fd);
    [DllImport("libc")] static extern int pipe2(int* fds, int flags);

    /// <summary>
    /// Opens a file in the test's directory. The descriptor is later stored as a plain int in
    /// native fields.
    /// </summary>
    int Open(string name) => open(Path.Combine(dir, name), 0x242, 438);

    /// <summary>
    /// A descriptor counts as closed once the process's fd directory has no entry for it.
    /// </summary>
    static bool Closed(int fd) => !File.Exists("/proc/self/fd/" + fd);

    static byte* Filled(int n)
    {
        byte* p = (byte*)M.@new((uint)n);
        for (int i = 0; i < n; i++)
            p[i] = (byte)(i * 7 + 1);
        return p;
    }

    static byte[] Bytes(void* p, int n)
    {
        var a = new byte[n];
        Marshal.Copy((IntPtr)p, a, 0, n);
        return a;
    }

    // Stores a descriptor of a new file at each offset.
    int[] Handles(void* o, params int[] at)
    {
        var fds = new int[at.Length];
        for (int i = 0; i < at.Length; i++)
            *(int*)((byte*)o + at[i]) = fds[i] = Open("h" + i + at[i]);
        return fds;
    }

    void AssertClosed(void* o, int[] fds, params int[] at)
    {
        foreach (int fd in fds)
            Assert.True(Closed(fd));
        foreach (int i in at)
            Assert.Equal(0, *(int*)((byte*)o + i));
    }

    /// <summary>
    /// Writes a large buffer through the output writer, first to a file and then to a pipe that
    /// cannot take it all. Then compares channel packages.
    /// </summary>
    [Fact]
    public void ZdtOutputIsWrittenUpToAFailedWriteAndPackagesCompare()
    {
        // The descriptor goes at byte 4, and the 64-bit running byte count at byte 12 starts at 5.
        byte* zdt = (byte*)M.@new(20u);
        *(int*)(zdt + 4) = Open("out.zdt");
        *(long*)(zdt + 12) = 5;
        const int n = 300000;
        byte* data = Filled(n);
        Assert.Equal(n, M.WriteAll((CZdtConverter*)zdt, data, n));
        close(*(int*)(zdt + 4));
        Assert.Equal(Bytes(data, n), File.ReadAllBytes(Path.Combine(dir, "out.zdt")));
        // A nonblocking pipe takes what fits; the next write fails and ends the loop.
        int* fds = stackalloc int[2];
        // A pipe holds far less than 300000 bytes, so WriteAll gets partway before a write fails.
        Assert.Equal(0, pipe2(fds, 0x800));
        *(int*)(zdt + 4) = fds[1];
        int part = M.WriteAll((CZdtConverter*)zdt, data, n);
        close(fds[0]);
        close(fds[1]);
        Assert.InRange(part, 1, n - 1);
        // The counter adds both writes: 5 + 300000 for the file plus the part that reached the
        // pipe.
        Assert.Equal(5L + n + part, *(long*)(zdt + 12));

        var a = (_ChannelPackage*)Filled(72);
        var b = (_ChannelPackage*)Filled(72);
        // Two packages with the same byte pattern compare equal. Zeroing the word at 68 makes them
        // differ, and null never matches.
        Assert.True(M.ChannelPackagesEqual((CZdtConverter*)zdt, a, b));
        *(int*)((byte*)b + 68) = 0;
        Assert.False(M.ChannelPackagesEqual((CZdtConverter*)zdt, a, b));
        Assert.False(M.ChannelPackagesEqual((CZdtConverter*)zdt, a, null));
        *(float*)a = float.NaN;
        // A NaN first float makes a package unequal even to itself, so that field is compared as a
        // float, not as raw bytes.
        Assert.False(M.ChannelPackagesEqual((CZdtConverter*)zdt, a, a));
    }

    [Fact]
    public void WriterHelperWritesTheDescriptorAndCheckerIsFreed()
    {
        byte* writer = (byte*)M.@new(120u);
        var checker = M.Construct((CDriveCheckerImpl*)M.@new(16u));
        // The checker is stored at byte 20 of the writer and the descriptor helper at byte 28.
        // Both are read back below.
        M.SetDriveChecker((CCommonWriter*)writer, (CDriveChecker*)checker);
        M.SetDescriptorFileHelper((CCommonWriter*)writer, (CDescriptorFileHelper*)M.@new(4u));
        CChannel* channel = M.GetChannelParameter((CCommonWriter*)writer);
        M.memmove(channel, Filled(88), 88u);
        var helper = (CDescriptorFileHelper*)*(int*)(writer + 28);
        // The path uses backslashes and a trailing separator. The 88 channel bytes must come out
        // unchanged in desc.dat.
        Assert.True(M.SaveDescriptor(helper, Native.CString(dir.Replace('/', '\\') + "\\"), channel));
        Assert.Equal(Bytes(channel, 88), File.ReadAllBytes(Path.Combine(dir, "desc.dat")));
        Assert.True(M.SaveDescriptor((CDescriptorFileHelperImpl*)helper, Native.CString(dir), channel));
        // A directory that does not exist makes the save return false.
        Assert.False(M.SaveDescriptor((CDescriptorFileHelperImpl*)helper, Native.CString(dir + "/none"), channel));

        M.DeleteDriveChecker((CDriveChecker*)*(int*)(writer + 20));
        // Deleting the checker frees its 16-byte block, so the next request of that size returns
        // the same address.
        Assert.True(M.@new(16u) == checker);
    }

    [Fact]
    public void CleanupClosesHandlesAndReleasesBuffers()
    {
        void* mx = M.@new(24u);
        int[] fds = Handles(mx, 20, 16);
        M.CloseHandles((mx*)mx);
        AssertClosed(mx, fds, 20, 16);
        fds = Handles(mx, 20, 16);
        M.CleanUp((mx*)mx);
        AssertClosed(mx, fds, 20, 16);

        byte* my = (byte*)M.@new(80u);
        fds = Handles(my, 20, 16);
        *(int*)(my + 52) = 4096;
        *(long*)(my + 56) = *(long*)(my + 64) = -1;
        M.CleanUp((my*)my);
        AssertClosed(my, fds, 20, 16, 52, 56, 60, 64, 68);

        byte* trend = (byte*)M.@new(284u);
        *(int*)(trend + 264) = *(int*)Native.CString("t");
        *(int*)(trend + 280) = (int)M.@new(64u);
        fds = Handles(trend, 136, 124);
        // Destroying the trend writer closes both descriptors and zeroes the fields at 124, 264
        // and 280.
        M.Destroy((CSingleTrendWriter*)trend);
        AssertClosed(trend, fds, 124, 264, 280);

        byte* array = (byte*)M.@new(12u);
        *(int*)(array + 4) = 1;
        void* buffer = M.@new(48u);
        *(int*)(array + 8) = (int)buffer;
        M.FreeBuffer((na*)array);
        Assert.True(M.@new(48u) == buffer);
        M.FreeBuffer((jx*)array);
        Assert.True(M.@new(48u) == buffer);
    }

    [Fact]
    public void FileExistsWithBackslashPath()
    {
        File.WriteAllText(Path.Combine(dir, "x.dat"), "");
        var helper = (CFileHelper*)M.@new(1u);
        // A path written with backslashes still finds the file and yields 1. A missing file yields
        // 0.
        Assert.Equal(1, M.FileExists(helper, Native.CString(Path.Combine(dir, "x.dat").Replace('/', '\\'))));
        Assert.Equal(0, M.FileExists(helper, Native.CString(Path.Combine(dir, "y.dat"))));
    }

    // Growth and OrphanAll are container steps; Destroy frees a package's vector through OrphanAll.
    [Fact]
    public void RecordVectorsGrowCopyAndFree()
    {
        byte* rec = Filled(136);
        var v = (std.vector_channeldata*)M.@new(12u);
        M.PushBack(v, (deviceparcer.channeldata*)rec);
        // This push passes the vector's own first element. All three copies match rec only if
        // PushBack copes with growth moving the storage.
        M.PushBack(v, (deviceparcer.channeldata*)*(int*)v);
        M.PushBack(v, (deviceparcer.channeldata*)rec);
        int first = *(int*)v;
        // Three 136-byte records put the end pointer at begin + 408.
        Assert.Equal(first + 408, *(int*)((byte*)v + 4));
        for (int i = 0; i < 3; i++)
            Assert.Equal(Bytes(rec, 136), Bytes((void*)(first + i * 136), 136));
        M.Clear(v);
        // Clear moves the end back to begin but keeps the storage. Tidy then zeroes all three
        // words.
        Assert.Equal(first, *(int*)((byte*)v + 4));
        M.Tidy(v);
        Assert.Equal(new byte[12], Bytes(v, 12));

        var c = (std.vector_CChannel*)M.@new(12u);
        M.PushBack(c, (CChannel*)rec);
        M.PushBack(c, (CChannel*)*(int*)c);
        first = *(int*)c;
        // Records here are 88 bytes, so two of them end at begin + 176.
        Assert.Equal(first + 176, *(int*)((byte*)c + 4));
        Assert.Equal(Bytes(rec, 88), Bytes((void*)(first + 88), 88));
        M.Tidy(c);
        Assert.Equal(new byte[12], Bytes(c, 12));
        byte* package = (byte*)M.@new(32u);
        // The vector's begin, end and capacity words sit at bytes 20, 24 and 28 of the package.
        // Destroy must zero them and release the 40-byte block.
        byte* vector = (byte*)M.@new(40u);
        *(int*)(package + 20) = (int)vector;
        *(int*)(package + 24) = (int)vector + 8;
        *(int*)(package + 28) = (int)vector + 40;
        M.Destroy((_ParameterPackage*)package);
        Assert.Equal(new byte[12], Bytes(package + 20, 12));
        Assert.True(M.@new(40u) == vector);
    }
}
