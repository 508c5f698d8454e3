using System;

internal partial class Module1
{
    /// <summary>
    /// The channel record holds plain values only: a copy is a byte copy.
    /// </summary>
    internal static unsafe void CopyConstruct(deviceparcer.channeldata* self, deviceparcer.channeldata* other)
    {
        memmove(self, other, 136u);
    }

    /// <summary>
    /// Nothing is owned inside; bit 0 of the flags frees the record itself.
    /// </summary>
    internal static unsafe void Destroy(deviceparcer.channeldata* self, uint flags)
    {
        if ((flags & 1u) != 0u)
            delete(self);
    }

    internal static unsafe void CopyConstruct(CChannel* self, CChannel* other)
    {
        memmove(self, other, 88u);
    }

    internal static unsafe void Destroy(CChannel* self)
    {
    }

    /// <summary>
    /// Writes to the output file whose handle is at offset 4; -1 when the write fails.
    /// </summary>
    internal static unsafe int WriteChunk(CZdtConverter* self, byte* data, int size)
    {
        uint written = 0u;
        return WriteFile((uint)*(int*)((nint)self + 4), data, (uint)size, &written, null) != 0 ? (int)written : -1;
    }

    /// <summary>
    /// CDescriptorFileHelperImpl is the only implementation of the helper.
    /// </summary>
    internal static unsafe bool SaveDescriptorVirtual(CDescriptorFileHelper* self, ATL.CStringT* sDirectory, CChannel* channel)
    {
        return SaveDescriptorImpl((CDescriptorFileHelperImpl*)self, sDirectory, channel);
    }

    /// <summary>
    /// Writes the channel's 88 parameter bytes to desc.dat in the directory, replacing any older
    /// file; false when the file cannot be created or not fully written.
    /// </summary>
    internal static unsafe bool SaveDescriptorImpl(CDescriptorFileHelperImpl* self, ATL.CStringT* sDirectory, CChannel* channel)
    {
        string directory = new string(GetString((ATL.CSimpleStringT*)sDirectory));
        if (!directory.EndsWith("/") && !directory.EndsWith("\\"))
            directory += "/";
        uint file;
        fixed (char* name = directory + "desc.dat")
            file = CreateFileW(name, 0x40000000u/*GENERIC_WRITE*/, 0u, null, 2u/*CREATE_ALWAYS*/, 128u, 0u);
        if (file == uint.MaxValue)
            return false;
        uint written = 0u;
        int result = WriteFile(file, (byte*)channel, 88u, &written, null);
        CloseHandle(file);
        return result != 0 && written == 88u;
    }

    internal static unsafe void DestroyAndFree(mg* self)
    {
        Destroy((CDriveCheckerImpl*)self);
        delete(self);
    }

    /// <summary>
    /// Copies the 16-byte time.
    /// </summary>
    internal static unsafe CCallavioTime* Assign(CCallavioTime* self, CCallavioTime* other)
    {
        *(long*)self = *(long*)other;
        *(long*)((nint)self + 8) = *(long*)((nint)other + 8);
        return self;
    }
}
