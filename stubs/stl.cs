// Stand-in for the C++ standard library of the 32-bit program: its containers, strings, read
// buffer and sorting steps, on the program's low heap. Layouts are the ones the callers imply.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    // allocator or tag
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Scalar_ptr_iterator_tag { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct true_type { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Wrap_alloc_int { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ee { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ef { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Wrap_alloc_float { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct allocator_int { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct allocator_CFileParam { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Wrap_alloc_HWND { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Wrap_alloc_double { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Wrap_alloc_byte { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct nj { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct _Wrap_alloc_uint { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct qx { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct ra { }
    // iterator
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_WMInfo_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct cz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_int_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_WMInfo_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct dn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_channeldata_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_CSingleTrendWriter_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct es { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct list_CFileParam_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ge { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct gr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_HWND_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct kt { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ku { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lb { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct le { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_CChannelEx_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ls { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lv { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct mu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct nx { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct oa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct oc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_double_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct op { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct oq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct os { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_byte_const_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct po { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct vector_byte_iterator { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ps { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct pu { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct py { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct pz { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qa { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qc { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qk { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct rh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct rm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct rn { }
    // vector
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_vector_float { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_channeldata { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_int { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_WMInfo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct du { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_datQualityStruct { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dw { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct dx { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_float { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_HWND { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_double { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_byte { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_CChannel { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct vector_uint { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct ok { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct ol { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct oo { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct qb { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct qe { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct qf { }
    // wide string
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct wstring { }
    // list or tree: head node, size
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ds { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct eb { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct eh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct er { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct list_CFileParam { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct list_int { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct list_CFileParam_buy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct list_int_alloc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct list_int_val { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct list_CFileParam_alloc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct list_CFileParam_val { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct la { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ld { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct lq { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct lt { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct ni { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct nk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qg { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qh { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qi { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qj { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct qz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct rc { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct re { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct rk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct rl { }
    // tree node
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct eg { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct lk { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct lm { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] [NativeCppClass] internal struct qy { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] [NativeCppClass] internal struct rb { }
    // node holder
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct list_int_buy { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lg { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct lh { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct mj { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qs { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct qt { }
    // list node of int
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct list_int_node { }
    // list node of CFileParam
    [StructLayout(LayoutKind.Sequential, Size = 40)] [NativeCppClass] internal struct list_CFileParam_node { }
    // stream buffer
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct wstreambuf { }
    // stream buffer base
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct hp { }
    // string stream, buffer at 80
    [StructLayout(LayoutKind.Sequential, Size = 144)] [NativeCppClass] internal struct ie { }
    // string read buffer
    [StructLayout(LayoutKind.Sequential, Size = 64)] [NativeCppClass] internal struct wstringbuf { }
    // element
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct og { }
    [StructLayout(LayoutKind.Sequential, Size = 104)] [NativeCppClass] internal struct oh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct om { }
    // tree value
    [StructLayout(LayoutKind.Sequential, Size = 16)] [NativeCppClass] internal struct qm { }
    // list node
    [StructLayout(LayoutKind.Sequential, Size = 12)] [NativeCppClass] internal struct ri { }
}

internal partial class Module1
{
    /// <summary>
    /// Debug-iterator bookkeeping: nothing in a release build.
    /// </summary>
    internal static unsafe void OrphanAll(std._Container_base0* self)
    {
    }

    internal static unsafe void SwapAll(std._Container_base0* self, std._Container_base0* other)
    {
    }

    /// <summary>
    /// Gives a full vector of size-byte elements a new block, grown by half and by at least count.
    /// Plain elements are moved and the old block freed; otherwise the old first is returned for
    /// the caller to copy the elements from, destroy them and free it.
    /// </summary>
    private static unsafe byte* StlGrow(void* self, uint count, uint size, bool plain)
    {
        byte* old = (byte*)*(int*)self;
        uint used = (uint)(*(int*)((nint)self + 4) - (int)old), room = (uint)(*(int*)((nint)self + 8) - (int)old) / size;
        room += room / 2u;
        if (room < used / size + count)
            room = used / size + count;
        // No length check comes before this allocation, unlike the library's vector, which throws
        // length_error when the new size would pass max_size.
        byte* block = (byte*)@new(room * size);
        if (block == null)
            ThrowBadAlloc();
        if (plain)
        {
            memmove(block, old, used);
            delete(old);
        }
        *(int*)self = (int)block;
        *(int*)((nint)self + 4) = (int)block + (int)used;
        *(int*)((nint)self + 8) = (int)block + (int)(room * size);
        return old;
    }

    internal static unsafe void Grow(std.vector_WMInfo* self, uint count)
    {
        byte* old = StlGrow(self, count, 32u, false), to = (byte*)*(int*)self, from = old;
        for (; to != (byte*)*(int*)((nint)self + 4); from += 32, to += 32)
        {
            *(int*)to = *(int*)from;
            *(long*)(to + 8) = *(long*)(from + 8);
            to[16] = from[16];
            CopyConstruct((std.vector_int*)(to + 20), (std.vector_int*)(from + 20));
        }
        DestroyRange(self, (WMInfo*)old, (WMInfo*)from);
        delete(old);
    }

    internal static unsafe void Grow(std.vector_float* self, uint count)
    {
        StlGrow(self, count, 4u, true);
    }

    internal static unsafe void Grow(std.vector_channeldata* self, uint count)
    {
        byte* old = StlGrow(self, count, 136u, false), to = (byte*)*(int*)self, from = old;
        for (; to != (byte*)*(int*)((nint)self + 4); from += 136, to += 136)
            CopyConstruct((deviceparcer.channeldata*)to, (deviceparcer.channeldata*)from);
        DestroyRange(self, (deviceparcer.channeldata*)old, (deviceparcer.channeldata*)from);
        delete(old);
    }

    internal static unsafe void Grow(std.vector_HWND* self, uint count)
    {
        StlGrow(self, count, 4u, true);
    }

    internal static unsafe void Grow(std.vector_double* self, uint count)
    {
        StlGrow(self, count, 8u, true);
    }

    internal static unsafe void Grow(std.ok* self, uint count)
    {
        StlGrow(self, count, 16u, true);
    }

    internal static unsafe void Grow(std.ol* self, uint count)
    {
        StlGrow(self, count, 16u, true);
    }

    internal static unsafe void Grow(std.vector_int* self, uint count)
    {
        StlGrow(self, count, 4u, true);
    }

    internal static unsafe void Grow(std.vector_uint* self, uint count)
    {
        StlGrow(self, count, 4u, true);
    }

    internal static unsafe void Grow(std.vector_CChannel* self, uint count)
    {
        byte* old = StlGrow(self, count, 88u, false), to = (byte*)*(int*)self, from = old;
        for (; to != (byte*)*(int*)((nint)self + 4); from += 88, to += 88)
            CopyConstruct((CChannel*)to, (CChannel*)from);
        DestroyRange(self, (CChannel*)old, (CChannel*)from);
        delete(old);
    }

    /// <summary>
    /// Copy-constructs an int vector, with storage for exactly right's elements.
    /// </summary>
    internal static unsafe std.vector_int* CopyConstruct(std.vector_int* self, std.vector_int* right)
    {
        int bytes = *(int*)((nint)right + 4) - *(int*)right, block = 0;
        if (bytes != 0)
        {
            block = (int)@new((uint)bytes);
            if (block == 0)
                ThrowBadAlloc();
            memmove((void*)block, (void*)*(int*)right, (uint)bytes);
        }
        *(int*)self = block;
        *(int*)((nint)self + 4) = *(int*)((nint)self + 8) = block + bytes;
        return self;
    }

    /// <summary>
    /// Int vector assignment: reuses the storage when right's elements fit in it.
    /// </summary>
    internal static unsafe std.vector_int* Assign(std.vector_int* self, std.vector_int* right)
    {
        if (self == right)
            return self;
        int bytes = *(int*)((nint)right + 4) - *(int*)right;
        if (bytes > *(int*)((nint)self + 8) - *(int*)self)
        {
            Tidy(self);
            return CopyConstruct(self, right);
        }
        memmove((void*)*(int*)self, (void*)*(int*)right, (uint)bytes);
        *(int*)((nint)self + 4) = *(int*)self + bytes;
        return self;
    }

    internal static unsafe void Tidy(std.du* self)
    {
        if (*(int*)self != 0)
        {
            delete(*(int*)self);
            *(int*)self = *(int*)((nint)self + 4) = *(int*)((nint)self + 8) = 0;
        }
    }

    /// <summary>
    /// A tree's head node: linked to itself, black (1) and marked nil.
    /// </summary>
    private static unsafe void* StlTreeHead(void* node)
    {
        *(int*)node = *(int*)((nint)node + 4) = *(int*)((nint)node + 8) = (int)node;
        *(byte*)((nint)node + 12) = 1;
        *(byte*)((nint)node + 13) = 1;
        return node;
    }

    internal static unsafe std.eg* BuyHeadNode(std.eh* self)
    {
        return (std.eg*)StlTreeHead(Allocate(1u, (std.eg*)null));
    }

    internal static unsafe std.qy* BuyHeadNode(std.qz* self)
    {
        return (std.qy*)StlTreeHead(Allocate(1u, (std.qy*)null));
    }

    internal static unsafe std.rb* BuyHeadNode(std.rc* self)
    {
        return (std.rb*)StlTreeHead(Allocate(1u, (std.rb*)null));
    }

    /// <summary>
    /// A list node of size bytes linked to next and prev; 0 links it to itself, as for a head.
    /// </summary>
    private static unsafe int StlNode(uint size, int next, int prev)
    {
        int node = (int)@new(size);
        if (node == 0)
            ThrowBadAlloc();
        *(int*)node = next != 0 ? next : node;
        *(int*)(node + 4) = prev != 0 ? prev : node;
        return node;
    }

    internal static unsafe std.list_CFileParam_node* BuyNode(std.list_CFileParam_alloc* self, int next, int prev)
    {
        return (std.list_CFileParam_node*)StlNode(40u, next, prev);
    }

    internal static unsafe std.list_int_node* BuyNode(std.list_int_alloc* self, int next, int prev)
    {
        return (std.list_int_node*)StlNode(12u, next, prev);
    }

    internal static unsafe std.ri* BuyNode(std.nk* self, int next, int prev)
    {
        return (std.ri*)StlNode(12u, next, prev);
    }

    internal static unsafe void Clear(std.ds* self)
    {
        int head = *(int*)self;
        Erase(self, (std.eg*)*(int*)(head + 4));
        *(int*)head = *(int*)(head + 4) = *(int*)(head + 8) = head;
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Unlinks a list node, destroys its value (a CFileParam's CString when param) and frees it;
    /// gives the next node.
    /// </summary>
    private static unsafe int StlErase(void* list, int node, bool param)
    {
        int next = *(int*)node, prev = *(int*)(node + 4);
        *(int*)prev = next;
        *(int*)(next + 4) = prev;
        if (param)
            Destroy((ATL.CStringT*)(node + 8));
        delete(node);
        --*(int*)((nint)list + 4);
        return next;
    }

    /// <summary>
    /// Destroys a list of CFileParam (param) or of int: its nodes, then its head.
    /// </summary>
    private static unsafe void StlFree(void* list, bool param)
    {
        int head = *(int*)list;
        for (int node = *(int*)head; node != head;)
            node = StlErase(list, node, param);
        delete(head);
        *(int*)list = 0;
    }

    /// <summary>
    /// List assignment: right's values go over self's nodes, then nodes are added or erased so the
    /// two lists match.
    /// </summary>
    private static unsafe void StlAssign(void* self, void* right, bool param)
    {
        if (self == right)
            return;
        int head = *(int*)self, node = *(int*)head, end = *(int*)right;
        for (int from = *(int*)end; from != end; from = *(int*)from)
        {
            if (node == head)
            {
                int prev = *(int*)(head + 4);
                node = StlNode(param ? 40u : 12u, head, prev);
                *(int*)prev = *(int*)(head + 4) = node;
                ++*(int*)((nint)self + 4);
                if (param)
                    Construct((ATL.CStringT*)(node + 8));
            }
            if (param)
                Assign((CFileParam*)(node + 8), (CFileParam*)(from + 8));
            else
                *(int*)(node + 8) = *(int*)(from + 8);
            node = *(int*)node;
        }
        while (node != head)
            node = StlErase(self, node, param);
    }

    internal static unsafe void Destroy(std.list_CFileParam* self)
    {
        StlFree(self, true);
    }

    internal static unsafe std.list_CFileParam* Assign(std.list_CFileParam* self, std.list_CFileParam* right)
    {
        StlAssign(self, right, true);
        return self;
    }

    /// <summary>
    /// Moves the nodes first..last (last excluded) of right in before where.
    /// </summary>
    internal static unsafe void SpliceSame(std.list_CFileParam* self, std.list_CFileParam_const_iterator where, std.list_CFileParam* right, std.list_CFileParam_const_iterator first, std.list_CFileParam_const_iterator last, uint count)
    {
        int at = *(int*)&where, from = *(int*)&first, to = *(int*)&last;
        if (self != right)
        {
            *(int*)((nint)self + 4) += (int)count;
            *(int*)((nint)right + 4) -= (int)count;
        }
        if (from != to && at != to)
        {
            int before = *(int*)(from + 4), final = *(int*)(to + 4), after = *(int*)(at + 4);
            *(int*)before = to;
            *(int*)(to + 4) = before;
            *(int*)after = from;
            *(int*)(from + 4) = after;
            *(int*)final = at;
            *(int*)(at + 4) = final;
        }
    }

    internal static unsafe void Destroy(std.list_int* self)
    {
        StlFree(self, false);
    }

    internal static unsafe std.list_int* Assign(std.list_int* self, std.list_int* right)
    {
        StlAssign(self, right, false);
        return self;
    }

    /// <summary>
    /// A wide string's text: inline below a capacity of 8, else on the heap.
    /// </summary>
    private static unsafe char* StlText(std.wstring* self)
    {
        return *(uint*)((nint)self + 20) >= 8u ? (char*)*(int*)self : (char*)self;
    }

    internal static unsafe void Tidy(std.wstring* self, bool built, uint newSize)
    {
        // Unlike the library's string, which copies the first newSize characters of the heap text
        // into the inline buffer before freeing it, the heap text here is freed with nothing
        // copied; the call from Assign passes newSize 0.
        if (built && *(uint*)((nint)self + 20) >= 8u)
            delete(*(int*)self);
        *(int*)((nint)self + 20) = 7;
        *(uint*)((nint)self + 16) = newSize;
        ((char*)self)[newSize] = '\0';
    }

    internal static unsafe std.wstring* Assign(std.wstring* self, char* ptr, uint count)
    {
        char* text = StlText(self);
        // A count past max_size makes the library throw length_error; nothing checks that here,
        // only the allocation's null result.
        if (count > *(uint*)((nint)self + 20))
        {
            // The new capacity is count rounded up to 8k - 1, leaving room for the terminator.
            uint room = count | 7u;
            text = (char*)@new((room + 1u) * 2u);
            if (text == null)
                ThrowBadAlloc();
            memmove(text, ptr, count * 2u);
            Tidy(self, true, 0u);
            *(int*)self = (int)text;
            *(uint*)((nint)self + 20) = room;
        }
        else
        {
            // ptr may lie in this string's own text.
            memmove(text, ptr, count * 2u);
        }
        text[count] = '\0';
        *(uint*)((nint)self + 16) = count;
        return self;
    }

    internal static unsafe std.wstring* Assign(std.wstring* self, std.wstring* right, uint offset, uint count)
    {
        uint size = *(uint*)((nint)right + 16);
        // The library throws std::out_of_range for an offset past the size; this stub throws
        // ArgumentOutOfRangeException instead.
        if (offset > size)
            throw new ArgumentOutOfRangeException(nameof(offset));
        return Assign(self, StlText(right) + offset, Math.Min(count, size - offset));
    }

    internal static unsafe std.wstring* AssignRv(std.wstring* self, std.wstring* right)
    {
        return Assign(self, right, 0u, uint.MaxValue);
    }

    /// <summary>
    /// Read buffer: get area first, next, end at 4, 8, 12; put area first, next, end at 16, 20, 24.
    /// </summary>
    internal static unsafe char* Eback(std.wstreambuf* self)
    {
        return (char*)*(int*)((nint)self + 4);
    }

    internal static unsafe char* Gptr(std.wstreambuf* self)
    {
        return (char*)*(int*)((nint)self + 8);
    }

    internal static unsafe char* Egptr(std.wstreambuf* self)
    {
        return (char*)*(int*)((nint)self + 12);
    }

    internal static unsafe char* Pptr(std.wstreambuf* self)
    {
        return (char*)*(int*)((nint)self + 20);
    }

    internal static unsafe char* Epptr(std.wstreambuf* self)
    {
        return (char*)*(int*)((nint)self + 24);
    }

    internal static unsafe void Gbump(std.wstreambuf* self, int count)
    {
        *(int*)((nint)self + 8) += count * 2;
    }

    internal static unsafe void Setg(std.wstreambuf* self, char* first, char* next, char* last)
    {
        *(int*)((nint)self + 4) = (int)first;
        *(int*)((nint)self + 8) = (int)next;
        *(int*)((nint)self + 12) = (int)last;
    }

    internal static unsafe void Setp(std.wstreambuf* self, char* first, char* last)
    {
        *(int*)((nint)self + 16) = *(int*)((nint)self + 20) = (int)first;
        *(int*)((nint)self + 24) = (int)last;
    }

    internal static unsafe void Init(std.wstringbuf* self, char* text, uint count, int state)
    {
        std.wstreambuf* buffer = (std.wstreambuf*)self;
        *(int*)((nint)self + 60) = state;
        if (count == 0u)
            return;
        char* block = (char*)@new(count * 2u);
        if (block == null)
            ThrowBadAlloc();
        memmove(block, text, count * 2u);
        char* end = block + count;
        *(int*)((nint)self + 56) = (int)end;
        if ((state & 4) == 0)
            Setg(buffer, block, block, end);
        if ((state & 2) == 0)
        {
            Setp(buffer, block, end);
            if ((state & 24) != 0)
                *(int*)((nint)self + 20) = (int)end;
        }
        // Without a get area the block still starts one, with no current position, for Tidy.
        if (Eback(buffer) == null)
            Setg(buffer, block, null, block);
        *(int*)((nint)self + 60) |= 1;
    }

    /// <summary>
    /// DestroyStream passes the stream's buffer itself (stream + 80).
    /// </summary>
    internal static unsafe void DestroyStringBuf(std.ie* self)
    {
        Tidy((std.wstringbuf*)self);
    }

    /// <summary>
    /// The buffer base holds nothing of its own.
    /// </summary>
    internal static unsafe void Destroy(std.hp* self)
    {
    }

    private static unsafe void StlSwap(byte* left, byte* right, int size)
    {
        for (int i = 0; i < size; i++)
        {
            byte value = left[i];
            left[i] = right[i];
            right[i] = value;
        }
    }

    /// <summary>
    /// Median of three: the three elements of size bytes sorted in place by less.
    /// </summary>
    private static unsafe void StlMedian(void* first, void* mid, void* last, int size, Func<nint, nint, bool> less)
    {
        if (less((nint)mid, (nint)first))
            StlSwap((byte*)mid, (byte*)first, size);
        if (less((nint)last, (nint)mid))
        {
            StlSwap((byte*)last, (byte*)mid, size);
            if (less((nint)mid, (nint)first))
                StlSwap((byte*)mid, (byte*)first, size);
        }
    }

    internal static unsafe void Med3(std.og* first, std.og* mid, std.og* last, w.__l44.LessByLeadingDouble pred)
    {
        StlMedian(first, mid, last, 16, (l, r) => pred.Invoke((std.og*)l, (std.og*)r));
    }

    internal static unsafe void Med3(std.og* first, std.og* mid, std.og* last, w.__l45.LessByLeadingDouble pred)
    {
        StlMedian(first, mid, last, 16, (l, r) => pred.Invoke((std.og*)l, (std.og*)r));
    }

    internal static unsafe void Med3(std.om* first, std.om* mid, std.om* last, w.__l46.LessByLeadingDouble pred)
    {
        StlMedian(first, mid, last, 16, (l, r) => pred.Invoke((std.om*)l, (std.om*)r));
    }

    internal static unsafe void Med3(std.oh* first, std.oh* mid, std.oh* last, w.__l47.LessByLeadingDouble pred)
    {
        StlMedian(first, mid, last, 104, (l, r) => pred.Invoke((std.oh*)l, (std.oh*)r));
    }

    internal static unsafe void Med3(int* first, int* mid, int* last, f.__l27.LessInt pred)
    {
        StlMedian(first, mid, last, 4, (l, r) => pred.Invoke((int*)l, (int*)r));
    }

    /// <summary>
    /// Pops the heap: its top goes to the back, and the value from the back sinks from the top
    /// through the larger children of the rest.
    /// </summary>
    internal static unsafe void PopHeap(std.om* first, std.om* last, w.__l46.LessByLeadingDouble pred, int unused)
    {
        int count = (int)(last - first) - 1;
        StlSwap((byte*)first, (byte*)(first + count), 16);
        for (int at = 0, child; (child = 2 * at + 1) < count; at = child)
        {
            if (child + 1 < count && pred.Invoke(first + child, first + child + 1))
                child++;
            if (!pred.Invoke(first + at, first + child))
                break;
            StlSwap((byte*)(first + at), (byte*)(first + child), 16);
        }
    }

    /// <summary>
    /// Rotates so mid comes first: each part reversed, then the whole.
    /// </summary>
    internal static unsafe void Rotate(byte* first, byte* mid, byte* last, int unused1, int unused2)
    {
        StlReverse(first, mid);
        StlReverse(mid, last);
        StlReverse(first, last);
    }

    private static unsafe void StlReverse(byte* first, byte* last)
    {
        for (; first < --last; first++)
            StlSwap(first, last, 1);
    }
}
