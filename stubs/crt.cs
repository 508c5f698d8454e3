// Stand-in for the C runtime of the 32-bit process: operator new and delete on a low heap (every
// block lies below 2 GiB, so a 32-bit int holds its address), free, the memory routines, _finite,
// exit, the bad_alloc throw and the DllMain reason.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// No DllMain reason: the code is not running inside DllMain.
    /// </summary>
    internal static uint __native_dllmain_reason = uint.MaxValue;

    private const int PROT_READ_WRITE = 3;
    private const int MAP_PRIVATE_ANONYMOUS = 0x22;
    private const int MAP_FIXED_NOREPLACE = 0x100000;
    private const long LowLimit = 0x80000000L;
    private const uint ArenaSize = 16u << 20;

    /// <summary>
    /// The heap's state, set up on first use whatever the order of Module1's initializers.
    /// </summary>
    private static class Heap
    {
        internal static readonly object Lock = new object();
        internal static readonly Dictionary<uint, Stack<nint>> FreeBlocks = new Dictionary<uint, Stack<nint>>();
        internal static long ArenaNext, ArenaEnd, NextHint = 0x10000000L;
    }

    [DllImport("libc", EntryPoint = "mmap")]
    private static unsafe extern nint libc_mmap(nint addr, nuint length, int prot, int flags, int fd, nint offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static unsafe extern int libc_munmap(nint addr, nuint length);

    [DllImport("libc", EntryPoint = "memmove")]
    private static unsafe extern void* libc_memmove(void* dest, void* src, nuint count);

    [DllImport("libc", EntryPoint = "memset")]
    private static unsafe extern void* libc_memset(void* dest, int c, nuint count);

    [DllImport("libc", EntryPoint = "memchr")]
    private static unsafe extern void* libc_memchr(void* buf, int c, nuint count);

    /// <summary>
    /// Maps length bytes below 2 GiB, trying rising hints; 0 when no such room is left.
    /// </summary>
    private static unsafe long MapLow(long length)
    {
        for (; Heap.NextHint + length <= LowLimit; Heap.NextHint += length)
        {
            nint address = libc_mmap((nint)Heap.NextHint, (nuint)length, PROT_READ_WRITE, MAP_PRIVATE_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
            if (address == -1)
                continue;
            if ((long)address > 0 && address + length <= LowLimit)
            {
                Heap.NextHint = address + length;
                return address;
            }
            libc_munmap(address, (nuint)length);
        }
        return 0;
    }

    /// <summary>
    /// operator new: a zeroed block of at least size bytes, 16-aligned, below 2 GiB; blocks freed by
    /// delete are reused for the same rounded size. Null when the low memory is used up.
    /// </summary>
    internal static unsafe void* @new(uint size)
    {
        if (size > 0x7FFF0000u)
            return null;
        uint rounded = size == 0u ? 16u : (size + 15u) & ~15u;
        long block;
        lock (Heap.Lock)
        {
            if (Heap.FreeBlocks.TryGetValue(rounded, out Stack<nint> stack) && stack.Count != 0)
            {
                block = stack.Pop();
            }
            else
            {
                long total = rounded + 16L;
                if (Heap.ArenaNext + total > Heap.ArenaEnd)
                {
                    long length = Math.Max(ArenaSize, (total + 0xFFFF) & ~0xFFFFL);
                    long arena = MapLow(length);
                    if (arena == 0)
                        return null;
                    Heap.ArenaNext = arena;
                    Heap.ArenaEnd = arena + length;
                }
                block = Heap.ArenaNext;
                Heap.ArenaNext += total;
                *(uint*)block = rounded;
            }
        }
        libc_memset((void*)(block + 16), 0, rounded);
        return (void*)(block + 16);
    }

    /// <summary>
    /// operator delete: returns a block of the low heap for reuse; null does nothing.
    /// </summary>
    internal static unsafe void delete(void* pointer)
    {
        if (pointer == null)
            return;
        nint block = (nint)pointer - 16;
        uint rounded = *(uint*)block;
        lock (Heap.Lock)
        {
            if (!Heap.FreeBlocks.TryGetValue(rounded, out Stack<nint> stack))
                Heap.FreeBlocks[rounded] = stack = new Stack<nint>();
            stack.Push(block);
        }
    }

    internal static unsafe void delete(int pointer)
    {
        delete((void*)pointer);
    }

    /// <summary>
    /// free, for buffers of the same heap.
    /// </summary>
    internal static unsafe void free(void* pointer)
    {
        delete(pointer);
    }

    internal static unsafe void free(int pointer)
    {
        delete((void*)pointer);
    }

    internal static unsafe void free(uint pointer)
    {
        delete((void*)(int)pointer);
    }

    internal static unsafe void* memmove(void* dest, void* src, uint count)
    {
        return libc_memmove(dest, src, count);
    }

    internal static unsafe void* memchr(void* buf, int value, uint count)
    {
        return libc_memchr(buf, value, count);
    }

    /// <summary>
    /// 0 on success; 22 (EINVAL) for a null destination or source, zeroing the destination when
    /// only the source is null; 34 (ERANGE) when the destination is too small, zeroing it.
    /// </summary>
    internal static unsafe int memcpy_s(void* dest, uint destSize, void* src, uint count)
    {
        if (count == 0u)
            return 0;
        if (dest == null)
            return 22;
        if (src == null || destSize < count)
        {
            libc_memset(dest, 0, destSize);
            return src == null ? 22 : 34;
        }
        libc_memmove(dest, src, count);
        return 0;
    }

    internal static unsafe int _finite(double value)
    {
        return double.IsNaN(value) || double.IsInfinity(value) ? 0 : 1;
    }

    internal static unsafe void exit(int code)
    {
        Environment.Exit(code);
    }

    /// <summary>
    /// The C++ bad_alloc.
    /// </summary>
    internal static unsafe void ThrowBadAlloc()
    {
        throw new OutOfMemoryException();
    }
}
