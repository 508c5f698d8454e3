/*
 * Low-level helpers for a native-style program that addresses object memory through fixed byte
 * offsets and stores pointers as 32-bit integers. Container routines treat a vector as three words
 * (first, one past last, end of capacity) and tree nodes as linked words with a nil flag byte, and
 * they rely on Tidy leaving zeroed words behind. Sort helpers pick pivots with median-of-three or
 * median-of-nine and finish heap sorting with repeated PopHeap calls. The rest is application and
 * dialog wiring, converter utilities such as a looping writer and a field-by-field channel
 * comparison, a spline interpolator that must be enabled through SetInterpolationType before
 * Interpolate computes anything, and module-load support.
 */
using System;

internal unsafe partial class Module1 {
    /// <summary>
    /// Appends one uint to a vector whose first element is at offset 0, one-past-last at 4 and end
    /// of capacity at 8. The two branches differ only in how the source value is reached after a
    /// possible Grow.
    /// </summary>
    internal static unsafe void PushBack(std.vector_uint* self, uint* _Val) {
        uint end = (uint)(*(int*)((nint)self + 4));
        int inside;
        // _Val counts as inside when first <= _Val < last; with first 0x1000 and last 0x100C,
        // 0x1008 is inside and 0x100C is not.
        if (!((nuint)(nint)_Val >= end) && !((uint)(*(int*)self) > (nuint)(nint)_Val))
            inside = 1;
        else
            inside = 0;
        if (((byte)inside) != 0) {
            // Keep the element index, not the pointer, so the source can be found again after Grow
            // may have moved the buffer.
            nint index = (nint)_Val - *(int*)self >> 2;
            // When last has reached the capacity end, Grow is asked for room for one more element
            // before anything is written.
            if ((int)end == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            // Rebuilt from the saved index and the current first word, so it addresses the same
            // element in the possibly new buffer; index 2 gives first plus 8 bytes.
            uint* source = (uint*)(index * 4 + *(int*)self);
            // The target is the one-past-last slot, read after Grow so that it lies in the current
            // buffer.
            uint* destination = (uint*)*(int*)((nint)self + 4);
            bool constructed = false;
            try {
                if (destination != null) {
                    *destination = *source;
                }
                constructed = true;
            } finally {
                // The flag is set only after the copy, so this delete runs only when the copy did
                // not complete.
                if (!constructed) {
                    delete(destination, destination);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
        } else {
            // Here _Val lies outside the buffer, so it can still be read directly after Grow.
            if ((int)end == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            uint* destination = (uint*)*(int*)((nint)self + 4);
            bool constructed = false;
            try {
                if (destination != null) {
                    *destination = *_Val;
                }
                constructed = true;
            } finally {
                if (!constructed) {
                    delete(destination, destination);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
        }
        return;
    }

    /// <summary>
    /// Storage is released through Tidy, which also zeroes all three pointer words.
    /// </summary>
    internal static unsafe void Destroy(std.vector_uint* self) {
        Tidy(self);
        return;
    }

    internal static unsafe uint Size(std.vector_uint* self) {
        // Byte distance from first to last shifted right by 2 gives the element count; 12 bytes
        // gives 3, and a tidied vector with both words 0 gives 0.
        return (uint)(*(int*)((nint)self + 4) - *(int*)self >> 2);
    }

    /// <summary>
    /// Acts only when the first word is nonzero: iterators are orphaned, the buffer deleted, then
    /// all three words zeroed, so a second Tidy does nothing and the size reads as 0.
    /// </summary>
    internal static unsafe void Tidy(std.ok* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        return;
    }

    /// <summary>
    /// Same release sequence as Tidy(std.ok*), for another element type.
    /// </summary>
    internal static unsafe void Tidy(std.ol* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        return;
    }

    /// <summary>
    /// Same release sequence as Tidy(std.ok*).
    /// </summary>
    internal static unsafe void Tidy(std.oo* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        return;
    }

    /// <summary>
    /// Same release sequence as Tidy(std.ok*); Destroy(std.vector_uint*) relies on it.
    /// </summary>
    internal static unsafe void Tidy(std.vector_uint* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        return;
    }

    /// <summary>
    /// Only the element pointer is stored; _Pvector is accepted but not kept.
    /// </summary>
    internal static unsafe std.op* Construct(std.op* self, std.oh* _Parg, std._Container_base0* _Pvector) {
        *(std.oh**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Keeps _Parg and ignores the container pointer, like the other Construct overloads here.
    /// </summary>
    internal static unsafe std.oq* Construct(std.oq* self, std.og* _Parg, std._Container_base0* _Pvector) {
        *(std.og**)self = _Parg;
        return self;
    }

    internal static unsafe std.os* Construct(std.os* self, std.om* _Parg, std._Container_base0* _Pvector) {
        *(std.om**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Keeps the raw double pointer; _Pvector is not used.
    /// </summary>
    internal static unsafe std.vector_double_const_iterator* Construct(std.vector_double_const_iterator* self, double* _Parg, std._Container_base0* _Pvector) {
        *(double**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Moves the floats in [_First, _Last) to _Dest with memmove, so overlapping ranges are
    /// allowed, and returns the end of the copied block; three floats give 12 bytes and a result of
    /// _Dest + 3. _Al is not used.
    /// </summary>
    internal static unsafe float* cyq(float* _First, float* _Last, float* _Dest, std._Wrap_alloc_float* _Al) {
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (float*)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Same move and return value as cyq.
    /// </summary>
    internal static unsafe float* cyx(float* _First, float* _Last, float* _Dest, std._Wrap_alloc_float* _Al) {
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (float*)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Elements are 16 bytes. Up to 40 elements, Med3 is applied once to first, mid and last. Above
    /// that, it is applied to three spaced triples at the start, middle and end, and then to their
    /// middle positions. Example: 100 elements gives eighth = 101/8 = 12, span = 12 elements (192
    /// bytes), doubleSpan = 384 bytes.
    /// </summary>
    internal static unsafe void cyy(std.og* _First, std.og* _Mid, std.og* _Last, w.__l44.LessByLeadingDouble _Pred) {
        int span;
        std.og* upperMid;
        int doubleSpan;
        uint eighth;
        int count = (int)((nint)_Last - (nint)_First >> 4);
        if (40 < count) {
            eighth = (uint)((count + 1) / 8);
            doubleSpan = (int)eighth * 32;
            span = (int)eighth * 16;
            Med3(_First, (std.og*)((nint)_First + span), (std.og*)(doubleSpan + (nint)_First), _Pred);
            Med3((std.og*)((nint)_Mid - span), _Mid, (std.og*)(span + (nint)_Mid), _Pred);
            upperMid = (std.og*)((nint)_Last - span);
            Med3((std.og*)((nint)_Last - doubleSpan), upperMid, _Last, _Pred);
            Med3((std.og*)((nint)_First + span), _Mid, upperMid, _Pred);
        } else {
            Med3(_First, _Mid, _Last, _Pred);
        }
        return;
    }

    /// <summary>
    /// Same pivot selection as cyy, with a different predicate type.
    /// </summary>
    internal static unsafe void czb(std.og* _First, std.og* _Mid, std.og* _Last, w.__l45.LessByLeadingDouble _Pred) {
        int span;
        std.og* upperMid;
        int doubleSpan;
        uint eighth;
        int count = (int)((nint)_Last - (nint)_First >> 4);
        if (40 < count) {
            eighth = (uint)((count + 1) / 8);
            doubleSpan = (int)eighth * 32;
            span = (int)eighth * 16;
            Med3(_First, (std.og*)((nint)_First + span), (std.og*)(doubleSpan + (nint)_First), _Pred);
            Med3((std.og*)((nint)_Mid - span), _Mid, (std.og*)(span + (nint)_Mid), _Pred);
            upperMid = (std.og*)((nint)_Last - span);
            Med3((std.og*)((nint)_Last - doubleSpan), upperMid, _Last, _Pred);
            Med3((std.og*)((nint)_First + span), _Mid, upperMid, _Pred);
        } else {
            Med3(_First, _Mid, _Last, _Pred);
        }
        return;
    }

    /// <summary>
    /// Same pivot selection as cyy for 16-byte std.om elements.
    /// </summary>
    internal static unsafe void Median(std.om* _First, std.om* _Mid, std.om* _Last, w.__l46.LessByLeadingDouble _Pred) {
        int span;
        std.om* upperMid;
        int doubleSpan;
        uint eighth;
        int count = (int)((nint)_Last - (nint)_First >> 4);
        if (40 < count) {
            eighth = (uint)((count + 1) / 8);
            doubleSpan = (int)eighth * 32;
            span = (int)eighth * 16;
            Med3(_First, (std.om*)((nint)_First + span), (std.om*)(doubleSpan + (nint)_First), _Pred);
            Med3((std.om*)((nint)_Mid - span), _Mid, (std.om*)(span + (nint)_Mid), _Pred);
            upperMid = (std.om*)((nint)_Last - span);
            Med3((std.om*)((nint)_Last - doubleSpan), upperMid, _Last, _Pred);
            Med3((std.om*)((nint)_First + span), _Mid, upperMid, _Pred);
        } else {
            Med3(_First, _Mid, _Last, _Pred);
        }
        return;
    }

    /// <summary>
    /// Repeats PopHeap on a range that loses one 16-byte element from the back on each pass, and stops
    /// once one element or fewer remains. The &amp; -16 rounds a byte count down to whole elements.
    /// </summary>
    internal static unsafe void SortHeap(std.om* _First, std.om* _Last, w.__l46.LessByLeadingDouble _Pred) {
        int remaining;
        int byteCount = (int)((nint)_Last - (nint)_First);
        // For three elements (48 bytes) the loop runs twice, at 48 and then 32 bytes, and stops at
        // 16; ranges of one element or none skip the loop.
        if (16 < (byteCount & -16)) {
            remaining = byteCount;
            do {
                w.__l46.LessByLeadingDouble predicate = _Pred;
                PopHeap(_First, _Last, predicate, 0);
                _Last = (std.om*)((nint)_Last - 16);
                remaining -= 16;
            } while (16 < (remaining & -16));
        }
        return;
    }

    /// <summary>
    /// Same scheme with 104-byte elements: count 100 gives eighth 12, span 1248 bytes and
    /// doubleSpan 2496 bytes.
    /// </summary>
    internal static unsafe void Median(std.oh* _First, std.oh* _Mid, std.oh* _Last, w.__l47.LessByLeadingDouble _Pred) {
        int span;
        std.oh* upperMid;
        int doubleSpan;
        uint eighth;
        int count = (int)(((nint)_Last - (nint)_First) / 104);
        if (40 < count) {
            eighth = (uint)((count + 1) / 8);
            doubleSpan = (int)eighth * 208;
            span = (int)eighth * 104;
            Med3(_First, (std.oh*)((nint)_First + span), (std.oh*)(doubleSpan + (nint)_First), _Pred);
            Med3((std.oh*)((nint)_Mid - span), _Mid, (std.oh*)(span + (nint)_Mid), _Pred);
            upperMid = (std.oh*)((nint)_Last - span);
            Med3((std.oh*)((nint)_Last - doubleSpan), upperMid, _Last, _Pred);
            Med3((std.oh*)((nint)_First + span), _Mid, upperMid, _Pred);
        } else {
            Med3(_First, _Mid, _Last, _Pred);
        }
        return;
    }

    /// <summary>
    /// Same scheme for ints with 4-byte steps; lowerMid (first plus one eighth) is reused as the
    /// first input of the final Med3.
    /// </summary>
    internal static unsafe void Median(int* _First, int* _Mid, int* _Last, f.__l27.LessInt _Pred) {
        uint eighth;
        int* upperMid;
        int* lowerMid;
        int count = (int)((nint)_Last - (nint)_First >> 2);
        if (40 < count) {
            eighth = (uint)((count + 1) / 8);
            lowerMid = (int*)((nint)_First + (int)(eighth * 4u));
            Med3(_First, lowerMid, (int*)((int)(eighth * 8u) + (nint)_First), _Pred);
            Med3((int*)((nint)_Mid - (int)(eighth * 4u)), _Mid, (int*)((int)(eighth * 4u) + (nint)_Mid), _Pred);
            upperMid = (int*)((nint)_Last - (int)(eighth * 4u));
            Med3((int*)((nint)_Last - (int)(eighth * 8u)), upperMid, _Last, _Pred);
            Med3(lowerMid, _Mid, upperMid, _Pred);
        } else {
            Med3(_First, _Mid, _Last, _Pred);
        }
        return;
    }

    /// <summary>
    /// Same memmove copy as cyq for uints; the allocator and both tag arguments are ignored.
    /// </summary>
    internal static unsafe uint* UninitMove(uint* _First, uint* _Last, uint* _Dest, std._Wrap_alloc_uint* allocator, uint* valueTag, std._Scalar_ptr_iterator_tag iteratorTag) {
        uint byteCount = (uint)(int)(((nint)_Last - (nint)_First >> 2) * 4);
        return (uint*)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    internal static unsafe void Swap(double* _Left, double* _Right) {
        double temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
        return;
    }

    internal static unsafe void Swap(uint* _Left, uint* _Right) {
        uint temp = *_Left;
        *_Left = *_Right;
        *_Right = temp;
        return;
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CSilentConverterApp* self) {
        // Returns the class's static message map; self is never read.
        return CSilentConverterAppGetThisMessageMap();
    }

    internal static unsafe void Destroy(CSilentConverterApp* self) {
        // Tear-down is delegated entirely to the CWinApp base.
        Destroy((CWinApp*)self);
        return;
    }

    internal static unsafe uint GetApplicationRecoveryPingInterval(CWinApp* self) {
        // A fixed 5000, whatever state self holds.
        return 5000u;
    }

    internal static unsafe void* GetApplicationRecoveryParameter(CWinApp* self) {
        return null;
    }

    /// <summary>
    /// A fixed 0, so no restart flags are reported.
    /// </summary>
    internal static unsafe uint GetApplicationRestartFlags(CWinApp* self) {
        return 0u;
    }

    /// <summary>
    /// RestoreAutosavedFilesAtRestart to SupportsRestartManager each return the masked bit itself (32, 16, 8, 4, 2 or 1), not 1. Callers must
    /// test for nonzero, not compare with 1.
    /// </summary>
    internal static unsafe int RestoreAutosavedFilesAtRestart(CWinApp* self) {
        // With a flags word of 49 (32 + 16 + 1) this returns 32, ReopenPreviousFilesAtRestart
        // returns 16, SupportsRestartManager returns 1 and the other three return 0.
        return *(int*)((nint)self + 172) & 32;
    }

    internal static unsafe int ReopenPreviousFilesAtRestart(CWinApp* self) {
        return *(int*)((nint)self + 172) & 16;
    }

    internal static unsafe int SupportsAutosaveAtInterval(CWinApp* self) {
        return *(int*)((nint)self + 172) & 8;
    }

    internal static unsafe int SupportsAutosaveAtRestart(CWinApp* self) {
        return *(int*)((nint)self + 172) & 4;
    }

    internal static unsafe int SupportsApplicationRecovery(CWinApp* self) {
        return *(int*)((nint)self + 172) & 2;
    }

    internal static unsafe int SupportsRestartManager(CWinApp* self) {
        return *(int*)((nint)self + 172) & 1;
    }

    internal static unsafe void DoDataExchange(CSilentConverterDlg* self, CDataExchange* pDX) {
        // Binds control ID 1000 to the window member at offset 1208 and ID 1001 to the one at
        // 1332; these offsets must match the dialog's field layout.
        DDX_Control(pDX, 1000, (CWnd*)((nint)self + 1208));
        DDX_Control(pDX, 1001, (CWnd*)((nint)self + 1332));
        return;
    }

    internal static unsafe AFX_MSGMAP* GetMessageMap(CSilentConverterDlg* self) {
        // Returns the dialog class's static map without reading self.
        return CSilentConverterDlgGetThisMessageMap();
    }

    /// <summary>
    /// Copies members one by one: strings and lists go through their own Assign overloads, the two
    /// doubles at 40 and 48 are copied raw.
    /// </summary>
    internal static unsafe CBasicCallavioConv* Assign(CBasicCallavioConv* self, CBasicCallavioConv* other) {
        Assign((ATL.CStringT*)self, (ATL.CStringT*)other);
        Assign((ATL.CStringT*)((nint)self + 4), (ATL.CStringT*)((nint)other + 4));
        Assign((ATL.CStringT*)((nint)self + 8), (ATL.CStringT*)((nint)other + 8));
        Assign((ATL.CStringT*)((nint)self + 12), (ATL.CStringT*)((nint)other + 12));
        Assign((std.list_int*)((nint)self + 16), (std.list_int*)((nint)other + 16));
        Assign((std.list_CFileParam*)((nint)self + 24), (std.list_CFileParam*)((nint)other + 24));
        Assign((ATL.CStringT*)((nint)self + 32), (ATL.CStringT*)((nint)other + 32));
        *(double*)((nint)self + 40) = *(double*)((nint)other + 40);
        *(double*)((nint)self + 48) = *(double*)((nint)other + 48);
        // The four CCallavioTime members lie 16 bytes apart, from offset 56 to 104.
        Assign((CCallavioTime*)((nint)self + 56), (CCallavioTime*)((nint)other + 56));
        Assign((CCallavioTime*)((nint)self + 72), (CCallavioTime*)((nint)other + 72));
        Assign((CCallavioTime*)((nint)self + 88), (CCallavioTime*)((nint)other + 88));
        Assign((CCallavioTime*)((nint)self + 104), (CCallavioTime*)((nint)other + 104));
        // Returning self allows chained assignment.
        return self;
    }

    internal static unsafe HICON__* OnQueryDragIcon(CSilentConverterDlg* self) {
        // Returns the icon handle stored at offset 1552, read as a 32-bit value.
        return (HICON__*)*(int*)((nint)self + 1552);
    }

    /// <summary>
    /// Copies scalars raw by offset; bytes at offsets not listed, such as 9 to 11 or 33 to 35, are
    /// not copied.
    /// </summary>
    internal static unsafe CFlashCallavioConv240* Assign(CFlashCallavioConv240* self, CFlashCallavioConv240* other) {
        *(int*)self = *(int*)other;
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        *(byte*)((nint)self + 8) = *(byte*)((nint)other + 8);
        *(int*)((nint)self + 12) = *(int*)((nint)other + 12);
        *(int*)((nint)self + 16) = *(int*)((nint)other + 16);
        *(long*)((nint)self + 24) = *(long*)((nint)other + 24);
        *(byte*)((nint)self + 32) = *(byte*)((nint)other + 32);
        // Only the string at offset 36 needs its own Assign.
        Assign((ATL.CStringT*)((nint)self + 36), (ATL.CStringT*)((nint)other + 36));
        return self;
    }

    internal static unsafe void Destroy(CSilentConverterDlg* self) {
        // The dialog is torn down through DestroyDialogBase, with no extra member clean-up.
        DestroyDialogBase((CWnd*)self);
        return;
    }

    internal static unsafe void DetachHelp(CSilentConverterDlg* self) {
        // Detaches the help object embedded at offset 1464.
        Detach((COnHelp*)((nint)self + 1464));
        return;
    }

    internal static unsafe void Swap(std.list_CFileParam* self, std.list_CFileParam* _Right) {
        // Swapping a list with itself leaves both untouched.
        if ((nint)self != (nint)_Right) {
            // Container bases are swapped before the head pointer at offset 0 and the size at
            // offset 4.
            SwapAll((std._Container_base0*)self, (std._Container_base0*)_Right);
            uint size;
            std.list_CFileParam_node* head = (std.list_CFileParam_node*)*(int*)self;
            *(int*)self = *(int*)_Right;
            *(int*)_Right = (int)head;
            size = (uint)(*(int*)((nint)self + 4));
            *(int*)((nint)self + 4) = *(int*)((nint)_Right + 4);
            *(int*)((nint)_Right + 4) = (int)size;
        }
        return;
    }

    internal static unsafe void Splice(std.list_CFileParam* self, std.list_CFileParam_const_iterator _Where, std.list_CFileParam* _Right, std.list_CFileParam_const_iterator _First, std.list_CFileParam_const_iterator _Last, uint _Count) {
        // Forwards every argument to SpliceSame.
        SpliceSame(self, _Where, _Right, _First, _Last, _Count);
        return;
    }

    internal static unsafe int ddi(CWnd* self, char* lpszText, char* lpszCaption, uint nType) {
        // The MessageBox result, normally the chosen button, is passed straight back.
        return MessageBox(self, lpszText, lpszCaption, nType);
    }

    /// <summary>
    /// Zeroes a 64-bit count and six doubles, 56 bytes in all.
    /// </summary>
    internal static unsafe _WorkStatistic* Construct(_WorkStatistic* self) {
        *(long*)self = 0L;
        *(double*)((nint)self + 8) = 0d;
        *(double*)((nint)self + 16) = 0d;
        *(double*)((nint)self + 24) = 0d;
        *(double*)((nint)self + 32) = 0d;
        *(double*)((nint)self + 40) = 0d;
        *(double*)((nint)self + 48) = 0d;
        return self;
    }

    /// <summary>
    /// Keeps calling WriteChunk until every byte is written or WriteChunk returns 0 or less. The running total at
    /// offset 12 is always increased by what was actually written, even on a short write. A size of
    /// 0 or less writes nothing and returns 0.
    /// </summary>
    internal static unsafe int WriteAll(CZdtConverter* self, byte* data, int size) {
        int written = 0;
        if (0 < size) {
            do {
                // The source advances by what has been written; with size 10, a first chunk of 6
                // makes the next call write from data + 6 with 4 bytes left, and a following 0
                // stops the loop with 6 returned.
                int chunk = WriteChunk(self, (byte*)(written + (nint)data), size - written);
                if (chunk <= 0) {
                    break;
                }
                written += chunk;
            } while (written < size);
        }
        *(long*)((nint)self + 12) += written;
        return written;
    }

    internal static unsafe void Destroy(_ParameterPackage* self) {
        // Only the vector at offset 20 is released.
        Tidy((std.qe*)((nint)self + 20));
        return;
    }

    internal static unsafe bool ChannelPackagesEqual(CZdtConverter* self, _ChannelPackage* chan1, _ChannelPackage* chan2) {
        // A null on either side returns false, even when both are null.
        if (chan1 != null && chan2 != null) {
            // Compared in turn are the int at 68, the long at 44 and the floats at 0, 52, 56, 60
            // and 64; the first difference returns false.
            if (*(int*)((nint)chan1 + 68) != *(int*)((nint)chan2 + 68)) {
                return false;
            }
            if (*(long*)((nint)chan1 + 44) != *(long*)((nint)chan2 + 44)) {
                return false;
            }
            // Float comparison means a NaN field never matches, so the packages are unequal, while
            // 0 and -0 match.
            if (*(float*)chan1 != *(float*)chan2) {
                return false;
            }
            if (*(float*)((nint)chan1 + 52) != *(float*)((nint)chan2 + 52)) {
                return false;
            }
            if (*(float*)((nint)chan1 + 56) != *(float*)((nint)chan2 + 56)) {
                return false;
            }
            if (*(float*)((nint)chan1 + 60) != *(float*)((nint)chan2 + 60)) {
                return false;
            }
            if (*(float*)((nint)chan1 + 64) != *(float*)((nint)chan2 + 64)) {
                return false;
            }
            // The 32 bytes from offset 4 and the 8 bytes from offset 36 are compared byte by byte.
            byte* firstBlock = (byte*)((nint)chan1 + 4);
            byte* secondBlock = (byte*)((nint)chan2 + 4);
            for (int i = 0; i < 32; i++) {
                if (firstBlock[i] != secondBlock[i]) {
                    return false;
                }
            }
            byte* firstTail = (byte*)((nint)chan1 + 36);
            byte* secondTail = (byte*)((nint)chan2 + 36);
            for (int i = 0; i < 8; i++) {
                if (firstTail[i] != secondTail[i]) {
                    return false;
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Copies the vector's first word into result; End below copies the one-past-last word at
    /// offset 4.
    /// </summary>
    internal static unsafe std.vector_byte_iterator* Begin(std.vector_byte* self, std.vector_byte_iterator* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.vector_byte_iterator* End(std.vector_byte* self, std.vector_byte_iterator* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }

    internal static unsafe void SetDirectory(mv* self, ATL.CStringT* sDirectory) {
        my* entry;
        // The array at offset 72 spans 560 bytes with 80-byte entries, so seven entries each
        // receive a copy of sDirectory in their string at offset 4.
        b.array_my_7* entries = (b.array_my_7*)((nint)self + 72);
        entry = (my*)entries;
        my* end = (my*)((nint)entries + 560);
        if ((nint)entries != (nint)end) {
            do {
                Assign((ATL.CStringT*)((nint)entry + 4), sDirectory);
                entry = (my*)((nint)entry + 80);
            } while ((nint)entry != (nint)end);
        }
        return;
    }

    /// <summary>
    /// Releases through Tidy(std.qf*).
    /// </summary>
    internal static unsafe void Destroy(std.qf* self) {
        Tidy(self);
        return;
    }

    /// <summary>
    /// Copies the container's first word into the iterator; the other End overloads do the same for
    /// their types.
    /// </summary>
    internal static unsafe std.qa* End(std.qg* self, std.qa* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.pz* End(std.qh* self, std.pz* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.qc* End(std.qi* self, std.qc* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe std.py* End(std.qj* self, std.py* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe bool IsEqual(std.ps* self, std.ps* _Right) {
        // Two iterators are equal when their stored pointers are equal.
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe void Destroy(std.qb* self) {
        Tidy(self);
        return;
    }

    /// <summary>
    /// Only Spline changes state, by storing the type at offset 8 and setting the ready flag at
    /// offset 4; other types leave everything as it was.
    /// </summary>
    internal static unsafe bool SetInterpolationType(Interpolator* self, TypeInterpolation type) {
        if (type == TypeInterpolation.Spline) {
            *(int*)((nint)self + 8) = (int)TypeInterpolation.Spline;
            *(sbyte*)((nint)self + 4) = 1;
        }
        // Returns the flag, so an unsupported type still yields true if Spline was set earlier.
        return 0 != *(byte*)((nint)self + 4);
    }

    internal static unsafe bool Interpolate(Interpolator* self, float* pInpXData, float* pInpYData, int iInpSize, float* pOutXData, float* pOutYData, int iOutSize) {
        float* outY;
        // Nothing is computed unless SetInterpolationType has set the ready flag.
        bool ok = 0 != *(byte*)((nint)self + 4);
        if (ok) {
            ok = BuildSpline(self, pInpXData, pInpYData, iInpSize);
            // When iOutSize is 0 or less, the output arrays are left untouched and the result is
            // that of BuildSpline.
            if (ok && 0 < iOutSize) {
                outY = pOutYData;
                int remaining;
                // outY + offset reaches the matching X entry, so one pointer walks both output
                // arrays; with iOutSize 3, X[0..2] are evaluated into Y[0..2].
                int offset = (int)((nint)pOutXData - (nint)pOutYData);
                remaining = iOutSize;
                do {
                    *outY = EvaluateSpline(self, *(float*)(offset + (nint)outY));
                    outY = (float*)((nint)outY + 4);
                    remaining--;
                } while ((uint)remaining > 0u);
            }
        }
        return ok;
    }

    internal static unsafe void Destroy(std.qq* self) {
        // Deletes the buffer held in the first word; unlike Tidy it does not zero any words.
        delete((void*)*(int*)self);
        return;
    }

    internal static unsafe void Destroy(std.qr* self) {
        delete((void*)*(int*)self);
        return;
    }

    internal static unsafe void Destroy(std.qs* self) {
        delete((void*)*(int*)self);
        return;
    }

    internal static unsafe void Destroy(std.qt* self) {
        delete((void*)*(int*)self);
        return;
    }

    internal static unsafe void Tidy(std.qe* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        return;
    }

    internal static unsafe void Tidy(std.qf* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        return;
    }

    /// <summary>
    /// Node layout used here: left child in word 0, right child at offset 8, and a nil flag at byte
    /// 13. Right subtrees are freed by recursion and the walk follows left children in a loop,
    /// deleting each node after its links have been read.
    /// </summary>
    internal static unsafe void EraseSubtree(std.qg* self, std.qy* _Rootnode) {
        std.qy* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                EraseSubtree(self, (std.qy*)*(int*)((nint)node + 8));
                node = (std.qy*)*(int*)node;
                // The node is freed only after its left link has been saved in node.
                delete(_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 13) == 0);
        }
        return;
    }

    internal static unsafe std.rh* End(std.qj* self, std.rh* result) {
        *(int*)result = *(int*)self;
        return result;
    }

    internal static unsafe bool IsEqual(std.qk* self, std.qk* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe bool IsEqual(std.po* self, std.po* _Right) {
        return *(int*)self == *(int*)_Right;
    }

    internal static unsafe void Tidy(std.qb* self) {
        if (*(int*)self != 0) {
            OrphanAll((std._Container_base0*)self);
            delete((void*)*(int*)self);
            *(int*)self = 0;
            *(int*)((nint)self + 4) = 0;
            *(int*)((nint)self + 8) = 0;
        }
        return;
    }

    /// <summary>
    /// Frees the head node only; the tree must already be empty of other nodes.
    /// </summary>
    internal static unsafe void FreeHeadNode(std.qz* self, std.qy* _Pnode) {
        delete(_Pnode);
        return;
    }

    internal static unsafe void FreeHeadNode(std.rc* self, std.rb* _Pnode) {
        delete(_Pnode);
        return;
    }

    /// <summary>
    /// Keeps _Parg; _Pvector is not used.
    /// </summary>
    internal static unsafe std.vector_byte_const_iterator* Construct(std.vector_byte_const_iterator* self, byte* _Parg, std._Container_base0* _Pvector) {
        *(byte**)self = _Parg;
        return self;
    }

    /// <summary>
    /// Stores the node pointer; the list argument is ignored.
    /// </summary>
    internal static unsafe std.pu* Construct(std.pu* self, std.ri* _Pnode, std.rk* _Plist) {
        *(std.ri**)self = _Pnode;
        return self;
    }

    internal static unsafe std.rm* Construct(std.rm* self, std.qy* _Pnode, std.rl* _Plist) {
        *(std.qy**)self = _Pnode;
        return self;
    }

    internal static unsafe std.rn* Construct(std.rn* self, std.rb* _Pnode, std.re* _Plist) {
        *(std.rb**)self = _Pnode;
        return self;
    }

    /// <summary>
    /// Zeroes all five floats of the tuple.
    /// </summary>
    internal static unsafe Interpolator.spline_tuple* Construct(Interpolator.spline_tuple* self) {
        *(float*)self = 0f;
        *(float*)((nint)self + 4) = 0f;
        *(float*)((nint)self + 8) = 0f;
        *(float*)((nint)self + 12) = 0f;
        *(float*)((nint)self + 16) = 0f;
        return self;
    }

    /// <summary>
    /// Size starts at 0. The head from BuyHeadNode replaces the null set just before it.
    /// </summary>
    internal static unsafe std.qz* Construct(std.qz* self, std.qx* other) {
        *(std.qy**)self = null;
        *(uint*)((nint)self + 4) = 0u;
        *(std.qy**)self = BuyHeadNode(self);
        return self;
    }

    /// <summary>
    /// Same walk as EraseSubtree, but each node's value member is destroyed before the node is freed.
    /// </summary>
    internal static unsafe void EraseSubtree(std.qh* self, std.rb* _Rootnode) {
        std.rb* node = _Rootnode;
        if (*(sbyte*)((nint)_Rootnode + 13) == 0) {
            do {
                EraseSubtree(self, (std.rb*)*(int*)((nint)node + 8));
                node = (std.rb*)*(int*)node;
                std.qm* value = (std.qm*)((nint)_Rootnode + 16);
                Tidy((std.vector_byte*)((nint)value + 4));
                delete(_Rootnode);
                _Rootnode = node;
            } while (*(sbyte*)((nint)node + 13) == 0);
        }
        return;
    }

    /// <summary>
    /// Same steps as Construct(std.qz*): empty size, then a fresh head node.
    /// </summary>
    internal static unsafe std.rc* Construct(std.rc* self, std.ra* other) {
        *(std.rb**)self = null;
        *(uint*)((nint)self + 4) = 0u;
        *(std.rb**)self = BuyHeadNode(self);
        return self;
    }

    /// <summary>
    /// Returns a filter order from the ratio fs / fadc folded about 0.25, or 0 unless 0 &lt; fs
    /// &lt; fadc / 2.
    /// </summary>
    internal static uint FilterOrder(double fs, double fadc) {
        double ratio;
        uint order = 0u;
        if (0d < fs && fs < fadc * 0.5) {
            ratio = fs / fadc;
            // Folding makes ratios near the Nyquist edge behave like ones near zero; fs 3000 with
            // fadc 8000 gives 0.375, folded to 0.125, giving order 12.
            if (ratio > 0.25) {
                ratio = 0.5 - ratio;
            }
            // Order steps down with the ratio; fs 100 with fadc 48000 gives about 0.0021, which is
            // above 0.001 but not 0.005, so the order is 4.
            if (ratio > 0.1) {
                order = 12u;
            } else if (ratio > 0.05) {
                order = 10u;
            } else if (ratio > 0.02) {
                order = 8u;
            } else if (ratio > 0.005) {
                order = 6u;
            } else if (ratio > 0.001) {
                order = 4u;
            } else {
                order = 2u;
            }
        }
        return order;
    }

    /// <summary>
    /// Allocates _Count 24-byte nodes; a count of 0 returns null without allocating.
    /// </summary>
    internal static unsafe std.qy* Allocate(uint _Count, std.qy* typeTag) {
        void* memory = null;
        if (_Count != 0u) {
            // 178956970 is the largest count whose size times 24 still fits in 32 bits; above it
            // ThrowBadAlloc is called.
            if (178956970u < _Count) {
                ThrowBadAlloc();
                return null;
            }
            memory = @new(_Count * 24u);
            if (memory == null) {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.qy*)memory;
    }

    /// <summary>
    /// Same as the 24-byte Allocate for 32-byte nodes; 134217727 is the largest count whose size
    /// times 32 fits in 32 bits.
    /// </summary>
    internal static unsafe std.rb* Allocate(uint _Count, std.rb* typeTag) {
        void* memory = null;
        if (_Count != 0u) {
            if (134217727u < _Count) {
                ThrowBadAlloc();
                return null;
            }
            memory = @new(_Count * 32u);
            if (memory == null) {
                ThrowBadAlloc();
                return null;
            }
        }
        return (std.rb*)memory;
    }

    /// <summary>
    /// Frees the node.
    /// </summary>
    internal static unsafe void DestroyIfNotNil(std.qg* self, std.qy* _Newnode) {
        delete(_Newnode);
        return;
    }

    /// <summary>
    /// The vector inside the node's value, at node offset 20, is released before the node itself.
    /// </summary>
    internal static unsafe void DestroyIfNotNil(std.qh* self, std.rb* _Newnode) {
        std.qm* value = (std.qm*)((nint)_Newnode + 16);
        Tidy((std.vector_byte*)((nint)value + 4));
        delete(_Newnode);
        return;
    }

    /// <summary>
    /// Returns where the old first element ends up, _First + (_Last - _Mid); with offsets 0, 3 and
    /// 10 this is 7, and an empty half returns _Last or _First without moving anything.
    /// </summary>
    internal static unsafe byte* Rotate(byte* _First, byte* _Mid, byte* _Last) {
        if ((nint)_First != (nint)_Mid && (nint)_Mid != (nint)_Last) {
            Rotate(_First, _Mid, _Last, 0, 0);
        }
        return (byte*)((nint)_First - (nint)_Mid + (nint)_Last);
    }

    internal static unsafe byte* Find(byte* _First, byte* _Last, int* _Val, std.true_type iteratorTag) {
        int value = *_Val;
        int inRange;
        // Only values 0 to 255 can equal a byte, so any other value returns _Last without
        // searching.
        if (0 <= value && value <= 255) {
            inRange = 1;
        } else {
            inRange = 0;
        }
        if ((byte)inRange == 0) {
            return _Last;
        }
        int searched = (byte)value;
        // memchr returns null when nothing matches, which is turned into _Last below.
        _First = (byte*)memchr(_First, searched, (uint)(int)((nint)_Last - (nint)_First));
        byte* found;
        if ((nint)_First == 0) {
            found = _Last;
        } else {
            found = _First;
        }
        return found;
    }

    internal static unsafe byte* Find(byte* _First, byte* _Last, sbyte* _Val, std.true_type iteratorTag) {
        sbyte value = *_Val;
        int inRange;
        // For an sbyte only 0 to 127 pass, so negative values return _Last.
        if (0 <= value && value <= 255) {
            inRange = 1;
        } else {
            inRange = 0;
        }
        if ((byte)inRange == 0) {
            return _Last;
        }
        int searched = (byte)value;
        _First = (byte*)memchr(_First, searched, (uint)(int)((nint)_Last - (nint)_First));
        byte* found;
        if ((nint)_First == 0) {
            found = _Last;
        } else {
            found = _First;
        }
        return found;
    }

    /// <summary>
    /// Byte copy with memmove returning _Dest plus the byte count; _Al is not used.
    /// </summary>
    internal static unsafe byte* djm(byte* _First, byte* _Last, byte* _Dest, std._Wrap_alloc_byte* _Al) {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        return (byte*)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    /// <summary>
    /// Same byte copy as djm; the allocator and tag are ignored.
    /// </summary>
    internal static unsafe byte* UninitCopy(byte* _First, byte* _Last, byte* _Dest, std._Wrap_alloc_byte* allocator, std._Scalar_ptr_iterator_tag iteratorTag) {
        uint byteCount = (uint)(int)((nint)_Last - (nint)_First);
        return (byte*)((nint)memmove(_Dest, _First, byteCount) + (int)byteCount);
    }

    internal static bool IsSafeForManagedCode() {
        int attached;
        // uint.MaxValue in __native_dllmain_reason returns true at once.
        if (__native_dllmain_reason == uint.MaxValue) {
            attached = 0;
        } else {
            attached = 1;
        }
        if ((byte)attached == 0) {
            return true;
        }
        int safe;
        // Otherwise a reason of 0 or 1 returns false and any other value returns true.
        if ((byte)(__native_dllmain_reason == 1u ? 1 : 0) == 0 && (byte)(__native_dllmain_reason == 0u ? 1 : 0) == 0) {
            safe = 1;
        } else {
            safe = 0;
        }
        return ((byte)safe != 0);
    }

    internal static void ThrowNestedModuleLoadException(System.Exception innerException, System.Exception nestedException) {
        // Wraps both exceptions, the first as the cause and the second as the nested one.
        throw new c.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage) {
        throw new c.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, System.Exception innerException) {
        throw new c.ModuleLoadException(errorMessage, innerException);
    }

    internal static void RegisterModuleUninitializer(System.EventHandler handler) {
        // Adds handler to the module uninitializer's handler list.
        c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Guid FromGUID(_GUID* guid) {
        // Reads a 4-byte field, two 2-byte fields and eight single bytes in memory order, as the
        // Guid constructor expects.
        return new System.Guid((uint)(*(int*)guid), *(ushort*)((nint)guid + 4), *(ushort*)((nint)guid + 6), *(byte*)((nint)guid + 8), *(byte*)((nint)guid + 9), *(byte*)((nint)guid + 10), *(byte*)((nint)guid + 11), *(byte*)((nint)guid + 12), *(byte*)((nint)guid + 13), *(byte*)((nint)guid + 14), *(byte*)((nint)guid + 15));
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int DoNothing(void* cookie) {
        // Ignores the cookie and always returns 0.
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }
}
