/*
 * Tests the dialog code on a simulated window layer. Most tests allocate native objects with New
 * and give them windows through Dialog. They then poke fields at fixed byte offsets and read
 * window state (enabled, check, image, posted messages) back through W. Every helper follows two
 * layouts: a window object keeps its handle at byte 32, and a text field holds a 4-byte pointer
 * like those Native.CString builds. Dialog must run before any GetDlgItem or W lookup, because
 * those go through the handle it fills in.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Xunit;
using static Module1;

// The window system, MFC and its Windows Forms hosting, and the dialogs on them.
public unsafe class DialogTests
{
    private static T* New<T>() where T : unmanaged => (T*)@new((uint)sizeof(T));
    /// <summary>
    /// Returns a reference, so callers can both read and assign a 32-bit field at a byte offset.
    /// Pointers are cast to int throughout, so every address must fit in 32 bits.
    /// </summary>
    private static ref int I(void* p, int offset) => ref *(int*)((nint)p + offset);
    /// <summary>
    /// The window handle sits at byte 32 of a window object. The teardown test expects it to read 0
    /// once the window is destroyed.
    /// </summary>
    private static int H(void* wnd) => I(wnd, 32);
    /// <summary>
    /// Looks the handle up in the simulated window table. Assertions read Enabled, Check, Posted,
    /// Image and the other recorded state from the result.
    /// </summary>
    private static Wnd W(void* wnd) => Window(H(wnd));
    private static string Text(void* p, int offset) => Native.Text((ATL.CStringT*)((nint)p + offset));
    /// <summary>
    /// Copies only the new CString's 4-byte pointer into the field, so the field shares that text
    /// buffer. Whatever the field held before is overwritten without being released.
    /// </summary>
    private static void SetText(void* p, int offset, string text) => I(p, offset) = *(int*)Native.CString(text);
    /// <summary>
    /// Sends message 241 to the box's window with the wanted check state as the first parameter.
    /// UpdateOptionControls later reads that state back.
    /// </summary>
    private static void SetCheck(CWnd* box, uint check) => SendMessageW(H(box), 241u, check, 0);

    // A dialog's window and an exchange with it.
    private static CDataExchange* Dialog(void* self)
    {
        // Create must return 1. Otherwise the object has no handle at byte 32, and every later
        // lookup through H or GetDlgItem fails.
        Assert.Equal(1, Create((CDialog*)self, 0x10082u, null));
        CDataExchange* dx = New<CDataExchange>();
        // Byte 4 of the exchange points back at the dialog. DoDataExchange and DDX_Control use it
        // to find the window whose child items they bind.
        I(dx, 4) = (int)self;
        return dx;
    }

    /// <summary>
    /// Drives a checkable list through its item-changed handler and its toggle. The item check
    /// states and the separate "all" box must stay in step.
    /// </summary>
    [Fact]
    public void ListChecksKeepTheAllBoxAndTellTheParent()
    {
        CWnd* dlg = New<CWnd>();
        CListCtrlEx2* list = New<CListCtrlEx2>();
        // Binds the list object to child item 1000 of dlg, which gives list its own handle for H
        // and W.
        DDX_Control(Dialog(dlg), 1000, (CWnd*)list);
        CWnd* box = GetDlgItem(dlg, 1001);
        // Byte 148 of the list holds the handle of the "all" box (item 1001). The handler and
        // ToggleAllChecks set that box's check.
        I(list, 148) = H(box);
        SendMessageW(H(list), 4143u, 3u, 0);

        Disable((CWnd*)list);
        Assert.False(W(list).Enabled);
        Enable((CWnd*)list);
        Assert.True(W(list).Enabled);
        // PostMessage reports 1 for a window that exists, and 0 for a new CWnd that never got a
        // window.
        Assert.Equal((1, 0), (PostMessage((CWnd*)list, 1030u, 4u, 5), PostMessage(New<CWnd>(), 1030u, 4u, 5)));
        // The header, child 0 of the list, posts 1025 with zero parameters to the list. Posted
        // keeps arrival order, so this entry comes after the 1030 posted just above.
        NotifyParent((CHeaderCtrlEx*)GetDlgItem((CWnd*)list, 0));
        Assert.Equal(new[] { (1030u, 4u, 5), (1025u, 0u, 0) }, W(list).Posted);

        tagNMHDR* nm = New<tagNMHDR>();
        // Preset to 7 before each call, so the later check proves the handler wrote 0 into it.
        int* result = New<int>();
        // An item's image goes from old (+24) to new (+20); the box follows the checked count.
        void Change(int item, int from, int to, int check)
        {
            // Sets the check first, so the handler counts the new state. Subtracting 1 turns image
            // 2 into check 1 and image 1 into check 0.
            SetItemCheck(list, item, to - 1);
            I(nm, 12) = item;
            I(nm, 20) = to << 12;
            // The extra low bits differ between the old and new state words. Change(2, 1, 1, 2)
            // still posts nothing, which shows that only the part shifted by 12 decides whether
            // the image changed.
            I(nm, 24) = from << 12 | 3;
            var before = W(dlg).Posted.ToList();
            *result = 7;
            OnItemChanged(list, nm, result);
            // The box shows 0 when no item is checked, 1 when all are, and 2 when only some are.
            Assert.Equal((0, check), (*result, W(box).Check));
            // A changed image posts 1025 to the dialog with the item index as the first parameter.
            // An unchanged image leaves the posted list as it was.
            Assert.Equal(from == to ? before : before.Append((1025u, (uint)item, 0)), W(dlg).Posted);
        }
        int[] Checks() => Enumerable.Range(0, 3).Select(i => GetItemCheck(list, i)).ToArray();
        // Item 1 goes from image 0 to 2, so one of three items is checked and the box shows 2.
        Change(1, 0, 2, 2);
        // An item past the list's end is refused and changes nothing.
        SetItemCheck(list, 3, 1);
        Assert.Equal(new[] { 0, 1, 0 }, Checks());
        // Item 2 stays unchecked. Item 1 is still checked, so the box stays at 2 and nothing is
        // posted.
        Change(2, 1, 1, 2);
        // Unchecking item 1 leaves no item checked, so the box drops to 0 and the toggle below
        // checks all three.
        Change(1, 2, 1, 0);
        // Unchecked or indeterminate checks every item; checked unchecks them.
        ToggleAllChecks(list);
        // All three are checked after the toggle. Setting item 0 to checked again keeps them all
        // checked, so the box shows 1 and the next toggle clears every item.
        Change(0, 1, 2, 1);
        ToggleAllChecks(list);
        Assert.Equal(new[] { 0, 0, 0 }, Checks());
        Assert.Equal(2, W(list).Redraws);

        // Standard error is swapped for a string writer so the call's output can be read. It is
        // restored right after the call, before the assertion, so a failure does not leave the
        // swap in place.
        var error = Console.Error;
        var text = new System.IO.StringWriter();
        Console.SetError(text);
        int answer = ddi(dlg, GetString((ATL.CSimpleStringT*)Native.CString("Done")), GetString((ATL.CSimpleStringT*)Native.CString("Convert")), 0u);
        Console.SetError(error);
        // The expected line puts the second argument first, then a colon and a space, then the
        // first argument.
        Assert.Equal((1, "Convert: Done"), (answer, text.ToString().Trim()));
    }

    /// <summary>
    /// Walks the source dialog through initialisation, each of its five source choices and the
    /// option box. It checks button images, which controls are enabled, the three hosted pickers
    /// and the field setters.
    /// </summary>
    [Fact]
    public void SourceDialogShowsOnlyTheChosenSourcesControls()
    {
        CSelectDialog* d = New<CSelectDialog>();
        CDataExchange* dx = Dialog(d);
        CWnd* dw = (CWnd*)d;
        // A second exchange must keep the hosted picker at byte 452. Its handle, at 452 + 32, must
        // match the first one, so binding does not create the picker again.
        DoDataExchange(d, dx);
        int picker = I(d, 452 + 32);
        DoDataExchange(d, dx);
        // Child item 1029 resolves to the member object at byte 336 of the dialog.
        Assert.Equal((picker, (nint)d + 336), (I(d, 452 + 32), (nint)GetDlgItem(dw, 1029)));

        *(byte*)((nint)d + 200) = 1;
        Assert.Equal(1, OnInitDialog(d));
        // Eleven icon handles sit in 4-byte slots from byte 284, and all of them must differ.
        int[] icons = Enumerable.Range(0, 11).Select(i => I(d, 284 + 4 * i)).ToArray();
        Assert.Equal(11, icons.Distinct().Count());
        // Slot 0 serves as both the big and the small window icon. Byte 256 is expected to hold
        // the dialog's own address.
        Assert.Equal((icons[0], icons[0], (int)d, 1), (W(d).BigIcon, W(d).SmallIcon, I(d, 256), W(GetDlgItem(dw, 1023)).Check));

        int[] buttons = { 1006, 1009, 1010, 1011, 1012 };
        var options = Enumerable.Range(1013, 10).Concat(Enumerable.Range(1025, 5));
        // Row k lists the option ids enabled for source k - 1, so row 0 (no source chosen) enables
        // nothing. Each row is in the order options yields ids, because Assert.Equal compares
        // sequences in order.
        int[][] enabled = { new int[0], new[] { 1013, 1018 }, new[] { 1014, 1019 }, new[] { 1015, 1020, 1029 }, new[] { 1016, 1021, 1026 }, new[] { 1017, 1022, 1025, 1027, 1028 } };
        // The three hosted pickers lie 116 bytes apart, at 452, 568 and 684.
        DateTimePicker start = GetControl((CWinFormsControl_DateTimePicker*)((nint)d + 568)), end = GetControl((CWinFormsControl_DateTimePicker*)((nint)d + 684));
        start.Value = new DateTime(2024, 5, 2);
        // End starts earlier than start, so the final check shows that clearing the option makes
        // end equal to start.
        end.Value = new DateTime(2024, 5, 1);
        CWnd* option = GetDlgItem(dw, 1023);
        (bool, bool) Shown() => (W(GetDlgItem(dw, 1024)).Visible, W(GetDlgItem(dw, 1031)).Visible);
        // Source -1: as OnInitDialog left it, reset.
        for (int source = -1; source < 5; source++)
        {
            switch (source)
            {
                case 0: SelectSource0(d); break;
                case 1: SelectSource1(d); break;
                case 2: SelectSource2(d); break;
                case 3: SelectSource3(d); break;
                case 4: SelectSource4(d); break;
            }
            // Button i shows icon 1 + 2i when i is the chosen source and 2 + 2i otherwise. For
            // source 2, button 2 shows icon 5 and button 0 shows icon 2.
            for (int i = 0; i < 5; i++)
                Assert.Equal(icons[i == source ? 1 + 2 * i : 2 + 2 * i], W(GetDlgItem(dw, buttons[i])).Image);
            Assert.Equal(enabled[source + 1], options.Where(id => W(GetDlgItem(dw, id)).Enabled));
            // (at - 452) / 116 gives 0, 1 and 2, which maps the pickers to ids 1026, 1027 and
            // 1028. For example, source 4 enables 1027 and 1028, the pickers at 568 and 684.
            Assert.Equal(new[] { 1026, 1027, 1028 }.Intersect(enabled[source + 1]), new[] { 452, 568, 684 }.Where(at => GetControl((CWinFormsControl_DateTimePicker*)((nint)d + at)).Enabled).Select(at => 1026 + (at - 452) / 116));
            // Byte 196 holds the chosen source, or 19 while none has been chosen. Every selection
            // hides items 1024 and 1031.
            Assert.Equal((source < 0 ? 19 : source, (false, false)), (I(d, 196), Shown()));
            // Checking box 1023 and refreshing shows both items again, so the next selection has
            // to hide them anew.
            SetCheck(option, 1u);
            UpdateOptionControls(d);
            Assert.Equal((true, true), Shown());
        }
        SetCheck(option, 0u);
        UpdateOptionControls(d);
        Assert.Equal(((false, false), start.Value), (Shown(), end.Value));

        SetDeviceOrFlash(d, true);
        SetDsp(d, 7, 9);
        // The list pointers are stored as plain values. Small integers are enough here because
        // only the stored value is compared.
        SetCurrentFilesList(d, (std.list_CFileParam*)12);
        SetConfigFilesList(d, (std.list_CFileParam*)16);
        *(float*)((nint)d + 204) = 2.5f;
        // SetDeviceOrFlash stores its flag as byte 192. The DSP pair goes to bytes 212 and 216,
        // and the two list pointers to 328 and 332. The last accessor returns the float at 204.
        Assert.Equal((1, 7, 9, 12, 16, true, 2.5f), (*(byte*)((nint)d + 192), I(d, 212), I(d, 216), I(d, 328), I(d, 332), GetStoredOption(d), cum(d)));
    }

    /// <summary>
    /// Hosts a managed picker under a dialog and reaches it both through the native control and
    /// through the control's site. It also checks that damaged site state is refused.
    /// </summary>
    [Fact]
    public void HostedPickerIsReachedThroughItsSite()
    {
        CWnd* dlg = New<CWnd>();
        Dialog(dlg);
        CWinFormsControl_DateTimePicker* control = New<CWinFormsControl_DateTimePicker>();
        // The parent is passed as the dialog's address. The new window takes id 1026 and the
        // dialog's handle as its parent.
        Assert.Equal(1, CreateManagedControl(control, 0u, 1026, (int)dlg));
        Assert.Equal((1026, H(dlg)), (W(control).Id, W(control).Parent));
        CWinFormsControlSite* site = (CWinFormsControlSite*)GetControlSite((CWnd*)control);
        DateTimePicker picker = GetControl(control);
        // Site and control must resolve to the very same managed object, not to two equal ones.
        Assert.Same(picker, GetControl(site));
        Assert.Equal(picker.Handle, (IntPtr)GetControlHandle(control));
        // A control that never created its window yields null rather than throwing.
        Assert.Null(GetControl(New<CWinFormsControl_DateTimePicker>()));

        // A helper that lost its control is refused.
        ((CWinFormsEventsHelper)GCHandle.FromIntPtr((IntPtr)I(site, 240)).Target).m_pControl = null;
        // The events helper is held through a GCHandle at byte 240 of the site. Once its
        // m_pControl is cleared, GetControl throws ArgumentException instead of returning null.
        Assert.Throws<ArgumentException>(() => GetControl(site));
        // So is a site whose events helper is not yet set.
        GCHandle helper = GCHandle.FromIntPtr((IntPtr)I(site, 240));
        helper.Target = null;
        Assert.Throws<ArgumentException>(() => GetControl(site));

        CControlCreationInfoEx* info = New<CControlCreationInfoEx>();
        I(info, 4) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(picker));
        // The handle was allocated here only so Destroy has one to release. Afterwards the field
        // at byte 4 must read 0.
        Destroy(info);
        Assert.Equal(0, I(info, 4));
    }

    [Fact]
    public void DialogsBindTheirControlsAndTearDown()
    {
        CLoadFileProcess* load = New<CLoadFileProcess>();
        CSelectTrendDlg* trend = New<CSelectTrendDlg>();
        CSilentConverterDlg* main = New<CSilentConverterDlg>();
        DoDataExchange(load, Dialog(load));
        DoDataExchange(trend, Dialog(trend));
        DoDataExchange(main, Dialog(main));
        // Each entry pairs a dialog, a member offset and a child id. GetDlgItem must return the
        // member object itself, which shows the exchange bound that member to the child window.
        foreach ((nint self, int offset, int id) in new[] { ((nint)load, 188, 1032), ((nint)load, 312, 1033), ((nint)trend, 1020, 1032),
            ((nint)trend, 1136, 1034), ((nint)trend, 332, 1037), ((nint)trend, 448, 1038), ((nint)main, 1208, 1000), ((nint)main, 1332, 1001) })
            Assert.Equal(self + offset, (nint)GetDlgItem((CWnd*)self, id));
        I(main, 1552) = 77;
        // Returns whatever is stored at byte 1552, cast to the icon type.
        Assert.Equal(77, (int)OnQueryDragIcon(main));

        // A teardown destroys the window and its children; their objects forget the handles.
        void TearsDown(void* self, int child, Action teardown)
        {
            // Records both handles before teardown. When child is 0, the second handle is the
            // object's own again. Afterwards both fields must be 0 and neither handle may map to a
            // window.
            int[] handles = { H(self), I(self, child + 32) };
            teardown();
            Assert.Equal((0, 0, 0), (H(self), I(self, child + 32), handles.Count(h => Window(h) != null)));
        }
        TearsDown(main, 1208, () => Destroy(main));
        TearsDown(trend, 332, () => Destroy(trend));
        CDCallavioPath* path = New<CDCallavioPath>();
        CWinFormsControl_DateTimePicker* picker = New<CWinFormsControl_DateTimePicker>();
        Dialog(path);
        CreateManagedControl(picker, 0u, 1026, (int)path);
        // The hosted picker is torn down before the dialog it lives in.
        TearsDown(picker, 0, () => Destroy(picker));
        TearsDown(path, 0, () => Destroy(path));
        CTrendvaluegrid1* grid = New<CTrendvaluegrid1>();
        Dialog(grid);
        TearsDown(grid, 0, () => Destroy(grid));
        CSelectDialog* select = New<CSelectDialog>();
        Dialog(select);
        TearsDown(select, 0, () => Destroy(select));
        // Destroying a new app object tears down the load dialog's window and its child at 312,
        // even though that dialog was never destroyed directly.
        TearsDown(load, 312, () => Destroy(New<CSilentConverterApp>()));

        foreach ((nint self, int offset) in new[] { ((nint)main, 1464), ((nint)select, 256), ((nint)trend, 304) })
            Attach((COnHelp*)(self + offset), 7, (CWnd*)self);
        DetachHelp(main);
        DetachHelp(select);
        DetachHelp(trend);
        // ORing the three 8-byte slots gives 0 only if DetachHelp zeroed every one of them.
        Assert.Equal(0L, *(long*)((nint)main + 1464) | *(long*)((nint)select + 256) | *(long*)((nint)trend + 304));
    }

    /// <summary>
    /// Covers the app name, window properties, OLE string release, error dispatch and posting, file
    /// matching, and copying of settings records.
    /// </summary>
    [Fact]
    public void AppNameOleStringsErrorsAndRecordCopies()
    {
        Assert.Equal(System.Diagnostics.Process.GetCurrentProcess().ProcessName, new string(AfxGetAppName()));
        CTrendvaluegrid1* grid = New<CTrendvaluegrid1>();
        Dialog(grid);
        cvm(grid, 42);
        // The value passed to cvm must land in window property 22.
        Assert.Equal(42, W(grid).Properties[22]);

        // A freed block is the next one of its size handed out.
        int* data = (int*)New<_bstr_t.Data_t>();
        // The block holds two buffer pointers and a share count of 2, and both strings point at
        // it.
        int wide = data[0] = (int)@new(200u), narrow = data[1] = (int)@new(216u);
        data[2] = 2;
        _bstr_t* first = New<_bstr_t>(), second = New<_bstr_t>();
        I(first, 0) = I(second, 0) = (int)data;
        _Free(first);
        // Freeing the first string clears only its own pointer and lowers the count to 1, so the
        // shared block stays live.
        Assert.Equal((0, 1), (I(first, 0), data[2]));
        _Free(second);
        // Freeing the last share releases the block and both buffers. The next requests of each
        // size get the same addresses back.
        Assert.Equal(((int)data, narrow, wide), ((int)New<_bstr_t.Data_t>(), (int)@new(216u), (int)@new(200u)));
        ATL.CComBSTR* bstr = New<ATL.CComBSTR>();
        Destroy(bstr);
        I(bstr, 0) = (int)@new(232u);
        Destroy(bstr);
        // The field still holds the released address, and the next 232-byte request is handed that
        // same block.
        Assert.Equal(I(bstr, 0), (int)@new(232u));

        var post = TypeDoingAfterError.SendMessageToWindow;
        DoAfterError(post, (HWND__*)H(grid), 1030u, 1u, 2);
        DoAfterError(post, (HWND__*)H(grid), 0u, 1u, 2);
        DoAfterError(post, null, 1030u, 1u, 2);
        // Only the call with message 1030 and a real window posts anything. Message 0 and a null
        // window leave a single entry.
        Assert.Equal(new[] { (1030u, 1u, 2) }, W(grid).Posted);
        // The test expects this code to raise OutOfMemoryException. Any other code becomes a
        // COMException that carries the code unchanged.
        Assert.Throws<OutOfMemoryException>(() => AtlThrowImpl(-2147024882));
        Assert.Equal(-2147467259, Assert.Throws<COMException>(() => AtlThrowImpl(-2147467259)).ErrorCode);

        CFileParam* full = New<CFileParam>(), name = New<CFileParam>(), other = New<CFileParam>();
        SetText(full, 0, @"D:\rec\a.dat");
        SetText(name, 0, "a.dat");
        SetText(other, 0, "b.dat");
        // A full path and its bare file name match in either order. A different name does not.
        Assert.Equal((true, true, false), (Matches(full, name), Matches(name, full), Matches(full, other)));
        for (int i = 8; i < 32; i += 4)
            I(full, i) = i;
        Assign(other, full);
        // The text pointer and the six ints at 8 through 28 all arrive in the copy.
        Assert.Equal((@"D:\rec\a.dat", 8, 12, 16, 20, 24, 28), (Text(other, 0), I(other, 8), I(other, 12), I(other, 16), I(other, 20), I(other, 24), I(other, 28)));

        // Flash settings copy field by field, leaving the padding as it was.
        byte* source = (byte*)New<CFlashCallavioConv240>(), copy = (byte*)New<CFlashCallavioConv240>();
        // Bytes 0 to 35 are filled with 1 to 36, so any byte the copy takes from source is
        // nonzero. The padding offsets must still read 0 in the copy.
        for (int i = 0; i < 36; i++)
            source[i] = (byte)(i + 1);
        SetText(source, 36, "COM3");
        Assign((CFlashCallavioConv240*)copy, (CFlashCallavioConv240*)source);
        int[] padding = { 9, 10, 11, 20, 21, 22, 23, 33, 34, 35 };
        Assert.All(Enumerable.Range(0, 36), i => Assert.Equal(padding.Contains(i) ? 0 : source[i], copy[i]));
        Assert.Equal("COM3", Text(copy, 36));

        CompressionInfo* info = New<CompressionInfo>(), infoCopy = New<CompressionInfo>();
        for (int i = 0; i < 12; i += 4)
            I(info, i) = i + 1;
        SetText(info, 12, "zip");
        Construct(infoCopy, info);
        // The three ints 1, 5 and 9 and the text are copied.
        Assert.Equal((1, 5, 9, "zip"), (I(infoCopy, 0), I(infoCopy, 4), I(infoCopy, 8), Text(infoCopy, 12)));
        Destroy(infoCopy);
        // Destroy leaves the text field at byte 12 as 0.
        Assert.Equal(0, I(infoCopy, 12));

        mv* table = New<mv>();
        SetDirectory(table, Native.CString(@"D:\out"));
        Assert.All(Enumerable.Range(0, 7), i => Assert.Equal(@"D:\out", Text(table, 72 + 80 * i + 4)));
    }

    // Runs on the standard library's lists: their construction, assignment and destruction.
    [Fact]
    public void ConverterSettingsCopyWithTheirLists()
    {
        CBasicCallavioConv* conv = New<CBasicCallavioConv>(), copy = New<CBasicCallavioConv>(), other = New<CBasicCallavioConv>();
        foreach (nint c in new[] { (nint)conv, (nint)copy, (nint)other })
        {
            // The lists need their head nodes before the nodes below can be linked in. Each of the
            // three objects gets both lists.
            Construct((std.list_int_alloc*)(c + 16), null);
            Construct((std.list_CFileParam*)(c + 24));
        }
        int[] texts = { 0, 4, 8, 12, 32 };
        foreach (int offset in texts)
            SetText(conv, offset, "s" + offset);
        // Fills every word from 40 to 116 with its own offset, so a misplaced copy shows up as a
        // wrong number.
        for (int offset = 40; offset < 120; offset += 4)
            I(conv, offset) = offset;
        // One value in each list, linked in by hand.
        foreach ((int offset, uint size) in new[] { (16, 12u), (24, 40u) })
        {
            // The head's words 0 and 1 both point at the node, and the node's point back at the
            // head, which forms a one-node ring. Word 2 holds the value: 5 in the int list, a
            // CString pointer in the file list.
            int* head = (int*)I(conv, offset), node = (int*)@new(size);
            node[0] = node[1] = (int)head;
            head[0] = head[1] = (int)node;
            // The word after each head pointer is the list's size, set to 1 to match the one node.
            I(conv, offset + 4) = 1;
            node[2] = offset == 16 ? 5 : *(int*)Native.CString("x.dat");
        }

        Assert.Equal((nint)copy, (nint)Assign(copy, conv));
        SetFiles(other, (std.list_CFileParam*)((nint)conv + 24));
        Assert.All(texts, offset => Assert.Equal("s" + offset, Text(copy, offset)));
        // i from 10 to 29 covers offsets 40 to 116, and each must hold its own offset.
        Assert.All(Enumerable.Range(10, 20), i => Assert.Equal(4 * i, I(copy, 4 * i)));
        // Word 0 of the head is the first node, and its value sits 8 bytes in.
        int* Front(void* c, int offset) => (int*)(*(int*)I(c, offset) + 8);
        // Both copies carry size 1 and the same first value.
        Assert.Equal((1, 5, 1, "x.dat", 1, "x.dat"), (I(copy, 20), *Front(copy, 16), I(copy, 28), Text(Front(copy, 24), 0), I(other, 28), Text(Front(other, 24), 0)));

        Destroy(copy);
        // Destroy zeroes the text fields at 0 and 32 and the ints at 40 through 55.
        Assert.Equal((0, 0L, 0L), (I(copy, 0) | I(copy, 32), *(long*)((nint)copy + 40), *(long*)((nint)copy + 48)));
    }
}
