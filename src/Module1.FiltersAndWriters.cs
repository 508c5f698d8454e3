/*
 * Provides raw-memory helpers that read and write objects through fixed byte offsets with 32-bit
 * pointer fields: UTF-16 to Latin-1 narrowing, wide string and string-buffer upkeep, vector growth
 * and teardown, IIR filter setup and filtering through IPP calls, and float trend aggregation and
 * resampling. The vector helpers share one layout, with first, last and capacity-end pointers at
 * offsets 0, 4 and 8. The string-buffer helpers share a flag word at offset 60 and a high-water
 * mark at offset 56. The logarithm constants have a fixed initialization order. The trend helpers
 * treat a magnitude below the smallest normal float as "no data yet" and a non-finite value as
 * final.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Writes one byte at result for each character taken from the size UTF-16 units at data, and
    /// returns the pointer just past the last byte written. The caller gets the output length as
    /// the returned pointer minus its start. The output is never longer than the input count.
    /// </summary>
    internal static unsafe byte* DecodeUtf16ToLatin1(ushort* data, uint size, byte* result, pugi.impl.ab.latin1_writer _)
    {
        while (size != 0)
        {
            uint lead = *data;
            // Units below 0xD800, or from 0xE000 to 0xFFFF, stand alone. For values below 0xE000
            // the unsigned subtraction wraps to a large number, so one comparison covers the upper
            // range. Example: 0x00E9 becomes byte 0xE9, and 0x20AC becomes '?'.
            if (lead < 0xD800u || lead - 0xE000u < 0x2000u)
            {
                // Characters outside Latin-1 become '?'
                *result = (byte)(lead <= 255u ? lead : 63u);
                result++;
                data++;
                size--;
            }
            else if (lead - 0xD800u < 1024u && size >= 2u && data[1] - 0xDC00u < 1024u)
            {
                // A surrogate pair becomes a single '?'
                *result = 63;
                result++;
                data += 2;
                size -= 2;
            }
            else
            {
                // A lone low surrogate, or a high surrogate without a following low surrogate
                // (including one in the last unit), is dropped without writing any byte.
                data++;
                size--;
            }
        }

        return result;
    }

    /// <summary>
    /// Treats the writer's start as a wide string and passes it to Tidy with true, which releases
    /// that string.
    /// </summary>
    public static unsafe void Destroy(CGpsLogWriter* this_ptr)
    {
        Tidy((std.wstring*)this_ptr, true, 0u);
    }

    public static unsafe void DestroyStream(std.ie* _this)
    {
        // The string buffer that sits 80 bytes into the stream is torn down first. The same
        // address is then destroyed through its base type.
        std.ie* p = (std.ie*)((byte*)_this + 80);
        DestroyStringBuf(p);
        Destroy((std.hp*)p);
    }

    /// <summary>
    /// The size and capacity words at 16 and 20 are zeroed so that Tidy with false starts from an
    /// empty string. The length is then counted up to the terminator and Assign copies the text.
    /// Example: "ab" gives _Len 2, and "" gives 0.
    /// </summary>
    public static unsafe std.wstring* Construct(std.wstring* _this, char* _Ptr)
    {
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        Tidy(_this, false, 0u);
        uint _Len = 0u;
        // The do-while steps past the first character before testing it, so an empty string has to
        // be caught here or the scan would run past its terminator.
        if (_Ptr[0] != '\0')
        {
            char* end = _Ptr;
            do
            {
                end++;
            } while (*end != '\0');
            _Len = (uint)(end - _Ptr);
        }
        Assign(_this, _Ptr, _Len);
        return _this;
    }

    public static unsafe std.wstring* Assign(std.wstring* _this, std.wstring* _Right)
    {
        // Self-assignment is skipped because Tidy runs on this object before AssignRv copies, and with
        // equal pointers that would act on the source too.
        if (_this != _Right)
        {
            Tidy(_this, true, 0u);
            AssignRv(_this, _Right);
        }
        return _this;
    }

    /// <summary>
    /// Put a character back into the read buffer. Returns eof on failure
    /// </summary>
    public static unsafe ushort PBackFail(std.wstringbuf* _this, ushort _Meta)
    {
        // On success the get pointer moves back one slot. If _Meta is not eof (65535), that slot
        // receives _Meta.
        std.wstreambuf* buffer = (std.wstreambuf*)_this;
        if (Gptr(buffer) != null && Gptr(buffer) > Eback(buffer))
        {
            // Backing up is allowed when _Meta is eof, when _Meta equals the character already
            // before gptr, or when flag value 2 at offset 60 is clear. A different character is
            // refused only while that flag is set.
            if (_Meta == 65535 || _Meta == *(ushort*)(Gptr(buffer) - 1) || (*(int*)((byte*)_this + 60) & 2) == 0)
            {
                Gbump(buffer, -1);
                if (_Meta != 65535)
                    *(ushort*)Gptr(buffer) = _Meta;
                // An eof request returns 0 instead of 65535, so the caller can tell a successful
                // back-up from a failure.
                return (ushort)(_Meta != 65535 ? _Meta : 0);
            }
        }
        return 65535;
    }

    /// <summary>
    /// Get the current character of the read buffer. Returns eof on failure
    /// </summary>
    public static unsafe ushort Underflow(std.wstringbuf* _this)
    {
        // Returns the character at gptr when one is still readable. Otherwise, if flag value 4 at
        // offset 60 is clear and a put area exists, the read end is extended over the characters
        // written so far.
        std.wstreambuf* buffer = (std.wstreambuf*)_this;
        if (Gptr(buffer) == null)
            return 65535;
        if (Gptr(buffer) < Egptr(buffer))
            return *(ushort*)Gptr(buffer);
        if ((*(int*)((byte*)_this + 60) & 4) == 0 && Pptr(buffer) != null)
        {
            // Offset 56 is a high-water mark of written characters, and it is raised to pptr when
            // it lags. Example: gptr and egptr at 10, pptr at 14, mark at 12: the mark becomes 14,
            // egptr becomes 14, and the character at 10 is returned.
            char* seekHigh = (char*)*(int*)((byte*)_this + 56);
            if (Pptr(buffer) > Gptr(buffer) || seekHigh > Gptr(buffer))
            {
                if (seekHigh < Pptr(buffer))
                    *(int*)((byte*)_this + 56) = (int)Pptr(buffer);
                Setg(buffer, Eback(buffer), Gptr(buffer), (char*)*(int*)((byte*)_this + 56));
                return *(ushort*)Gptr(buffer);
            }
        }
        return 65535;
    }

    /// <summary>
    /// Free read buffer
    /// </summary>
    public static unsafe void Tidy(std.wstringbuf* _this)
    {
        std.wstreambuf* buffer = (std.wstreambuf*)_this;
        // Flag value 1 at offset 60 marks storage this buffer owns, which is freed starting from
        // eback. Without that flag only the pointers are reset.
        if ((*(int*)((byte*)_this + 60) & 1) != 0)
        {
            if (Pptr(buffer) != null)
                Epptr(buffer);
            else
                Egptr(buffer);
            Eback(buffer);
            delete(Eback(buffer));
        }
        // Clearing the pointers, the mark and flag 1 leaves the buffer empty, so a second call
        // frees nothing.
        Setg(buffer, null, null, null);
        Setp(buffer, null, null);
        *(int*)((byte*)_this + 56) = 0;
        *(int*)((byte*)_this + 60) &= -2;
    }

    /// <summary>
    /// Convert read mode flags to seekg() mode
    /// </summary>
    public static unsafe int GetState(std.wstringbuf* _this, int _Mode)
    {
        // A missing bit 1 sets 4, a missing bit 2 sets 2, bit 8 passes through as 8, and bit 4
        // becomes 16. Example: _Mode 1 gives 2, _Mode 3 gives 0, and _Mode 0 gives 6.
        int _Omode = 0;
        _Omode |= (_Mode & 1) != 0 ? 0 : 4;
        _Omode |= (_Mode & 2) != 0 ? 0 : 2;
        _Omode |= (_Mode & 8) != 0 ? 8 : 0;
        _Omode |= (_Mode & 4) != 0 ? 16 : 0;
        return _Omode;
    }

    public static void InitTenLog10E()
    {
        // 10·log10(e) is about 4.3429. It is the factor that turns a natural-log ratio into
        // decibels.
        TenLog10E = Math.Log10(2.718281828459045) * 10;
    }

    public static void InitTwentyLog10E()
    {
        // Must run after InitTenLog10E, since it doubles TenLog10E to about 8.6859.
        TwentyLog10E = TenLog10E * 2;
    }

    public static void InitTenLog10EFloat()
    {
        // Depends on InitTenLog10E having run; InitTwentyLog10EFloat likewise depends on InitTwentyLog10E.
        TenLog10EFloat = (float)TenLog10E;
    }

    public static void InitTwentyLog10EFloat()
    {
        TwentyLog10EFloat = (float)TwentyLog10E;
    }

    /// <summary>
    /// Initialize
    /// </summary>
    public static unsafe bool Init(CCustomIirFiltrDouble* this_ptr, double* pfreqADC)
    {
        *(int*)((sbyte*)this_ptr + 0x28) = (int)pfreqADC;
        // The address of the frequency, not its value, is stored at 0x28. The method returns true
        // only for a positive frequency, so zero or a negative value gives false.
        return *pfreqADC > 0;
    }

    /// <summary>
    /// Filtration Apply
    /// </summary>
    public static unsafe bool ApplyFilter(CCustomIirFiltrDouble* this_ptr, double* pInpData, double* pOutData, int num,
        bool flag_I)
    {
        // Filtering runs only when the byte at 20 is nonzero and the state word at 8 is nonzero.
        // Otherwise it returns false and the data is left untouched.
        if (*((byte*)this_ptr + 20) != 0)
        {
            uint state = (uint)*(int*)((byte*)this_ptr + 8);
            if (state != 0u)
            {
                int status;
                // With flag_I set, the in-place IPP call works on pInpData alone and pOutData is
                // ignored. A status of 0 from either call means success.
                if (flag_I)
                    status = ippsIIR_64f_I(pInpData, num, state);
                else
                    status = ippsIIR_64f(pInpData, pOutData, num, state);
                return status == 0;
            }
        }
        return false;
    }

    public static unsafe bool Init(CCustomIirFiltrDouble* this_ptr, TypeFiltr type, double freq)
    {
        // Only notchFilt is accepted; it is recorded at 0x18 and true is returned. freq is not
        // used, and every other type returns false without changes.
        if (type == TypeFiltr.notchFilt)
        {
            *(int*)((sbyte*)this_ptr + 0x18) = (int)TypeFiltr.notchFilt;
            return true;
        }
        return false;
    }

    public static unsafe bool Filter(CCustomIirFiltrDouble* this_ptr, double* pInpData, double* pOutData, int num)
    {
        return ApplyFilter(this_ptr, pInpData, pOutData, num, false);
    }

    public static unsafe bool FilterInPlace(CCustomIirFiltrDouble* this_ptr, double* pInpOutData, int num)
    {
        // The same buffer is passed as both input and output, and flag_I selects the in-place IPP
        // call.
        return ApplyFilter(this_ptr, pInpOutData, pInpOutData, num, true);
    }

    public static unsafe void PushBack(std.vector_double* _this, double* _Val)
    {
        // The vector holds first at offset 0, last at 4, and the end of capacity at 8, all as
        // 32-bit pointers.
        double* first = (double*)*(int*)_this;
        double* last = (double*)*(int*)((byte*)_this + 4);
        if (_Val < last && first <= _Val)
        {
            // The index is taken before Grow can reallocate, because _Val may point into the old
            // storage; the element is read again from the new base below.
            int _Idx = (int)(_Val - first);
            // When last has reached the capacity end, Grow makes room for one more element before
            // the write.
            if ((int)last == *(int*)((byte*)_this + 8))
                Grow(_this, 1); // reallocate
            double* source = (double*)*(int*)_this + _Idx;
            double* slot = (double*)*(int*)((byte*)_this + 4);
            if (slot != null)
                *slot = *source;
            *(int*)((byte*)_this + 4) += 8;
        }
        else
        {
            if ((int)last == *(int*)((byte*)_this + 8))
                Grow(_this, 1); // reallocate
            double* slot = (double*)*(int*)((byte*)_this + 4);
            if (slot != null)
                *slot = *_Val;
            *(int*)((byte*)_this + 4) += 8;
        }
    }

    public static unsafe void Destroy(std.vector_double* _this)
    {
        Tidy(_this);
    }

    /// <summary>
    /// Get the size of the vector
    /// </summary>
    public static unsafe uint Size(std.vector_double* _this)
    {
        // The byte distance shifted right by 3 counts 8-byte doubles. Example: 24 bytes gives 3.
        return (uint)((*(int*)((byte*)_this + 4) - *(int*)_this) >> 3);
    }

    /// <summary>
    /// Doubles need no per-element teardown, so nothing happens here. Tidy only frees the block.
    /// </summary>
    public static unsafe void DestroyRange(std.vector_double* this_ptr, double* _First, double* _Last)
    {
    }

    public static unsafe void Tidy(std.vector_double* _this)
    {
        // A null first pointer means no storage, so nothing happens. After freeing, all three
        // pointers are reset, so a repeat call is a no-op.
        if (*(int*)_this != 0)
        {
            OrphanAll((std._Container_base0*)_this);
            delete(*(int*)_this);
            *(int*)_this = 0;
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
        }
    }

    public static unsafe double* UninitializedCopy(double* _First, double* _Last, double* _Dest, std._Wrap_alloc_double* _U1, double* _U2, std._Scalar_ptr_iterator_tag _U3)
    {
        // _Count is a byte count. memmove copies it even if the ranges overlap, and the result is
        // one past the last copied double. The trailing parameters are not read.
        uint _Count = (uint)((sbyte*)_Last - (sbyte*)_First);
        return (double*)((sbyte*)memmove(_Dest, _First, _Count) + _Count);
    }

    /// <summary>
    /// Initialize
    /// </summary>
    public static unsafe bool Init(CIirFiltrInternalDouble* this_ptr, TypeFiltr type, double freq)
    {
        // Forwards to the four-argument Init with 0 as the third argument and the same frequency.
        return Init(this_ptr, type, 0, freq);
    }

    public static unsafe int GetOrder(CIirFiltrInternalDouble* this_ptr)
    {
        return *(int*)((sbyte*)this_ptr + 0x38);
    }

    public static unsafe void Destroy(std.vector_byte* _this)
    {
        Tidy(_this);
    }

    public static unsafe uint Size(std.vector_byte* _this)
    {
        // Elements are one byte each, so the byte distance is the element count.
        return (uint)(*(int*)((byte*)_this + 4) - *(int*)_this);
    }

    public static unsafe void Clear(std.vector_byte* _this)
    {
        // Empties the vector by moving last back to first. The allocated block and its capacity
        // are kept.
        OrphanAll((std._Container_base0*)_this);
        *(int*)((byte*)_this + 4) = *(int*)_this;
    }

    public static unsafe void Tidy(std.vector_byte* _this)
    {
        if (*(int*)_this != 0)
        {
            OrphanAll((std._Container_base0*)_this);
            delete(*(int*)_this);
            *(int*)_this = 0;
            *(int*)((byte*)_this + 4) = 0;
            *(int*)((byte*)_this + 8) = 0;
        }
    }

    public static unsafe byte* UninitializedCopy(byte* _First, byte* _Last, byte* _Dest, std._Wrap_alloc_byte* _Al)
    {
        // Same byte-count memmove as the double overload, returning the destination end.
        uint _Count = (uint)((sbyte*)_Last - (sbyte*)_First);
        return (byte*)((sbyte*)memmove(_Dest, _First, _Count) + _Count);
    }

    public static unsafe bool Reinit(CIirFiltrSeismoCorrectionDouble* this_ptr)
    {
        // Reinitializes only when the byte at 20 is nonzero and the type stored at 24 is not
        // notchFilt. It replays the three doubles saved at 104, 112 and 120. Otherwise it returns
        // false.
        if (*((byte*)this_ptr + 20) != 0)
        {
            TypeFiltr type = (TypeFiltr)(*(int*)((byte*)this_ptr + 24));
            if (type != TypeFiltr.notchFilt)
                return Init(this_ptr, type, *(double*)((byte*)this_ptr + 104), *(double*)((byte*)this_ptr + 112), *(double*)((byte*)this_ptr + 120));
        }
        return false;
    }

    public static unsafe bool SaveDescriptor(CDescriptorFileHelperImpl* this_ptr, ATL.CStringT* sDirectory, CChannel* channel)
    {
        return SaveDescriptorImpl(this_ptr, sDirectory, channel);
    }

    /// <summary>
    /// Fills result by copying the container's first 32-bit word into it and returns result, so the
    /// caller's iterator storage is reused.
    /// </summary>
    public static unsafe std.lb* End(std.la* _this, std.lb* result)
    {
        *(int*)result = *(int*)_this;
        return result;
    }

    public static unsafe std.le* End(std.ld* _this, std.le* result)
    {
        *(int*)result = *(int*)_this;
        return result;
    }

    public static unsafe void PushBack(std.vector_CChannel* this_ptr, CChannel* _Val)
    {
        // Same growth and aliasing logic as the double vector, but with 88-byte CChannel records.
        // Elements are placed with CopyConstruct instead of a plain assignment.
        byte* first = (byte*)*(int*)this_ptr;
        byte* last = (byte*)*(int*)((byte*)this_ptr + 4);
        if ((byte*)_Val < last && first <= (byte*)_Val)
        {
            // Same aliasing rule as for doubles, with 88 bytes per CChannel; the index is taken
            // before Grow can move the storage.
            int _Idx = (int)((byte*)_Val - first) / 88;
            if ((int)last == *(int*)((byte*)this_ptr + 8))
                Grow(this_ptr, 1); // reallocate
            CChannel* source = (CChannel*)((byte*)*(int*)this_ptr + _Idx * 88);
            CChannel* slot = (CChannel*)*(int*)((byte*)this_ptr + 4);
            if (slot != null)
                CopyConstruct(slot, source);
            *(int*)((byte*)this_ptr + 4) += 88;
        }
        else
        {
            if ((int)last == *(int*)((byte*)this_ptr + 8))
                Grow(this_ptr, 1); // reallocate
            CChannel* slot = (CChannel*)*(int*)((byte*)this_ptr + 4);
            if (slot != null)
                CopyConstruct(slot, _Val);
            *(int*)((byte*)this_ptr + 4) += 88;
        }
    }

    public static unsafe bool IsEqual(std.kt* _this, std.kt* _Right)
    {
        // Two iterators are equal when their first 32-bit words, the stored pointers, match.
        // Nothing else is compared.
        return *(int*)_this == *(int*)_Right;
    }

    public static unsafe bool IsEqual(std.ku* this_ptr, std.ku* _Right)
    {
        return *(int*)this_ptr == *(int*)_Right;
    }

    public static unsafe void Destroy(std.lg* _this)
    {
        // Frees whatever pointer is held in the first word.
        delete(*(int*)_this);
    }

    public static unsafe void Destroy(std.lh* _this)
    {
        delete(*(int*)_this);
    }

    /// <summary>
    /// Only the element pointer is stored; _Pvector is ignored.
    /// </summary>
    public static unsafe std.vector_CChannelEx_const_iterator* Construct(std.vector_CChannelEx_const_iterator* _this, CChannelEx* _Parg, std._Container_base0* _Pvector)
    {
        *(int*)_this = (int)_Parg;
        return _this;
    }

    public static unsafe void DestroyRange(std.vector_CChannel* this_ptr, CChannel* _First, CChannel* _Last)
    {
        // Destroys each 88-byte record from _First up to, but not including, _Last. Equal pointers
        // destroy nothing. _Last has to lie a whole number of records past _First.
        CChannel* current = _First;
        while (current != _Last)
        {
            Destroy(current);
            current = (CChannel*)((byte*)current + 88);
        }
    }

    /// <summary>
    /// Construct with node
    /// </summary>
    public static unsafe std.ls* Construct(std.ls* _this, std.lk* _Pnode, std.lq* _Plist)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }

    /// <summary>
    /// Construct with node
    /// </summary>
    public static unsafe std.lv* Construct(std.lv* _this, std.lm* _Pnode, std.lt* _Plist)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }

    /// <summary>
    /// Allocate storage
    /// </summary>
    public static unsafe std.lk* Allocate(uint _Count, std.lk* _)
    {
        // A zero count returns null without allocating.
        void* memory = null;
        if (_Count != 0u)
        {
            // 134217727 is 2^27−1, the largest count whose product with 32 fits in 32 bits.
            // Example: 134217728 × 32 = 2^32, which would wrap to 0.
            if (134217727u < _Count)
            {
                // Null is returned only if ThrowBadAlloc comes back instead of throwing.
                ThrowBadAlloc();
                return null;
            }
            memory = @new(_Count * 32u);
            if (memory == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.lk*)memory;
    }

    /// <summary>
    /// Allocate storage
    /// </summary>
    public static unsafe std.lm* Allocate(uint _Count, std.lm* _)
    {
        void* memory = null;
        if (_Count != 0u)
        {
            // Same limit as the other 32-byte node allocator: count * 32 must fit in 32 bits, and a
            // zero count allocates nothing.
            if (134217727u < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            memory = @new(_Count * 32u);
            if (memory == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.lm*)memory;
    }

    public static unsafe void Tidy(std.vector_CChannel* this_ptr)
    {
        // Unlike the double and byte vectors, each CChannel between first and last is destroyed
        // before the block is freed. Capacity beyond last is not touched.
        if (*(int*)this_ptr != 0)
        {
            OrphanAll((std._Container_base0*)this_ptr);
            DestroyRange(this_ptr, (CChannel*)*(int*)this_ptr, (CChannel*)*(int*)((byte*)this_ptr + 4));
            delete(*(int*)this_ptr);
            *(int*)this_ptr = 0;
            *(int*)((byte*)this_ptr + 4) = 0;
            *(int*)((byte*)this_ptr + 8) = 0;
        }
    }

    public static unsafe void Destroy(ATL.CComBSTR* _this)
    {
        // Releases the BSTR held in the first word through SysFreeString.
        SysFreeString(*(int*)_this);
    }

    /// <summary>
    /// Zeroes the two doubles at offsets 0 and 8.
    /// </summary>
    public static unsafe CDriveCheckerImpl* Construct(CDriveCheckerImpl* _this)
    {
        *(double*)_this = 0d;
        *(double*)((byte*)_this + 8) = 0d;
        return _this;
    }

    /// <summary>
    /// Free
    /// </summary>
    public static unsafe void Destroy(CDriveCheckerImpl* _this)
    {
    }

    /// <summary>
    /// Stores the pointer at offset 20, overwriting any earlier value without releasing it.
    /// </summary>
    public static unsafe void SetDriveChecker(CCommonWriter* _this, CDriveChecker* pDriveChecker)
    {
        *(int*)((byte*)_this + 20) = (int)pDriveChecker;
    }

    /// <summary>
    /// Stores the pointer at offset 28, overwriting any earlier value without releasing it.
    /// </summary>
    public static unsafe void SetDescriptorFileHelper(CCommonWriter* _this, CDescriptorFileHelper* pDescriptorFileHelper)
    {
        *(int*)((byte*)_this + 28) = (int)pDescriptorFileHelper;
    }

    /// <summary>
    /// m_ChannelParameter
    /// </summary>
    public static unsafe CChannel* GetChannelParameter(CCommonWriter* this_ptr)
    {
        // Returns the address of the block embedded at offset 32, not a copy, so writes through it
        // change the writer.
        return (CChannel*)((byte*)this_ptr + 32);
    }

    public static unsafe bool SaveDescriptor(CDescriptorFileHelper* this_ptr, ATL.CStringT* sDirectory, CChannel* channel)
    {
        return SaveDescriptorVirtual(this_ptr, sDirectory, channel);
    }

    public static unsafe void DeleteDriveChecker(CDriveChecker* _ptr)
    {
        DestroyAndFree((mg*)_ptr);
    }

    public static unsafe void Destroy(std.mj* _this)
    {
        delete(*(int*)_this);
    }

    public static unsafe CFileHelper* Construct(CFileHelper* _this)
    {
        return _this;
    }

    public static unsafe void Destroy(CFileHelper* _this)
    {
    }

    /// <summary>
    /// Check for file exist
    /// </summary>
    public static unsafe int FileExists(CFileHelper* _this, ATL.CStringT* sFileName)
    {
        // Passes the wide character buffer of the string to zfFileExistsW and returns its int
        // result unchanged.
        return zfFileExistsW(GetString((ATL.CSimpleStringT*)sFileName));
    }

    public static unsafe void SetStr(std.wstringbuf* _this, std.wstring* _Newstr)
    {
        // The current buffer is freed first. The new string's length is read from offset 16 and
        // its capacity from offset 20.
        Tidy(_this);
        uint size = (uint)*(int*)((byte*)_Newstr + 16);
        char* text;
        // A capacity of 8 or more means the text lives on the heap through the pointer at offset
        // 0. Below 8, the characters sit inline at the string's start. Example: capacity 7 reads
        // inline.
        if (8u <= (uint)*(int*)((byte*)_Newstr + 20))
            text = (char*)*(int*)_Newstr;
        else
            text = (char*)_Newstr;
        // The flag word at 60 is passed to Init unchanged, so the buffer keeps its mode flags.
        Init(_this, text, size, *(int*)((byte*)_this + 60));
    }

    public static unsafe void Destroy(CSingleTrendWriter* this_ptr)
    {
        // Tears down the string at 264, frees the float buffer at 280 and clears it, then closes
        // the handles found at 136 and 124.
        Destroy((ATL.CSimpleStringT*)((byte*)this_ptr + 264));
        uint buffer = (uint)*(int*)((byte*)this_ptr + 280);
        if (buffer != 0u)
        {
            free((float*)buffer);
            *(int*)((byte*)this_ptr + 280) = 0;
        }
        uint handle = (uint)*(int*)((byte*)this_ptr + 136);
        if (handle != 0u)
            CloseHandle(handle);
        uint otherHandle = (uint)*(int*)((byte*)this_ptr + 124);
        if (otherHandle != 0u)
        {
            CloseHandle(otherHandle);
            *(int*)((byte*)this_ptr + 124) = 0;
        }
    }

    public static unsafe CompressionInfo* Construct(CompressionInfo* _this)
    {
        // Only the string at offset 12 is constructed; the other bytes are left as they were.
        Construct((ATL.CStringT*)((byte*)_this + 12));
        return _this;
    }

    /// <summary>
    /// Keep the minimum
    /// </summary>
    public static unsafe void KeepMinimum(CTrendWriter* this_ptr, float* fDst, float* fSrc)
    {
        // A non-finite minimum (NaN or infinity) stays as it is from then on. A zero-like minimum
        // takes src, even a NaN src. Otherwise a finite nonzero src can only lower it, and a zero
        // or non-finite src turns it into NaN. Example: 5 and 3 give 3, and 5 and 0 give NaN.
        if (_finite(*fDst) == 0)
            return;

        // No data yet
        if ((float)Math.Abs((double)*fDst) < 1.1754944e-38f)
        {
            *fDst = *fSrc;
            return;
        }

        float _fSrc = *fSrc;
        // Because of the magnitude test, a src of exactly 0 counts as missing, not as a real
        // minimum.
        if (_finite(_fSrc) != 0 && (float)Math.Abs((double)_fSrc) > 1.1754944e-38f)
        {
            if (*fDst > _fSrc)
                *fDst = _fSrc;
            return;
        }

        *fDst = float.NaN;
    }

    /// <summary>
    /// Keep the maximum
    /// </summary>
    public static unsafe void KeepMaximum(CTrendWriter* this_ptr, float* fDst, float* fSrc)
    {
        // Same rules as KeepMinimum with the comparison reversed. Example: 5 and 7 give 7, and 5
        // and infinity give NaN.
        if (_finite(*fDst) == 0)
            return;

        // No data yet
        if ((float)Math.Abs((double)*fDst) < 1.1754944e-38f)
        {
            *fDst = *fSrc;
            return;
        }

        float _fSrc = *fSrc;
        if (_finite(_fSrc) != 0 && (float)Math.Abs((double)_fSrc) > 1.1754944e-38f)
        {
            if (*fDst < _fSrc)
                *fDst = _fSrc;
            return;
        }

        *fDst = float.NaN;
    }

    /// <summary>
    /// Set last value
    /// </summary>
    public static unsafe void SetLastValue(CTrendWriter* this_ptr, float* fDst, float* fSrc)
    {
        // Unlike the minimum and maximum, a non-finite destination is overwritten by src, so the
        // last value can recover after a NaN. A zero or non-finite src still yields NaN.
        if (_finite(*fDst) == 0)
        {
            *fDst = *fSrc;
            return;
        }

        // No data yet
        if ((float)Math.Abs((double)*fDst) < 1.1754944e-38f)
        {
            *fDst = *fSrc;
            return;
        }

        float _fSrc = *fSrc;
        if (_finite(_fSrc) != 0 && (float)Math.Abs((double)_fSrc) > 1.1754944e-38f)
        {
            *fDst = _fSrc;
            return;
        }

        *fDst = float.NaN;
    }

    /// <summary>
    /// Interpolate
    /// </summary>
    public static unsafe void Interpolate(CTrendWriter* this_ptr, float* pSource, int lSourceSize, float* pDestination,
        int lDestinationSize)
    {
        // The last source sample is saved at offset 276 and serves as the top border. lSourceSize
        // has to be at least 1 because that element is read.
        float* lastValue = (float*)((byte*)this_ptr + 276);
        *lastValue = pSource[lSourceSize - 1];
        for (int i = 0; i < lDestinationSize; i += 1)
        {
            // Source position to read from
            float position = (float)i * lSourceSize / lDestinationSize;
            int index = (int)position;
            float fraction = position - index;

            // Handle bottom border
            float lower = index < 0 ? (1 - fraction) * *lastValue : pSource[index] * (1 - fraction);

            // Handle top border
            float upper = index + 1 == lSourceSize ? *lastValue * fraction : pSource[index + 1] * fraction;

            pDestination[i] = upper + lower;
        }
    }

    /// <summary>
    /// Zeroes 44 bytes: two 64-bit fields at 0 and 8, then seven 32-bit fields from 16 to 40.
    /// </summary>
    public static unsafe _ChannelStatistic* Construct(_ChannelStatistic* _this)
    {
        *(long*)_this = 0L;
        *(long*)((byte*)_this + 8) = 0L;
        *(int*)((byte*)_this + 16) = 0;
        *(int*)((byte*)_this + 20) = 0;
        *(int*)((byte*)_this + 24) = 0;
        *(int*)((byte*)_this + 28) = 0;
        *(int*)((byte*)_this + 32) = 0;
        *(int*)((byte*)_this + 36) = 0;
        *(int*)((byte*)_this + 40) = 0;
        return _this;
    }

    public static unsafe void cnp(mx* _this, CCallavioTime* t)
    {
    }

    /// <summary>
    /// CleanUp
    /// </summary>
    public static unsafe void CloseHandles(mx* _this)
    {
        // Closes the handle at 20, then the one at 16, zeroing each, so a repeat call does
        // nothing.
        uint handle = (uint)*(int*)((byte*)_this + 20);
        if (0u != handle)
        {
            CloseHandle(handle);
            *(int*)((byte*)_this + 20) = 0;
        }
        uint otherHandle = (uint)*(int*)((byte*)_this + 16);
        if (0u != otherHandle)
        {
            CloseHandle(otherHandle);
            *(int*)((byte*)_this + 16) = 0;
        }
    }

    /// <summary>
    /// CleanUp
    /// </summary>
    public static unsafe void CleanUp(mx* _this)
    {
        // Closes the handle at 20, then the one at 16, zeroing each, so a repeat call does
        // nothing.
        uint handle = (uint)*(int*)((byte*)_this + 20);
        if (0u != handle)
        {
            CloseHandle(handle);
            *(int*)((byte*)_this + 20) = 0;
        }
        uint otherHandle = (uint)*(int*)((byte*)_this + 16);
        if (0u != otherHandle)
        {
            CloseHandle(otherHandle);
            *(int*)((byte*)_this + 16) = 0;
        }
    }

    public static unsafe void FreeBuffer(na* _this)
    {
        // Frees the pointer at offset 8 only when the count at offset 4 is nonzero.
        if ((uint)*(int*)((byte*)_this + 4) > 0u)
            free(*(int*)((byte*)_this + 8));
    }

    /// <summary>
    /// CleanUp
    /// </summary>
    public static unsafe void CleanUp(my* _this)
    {
        uint view = (uint)*(int*)((byte*)_this + 52);
        // The view is unmapped before CleanUp closes the handles at offsets 20 and 16.
        if (0u != view)
        {
            UnmapViewOfFile(view);
            *(int*)((byte*)_this + 52) = 0;
        }
        *(long*)((byte*)_this + 56) = 0L;
        *(long*)((byte*)_this + 64) = 0L;
        // After the view is unmapped and the two 64-bit fields at 56 and 64 are zeroed, the same
        // object is passed to the handle-closing CleanUp through the cast.
        CleanUp((mx*)_this);
    }

    /// <summary>
    /// Keep the minimum
    /// </summary>
    public static unsafe void KeepMinimum(my* this_ptr, float* fDst, float* fSrc)
    {
        // Same rules as the trend writer's KeepMinimum: a non-finite destination is kept, a
        // zero-like destination takes src, and a zero or non-finite src gives NaN.
        if (_finite(*fDst) == 0)
            return;

        // No data yet
        if ((float)Math.Abs((double)*fDst) < 1.1754944e-38f)
        {
            *fDst = *fSrc;
            return;
        }

        float _fSrc = *fSrc;
        if (_finite(_fSrc) != 0 && (float)Math.Abs((double)_fSrc) > 1.1754944e-38f)
        {
            if (*fDst > _fSrc)
                *fDst = _fSrc;
            return;
        }

        *fDst = float.NaN;
    }

    /// <summary>
    /// Keep the maximum
    /// </summary>
    public static unsafe void KeepMaximum(my* this_ptr, float* fDst, float* fSrc)
    {
        // Same rules as the trend writer's KeepMaximum, keeping the larger finite nonzero value.
        if (_finite(*fDst) == 0)
            return;

        // No data yet
        if ((float)Math.Abs((double)*fDst) < 1.1754944e-38f)
        {
            *fDst = *fSrc;
            return;
        }

        float _fSrc = *fSrc;
        if (_finite(_fSrc) != 0 && (float)Math.Abs((double)_fSrc) > 1.1754944e-38f)
        {
            if (*fDst < _fSrc)
                *fDst = _fSrc;
            return;
        }

        *fDst = float.NaN;
    }

    /// <summary>
    /// Iterator by position
    /// </summary>
    public static unsafe std.mu* Construct(std.mu* _this, std.list_int_node* _Pnode, std.list_int_val* _Plist)
    {
        *(int*)_this = (int)_Pnode;
        // Only the node pointer is stored; _Plist is ignored.
        return _this;
    }

    public static unsafe bool ResampleLinear(float* pSrc, uint srcLen, float* pDst, uint dstLen)
    {
        // A null pointer gives false. Equal lengths copy directly, with lengths shifted left by 2
        // to get byte counts, and succeed when memcpy_s returns 0, so two zero lengths also return
        // true.
        if (null != pSrc && null != pDst)
        {
            // Handle simple copy
            if (srcLen == dstLen) return 0 == memcpy_s(pDst, dstLen << 2/*float*/, pSrc, srcLen << 2/*float*/);

            // Process every level of destination
            for (uint i = 0; i < dstLen; i += 1)
            {
                // Source position to read from
                float _i = i * (float)srcLen / dstLen;
                uint _i_int = (uint)_i;
                float _dt = _i - _i_int;

                // Handle bottom border
                float _y0 = ((1 - _dt) * *(pSrc + _i_int));

                // Handle top border
                float _y1 = _i_int + 1 >= srcLen ? *(pSrc + srcLen - 1) * _dt : *(pSrc + _i_int + 1) * _dt;

                // Summary
                float _y = _y0 + _y1;

                // Destination
                *(pDst + i) = _y;
            }
            return true;
        }
        return false;
    }

    public static unsafe void Clear(std.vector_float* _this)
    {
        // Empties the float vector by moving last back to first while keeping its storage.
        OrphanAll((std._Container_base0*)_this);
        *(int*)((byte*)_this + 4) = *(int*)_this;
    }

    /// <summary>
    /// The type and number stored at offsets 0 and 4 are the pair that CloseExclusive later passes
    /// to ZExclusive1Close.
    /// </summary>
    public static unsafe CDeviceFSO* Construct(CDeviceFSO* this_ptr, int typeDevice_, int numberDevice_)
    {
        *(int*)this_ptr = typeDevice_;
        *(int*)((byte*)this_ptr + 4) = numberDevice_;
        return this_ptr;
    }

    public static unsafe void Destroy(CDeviceFSO* _this)
    {
    }

    public static unsafe void CloseExclusive(CDeviceFSO* _this)
    {
        ZExclusive1Close(*(int*)_this, *(int*)((byte*)_this + 4));
    }

    public static unsafe void Destroy(std.ni* _this)
    {
        // Frees whatever pointer is held in the first word.
        delete(*(int*)_this);
    }

    /// <summary>
    /// Both fields are zeroed before BuyNode receives the object.
    /// </summary>
    public static unsafe std.ni* Construct(std.ni* _this, std.nj* _Al)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4) = 0;
        *(int*)_this = (int)BuyNode((std.nk*)_this, 0, 0);
        return _this;
    }

    public static unsafe CFlashCallavioConv240* Construct(CFlashCallavioConv240* _this)
    {
        // Only the string member at offset 36 is constructed here, and Destroy tears down the same
        // member.
        Construct((ATL.CStringT*)((byte*)_this + 36));
        return _this;
    }

    public static unsafe void Destroy(CFlashCallavioConv240* _this)
    {
        Destroy((ATL.CStringT*)((byte*)_this + 36));
    }

    /// <summary>
    /// The accessors below read fixed offsets: a window handle at 4, a byte flag at 8, ints at 12
    /// and 16, a 64-bit value at 24, and a byte flag at 32.
    /// </summary>
    public static unsafe HWND__* GetHwnd(CFlashCallavioConv240* _this)
    {
        return (HWND__*)*(int*)((byte*)_this + 4);
    }

    public static unsafe bool cpz(CFlashCallavioConv240* _this)
    {
        return *((byte*)_this + 8) != 0;
    }

    public static unsafe int cqa(CFlashCallavioConv240* _this)
    {
        return *(int*)((byte*)_this + 12);
    }

    public static unsafe int cqb(CFlashCallavioConv240* _this)
    {
        return *(int*)((byte*)_this + 16);
    }

    public static unsafe ulong cqc(CFlashCallavioConv240* _this)
    {
        return (ulong)*(long*)((byte*)_this + 24);
    }

    public static unsafe bool cqj(CFlashCallavioConv240* _this)
    {
        return *((byte*)_this + 32) != 0;
    }

    public static unsafe CFlashCallavioConv7xxx* Construct(CFlashCallavioConv7xxx* _this)
    {
        return _this;
    }

    /// <summary>
    /// Stores the four arguments at offsets 0, 4, 8 and 12. These are the offsets the getters below
    /// read back.
    /// </summary>
    public static unsafe CFlashCallavioConv7xxx* Construct(CFlashCallavioConv7xxx* _this, CBasicCallavioConv* basic_, bool needOversampling_, float newFreq_
        , HWND__* hwnd_)
    {
        *(int*)_this = (int)basic_;
        *(bool*)((byte*)_this + 4) = needOversampling_;
        *(float*)((byte*)_this + 8) = newFreq_;
        *(int*)((byte*)_this + 12) = (int)hwnd_;
        return _this;
    }

    public static unsafe void Destroy(CFlashCallavioConv7xxx* _this)
    {
    }

    public static unsafe bool GetNeedOversampling(CFlashCallavioConv7xxx* _this)
    {
        return *((byte*)_this + 4) != 0;
    }

    public static unsafe float GetNewFreq(CFlashCallavioConv7xxx* _this)
    {
        return *(float*)((byte*)_this + 8);
    }

    public static unsafe HWND__* GetHwnd(CFlashCallavioConv7xxx* _this)
    {
        return (HWND__*)*(int*)((byte*)_this + 12);
    }

    public static unsafe CRuntimeClass* CHeaderCtrlExBaseClass()
    {
        // Returns the CHeaderCtrl runtime class, so that class serves as the base here.
        return CHeaderCtrlGetThisClass();
    }

    public static unsafe AFX_MSGMAP* GetMessageMap(CHeaderCtrlEx* this_ptr)
    {
        // this_ptr is not used; the same static message map is returned for every instance.
        return CHeaderCtrlExGetThisMessageMap();
    }
}
