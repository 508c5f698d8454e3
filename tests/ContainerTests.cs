/*
 * Exercises the Module1 native container helpers on raw memory blocks: vectors, sentinel-headed
 * lists and trees, wide strings with an inline buffer, a wide string buffer, and sorting and
 * search steps. The helpers at the top read these layouts directly by byte offset. This lets each
 * test drive a Module1 call and then check the memory words it left. Each test allocates its own
 * blocks with New.
 */
using System;
using Xunit;
using static Module1;

// The C++ containers, wide strings, read buffer and sorting steps.
public unsafe class ContainerTests
{
    private static byte* New(int size) => (byte*)@new((uint)size);
    /// <summary>
    /// The vector's first word points at its first element, so element i is that pointer plus i
    /// elements, with no bounds check.
    /// </summary>
    private static T* At<T>(void* vector, int i) where T : unmanaged => (T*)*(int*)vector + i;
    /// <summary>
    /// The second word points past the last element; the byte span over the element size is the
    /// count, e.g. 320 bytes of doubles / 8 = 40.
    /// </summary>
    private static int Count(void* vector, int size) => (*(int*)((byte*)vector + 4) - *(int*)vector) / size;
    /// <summary>
    /// Uses the character pointer kept in the first word of what Native.CString returns.
    /// </summary>
    private static char* Chars(string text) => (char*)*(int*)Native.CString(text);
    /// <summary>
    /// Capacity sits at byte 20; from 8 up the characters live on the heap through the first word,
    /// below it inline from byte 0, like "short" at capacity 7.
    /// </summary>
    private static string Str(std.wstring* s) => new string(*(int*)((byte*)s + 20) >= 8 ? (char*)*(int*)s : (char*)s);

    // Appends a CFileParam holding name and value to a list.
    private static void Push(void* list, int value, string name)
    {
        // The list's first word is its sentinel head node; the head's second word links to the
        // last node, which the new node follows.
        int head = *(int*)list, prev = *(int*)(head + 4);
        int* node = (int*)BuyNode((std.list_CFileParam_alloc*)list, head, prev);
        *(int*)prev = *(int*)(head + 4) = (int)node;
        // The count at byte 4 is raised by hand because this helper links the node itself.
        ++*(int*)((byte*)list + 4);
        // The value goes to byte 32 and the name to byte 8 of the node, where Dump reads them
        // back.
        node[8] = value;
        node[2] = *(int*)Native.CString(name);
    }

    // The list's values and size, checking the links both ways.
    private static string Dump(void* list)
    {
        string text = "";
        int head = *(int*)list, last = head;
        // Follows next links from the head back round to it, so an empty list yields just "|0".
        for (int node = *(int*)head; node != head; last = node, node = *(int*)node)
        {
            // Each node's prev link must name the node visited before it; for the first node that
            // is the head.
            Assert.Equal(last, *(int*)(node + 4));
            text += Native.Text((ATL.CStringT*)(node + 8)) + *(int*)(node + 32);
        }
        // Closes the ring: the head's prev link must be the last node reached.
        Assert.Equal(last, *(int*)(head + 4));
        return text + "|" + *(int*)((byte*)list + 4);
    }

    /// <summary>
    /// An iterator is just the node pointer, so the int is reinterpreted in place.
    /// </summary>
    private static std.list_CFileParam_const_iterator Gc(int node) => *(std.list_CFileParam_const_iterator*)&node;

    [Fact]
    public void PlainVectorsGrowAndPushTheirOwnElements()
    {
        // Each vector is a 12-byte block; v is scratch holding one number as a double at 0, an int
        // at 8 and a float at 16.
        var d = (std.vector_double*)New(12); var f = (std.vector_float*)New(12); var n = (std.vector_int*)New(12); var u = (std.vector_uint*)New(12);
        var h = (std.vector_HWND*)New(12); var g = (std.ok*)New(12); var m = (std.ol*)New(12); byte* v = New(32);
        for (int i = 0; i < 40; i++)
        {
            // The second half pushes the vectors' own elements; storage grows at 28.
            bool own = i >= 20;
            int k = i - 20;
            *(double*)v = i;
            *(int*)(v + 8) = i;
            *(float*)(v + 16) = i;
            // From push 20 on, the source lies inside the vector being pushed, which stays correct
            // only if a growing push reads it before releasing old storage.
            double* pd = own ? At<double>(d, k) : (double*)v;
            float* pf = own ? At<float>(f, k) : (float*)(v + 16);
            // Even pushes take PushBack and odd ones PushBackCopy, so both paths see self-pushes.
            if (i % 2 == 0) { PushBack(d, pd); PushBack(f, pf); } else { PushBackCopy(d, pd); PushBackCopy(f, pf); }
            PushBack(n, own ? At<int>(n, k) : (int*)(v + 8));
            PushBack(u, own ? At<uint>(u, k) : (uint*)(v + 8));
            PushBack(h, (HWND__**)(own ? At<int>(h, k) : (int*)(v + 8)));
            PushBack(g, own ? At<std.og>(g, k) : (std.og*)v);
            PushBack(m, own ? At<std.om>(m, k) : (std.om*)v);
        }
        for (int j = 0; j < 40; j++)
        {
            int e = j % 20;
            // Slot j holds j mod 20, since pushes 20 to 39 copied slots 0 to 19; g's 16-byte
            // elements hold a double at double 2j and an int at int 4j+2.
            Assert.True(*At<double>(d, j) == e && *At<float>(f, j) == e && *At<int>(n, j) == e && *At<uint>(u, j) == e
                && *At<int>(h, j) == e && *At<double>(g, 2 * j) == e && *At<int>(g, 4 * j + 2) == e && *At<double>(m, 2 * j) == e);
        }
        // Capacity 42 fits storage grown by half each time: 1, 2, 3, 4, 6, 9, 13, 19, 28, 42.
        Assert.True(Size(d) == 40u && Size(u) == 40u && Capacity(f) == 42u);
        Clear(f);
        // Clear keeps f's storage, so the moved-to vector has no elements but capacity 42, and f's
        // first word is left 0.
        var moved = MoveConstruct((std.vector_float*)New(12), f);
        // g drops its last three elements: 40 less 3 leaves 37.
        PopBackN((std.vector_datQualityStruct*)g, 3u);
        Tidy(d);
        Assert.True(Count(moved, 4) == 0 && Capacity(moved) == 42u && *(int*)f == 0 && Count(g, 16) == 37 && *(int*)d == 0);
    }

    [Fact]
    public void InfoVectorCopiesTheIntVectorsItHolds()
    {
        var infos = (std.vector_WMInfo*)New(12);
        // info mirrors one 32-byte WMInfo: an int at 0, a long at 8 and an int vector at 20.
        byte* info = New(32);
        for (int i = 0; i < 12; i++)
        {
            // Pushes 6 to 11 copy the first six, two of them when the storage is full.
            *(int*)info = i;
            *(long*)(info + 8) = i * 10L;
            // Clearing keeps info's vector to the single value pushed next.
            Clear((std.vector_int*)(info + 20));
            PushBack((std.vector_int*)(info + 20), (int*)info);
            PushBack(infos, i < 6 ? (WMInfo*)info : At<WMInfo>(infos, i - 6));
        }
        Assert.Equal(12u, Size(infos));
        for (int j = 0; j < 12; j++)
        {
            byte* e = (byte*)At<WMInfo>(infos, j);
            Assert.True(*(int*)e == j % 6 && *(long*)(e + 8) == j % 6 * 10 && Count(e + 20, 4) == 1 && *At<int>(e + 20, 0) == j % 6);
            // Each pushed copy owns an int buffer distinct from info's.
            Assert.NotEqual(*(int*)(e + 20), *(int*)(info + 20));
        }
        byte* first = (byte*)At<WMInfo>(infos, 0);
        // WMInfo is 32 bytes, so byte 116 is element 3's vector, which gains the 11 left in info:
        // [3, 11].
        PushBack((std.vector_int*)(first + 116), (int*)info);
        // Copies elements 3 to 5 over 0 to 2: element 0 takes 3 and the two-item vector, element 1
        // at byte 52 takes [4].
        CopyRange(At<WMInfo>(infos, 3), At<WMInfo>(infos, 6), (WMInfo*)first);
        Assert.True(*(int*)first == 3 && Count(first + 20, 4) == 2 && *At<int>(first + 20, 1) == 11 && *At<int>(first + 52, 0) == 4);
        Assert.NotEqual(*(int*)(first + 20), *(int*)(first + 116));
        Tidy(infos);
        Assert.Equal(0, *(int*)infos);
    }

    [Fact]
    public void NodeContainersStartEmptyAndASetClears()
    {
        byte* p = New(64);
        // Eight containers, 8 bytes apart, each a head pointer word and a count word.
        Construct((std.eb*)p, null, null); Construct((std.qz*)(p + 8), null); Construct((std.rc*)(p + 16), null);
        Construct((std.list_CFileParam*)(p + 24)); Construct((std.list_CFileParam_buy*)(p + 32), null); Construct((std.list_int_alloc*)(p + 40), null);
        Construct((std.list_CFileParam_alloc*)(p + 48), null); Construct((std.ni*)(p + 56), null);
        for (int i = 0; i < 64; i += 8)
        {
            int* head = (int*)*(int*)(p + i);
            // An empty container's head links to itself with count 0; the first three also set a
            // third link to the head and two flag bytes at byte 12 to 1.
            Assert.True(head[0] == (int)head && head[1] == (int)head && *(int*)(p + i + 4) == 0);
            if (i < 24)
                Assert.True(head[2] == (int)head && *(short*)(head + 3) == 0x101);
        }
        // A set with two nodes, cleared.
        byte* s = New(36);
        Construct((std.eb*)(s + 28), null, null);
        int* set = (int*)*(int*)(s + 28), root = (int*)Allocate(1u, (std.eg*)null), leaf = (int*)Allocate(1u, (std.eg*)null);
        // Hand-built links: the head's three words name leaf, root, root, and both nodes link
        // back, giving Reset a two-node tree to free.
        set[0] = (int)leaf; set[1] = (int)root; set[2] = (int)root;
        root[0] = (int)leaf; root[1] = (int)set; root[2] = (int)set;
        leaf[0] = (int)set; leaf[1] = (int)root; leaf[2] = (int)set;
        *(int*)(s + 32) = 2;
        *(int*)(s + 16) = 5;
        Reset((datPpsErrorsStruct*)s);
        Assert.True(set[0] == (int)set && set[1] == (int)set && set[2] == (int)set && *(int*)(s + 32) == 0 && *(int*)(s + 16) == 0);
    }

    [Fact]
    public void FileListsSwapAndSplice()
    {
        var a = Construct((std.list_CFileParam*)New(8)); var b = Construct((std.list_CFileParam*)New(8));
        Push(a, 1, "a"); Push(a, 2, "b"); Push(b, 3, "c"); Push(b, 4, "d"); Push(b, 5, "e");
        // After the swap a holds c, d, e and b holds a, b.
        Swap(a, b);
        Assert.Equal("c3d4e5|3", Dump(a));
        int ha = *(int*)a, hb = *(int*)b;
        // Moves b's whole range, first node to end, before a's second node d: a becomes c a b d e
        // with 5, b empty; the count passed is the range's length.
        Splice(a, Gc(*(int*)*(int*)ha), b, Gc(*(int*)hb), Gc(hb), 2u);
        Assert.Equal("c3a1b2d4e5|5|0", Dump(a) + Dump(b));
        // Within one list, moves the last node (the head's prev) before the first; the size stays
        // 5.
        Splice(a, Gc(*(int*)ha), a, Gc(*(int*)(ha + 4)), Gc(ha), 1u);
        Assert.Equal("e5c3a1b2d4|5", Dump(a));
    }

    [Fact]
    public void NodeAllocatorsRefuseCountsPastTheirLimits()
    {
        Action[] calls = { () => Allocate(178956971u, (std.eg*)null), () => Allocate(178956971u, (std.qy*)null),
            () => Allocate(134217728u, (std.rb*)null), () => Allocate(134217728u, (std.lk*)null), () => Allocate(134217728u, (std.lm*)null) };
        foreach (Action call in calls)
            Assert.Throws<OutOfMemoryException>(call);
    }

    [Fact]
    public void WideStringsAssignShortAndLongText()
    {
        // Five characters fit the inline buffer of capacity 7; b is constructed as a copy of a.
        var a = Construct((std.wstring*)New(24), Chars("short")); var b = Construct((std.wstring*)New(24), a);
        Assert.True(Str(b) == "short" && *(int*)((byte*)b + 20) == 7);
        Assign(a, Chars("a text longer than eight"));
        Assign(b, a);
        // b gets its own heap buffer rather than a's pointer.
        Assert.True(Str(b) == "a text longer than eight" && *(int*)a != *(int*)b);
        // Self-assignment of 4 characters from offset 2 of "a text longer…" gives "text".
        Assign(b, b, 2u, 4u);
        Assert.Equal("text", Str(b));
        // Offset 5 lies past b's length 4.
        Assert.Throws<ArgumentOutOfRangeException>(() => Assign(a, b, 5u, 1u));
        Destroy(b);
        // The overload taken through this cast resets a too; both end empty and inline at capacity
        // 7, b's length at byte 16 being 0.
        Destroy((CGpsLogWriter*)a);
        Assert.True(Str(a) + Str(b) == "" && *(int*)((byte*)a + 20) == 7 && *(int*)((byte*)b + 16) == 0);
    }

    [Fact]
    public void ReadBufferTakesTextPeeksAndPutsBack()
    {
        var text = Construct((std.wstring*)New(24), Chars("xyz"));
        byte* stream = New(144);
        // The buffer sits at byte 80 of the stream block, so its mode word at its own byte 60 is
        // the block's byte 140.
        var r = (std.wstringbuf*)(stream + 80);
        *(int*)(stream + 140) = GetState(r, 1);
        SetStr(r, text);
        // Underflow returns the current character 'x' without moving past it.
        Assert.Equal('x', (char)Underflow(r));
        Gbump((std.wstreambuf*)r, 2);
        // 'q' differs from the preceding 'y' and this buffer is not writable, so put-back fails
        // with 0xFFFF.
        Assert.Equal('\uffff', (char)PBackFail(r, 'q'));
        // The matching 'y' is put back by stepping back one.
        Assert.Equal('y', (char)PBackFail(r, 'y'));
        Assert.Equal('y', (char)Underflow(r));
        DestroyStream((std.ie*)stream);
        Assert.True(Underflow(r) == 65535 && *(int*)(stream + 140) == 2);
        // Writable: another character may be put back; write-only at end: nothing to read.
        var w = (std.wstringbuf*)New(64);
        SetStr(w, text);
        Gbump((std.wstreambuf*)w, 1);
        Assert.Equal('q', (char)PBackFail(w, 'q'));
        Assert.Equal('q', (char)Underflow(w));
        *(int*)((byte*)w + 60) |= GetState(w, 6);
        SetStr(w, text);
        Assert.True(Underflow(w) == 65535 && Pptr((std.wstreambuf*)w) == Epptr((std.wstreambuf*)w));
        Tidy(w);
        Assert.True(Eback((std.wstreambuf*)w) == null && *(int*)((byte*)w + 60) == 20);
    }

    [Fact]
    public void MedianStepsOrderNineOrThreeSamples()
    {
        // Element sizes per kind are 16, 16, 16, 104 and 4 bytes; nine and three list positions,
        // then the values expected there.
        int[] sizes = { 16, 16, 16, 104, 4 }, nine = { 0, 6, 24, 42, 48, 88, 58, 76, 94, 64 }, three = { 0, 1, 2, 98, 99, 100 };
        // n is 49, then 3; 49 uses the nine-sample steps in strides of 6, 3 only orders positions
        // 0, 1, 2.
        for (int kind = 0; kind < 5; kind++)
            for (int n = 49, size = sizes[kind]; n >= 3; n -= 46)
            {
                // Falling values: medians of 0,6,12 | 18,24,30 | 36,42,48, then of 6,24,42.
                byte* a = New(n * size), mid = a + n / 2 * size, last = a + (n - 1) * size;
                for (int i = 0; i < n; i++)
                    if (kind == 4) *(int*)(a + i * size) = 100 - i; else *(double*)(a + i * size) = 100 - i;
                switch (kind)
                {
                    case 0: cyy((std.og*)a, (std.og*)mid, (std.og*)last, default); break;
                    case 1: czb((std.og*)a, (std.og*)mid, (std.og*)last, default); break;
                    case 2: Median((std.om*)a, (std.om*)mid, (std.om*)last, default); break;
                    case 3: Median((std.oh*)a, (std.oh*)mid, (std.oh*)last, default); break;
                    default: Median((int*)a, (int*)mid, (int*)last, default); break;
                }
                int[] want = n == 3 ? three : nine;
                for (int k = 0; k < want.Length / 2; k++)
                    Assert.Equal(want[want.Length / 2 + k], kind == 4 ? *(int*)(a + want[k] * size) : *(double*)(a + want[k] * size));
            }
    }

    [Fact]
    public void HeapSortRotateAndByteFind()
    {
        // heap is already a max-heap laid out by index.
        int[] heap = { 9, 7, 8, 3, 5, 6, 1 }, sorted = { 1, 3, 5, 6, 7, 8, 9 };
        byte* h = New(112);
        for (int i = 0; i < 7; i++)
        {
            *(double*)(h + 16 * i) = heap[i];
            *(int*)(h + 16 * i + 8) = heap[i];
        }
        // Each 16-byte element must move whole, so the int at byte 8 stays with its double.
        SortHeap((std.om*)h, (std.om*)(h + 112), default);
        for (int i = 0; i < 7; i++)
            Assert.True(*(double*)(h + 16 * i) == sorted[i] && *(int*)(h + 16 * i + 8) == sorted[i]);
        byte* r = New(8);
        for (int i = 0; i < 7; i++)
            r[i] = (byte)('a' + i);
        // abcdefg rotated at d; the old first element lands at 7 - 3 = 4.
        Assert.True(Rotate(r, r + 3, r + 7) == r + 4);
        Assert.Equal("defgabc", new string((sbyte*)r));
        int* value = (int*)New(4);
        *value = 'g';
        Assert.True(Find(r, r + 7, value, default) == r + 3);
        *value = 'g' + 256;
        // 'g' + 256 finds no match, so the full int is compared, not its low byte.
        Assert.True(Find(r, r + 7, value, default) == r + 7);
        *(sbyte*)value = -1;
        // -1 as a signed byte matches none of 'a' to 'g', so the end is returned.
        Assert.True(Find(r, r + 7, (sbyte*)value, default) == r + 7);
    }
}
