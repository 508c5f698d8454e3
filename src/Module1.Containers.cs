/*
 * Static helpers that work on native objects by reading and writing fixed byte offsets. Most of
 * them manage vector-like containers laid out as three 32-bit pointers: first element at offset 0,
 * one past the last element at 4, and end of storage at 8. PushBack grows the storage when last
 * equals end of storage. Clear moves last back to first and keeps the storage. Tidy destroys the
 * elements where they need it, frees the array and zeroes all three pointers. List and tree
 * objects keep a head node at offset 0 that is bought during Construct and serves as the end
 * position. The rest handle window enabling, header copying, sampling-rate and level arithmetic,
 * PPS search and string and BSTR release.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using bool_t= System.Boolean;
using byte_t= System.Byte;
using sbyte_t = System.SByte;
using double_t= System.Double;
using float_t = System.Single;
using int_t = System.Int32;
using INT_PTR = System.IntPtr;
using int16_t = System.Int16;
using size_t = System.IntPtr;
using ATL_byte= System.Int32;
using ATL_WCHAR_T = System.Int32;
using ATL_CHAR = System.Char;
using ATL_TCHAR = System.Char;
using ATL_PCXSTR = System.IntPtr;
using ATL_LPCTSTR = System.IntPtr;
using DWORD_PTR = System.IntPtr;
using ATL_INT_PTR = System.IntPtr;
using int64_t = System.Int64;
using uint64_t = System.UInt64;
using ADDR_T = System.Int64;
using ushort_t= System.UInt16;
using uint8_t= System.Byte;
using uint16_t = System.UInt16;
using uint32_t = System.UInt32;
using UINT_PTR = System.IntPtr;
using SIZE_T = System.IntPtr;
using LRESULT = System.Int64;
using LONG_PTR = System.Int64;
using LRESULT_PTR = System.Int64;

internal partial class Module1
{
    /// <summary>
    /// All teardown of this class goes through the CWnd overload; nothing else is released here.
    /// </summary>
    internal static unsafe void Destroy(CDCallavioPath* self)
    {
        Destroy((CWnd*)self);
    }

    /// <summary>
    /// The runtime-class chain reports CWnd's class as this class's base.
    /// </summary>
    internal static unsafe CRuntimeClass* CDCallavioPathBaseClass()
    {
        return CWndGetThisClass();
    }

    /// <summary>
    /// Uses the window handle stored at offset 32. Passing 1 here enables the window, and passing 0
    /// in Disable disables it.
    /// </summary>
    internal static unsafe void Enable(CWnd* self)
    {
        EnableWindow(*(int_t*)((nint)self + 32), 1);
    }

    internal static unsafe void Disable(CWnd* self)
    {
        EnableWindow(*(int_t*)((nint)self + 32), 0);
    }

    internal static unsafe void DoDataExchange(CWnd* self, CDataExchange* pDX)
    {
        /* do nothing*/
    }

    internal static unsafe void DumpObject(CObject* self, CDumpContext* dc)
    {
        /* do nothing*/
    }

    internal static unsafe void bit(CObject* self)
    {
        /* do nothing*/
    }

    internal static unsafe void Serialize(CObject* self, CArchive* ar)
    {
        /* do nothing*/
    }

    internal static unsafe void biv(void* p)
    {
        delete(p);
    }

    internal static unsafe void bjc(CTrendWriter* self)
    {
        /* do nothing*/
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool_t bjd(CSingleTrendWriter* self)
    {
        // The result is the constant false for every writer, and the attribute marshals it as a
        // single byte.
        return false;
    }

    /// <summary>
    /// Zeroes the counters. The member at offset 28 goes to Clear only when the int at offset 32 is
    /// nonzero.
    /// </summary>
    internal static unsafe void Reset(datPpsErrorsStruct* self)
    {
        *(int64_t*)self = 0;
        *(int64_t*)((nint)self + 8) = 0;
        *(int_t*)((nint)self + 16) = 0;
        *(int_t*)((nint)self + 20) = 0;
        *(int_t*)((nint)self + 24) = 0;
        // The int at offset 32 guards the container at offset 28; while it is zero, that container
        // is not touched at all.
        if (*(int_t*)((nint)self + 32) != 0)
        {
            Clear((std.ds*)((nint)self + 28));
        }
    }

    internal static unsafe void Destroy(WMInfo* self)
    {
        // Only the int vector at offset 20 is released here; the int at 0, the 64-bit value at 8
        // and the byte at 16 are plain values that PushBack copies bitwise, so they need no
        // teardown.
        Tidy((std.vector_int*)((nint)self + 20));
    }

    internal static unsafe void ResetPpsErrors(CDatConverter* self)
    {
        // The PPS error counters live at offset 88 of the converter, so resetting them is
        // delegated to the struct's own Reset.
        Reset((datPpsErrorsStruct*)((nint)self + 88));
    }

    internal static unsafe void SetHeader(CDatConverter* self, sbyte_t* pBuffer, int_t size)
    {
        // A size from 0 to 511 leaves the existing header at offset 216 exactly as it was.
        if ((uint32_t)size >= 512u)
        {
            // The header is a 512-byte block starting at offset 216 of the converter.
            void* header = (void*)((nint)self + 216);
            memcpy_s(header, 512u, pBuffer, 512u);
            // When the five 16-bit words at header bytes 224 to 233 match exactly these values,
            // up to 512 bytes are copied again starting two bytes into pBuffer, as many as the
            // buffer holds past them, and this replaces the first copy. The test reads the first
            // copy, so the first memcpy_s must come before it.
            if (*(ushort_t*)((nint)self + 440) == 0 && *(ushort_t*)((nint)self + 442) == 4660 && *(ushort_t*)((nint)self + 444) == 22136 && *(ushort_t*)((nint)self + 446) == 39612 && *(ushort_t*)((nint)self + 448) == 57072)
            {
                // The second copy's length is min(size - 2, 512). Example: size 600 gives 598,
                // capped at 512 bytes read from pBuffer + 2. Size 512 gives 510, so the last two
                // header bytes keep their values from the first copy.
                memcpy_s(header, 512u, (void*)((nint)pBuffer + 2), (uint32_t)size - 2u < 512u ? (uint32_t)size - 2u : 512u);
            }
        }
    }

    /// <summary>
    /// Zeroes both length fields before Tidy runs and then copies all of _Right. A count of
    /// uint.MaxValue means copy up to its end.
    /// </summary>
    internal static unsafe std.wstring* Construct(std.wstring* self, std.wstring* _Right)
    {
        *(int_t*)((nint)self + 16) = 0;
        *(int_t*)((nint)self + 20) = 0;
        // Tidy runs on the freshly zeroed lengths so the string is empty before Assign fills it.
        Tidy(self, false, 0u);
        Assign(self, _Right, 0u, uint.MaxValue);
        return self;
    }

    /// <summary>
    /// Entries are 136 bytes, so the byte distance between first and last is divided by 136; a
    /// distance of 272 bytes gives 2.
    /// </summary>
    internal static unsafe uint32_t Size(std.vector_channeldata* self)
    {
        return (uint32_t)((*(int_t*)((nint)self + 4) - *(int_t*)self) / 136);
    }

    internal static unsafe void Clear(std.vector_channeldata* self)
    {
        // Outstanding iterators are orphaned first, then each entry is destroyed in place; the
        // array and its capacity at offset 8 are kept for reuse.
        OrphanAll((std._Container_base0*)self);
        deviceparcer.channeldata* current;
        deviceparcer.channeldata* last = (deviceparcer.channeldata*)(*(int_t*)((nint)self + 4));
        current = (deviceparcer.channeldata*)(*(int_t*)self);
        // An empty vector, where first equals last, skips the loop, so Destroy is never called on
        // the past-the-end position.
        if ((nint)current != (nint)last)
        {
            do
            {
                Destroy(current, 0u);
                current = (deviceparcer.channeldata*)((nint)current + 136);
            }
            while ((nint)current != (nint)last);
        }
        *(int_t*)((nint)self + 4) = *(int_t*)self;
    }

    internal static unsafe void Destroy(std.vector_int* self)
    {
        Tidy(self);
    }

    /// <summary>
    /// The end position of this container is its head node, stored at offset 0 and copied into
    /// result.
    /// </summary>
    internal static unsafe std.dn* End(std.ds* self, std.dn* result)
    {
        *(int_t*)result = *(int_t*)self;
        return result;
    }

    internal static unsafe void Destroy(std.vector_WMInfo* self)
    {
        Tidy(self);
    }

    /// <summary>
    /// Begin copies the first-element pointer into the caller's iterator and returns that same
    /// iterator.
    /// </summary>
    internal static unsafe std.vector_WMInfo_iterator* Begin(std.vector_WMInfo* self, std.vector_WMInfo_iterator* result)
    {
        *(int_t*)result = *(int_t*)self;
        return result;
    }

    /// <summary>
    /// End copies the one-past-last pointer at offset 4.
    /// </summary>
    internal static unsafe std.vector_WMInfo_iterator* End(std.vector_WMInfo* self, std.vector_WMInfo_iterator* result)
    {
        *(int_t*)result = *(int_t*)((nint)self + 4);
        return result;
    }

    internal static unsafe uint32_t Size(std.vector_WMInfo* self)
    {
        // Each WMInfo entry is 32 bytes, so the byte distance is shifted right by 5; 96 bytes
        // apart gives 3.
        return (uint32_t)((*(int_t*)((nint)self + 4) - *(int_t*)self) >>5);
    }

    internal static unsafe void PushBack(std.vector_WMInfo* self, WMInfo* _Val)
    {
        WMInfo* dest, source;
        uint32_t end = (uint32_t)(*(int_t*)((nint)self + 4));
        // If _Val points into this vector's own storage, its index is saved first, because growing
        // through Grow can move the storage and leave _Val pointing at freed memory. Example: _Val
        // at first + 64 gives index 2, so the copy is read from the new first + 64.
        bool inside = !((nuint)(nint)_Val >= end) && !((uint32_t)(*(int_t*)self) > (nuint)(nint)_Val);
        if (inside)
        {
            nint index = (nint)_Val - *(int_t*)self >> 5;
            // Growth happens only when last has reached the end-of-storage pointer at offset 8;
            // Grow is asked for room for one more entry.
            if ((int_t)end == *(int_t*)((nint)self + 8))
                Grow(self, 1u);
            // The source is rebuilt from the possibly new first pointer and the saved index, not
            // from _Val.
            source = (WMInfo*)(index * 32 + *(int_t*)self);
            dest = (WMInfo*)(*(int_t*)((nint)self + 4));
            bool copied = false;
            try
            {
                if (dest != null)
                {
                    *(int_t*)dest = *(int_t*)source;
                    *(int64_t*)((nint)dest + 8) = *(int64_t*)((nint)source + 8);
                    *(byte_t*)((nint)dest + 16) = *(byte_t*)((nint)source + 16);
                    // The fields at 0, 8 and 16 are copied bitwise, while the int vector at offset
                    // 20 is copy-constructed.
                    CopyConstruct((std.vector_int*)((nint)dest + 20), (std.vector_int*)((nint)source + 20));
                }

                copied = true;
            }
            finally
            {
                // If CopyConstruct throws, copied stays false and delete(dest, dest) runs, but
                // that overload has an empty body, so nothing is freed and the exception carries
                // on; last is not advanced.
                if (!copied)
                {
                    delete(dest, dest);
                }
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 32;
        }
        else
        {
            // A _Val outside the vector's storage is unaffected by Grow, so it is read directly.
            if ((int_t)end == *(int_t*)((nint)self + 8))
                Grow(self, 1u);
            dest = (WMInfo*)(*(int_t*)((nint)self + 4));
            bool copied = false;
            try
            {
                if (dest != null)
                {
                    *(int_t*)dest = *(int_t*)_Val;
                    *(int64_t*)((nint)dest + 8) = *(int64_t*)((nint)_Val + 8);
                    *(byte_t*)((nint)dest + 16) = *(byte_t*)((nint)_Val + 16);
                    CopyConstruct((std.vector_int*)((nint)dest + 20), (std.vector_int*)((nint)_Val + 20));
                }

                copied = true;
            }
            finally
            {
                if (!copied)
                {
                    delete(dest, dest);
                }
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 32;
        }
    }

    internal static unsafe void Destroy(std.du* self)
    {
        Tidy(self);
    }

    internal static unsafe void Destroy(std.vector_datQualityStruct* self)
    {
        Tidy(self);
    }

    internal static unsafe void Destroy(std.dw* self)
    {
        Tidy(self);
    }

    internal static unsafe void Clear(std.dw* self)
    {
        // No element destructors run; last is simply moved back to first and the storage is kept.
        OrphanAll((std._Container_base0*)self);
        *(int_t*)((nint)self + 4) = *(int_t*)self;
    }

    internal static unsafe void Destroy(std.dx* self)
    {
        Tidy(self);
    }

    internal static unsafe void Clear(std.dx* self)
    {
        // Same as the other Clear: iterators are orphaned and last becomes first, with the
        // capacity unchanged.
        OrphanAll((std._Container_base0*)self);
        *(int_t*)((nint)self + 4) = *(int_t*)self;
    }

    internal static unsafe void Destroy(std.vector_vector_float* self)
    {
        Tidy(self);
    }

    /// <summary>
    /// Same self-reference handling as the WMInfo PushBack, with 4-byte floats instead of 32-byte
    /// entries.
    /// </summary>
    internal static unsafe void PushBack(std.vector_float* self, float_t* _Val)
    {
        float_t* dest;
        uint32_t end = (uint32_t)(*(int_t*)((nint)self + 4));
        bool inside = !((nuint)(nint)_Val >= end) && !((uint32_t)(*(int_t*)self) > (nuint)(nint)_Val);
        if (inside)
        {
            // The index is the byte offset shifted right by 2; _Val at first + 12 gives index 3,
            // which is re-read from the new first + 12 after Grow.
            nint index = (nint)_Val - *(int_t*)self >> 2;
            if ((int_t)end == *(int_t*)((nint)self + 8))
                Grow(self, 1u);
            float_t* source = (float_t*)(index * 4 + *(int_t*)self);
            dest = (float_t*)(*(int_t*)((nint)self + 4));
            bool copied = false;
            try
            {
                if (dest != null)
                {
                    *dest = *source;
                }

                copied = true;
            }
            finally
            {
                if (!copied)
                {
                    delete(dest, dest);
                }
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 4;
        }
        else
        {
            if ((int_t)end == *(int_t*)((nint)self + 8))
                Grow(self, 1u);
            dest = (float_t*)(*(int_t*)((nint)self + 4));
            // The outside branch copies the float without the try block used above.
            if (dest != null)
            {
                *dest = *_Val;
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 4;
        }
    }

    internal static unsafe void Destroy(std.eb* self)
    {
        // Frees the head node that Construct stored at offset 0.
        delete((void*)(*(int_t*)self));
    }

    /// <summary>
    /// The same per-entry loop as Clear, but it leaves the three pointers and the iterators
    /// untouched; the caller decides what happens to the storage.
    /// </summary>
    internal static unsafe void DestroyRange(std.vector_channeldata* self, deviceparcer.channeldata* _First, deviceparcer.channeldata* _Last)
    {
        deviceparcer.channeldata* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                Destroy(current, 0u);
                current = (deviceparcer.channeldata*)((nint)current + 136);
            }
            while ((nint)current != (nint)_Last);
        }
    }

    /// <summary>
    /// A null first pointer means nothing was allocated, so Tidy does nothing. Zeroing all three
    /// pointers after the free makes a second Tidy a no-op.
    /// </summary>
    internal static unsafe void Tidy(std.vector_int* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Recurses down the link at offset 8 and walks the link at offset 0 in a loop, so recursion
    /// depth follows one side only. A node whose byte at 13 is nonzero ends the walk and is never
    /// deleted here.
    /// </summary>
    internal static unsafe void Erase(std.ds* self, std.eg* _Rootnode)
    {
        std.eg* node = _Rootnode;
        if (*(sbyte_t*)((nint)_Rootnode + 13) == 0)
        {
            do
            {
                Erase(self, (std.eg*)(*(int_t*)((nint)node + 8)));
                // The next link is read before the current node is deleted, because the node's
                // memory is gone after delete.
                node = (std.eg*)(*(int_t*)node);
                delete(_Rootnode);
                _Rootnode = node;
            }
            while (*(sbyte_t*)((nint)node + 13) == 0);
        }
    }

    /// <summary>
    /// Only each entry's int vector at offset 20 is tidied, stepping 32 bytes at a time; the array
    /// itself is not freed.
    /// </summary>
    internal static unsafe void DestroyRange(std.vector_WMInfo* self, WMInfo* _First, WMInfo* _Last)
    {
        WMInfo* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                Tidy((std.vector_int*)((nint)current + 20));
                current = (WMInfo*)((nint)current + 32);
            }
            while ((nint)current != (nint)_Last);
        }
    }

    internal static unsafe void Tidy(std.vector_WMInfo* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            // Entries must be destroyed before the array is freed, because their int vectors are
            // stored inside that array.
            DestroyRange(self, (WMInfo*)(*(int_t*)self), (WMInfo*)(*(int_t*)((nint)self + 4)));
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Moves last back by 16 bytes per entry without running destructors; a count of 2 moves it
    /// back 32 bytes. The count is not compared with the current size.
    /// </summary>
    internal static unsafe void PopBackN(std.vector_datQualityStruct* self, uint32_t _Count)
    {
        datQualityStruct* newLast = (datQualityStruct*)(*(int_t*)((nint)self + 4) - (int_t)(_Count * 16u));
        *(int_t*)((nint)self + 4) = (int_t)newLast;
    }

    /// <summary>
    /// The 16-byte entries are not destroyed one by one; only the array is freed and the pointers
    /// zeroed.
    /// </summary>
    internal static unsafe void Tidy(std.vector_datQualityStruct* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe void Tidy(std.dw* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe void Tidy(std.dx* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe uint32_t Capacity(std.vector_vector_float* self)
    {
        // Each inner float vector is three 4-byte pointers, so the distance is divided by 12; 120
        // bytes of storage gives a capacity of 10.
        return (uint32_t)((*(int_t*)((nint)self + 8) - *(int_t*)self) / 12);
    }

    internal static unsafe void Tidy(std.vector_vector_float* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            // Every inner vector gives up its own float buffer before the outer array holding them
            // is freed.
            DestroyRange(self, (std.vector_float*)(*(int_t*)self), (std.vector_float*)(*(int_t*)((nint)self + 4)));
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool_t IsEqual(std.cz* self, std.cz* _Right)
    {
        // Two positions are equal only when they hold the same node pointer.
        return *(int_t*)self == *(int_t*)_Right;
    }

    /// <summary>
    /// The head pointer is zeroed before BuyHeadNode runs and is then replaced by its result.
    /// </summary>
    internal static unsafe std.eb* Construct(std.eb* self, std.ee* unusedHelper, std.ef* _Al)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)self = (int_t)BuyHeadNode((std.eh*)self);
        return self;
    }

    /// <summary>
    /// Only the node is deleted; self is not used.
    /// </summary>
    internal static unsafe void FreeHeadNode(std.eh* self, std.eg* _Pnode)
    {
        delete(_Pnode);
    }

    /// <summary>
    /// Steps 12 bytes per inner vector, and Tidy frees each one's floats and zeroes its pointers.
    /// </summary>
    internal static unsafe void DestroyRange(std.vector_vector_float* self, std.vector_float* _First, std.vector_float* _Last)
    {
        std.vector_float* current = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                Tidy(current);
                current = (std.vector_float*)((nint)current + 12);
            }
            while ((nint)current != (nint)_Last);
        }
    }

    /// <summary>
    /// Only the element pointer is stored; the container argument is ignored, so the iterator
    /// carries no link to its owner.
    /// </summary>
    internal static unsafe std.vector_WMInfo_const_iterator* Construct(std.vector_WMInfo_const_iterator* self, WMInfo* _Parg, std._Container_base0* _Pvector)
    {
        *(int_t*)self = (int_t)_Parg;
        return self;
    }

    /// <summary>
    /// Same as the other const-iterator constructors: only the element pointer is kept.
    /// </summary>
    internal static unsafe std.vector_CSingleTrendWriter_const_iterator* Construct(std.vector_CSingleTrendWriter_const_iterator* self, CSingleTrendWriter* _Parg, std._Container_base0* _Pvector)
    {
        *(int_t*)self = (int_t)_Parg;
        return self;
    }

    /// <summary>
    /// Stores the channel entry pointer alone; _Pvector is unused.
    /// </summary>
    internal static unsafe std.vector_channeldata_const_iterator* Construct(std.vector_channeldata_const_iterator* self, deviceparcer.channeldata* _Parg, std._Container_base0* _Pvector)
    {
        *(int_t*)self = (int_t)_Parg;
        return self;
    }

    internal static unsafe uint32_t Capacity(std.vector_float* self)
    {
        // The distance from first to end of storage, shifted right by 2 to count floats.
        return (uint32_t)(*(int_t*)((nint)self + 8) - *(int_t*)self >> 2);
    }

    internal static unsafe void DestroyRange(std.vector_float* self, float_t* _First, float_t* _Last)
    {
        /* do nothing*/
    }

    /// <summary>
    /// Stores only the node pointer; the list argument is not used.
    /// </summary>
    internal static unsafe std.es* Construct(std.es* self, std.eg* _Pnode, std.er* _Plist)
    {
        *(int_t*)self = (int_t)_Pnode;
        return self;
    }

    /// <summary>
    /// Copies source entries onto destination entries that already exist and returns the position
    /// after the last one written. An empty range returns _Dest.
    /// </summary>
    internal static unsafe WMInfo* CopyRange(WMInfo* _First, WMInfo* _Last, WMInfo* _Dest)
    {
        WMInfo* dest = _Dest;
        WMInfo* source;
        source = _First;
        if ((nint)_First != (nint)_Last)
        {
            WMInfo* tail;
            // Because dest and source both advance by 32, dest + distance always equals source, so
            // the 64-bit read below takes the source's field at offset 8.
            int_t distance = (int_t)((nint)_First - (nint)_Dest);
            do
            {
                *(int_t*)dest = *(int_t*)source;
                *(int64_t*)((nint)dest + 8) = *(int64_t*)((nint)dest + distance + 8);
                tail = (WMInfo*)((nint)source + 20);
                *(byte_t*)((nint)dest + 16) = *(byte_t*)((nint)tail - 4);
                // The int vector is assigned onto the destination's existing vector rather than
                // constructed over it.
                Assign((std.vector_int*)((nint)dest + 20), (std.vector_int*)tail);
                dest = (WMInfo*)((nint)dest + 32);
                source = (WMInfo*)((nint)source + 32);
            }
            while ((nint)source != (nint)_Last);
        }
        return dest;
    }

    internal static unsafe void DestroyRange(int_t* _First, int_t* _Last, std._Wrap_alloc_int* _Al)
    {
        /* do nothing*/
    }

    internal static unsafe void DestroyRange(float_t* _First, float_t* _Last, std._Wrap_alloc_float* _Al)
    {
        /* do nothing*/
    }

    internal static unsafe std.eg* Allocate(uint32_t _Count, std.eg* unusedHint)
    {
        void* memory = null;
        // A count of zero returns null without calling ThrowBadAlloc.
        if (_Count != 0u)
        {
            // 178956970 is the largest count whose size in 24-byte nodes fits in 32 bits:
            // 178956970 × 24 = 4294967280.
            if (178956970u >= _Count)
            {
                memory = @new(_Count * 24u);
            }
            // An oversized count or a failed allocation calls ThrowBadAlloc and returns null.
            if (memory == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.eg*)memory;
    }

    internal static unsafe void DestroyIfNotNil(std.ds* self, std.eg* _Newnode)
    {
        // _Newnode is deleted; self is not used.
        delete(_Newnode);
    }

    internal static unsafe void Clear(std.vector_int* self)
    {
        // Keeps the int buffer and capacity; only last is reset to first.
        OrphanAll((std._Container_base0*)self);
        *(int_t*)((nint)self + 4) = *(int_t*)self;
    }

    internal static unsafe std.vector_int_const_iterator* Construct(std.vector_int_const_iterator* self, int_t* _Parg, std._Container_base0* _Pvector)
    {
        *(int_t*)self = (int_t)_Parg;
        return self;
    }

    /// <summary>
    /// Three null pointers form an empty vector with no storage, which Tidy later recognises and
    /// skips.
    /// </summary>
    internal static unsafe std.vector_float* Construct(std.vector_float* self)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe int_t* UninitMove(int_t* _First, int_t* _Last, int_t* _Dest, std._Wrap_alloc_int* unusedAlloc, int_t* unusedValue, std._Scalar_ptr_iterator_tag unusedTag)
    {
        // The byte count is the element count times 4. For 5 ints it is 20, and the return value
        // is _Dest + 20 bytes, one past the last moved element. memmove allows the ranges to
        // overlap.
        uint32_t byteCount = (uint32_t)(int_t)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int_t*)((nint)memmove(_Dest, _First, byteCount) + (int_t)byteCount);
    }

    internal static unsafe float_t* UninitMove(float_t* _First, float_t* _Last, float_t* _Dest, std._Wrap_alloc_float* unusedAlloc, float_t* unusedValue, std._Scalar_ptr_iterator_tag unusedTag)
    {
        uint32_t byteCount = (uint32_t)(int_t)(((nint)_Last - (nint)_First >> 2) * 4);
        return (float_t*)((nint)memmove(_Dest, _First, byteCount) + (int_t)byteCount);
    }

    internal static unsafe int_t* bog(int_t* _First, int_t* _Last, int_t* _Dest, std._Wrap_alloc_int* _Al)
    {
        // Same overlapping byte move and one-past-end result as the int UninitMove.
        uint32_t byteCount = (uint32_t)(int_t)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int_t*)((nint)memmove(_Dest, _First, byteCount) + (int_t)byteCount);
    }

    internal static unsafe int_t* boi(int_t* _First, int_t* _Last, int_t* _Dest, std._Wrap_alloc_int* _Al)
    {
        // Identical body to bog: count × 4 bytes moved, returning the end of the destination
        // range.
        uint32_t byteCount = (uint32_t)(int_t)(((nint)_Last - (nint)_First >> 2) * 4);
        return (int_t*)((nint)memmove(_Dest, _First, byteCount) + (int_t)byteCount);
    }

    internal static unsafe void Destroy(std.vector_float* self)
    {
        Tidy(self);
    }

    internal static unsafe void Tidy(std.vector_float* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            // Frees the float buffer and zeroes the pointers, so a later Tidy or Destroy does
            // nothing.
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe CompressionInfo* Construct(CompressionInfo* self, CompressionInfo* other)
    {
        *(float_t*)self = *(float_t*)other;
        *(float_t*)((nint)self + 4) = *(float_t*)((nint)other + 4);
        *(int_t*)((nint)self + 8) = *(int_t*)((nint)other + 8);
        // The two floats and the int are copied by value, while the string at offset 12 is
        // copy-constructed.
        Construct((ATL.CStringT*)((nint)self + 12), (ATL.CStringT*)((nint)other + 12));
        return self;
    }

    internal static unsafe void Destroy(CompressionInfo* self)
    {
        // Only the string at offset 12 owns anything that needs releasing.
        Destroy((ATL.CStringT*)((nint)self + 12));
    }

    internal static unsafe std.vector_float* MoveConstruct(std.vector_float* self, std.vector_float* _Right)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)((nint)self + 8) = 0;
        // Self is zeroed before the proxies are swapped. Then _Right's three pointers are taken
        // and nulled, so only self will free the buffer. Example: _Right holding first 0x100 and
        // last 0x10C leaves self with those values and _Right empty.
        SwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
        *(int_t*)self = *(int_t*)_Right;
        *(int_t*)((nint)self + 4) = *(int_t*)((nint)_Right + 4);
        *(int_t*)((nint)self + 8) = *(int_t*)((nint)_Right + 8);
        *(int_t*)_Right = 0;
        *(int_t*)((nint)_Right + 4) = 0;
        *(int_t*)((nint)_Right + 8) = 0;
        return self;
    }

    /// <summary>
    /// The BSTR at offset 0 goes to SysFreeString and the buffer at offset 4 goes to free. Each
    /// pointer is zeroed after release, so a repeated call skips both.
    /// </summary>
    internal static unsafe void _Free(_bstr_t.Data_t* self)
    {
        uint32_t narrowString;
        uint32_t wideString = (uint32_t)(*(int_t*)self);
        if (wideString != 0u)
        {
            SysFreeString(wideString);
            *(int_t*)self = 0;
        }
        narrowString = (uint32_t)(*(int_t*)((nint)self + 4));
        if (narrowString != 0u)
        {
            free(narrowString);
            *(int_t*)((nint)self + 4) = 0;
        }
    }

    /// <summary>
    /// The shared data object is released and then detached, so this _bstr_t no longer refers to
    /// it.
    /// </summary>
    internal static unsafe void _Free(_bstr_t* self)
    {
        uint32_t data = (uint32_t)(*(int_t*)self);
        if (data != 0u)
        {
            BstrDataRelease(data);
            *(int_t*)self = 0;
        }
    }

    internal static void AtlThrowImpl(int_t hr)
    {

        // Out-of-memory becomes an MFC memory exception; any other HRESULT is thrown as an OLE
        // exception carrying hr.
        if (hr == -2147024882)      // out of memory
            AfxThrowMemoryException();

        AfxThrowOleException(hr);
    }

    /// <summary>
    /// This is the overload the PushBack cleanup paths call; its body is empty, so a failed copy
    /// releases no memory.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* place)
    {
    }

    internal static unsafe void Destroy(std.wstring* self)
    {
        // Destroy passes true to Tidy where Construct passes false.
        Tidy(self, true, 0u);
    }

    /// <summary>
    /// The object begins with a channel-entry vector; zeroing its three pointers makes it empty,
    /// and Destroy tidies it through that view.
    /// </summary>
    internal static unsafe deviceparcer.deviceparcer* Construct(deviceparcer.deviceparcer* self)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)((nint)self + 8) = 0;
        return self;
    }

    internal static unsafe void Destroy(deviceparcer.deviceparcer* self)
    {
        Tidy((std.vector_channeldata*)self);
    }

    internal static unsafe int_t GetSamplingRate(deviceparcer.deviceparcer* self, double_t* oporFreq, _ADC_INFO_USB* AdcInfo)
    {
        ushort_t factor;
        ushort_t divider = *(ushort_t*)((nint)AdcInfo + 188);
        ushort_t clamped;
        // A divider of 0 is raised to 1, so the divisions below never divide by zero.
        if (divider >= 1u)
        {
            clamped = divider;
        }
        else
        {
            clamped = 1;
        }
        divider = clamped;
        int_t frequency;
        if (*(ushort_t*)((nint)AdcInfo + 186) == 0)
        {
            // With the word at offset 186 zero, the rate is oporFreq / 256 / divider. Example:
            // 25,600,000 with divider 2 gives 50,000.
            frequency = (int_t)((float_t)(*oporFreq) * 0.00390625 / divider);
        }
        else
        {
            factor = *(ushort_t*)((nint)AdcInfo + 36);
            // Factor mapping: 0 becomes 1, 3 becomes 4, and 5, 6 and 7 become 8, because factor +
            // 65531 wraps to 0 to 2 only for those. The values 1, 2, 4 and 8 stay as they are, and
            // anything above 8 becomes 16.
            if (factor < 1u)
            {
                factor = 1;
            }
            else if (factor == 3)
            {
                factor = 4;
            }
            else if ((ushort_t)(factor + 65531) <= 2u)
            {
                factor = 8;
            }
            else
            {
                ushort_t limited;
                if (factor <= 8u)
                {
                    limited = factor;
                }
                else
                {
                    limited = 16;
                }
                factor = limited;
            }
            // Example: oporFreq 18,600,000, divider 1 and raw factor 5, which maps to 8, give
            // 18,600,000 / 1860 / 8 = 1,250.
            frequency = (int_t)((float_t)(*oporFreq) / 1860d / divider / factor);
        }
        int_t result;
        // A computed rate above 500,000 is returned as 500 instead.
        if (frequency <= 500000)
        {
            result = frequency;
        }
        else
        {
            result = 500;
        }
        return result;
    }

    internal static unsafe void GetMaxLevel(deviceparcer.deviceparcer* self, float_t* maxlevel, deviceparcer.devicetype* type, double_t* digres, float_t* sense)
    {
        int_t bits;
        int_t typeValue = *(int_t*)type;
        // Types 16, 17 and 19 select 32 bits; every other type, including 12, uses 16.
        switch (typeValue - 12)
        {
        case 4:
        case 5:
        case 7:
            bits = 32;
            break;
        default:
            bits = 16;
            break;
        }
        // Type 12 gives 2^16 × digres × 4 / sense; digres 0.001 and sense 1 give 262.144. Other
        // types use 2^bits × digres / sense × 0.5, so type 16 with digres 0.000001 and sense 1
        // gives about 2147.48.
        if (typeValue == 12)
        {
            *maxlevel = (float_t)((double_t)(float_t)(System.Math.Pow(2d, bits) * *digres * 4d) / (double_t)(*sense));
        }
        else
        {
            *maxlevel = (float_t)(System.Math.Pow(2, bits) * (*digres / *sense) * 0.5);
        }
    }

    internal static unsafe void PushBack(std.vector_channeldata* self, deviceparcer.channeldata* _Val)
    {
        deviceparcer.channeldata* dest;
        uint32_t end = (uint32_t)(*(int_t*)((nint)self + 4));
        bool inside = !((nuint)(nint)_Val >= end) && !((uint32_t)(*(int_t*)self) > (nuint)(nint)_Val);
        if (inside)
        {
            // Entries are 136 bytes, not a power of two, so the index uses division; _Val at first
            // + 272 gives index 2.
            nint index = ((nint)_Val - *(int_t*)self) / 136;
            if ((int_t)end == *(int_t*)((nint)self + 8))
            {
                Grow(self, 1u);
            }
            deviceparcer.channeldata* source = (deviceparcer.channeldata*)(index * 136 + *(int_t*)self);
            dest = (deviceparcer.channeldata*)(*(int_t*)((nint)self + 4));
            bool copied = false;
            try
            {
                if (dest != null)
                {
                    // The 136-byte entry is built by CopyConstruct rather than field by field.
                    CopyConstruct(dest, source);
                }
                copied = true;
            }
            finally
            {
                if (!copied)
                    delete(dest, dest);
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 136;
        }
        else
        {
            if ((int_t)end == *(int_t*)((nint)self + 8))
            {
                Grow(self, 1u);
            }
            dest = (deviceparcer.channeldata*)(*(int_t*)((nint)self + 4));
            bool copied = false;
            try
            {
                if (dest != null)
                {
                    CopyConstruct(dest, _Val);
                }
                copied = true;
            }
            finally
            {
                if (!copied)
                    delete(dest, dest);
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 136;
        }
    }

    /// <summary>
    /// Like Clear, this destroys each 136-byte channel entry, but it also frees the array and zeroes
    /// all three pointers. A vector whose first pointer is null is skipped.
    /// </summary>
    internal static unsafe void Tidy(std.vector_channeldata* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            deviceparcer.channeldata* current;
            deviceparcer.channeldata* last = (deviceparcer.channeldata*)(*(int_t*)((nint)self + 4));
            current = (deviceparcer.channeldata*)(*(int_t*)self);
            if ((nint)current != (nint)last)
            {
                do
                {
                    Destroy(current, 0u);
                    current = (deviceparcer.channeldata*)((nint)current + 136);
                }
                while ((nint)current != (nint)last);
            }
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// Square-and-multiply on the absolute value of _Y, with products computed in double and
    /// rounded to float at each step. Example: _X = 3 and _Y = 5, which is binary 101, multiply in
    /// 3 and then 81 to give 243. _Y = 0 leaves 1.
    /// </summary>
    internal static float _Pow_int(float_t _X, int_t _Y)
    {
        uint32_t bits;
        if (_Y >= 0)
        {
            bits = (uint32_t)_Y;
        }
        else
        {
            bits = (uint32_t)(-_Y);
        }
        float product = 1f;
        float result;
        while (true)
        {
            if ((bits & 1u) != 0u)
            {
                product = (float)((double)product * (double)_X);
            }
            bits = bits >> 1;
            if (bits == 0u)
            {
                break;
            }
            double square = (double)_X;
            _X = (float)(square * square);
        }
        // A negative exponent returns the reciprocal, so _X = 2 and _Y = -2 give 0.25.
        if (_Y < 0)
        {
            result = (float)(1.0 / (double)product);
        }
        else
        {
            result = product;
        }
        return result;
    }

    internal static unsafe std.wstring* Assign(std.wstring* self, char* _Ptr)
    {
        char* end;
        uint32_t length;
        // An empty string takes length 0 without scanning; otherwise end steps 2 bytes at a time
        // to the terminating zero. "abc" moves end 6 bytes, so its length is 3.
        if (*(ushort_t*)_Ptr == 0)
        {
            length = 0u;
        }
        else
        {
            end = _Ptr;
            do
            {
                end = (char*)((nint)end + 2);
            }
            while (*(short*)end != 0);
            length = (uint32_t)(int_t)((nint)end - (nint)_Ptr >> 1);
        }
        return Assign(self, _Ptr, length);
    }

    internal static unsafe int_t WMF_FindFirstPPS(float_t* pBuffer, int_t lSize, int_t* lAdress, int_t* lRTC, uint8_t* ucQuality)
    {
        int_t offset = 0;
        // A size of zero or less returns -1 without calling WMF_FindPPS.
        if (0 < lSize)
        {
            int_t remaining;
            float_t* sample = pBuffer;
            remaining = lSize;
            do
            {
                // Each failed try moves the start one float later and shrinks the remaining count
                // by one.
                if (WMF_FindPPS(sample, remaining, lAdress, lRTC, ucQuality) == 0)
                {
                    *lAdress += offset;
                    return 0;
                }
                offset++;
                remaining--;
                sample++;
            }
            while (offset < lSize);
        }
        return -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool_t WMI_GetSamplePPS(int_t sample)
    {
        // The unsigned shift tests bit 6 only, whatever the sign; 64 gives true and 63 gives
        // false.
        return (sample >>> 6 & 1) != 0;
    }

    internal static unsafe char* AfxGetAppName()
    {
        // The application name pointer is read from offset 16 of the module state.
        return (char*)(*(int_t*)((nint)AfxGetModuleState() + 16));
    }

    internal static unsafe void Destroy(CBasicCallavioConv* self)
    {
        // Four strings at offsets 0 to 12, the int list at 16, the file list at 24 and the string
        // at 32 are released in that order. Then the doubles that bqs and bqt return are reset to
        // 0.
        Destroy((ATL.CSimpleStringT*)self);
        Destroy((ATL.CSimpleStringT*)((nint)self + 4));
        Destroy((ATL.CSimpleStringT*)((nint)self + 8));
        Destroy((ATL.CSimpleStringT*)((nint)self + 12));
        Destroy((std.list_int*)((nint)self + 16));
        Destroy((std.list_CFileParam*)((nint)self + 24));
        Destroy((ATL.CSimpleStringT*)((nint)self + 32));
        *(double_t*)((nint)self + 40) = 0.0;
        *(double_t*)((nint)self + 48) = 0.0;
    }

    internal static unsafe void SetFiles(CBasicCallavioConv* self, std.list_CFileParam* files_)
    {
        // The given list is assigned into the object's own list at offset 24.
        Assign((std.list_CFileParam*)((nint)self + 24), files_);
    }

    internal static unsafe std.list_CFileParam* GetFiles(CBasicCallavioConv* self)
    {
        // Returns a pointer into this object, not a copy; it is only valid while the object
        // exists.
        return (std.list_CFileParam*)((nint)self + 24);
    }

    internal static unsafe double_t bqs(CBasicCallavioConv* self)
    {
        // Returns the double at offset 40, which Destroy resets to 0.
        return *(double_t*)((nint)self + 40);
    }

    internal static unsafe double_t bqt(CBasicCallavioConv* self)
    {
        // Returns the double at offset 48.
        return *(double_t*)((nint)self + 48);
    }

    /// <summary>
    /// Returns the int list at offset 16 in place.
    /// </summary>
    internal static unsafe std.list_int* bqy(CBasicCallavioConv* self)
    {
        return (std.list_int*)((nint)self + 16);
    }

    /// <summary>
    /// The head pointer is zeroed before BuyNode runs and is then replaced by its result.
    /// </summary>
    internal static unsafe std.list_CFileParam* Construct(std.list_CFileParam* self)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)self = (int_t)BuyNode((std.list_CFileParam_alloc*)self, 0, 0);
        return self;
    }

    internal static unsafe void Destroy(std.list_int_buy* self)
    {
        // Frees the head node held at offset 0.
        delete((void*)(*(int_t*)self));
    }

    internal static unsafe void Destroy(std.list_CFileParam_buy* self)
    {
        // Frees the node pointer stored at offset 0.
        delete((void*)(*(int_t*)self));
    }

    /// <summary>
    /// Same zero-then-buy sequence as the list Construct; the allocator argument is unused.
    /// </summary>
    internal static unsafe std.list_CFileParam_buy* Construct(std.list_CFileParam_buy* self, std.allocator_CFileParam* _Al)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)self = (int_t)BuyNode((std.list_CFileParam_alloc*)self, 0, 0);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool_t IsEqual(std.list_CFileParam_const_iterator* self, std.list_CFileParam_const_iterator* _Right)
    {
        // Equal only when both iterators hold the same node pointer.
        return *(int_t*)self == *(int_t*)_Right;
    }

    /// <summary>
    /// Zeroes the head slot and size, then stores a freshly bought head node.
    /// </summary>
    internal static unsafe std.list_int_alloc* Construct(std.list_int_alloc* self, std.allocator_int* allocator)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)self = (int_t)BuyNode(self, 0, 0);
        return self;
    }

    /// <summary>
    /// Same as the int version, buying a CFileParam head node.
    /// </summary>
    internal static unsafe std.list_CFileParam_alloc* Construct(std.list_CFileParam_alloc* self, std.allocator_CFileParam* allocator)
    {
        *(int_t*)self = 0;
        *(int_t*)((nint)self + 4) = 0;
        *(int_t*)self = (int_t)BuyNode(self, 0, 0);
        return self;
    }

    internal static unsafe void FreeHeadNode(std.list_CFileParam_alloc* self, std.list_CFileParam_node* _Pnode)
    {
        // Only the node is deleted; self is unused.
        delete(_Pnode);
    }

    /// <summary>
    /// Keeps the node pointer alone; _Plist is ignored.
    /// </summary>
    internal static unsafe std.ge* Construct(std.ge* self, std.list_CFileParam_node* _Pnode, std.list_CFileParam_val* _Plist)
    {
        *(int_t*)self = (int_t)_Pnode;
        return self;
    }

    internal static unsafe std.gr* End(std.list_CFileParam* self, std.gr* result)
    {
        *(int_t*)result = *(int_t*)self;
        return result;
    }

    internal static unsafe void Destroy(std.vector_HWND* self)
    {
        Tidy(self);
    }

    /// <summary>
    /// Same self-reference handling as the float PushBack, with 4-byte window handles.
    /// </summary>
    internal static unsafe void PushBack(std.vector_HWND* self, HWND__** _Val)
    {
        HWND__** dest;
        uint32_t end = (uint32_t)(*(int_t*)((nint)self + 4));
        bool inside = !((nuint)(nint)_Val >= end) && !((uint32_t)(*(int_t*)self) > (nuint)(nint)_Val);
        if (inside)
        {
            // _Val at first + 8 gives index 2, which is re-read from the possibly moved storage.
            nint index = (nint)_Val - *(int_t*)self >> 2;
            if ((int_t)end == *(int_t*)((nint)self + 8))
                Grow(self, 1u);
            HWND__** source = (HWND__**)(index * 4 + *(int_t*)self);
            dest = (HWND__**)(*(int_t*)((nint)self + 4));
            bool copied = false;
            try
            {
                if (dest != null)
                {
                    *(int_t*)dest = *(int_t*)source;
                }

                copied = true;
            }
            finally
            {
                if (!copied)
                {
                    delete(dest, dest);
                }
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 4;
        }
        else
        {
            if ((int_t)end == *(int_t*)((nint)self + 8))
                Grow(self, 1u);
            dest = (HWND__**)(*(int_t*)((nint)self + 4));
            if (dest != null)
            {
                *(int_t*)dest = *(int_t*)_Val;
            }
            *(int_t*)((nint)self + 4) = *(int_t*)((nint)self + 4) + 4;
        }
    }

    internal static unsafe std.vector_HWND_const_iterator* Begin(std.vector_HWND* self, std.vector_HWND_const_iterator* result)
    {
        *(int_t*)result = *(int_t*)self;
        return result;
    }

    internal static unsafe void Tidy(std.vector_HWND* self)
    {
        if (*(int_t*)self != 0)
        {
            OrphanAll((std._Container_base0*)self);
            // Only the handle array is freed; the windows themselves are not touched.
            delete((void*)(*(int_t*)self));
            *(int_t*)self = 0;
            *(int_t*)((nint)self + 4) = 0;
            *(int_t*)((nint)self + 8) = 0;
        }
    }

    internal static unsafe std.vector_HWND_const_iterator* Construct(std.vector_HWND_const_iterator* self, HWND__** _Parg, std._Container_base0* _Pvector)
    {
        *(int_t*)self = (int_t)_Parg;
        return self;
    }

    internal static unsafe void DoAfterError(TypeDoingAfterError doing, HWND__* hWnd, uint32_t wm, uint32_t wparam, int_t lparam)
    {
        // ExitProgram ends the process with code -59. SendMessageToWindow posts only when both a
        // window and a nonzero message are given, and does not wait for the message to be handled.
        // Any other value does nothing.
        if (doing != TypeDoingAfterError.ExitProgram)
        {
            if (doing == TypeDoingAfterError.SendMessageToWindow && hWnd != null && wm != 0u)
            {
                PostMessageW(hWnd, wm, wparam, lparam);
            }
        }
        else
        {
            exit(-59);
        }
    }

    internal static unsafe HWND__** UninitMove(HWND__** _First, HWND__** _Last, HWND__** _Dest, std._Wrap_alloc_HWND* unusedAlloc, HWND__** unusedValue, std._Scalar_ptr_iterator_tag unusedTag)
    {
        // Same counted memmove as the int overload, returning the end of the destination range.
        uint32_t byteCount = (uint32_t)(int_t)(((nint)_Last - (nint)_First >> 2) * 4);
        return (HWND__**)((nint)memmove(_Dest, _First, byteCount) + (int_t)byteCount);
    }

    internal static unsafe void Destroy(CTrendvaluegrid1* self)
    {
        // Teardown is the CWnd overload's alone.
        Destroy((CWnd*)self);
    }

    internal static unsafe CRuntimeClass* CTrendvaluegrid1BaseClass()
    {
        // CWnd's runtime class is reported as the base.
        return CWndGetThisClass();
    }
};
