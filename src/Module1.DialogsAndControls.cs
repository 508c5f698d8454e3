internal partial class Module1 {
    /// <summary>
    /// Posts the user message 1025 (WM_USER + 1) with wParam 0 to the header's parent. The parent
    /// is found by passing the handle at offset 32 to GetParent, mapping it to its CWnd and reading
    /// that window's handle back. PostMessageW only queues the message and returns without waiting
    /// for the parent to handle it.
    /// </summary>
    internal static unsafe void NotifyParent(CHeaderCtrlEx* self) {
        PostMessageW(*(int*)((nint)CWndFromHandle(GetParent(*(int*)((nint)self + 32))) + 32), 1025u, 0u, 0);
    }
    /// <summary>
    /// Posts to the window handle stored at offset 32 and passes back PostMessageW's result, which
    /// is nonzero when the message was queued.
    /// </summary>
    internal static unsafe int PostMessage(CWnd* self, uint message, uint wParam, int lParam) {
        return PostMessageW(*(int*)((nint)self + 32), message, wParam, lParam);
    }
    internal static unsafe CRuntimeClass* CListCtrlEx2BaseClass() {
        return CListCtrlGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CListCtrlEx2* self) {
        return CListCtrlEx2GetThisMessageMap();
    }
    /// <summary>
    /// Updates the tri-state header checkbox when an item's check state changes. It always reports
    /// 0 through pResult, whatever path follows.
    /// </summary>
    internal static unsafe void OnItemChanged(CListCtrlEx2* self, tagNMHDR* pNMHDR, int* pResult) {
        *pResult = 0;
        int item;
        uint checkedCount;
        int oldCheck, newCheck, count;
        uint newState = (uint)(*(int*)((nint)pNMHDR + 24));
        // Skips notifications where both state words (offsets 20 and 24 of the notification) are
        // zero, because there is no state to compare.
        if (0u != newState || 0 != *(int*)((nint)pNMHDR + 20)) {
            // Bits 12..15 hold the state image index. Subtracting one maps index 1 to 0
            // (unchecked) and index 2 to 1 (checked); for example 0x2000 gives 2 - 1 = 1. Index 0
            // (no image) gives -1, which is clamped to 0.
            newCheck = ((int)newState >>> 12 & 15) - 1;
            if (newCheck < 0) {
                newCheck = 0;
            }
            oldCheck = (*(int*)((nint)pNMHDR + 20) >>> 12 & 15) - 1;
            if (oldCheck < 0) {
                oldCheck = 0;
            }
            // Only a change in the check value starts the recount. When other state bits change,
            // the image bits are equal and nothing more happens.
            if (newCheck != oldCheck) {
                checkedCount = 0u;
                item = 0;
                // 4100 is LVM_GETITEMCOUNT. For an empty list the loop is skipped and checkedCount
                // stays 0, so the header is set to unchecked.
                count = SendMessageW(*(int*)((nint)self + 32), 4100u, 0u, 0);
                if (0 < count) {
                    do {
                        // Uses the same test as GetItemCheck: an item counts only when its masked
                        // state image index is exactly 2.
                        checkedCount = (uint)((SendMessageW(*(int*)((nint)self + 32), 4140u, (uint)item, 61440) - 1 & -4096) == 4096 ? 1 : 0) + checkedCount;
                        item = item + 1;
                    } while (item < count);
                }
                // Sets the header checkbox at offset 148 with BM_SETCHECK (241): 0 when nothing is
                // checked, 1 when every item is, 2 (indeterminate) for a mix. For example, 3 of 5
                // checked gives 2. The item count is fetched again for the "all" comparison.
                if (checkedCount == 0u) {
                    SendMessageW(*(int*)((nint)self + 148), 241u, 0u, 0);
                } else if ((int)checkedCount == SendMessageW(*(int*)((nint)self + 32), 4100u, 0u, 0)) {
                    SendMessageW(*(int*)((nint)self + 148), 241u, 1u, 0);
                } else {
                    SendMessageW(*(int*)((nint)self + 148), 241u, 2u, 0);
                }
                // Tells the list's parent with WM_USER + 1, passing as wParam the changed item's
                // index from offset 12 of the notification. NotifyParent posts the same message
                // with wParam 0.
                PostMessageW(*(int*)((nint)CWndFromHandle(GetParent(*(int*)((nint)self + 32))) + 32), 1025u, (uint)(*(int*)((nint)pNMHDR + 12)), 0);
            }
        }
    }
    /// <summary>
    /// Sends LVM_GETITEMSTATE (4140) with mask 0xF000 and returns 1 only for state image index 2.
    /// Traces: 0x2000 - 1 = 0x1FFF, &amp; -4096 = 0x1000, gives 1. 0x1000 gives 0xFFF &amp; -4096 =
    /// 0, so 0. 0 gives -1 &amp; -4096 = -4096, so 0. 0x3000 gives 0x2000, so 0.
    /// </summary>
    internal static unsafe int GetItemCheck(CListCtrlEx2* self, int iItem) {
        return (SendMessageW(*(int*)((nint)self + 32), 4140u, (uint)iItem, 61440) - 1 & -4096) == 4096 ? 1 : 0;
    }
    /// <summary>
    /// Turns bEnabled into state image index bEnabled + 1 in bits 12..15: 0 becomes 0x1000
    /// (unchecked) and 1 becomes 0x2000 (checked). Mask 0xF000 leaves other state bits alone. A
    /// value of 2 would give 0x3000, which GetItemCheck reads as unchecked.
    /// </summary>
    internal static unsafe void SetItemCheck(CListCtrlEx2* self, int iItem, int bEnabled) {
        SetItemState((CListCtrl*)self, iItem, (uint)((bEnabled + 1) * 4096), 61440u);
    }
    /// <summary>
    /// Gives every item the same check value, chosen from the header checkbox at offset 148. When
    /// BM_GETCHECK (240) returns exactly 1, all items get image index 1 (unchecked). When it
    /// returns 0 or 2 (indeterminate), all items get index 2 (checked).
    /// </summary>
    internal static unsafe void ToggleAllChecks(CListCtrlEx2* self) {
        int item, count, state;
        if (SendMessageW(*(int*)((nint)self + 148), 240u, 0u, 0) != 1) {
            state = 2;
        } else {
            state = 1;
        }
        item = 0;
        count = SendMessageW(*(int*)((nint)self + 32), 4100u, 0u, 0);
        if (0 < count) {
            uint stateBits = (uint)(state << 12);
            do {
                SetItemState((CListCtrl*)self, item, stateBits, 61440u);
                item = item + 1;
            } while (item < count);
        }
        // Flags 0x105 are RDW_INVALIDATE | RDW_ERASE | RDW_UPDATENOW, so the new check images are
        // painted at once rather than on a later paint cycle.
        RedrawWindow(*(int*)((nint)self + 32), 0, 0, 261u);
    }
    internal static unsafe CRuntimeClass* CLoadFileProcessBaseClass() {
        return CDialogGetThisClass();
    }
    /// <summary>
    /// DDX_Control attaches dialog items 1032 and 1033 to the control wrappers at offsets 188 and
    /// 312.
    /// </summary>
    internal static unsafe void DoDataExchange(CLoadFileProcess* self, CDataExchange* pDX) {
        DDX_Control(pDX, 1032, (CWnd*)((nint)self + 188));
        DDX_Control(pDX, 1033, (CWnd*)((nint)self + 312));
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CLoadFileProcess* self) {
        return CLoadFileProcessGetThisMessageMap();
    }
    /// <summary>
    /// Passes the numeric template ID in MAKEINTRESOURCE form, as a name pointer whose value is the
    /// ID. The cast to ushort keeps only the low 16 bits, so a larger ID is truncated.
    /// </summary>
    internal static unsafe int Create(CDialog* self, uint nIDTemplate, CWnd* pParentWnd) {
        return Create(self, (char*)(ushort)nIDTemplate, pParentWnd);
    }
    internal static unsafe void csj(CObject* self) {
    }
    internal static unsafe CRuntimeClass* CProgressCtrlExBaseClass() {
        return CProgressCtrlGetThisClass();
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CProgressCtrlEx* self) {
        return CProgressCtrlExGetThisMessageMap();
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool Matches(CFileParam* self, CFileParam* file1) {
        int selfInOther = Find((ATL.CStringT*)file1, GetString((ATL.CSimpleStringT*)self), 0);
        int otherInSelf = Find((ATL.CStringT*)self, GetString((ATL.CSimpleStringT*)file1), 0);
        if (selfInOther < 0 && otherInSelf < 0) {
            return false;
        }
        return true;
    }
    /// <summary>
    /// The events helper is reached through a GC root at offset 240. If the helper or its
    /// m_pControl is missing, AfxThrowInvalidArgException is raised, so this method never returns
    /// null.
    /// </summary>
    internal static unsafe System.Windows.Forms.Control GetControl(Microsoft.VisualC.MFC.CWinFormsControlSite* self) {
        System.Windows.Forms.Control control;
        Microsoft.VisualC.MFC.CWinFormsControlSite* helperHandle = (Microsoft.VisualC.MFC.CWinFormsControlSite*)((nint)self + 240);
        control = GetTarget((gcroot_CWinFormsEventsHelper*)helperHandle) == null ? null : OperatorArrow((gcroot_CWinFormsEventsHelper*)helperHandle).m_pControl;
        if (GetTarget((gcroot_CWinFormsEventsHelper*)helperHandle) == null || control == null) {
            AfxThrowInvalidArgException();
        }
        return control;
    }
    /// <summary>
    /// Frees the GCHandle whose value is stored as an int at offset 4, then zeroes the field so it
    /// no longer holds the freed handle's value.
    /// </summary>
    internal static unsafe void Destroy(Microsoft.VisualC.MFC.CControlCreationInfoEx* self) {
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)(System.IntPtr)(*(int*)((nint)self + 4));
        handle.Free();
        *(int*)((nint)self + 4) = 0;
    }
    internal static unsafe void Destroy(Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker* self) {
        Destroy((CWnd*)self);
    }
    /// <summary>
    /// Only stores the flag at offset 192; no window or control is touched.
    /// </summary>
    internal static unsafe void SetDeviceOrFlash(CSelectDialog* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool deviceOrFlash_) {
        *(bool*)((nint)self + 192) = deviceOrFlash_;
    }
    /// <summary>
    /// Stores both values as they are at offsets 212 and 216, with no range check.
    /// </summary>
    internal static unsafe void SetDsp(CSelectDialog* self, int typeDSP_, int numberDSP_) {
        *(int*)((nint)self + 212) = typeDSP_;
        *(int*)((nint)self + 216) = numberDSP_;
    }
    /// <summary>
    /// Creates each of the three date-time pickers (offsets 452, 568, 684) as a managed WinForms
    /// control in place of dialog items 1026, 1027 and 1028. This happens only when the picker has
    /// no window handle (offset 32) and no control site yet, so repeated exchanges reuse the
    /// existing control. The parent dialog comes from offset 4 of the CDataExchange. If creation
    /// returns 0, AfxThrowNotSupportedException stops the exchange before the remaining controls
    /// are bound.
    /// </summary>
    internal static unsafe void DoDataExchange(CSelectDialog* self, CDataExchange* pDX) {
        Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker* thirdControl, secondControl;
        Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker* firstControl = (Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker*)((nint)self + 452);
        if (*(int*)((nint)firstControl + 32) == 0 && GetControlSite((CWnd*)firstControl) == null && CreateManagedControl(firstControl, 0u, 1026, *(int*)((nint)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
        secondControl = (Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker*)((nint)self + 568);
        if (*(int*)((nint)secondControl + 32) == 0 && GetControlSite((CWnd*)secondControl) == null && CreateManagedControl(secondControl, 0u, 1027, *(int*)((nint)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
        thirdControl = (Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker*)((nint)self + 684);
        if (*(int*)((nint)thirdControl + 32) == 0 && GetControlSite((CWnd*)thirdControl) == null && CreateManagedControl(thirdControl, 0u, 1028, *(int*)((nint)pDX + 4)) == 0) {
            AfxThrowNotSupportedException();
        }
        // Binds item 1029 to the wrapper at offset 336, the control that SelectSource2 enables and
        // ResetSources disables.
        DDX_Control(pDX, 1029, (CWnd*)((nint)self + 336));
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CSelectDialog* self) {
        return CSelectDialogGetThisMessageMap();
    }
    /// <summary>
    /// Calls the base OnInitDialog first; that runs data exchange, so the pickers and the control
    /// at 336 exist before ResetSources changes them. Then attaches the help helper at offset 256
    /// to this dialog.
    /// </summary>
    internal static unsafe int OnInitDialog(CSelectDialog* self) {
        OnInitDialog((CDialog*)self);
        Attach((COnHelp*)((nint)self + 256), 0, (CWnd*)self);
        // Loads eleven icons from the module instance handle, which is read at offset 8 of the
        // module state before each load. Offset 284 holds the window icon. The rest pair up per
        // source button: the selected icon at 288, 296, 304, 312, 320 and the unselected one at
        // 292, 300, 308, 316, 324.
        HINSTANCE__* instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 284) = (int)LoadIconW(instance, 128);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 288) = (int)LoadIconW(instance, 135);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 292) = (int)LoadIconW(instance, 136);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 296) = (int)LoadIconW(instance, 137);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 300) = (int)LoadIconW(instance, 138);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 304) = (int)LoadIconW(instance, 139);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 308) = (int)LoadIconW(instance, 140);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 312) = (int)LoadIconW(instance, 141);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 316) = (int)LoadIconW(instance, 142);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 320) = (int)LoadIconW(instance, 143);
        instance = (HINSTANCE__*)*(int*)((nint)AfxGetModuleState() + 8);
        *(int*)((nint)self + 324) = (int)LoadIconW(instance, 144);
        // WM_SETICON (128) sets the same icon as both the big (wParam 1) and the small (wParam 0)
        // window icon.
        SendMessageW(*(int*)((nint)self + 32), 128u, 1u, *(int*)((nint)self + 284));
        SendMessageW(*(int*)((nint)self + 32), 128u, 0u, *(int*)((nint)self + 284));
        // Shows the stored option, resets every source to disabled, then applies index 19 through
        // SetSourceIndex. Returning 1 (TRUE) lets Windows give focus to the first control.
        ShowStoredOption(self);
        ResetSources(self);
        SetSourceIndex(self, 19);
        return 1;
    }
    /// <summary>
    /// Each SelectSource method calls ResetSources first, so only one button shows its selected
    /// icon and only that source's items are enabled. BM_SETIMAGE (247, IMAGE_ICON) then sets the
    /// selected icon, here on button 1006 with items 1013 and 1018. Offset 196 records the chosen
    /// index.
    /// </summary>
    internal static unsafe void SelectSource0(CSelectDialog* self) {
        ResetSources(self);
        int icon = *(int*)((nint)self + 288);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1006) + 32), 247u, 1u, icon);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1013), 1);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1018), 1);
        *(int*)((nint)self + 196) = 0;
    }
    /// <summary>
    /// Source 1 uses button 1009, icon 296 and items 1014 and 1019, and stores 1 at offset 196.
    /// </summary>
    internal static unsafe void SelectSource1(CSelectDialog* self) {
        ResetSources(self);
        int icon = *(int*)((nint)self + 296);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1009) + 32), 247u, 1u, icon);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1014), 1);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1019), 1);
        *(int*)((nint)self + 196) = 1;
    }
    /// <summary>
    /// Source 2 enables the control at offset 336 (item 1029) as well as items 1015 and 1020.
    /// </summary>
    internal static unsafe void SelectSource2(CSelectDialog* self) {
        ResetSources(self);
        int icon = *(int*)((nint)self + 304);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1010) + 32), 247u, 1u, icon);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1015), 1);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1020), 1);
        CWndEnableWindow((CWnd*)((nint)self + 336), 1);
        *(int*)((nint)self + 196) = 2;
    }
    /// <summary>
    /// Source 3 enables the picker at offset 452 (created for item 1026) along with items 1016 and
    /// 1021.
    /// </summary>
    internal static unsafe void SelectSource3(CSelectDialog* self) {
        ResetSources(self);
        int icon = *(int*)((nint)self + 312);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1011) + 32), 247u, 1u, icon);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1016), 1);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1021), 1);
        CWndEnableWindow((CWnd*)((nint)self + 452), 1);
        *(int*)((nint)self + 196) = 3;
    }
    /// <summary>
    /// Source 4 enables item 1025 and the pickers at 568 and 684. ClampRangeEnd runs last, after
    /// index 4 is stored and the pickers are enabled.
    /// </summary>
    internal static unsafe void SelectSource4(CSelectDialog* self) {
        ResetSources(self);
        int icon = *(int*)((nint)self + 320);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1012) + 32), 247u, 1u, icon);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1017), 1);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1022), 1);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1025), 1);
        CWndEnableWindow((CWnd*)((nint)self + 568), 1);
        CWndEnableWindow((CWnd*)((nint)self + 684), 1);
        *(int*)((nint)self + 196) = 4;
        ClampRangeEnd(self);
    }
    /// <summary>
    /// Shows both dependent controls with SW_SHOW while checkbox 1023 is ticked, and hides them
    /// with SW_HIDE otherwise. The reset in ResetSources also hides them, so a later source change hides
    /// them whatever the checkbox shows.
    /// </summary>
    internal static unsafe void UpdateOptionControls(CSelectDialog* self) {
        if (SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1023) + 32), 240u, 0u, 0) != 0) {
            ShowWindow(GetDlgItem((CWnd*)self, 1024), 5);
            ShowWindow(GetDlgItem((CWnd*)self, 1031), 5);
        } else {
            ShowWindow(GetDlgItem((CWnd*)self, 1024), 0);
            ShowWindow(GetDlgItem((CWnd*)self, 1031), 0);
        }
    }
    /// <summary>
    /// Puts every source button back to its unselected icon and disables items 1013..1022 and 1025,
    /// the control at 336 and the three pickers. It also hides items 1024 and 1031. Every
    /// SelectSource method and OnInitDialog call it before choosing a source.
    /// </summary>
    internal static unsafe void ResetSources(CSelectDialog* self) {
        int fifthIcon, fourthIcon, thirdIcon, secondIcon;
        int firstIcon = *(int*)((nint)self + 292);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1006) + 32), 247u, 1u, firstIcon);
        secondIcon = *(int*)((nint)self + 300);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1009) + 32), 247u, 1u, secondIcon);
        thirdIcon = *(int*)((nint)self + 308);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1010) + 32), 247u, 1u, thirdIcon);
        fourthIcon = *(int*)((nint)self + 316);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1011) + 32), 247u, 1u, fourthIcon);
        fifthIcon = *(int*)((nint)self + 324);
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1012) + 32), 247u, 1u, fifthIcon);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1013), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1014), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1015), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1016), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1017), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1018), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1019), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1020), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1021), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1022), 0);
        CWndEnableWindow(GetDlgItem((CWnd*)self, 1025), 0);
        CWndEnableWindow((CWnd*)((nint)self + 336), 0);
        CWndEnableWindow((CWnd*)((nint)self + 452), 0);
        CWndEnableWindow((CWnd*)((nint)self + 568), 0);
        CWndEnableWindow((CWnd*)((nint)self + 684), 0);
        ShowWindow(GetDlgItem((CWnd*)self, 1024), 0);
        ShowWindow(GetDlgItem((CWnd*)self, 1031), 0);
    }
    /// <summary>
    /// Stores the pointer itself at offset 328, not a copy. The caller's list is shared and must
    /// outlive any use through this field; the same holds for offset 332 below.
    /// </summary>
    internal static unsafe void SetCurrentFilesList(CSelectDialog* self, std.list_CFileParam* currentFilesList_) {
        *(int*)((nint)self + 328) = (int)currentFilesList_;
    }
    internal static unsafe void SetConfigFilesList(CSelectDialog* self, std.list_CFileParam* configFilesList_) {
        *(int*)((nint)self + 332) = (int)configFilesList_;
    }
    /// <summary>
    /// Reads the byte at offset 200; any nonzero value counts as true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetStoredOption(CSelectDialog* self) {
        return *(byte*)((nint)self + 200) != 0;
    }
    internal static unsafe float cum(CSelectDialog* self) {
        return *(float*)((nint)self + 204);
    }
    /// <summary>
    /// Copies member by member: the string at 0, the CCallavioTime at 8, the int at 24 and the byte
    /// at 28. Returns self so assignments can be chained.
    /// </summary>
    internal static unsafe CFileParam* Assign(CFileParam* self, CFileParam* other) {
        Assign((ATL.CStringT*)self, (ATL.CStringT*)other);
        Assign((CCallavioTime*)((nint)self + 8), (CCallavioTime*)((nint)other + 8));
        *(int*)((nint)self + 24) = *(int*)((nint)other + 24);
        *(byte*)((nint)self + 28) = *(byte*)((nint)other + 28);
        return self;
    }
    /// <summary>
    /// Detaches the help helper that OnInitDialog attached at offset 256.
    /// </summary>
    internal static unsafe void DetachHelp(CSelectDialog* self) {
        Detach((COnHelp*)((nint)self + 256));
    }
    internal static unsafe void Destroy(CSelectDialog* self) {
        DestroyDialogBase((CWnd*)self);
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper GetTarget(gcroot_CWinFormsEventsHelper* self) {
        nint pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
    }
    [System.Security.SecuritySafeCritical]
    internal static unsafe Microsoft.VisualC.MFC.CWinFormsEventsHelper OperatorArrow(gcroot_CWinFormsEventsHelper* self) {
        nint pointer = new System.IntPtr(*(int*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)pointer;
        return (Microsoft.VisualC.MFC.CWinFormsEventsHelper)handle.Target;
    }
    /// <summary>
    /// Calls free on the pointer at offset 8 only when the value at offset 4 is nonzero.
    /// </summary>
    internal static unsafe void FreeBuffer(jx* self) {
        if ((uint)(*(int*)((nint)self + 4)) > 0u) {
            free(*(int*)((nint)self + 8));
        }
    }
    /// <summary>
    /// Reads the control site at offset 108 and returns null when it is absent. Otherwise it casts
    /// the site's control to DateTimePicker, which throws InvalidCastException for any other
    /// control type.
    /// </summary>
    internal static unsafe System.Windows.Forms.DateTimePicker GetControl(Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker* self) {
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)self + 108);
        System.Windows.Forms.Control control = null;
        if (site != null) {
            control = GetControl(site);
        }
        return (System.Windows.Forms.DateTimePicker)control;
    }
    /// <summary>
    /// Needs a control site at offset 108. With a null site, control stays null and reading Handle
    /// throws NullReferenceException. Reading Control.Handle creates the managed control's window
    /// if it has none yet.
    /// </summary>
    internal static unsafe HWND__* GetControlHandle(Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker* self) {
        Microsoft.VisualC.MFC.CWinFormsControlSite* site = (Microsoft.VisualC.MFC.CWinFormsControlSite*)*(int*)((nint)self + 108);
        System.Windows.Forms.Control control = null;
        if (site != null) {
            control = GetControl(site);
        }
        return (HWND__*)control.Handle.ToPointer();
    }
    internal static unsafe void cvm(CTrendvaluegrid1* self, int propVal) {
        // Sets OLE property 22 with variant type 3 (VT_I4), passing propVal as a 32-bit integer.
        SetProperty((CWnd*)self, 22, 3, propVal);
    }
    internal static unsafe AFX_MSGMAP* GetMessageMap(CSelectTrendDlg* self) {
        return CSelectTrendDlgGetThisMessageMap();
    }
    internal static unsafe double cvx(CSelectTrendDlg* self) {
        return *(double*)((nint)self + 288);
    }
    internal static unsafe double cvy(CSelectTrendDlg* self) {
        return *(double*)((nint)self + 296);
    }
    /// <summary>
    /// Attaches dialog items 1032, 1034, 1037 and 1038 to the wrappers at offsets 1020, 1136, 332
    /// and 448.
    /// </summary>
    internal static unsafe void DoDataExchange(CSelectTrendDlg* self, CDataExchange* pDX) {
        DDX_Control(pDX, 1032, (CWnd*)((nint)self + 1020));
        DDX_Control(pDX, 1034, (CWnd*)((nint)self + 1136));
        DDX_Control(pDX, 1037, (CWnd*)((nint)self + 332));
        DDX_Control(pDX, 1038, (CWnd*)((nint)self + 448));
    }
    internal static unsafe int GetNumberColor(CSelectTrendDlg* self, int number_) {
        uint blue, red, green;
        // Chooses one of 23 fixed colors by number_ modulo 23, computed with truncating division.
        // For example, 25 gives 25 - 1*23 = 2, which is blue 128, or 0x800000. Negative numbers
        // give remainders from -22 to -1, which fall to default pure red; exact multiples of 23
        // use case 0.
        switch (number_ - number_ / 23 * 23) {
        case 0:
            red = 128u;
            green = 0u;
            blue = 0u;
            break;
        case 1:
            red = 0u;
            green = 128u;
            blue = 0u;
            break;
        case 2:
            red = 0u;
            green = 0u;
            blue = 128u;
            break;
        case 3:
            red = 255u;
            green = 0u;
            blue = 0u;
            break;
        case 4:
            red = 0u;
            green = 200u;
            blue = 0u;
            break;
        case 5:
            red = 0u;
            green = 0u;
            blue = 255u;
            break;
        case 6:
            red = 128u;
            green = 128u;
            blue = 0u;
            break;
        case 7:
            red = 0u;
            green = 128u;
            blue = 128u;
            break;
        case 8:
            red = 128u;
            green = 0u;
            blue = 128u;
            break;
        case 9:
            red = 255u;
            green = 127u;
            blue = 39u;
            break;
        case 10:
            red = 0u;
            green = 200u;
            blue = 255u;
            break;
        case 11:
            red = 200u;
            green = 0u;
            blue = 255u;
            break;
        case 12:
            red = 255u;
            green = 0u;
            blue = 128u;
            break;
        case 13:
            red = 128u;
            green = 200u;
            blue = 0u;
            break;
        case 14:
            red = 0u;
            green = 128u;
            blue = 255u;
            break;
        case 15:
            red = 0u;
            green = 200u;
            blue = 128u;
            break;
        case 16:
            red = 255u;
            green = 0u;
            blue = 128u;
            break;
        case 17:
            red = 255u;
            green = 128u;
            blue = 0u;
            break;
        case 18:
            red = 128u;
            green = 200u;
            blue = 128u;
            break;
        case 19:
            red = 128u;
            green = 128u;
            blue = 255u;
            break;
        case 20:
            red = 255u;
            green = 128u;
            blue = 128u;
            break;
        case 21:
            red = 128u;
            green = 200u;
            blue = 255u;
            break;
        case 22:
            red = 255u;
            green = 128u;
            blue = 255u;
            break;
        default:
            red = 255u;
            green = 0u;
            blue = 0u;
            break;
        }
        // Packs a COLORREF as 0x00BBGGRR. For example, case 9 (255, 127, 39) gives 0x277FFF.
        return ((byte)blue << 8 | (byte)green) << 8 | (byte)red;
    }
    internal static unsafe int GetStaLtaColor(CSelectTrendDlg* self, int staLta_) {
        // Red is fixed at 255, blue at 0, and green is (20 - staLta_) / 15 * 255. So 5 gives 255
        // (yellow), 12 gives 136 and 20 gives 0 (red). Below 5 the value exceeds 255 and the byte
        // cast keeps only the low byte; for example 4 gives 272, which becomes 16.
        return (byte)(uint)((15d - (staLta_ - 5d)) / 15d * 255d) << 8 | 255;
    }
    internal static unsafe int GetVoltageColor(CSelectTrendDlg* self, int voltage_) {
        // Maps voltage_ from 10043 to 12800 (span 2757) onto red, then yellow, then green. Yellow
        // sits at the midpoint offset 1378.5, which is half the span.
        double offset = voltage_ - 10043d;
        uint green, red, level;
        double clamped;
        // In the upper half, level rises from 0 at the midpoint to 255 at 12800, lowering red so
        // yellow fades to green. Higher voltages clamp at 255 (pure green). For example, 12111
        // gives offset 2068 and level 127, so red is 128.
        if (offset > 1378.5) {
            level = (uint)((offset - 1378.5) * 2d / 2757d * 255d);
            if (level > 255u) {
                level = 255u;
            }
            red = 255u - level;
            green = 255u;
        } else {
            // Offsets below 0 are clamped, so any voltage under 10043 is pure red. In the lower
            // half, level falls from 255 to 0 at the midpoint, raising green; for example, 10043
            // gives level 255 and green 0.
            if (offset < 0d) {
                clamped = 0d;
            } else {
                clamped = offset;
            }
            level = (uint)((1378.5 - clamped) * 2d / 2757d * 255d);
            if (level > 255u) {
                level = 255u;
            }
            green = 255u - level;
            red = 255u;
        }
        // Blue is always 0 here; green goes in bits 8..15 and red in the low byte.
        return (byte)green << 8 | (byte)red;
    }
    internal static unsafe int GetTemperatureColor(CSelectTrendDlg* self, int gradus_) {
        // Maps gradus_ from -40 to 80 onto blue, then green, then red, with pure green at 20
        // (offset 60). Below -40 the offset clamps to pure blue; above 80 the level clamps at 255
        // (pure red). For example, 50 gives offset 90 and level 127, so red is 127 and green 128.
        double offset = gradus_ - -40d;
        uint blue, green, red, level;
        double clamped;
        if (offset > 60d) {
            level = (uint)((offset - 60d) * 2d / 120d * 255d);
            if (level > 255u) {
                level = 255u;
            }
            red = level;
            green = 255u - level;
            blue = 0u;
        } else {
            if (offset < 0d) {
                clamped = 0d;
            } else {
                clamped = offset;
            }
            level = (uint)((60d - clamped) * 2d / 120d * 255d);
            if (level > 255u) {
                level = 255u;
            }
            blue = level;
            green = 255u - level;
            red = 0u;
        }
        return ((byte)blue << 8 | (byte)green) << 8 | (byte)red;
    }
    internal static unsafe void Destroy(CSelectTrendDlg* self) {
        Destroy((CDialog*)self);
    }
    internal static unsafe void DetachHelp(CSelectTrendDlg* self) {
        Detach((COnHelp*)((nint)self + 304));
    }
    internal static unsafe void PushBackCopy(std.vector_double* self, double* _Val) {
        // Appends a copy of *_Val. Offset 0 holds first, 4 holds last and 8 the end of storage.
        // When _Val points inside [first, last), its position is saved as an index before Grow,
        // which may reallocate. The source is then rebuilt from the new first; for example, first
        // + 16 gives index 2, then newFirst + 16.
        uint last = (uint)(*(int*)((nint)self + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)self) > (nuint)(nint)_Val)) {
            inside = 1;
        } else {
            inside = 0;
        }
        if ((byte)inside != 0) {
            nint index = (nint)_Val - *(int*)self >> 3;
            // Grow runs only when last equals end of storage, meaning no free slot remains.
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            double* source = (double*)(index * 8 + *(int*)self);
            double* target = (double*)*(int*)((nint)self + 4);
            bool done = false;
            // If the copy does not complete, the slot is passed to delete(target, target). last
            // advances by one element only after the copy.
            try {
                if (target != null) {
                    *target = *source;
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
        } else {
            // A value outside the live elements is read straight through _Val, so no index needs
            // to be kept across Grow.
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            double* target = (double*)*(int*)((nint)self + 4);
            if (target != null) {
                *target = *_Val;
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 8;
        }
    }
    internal static unsafe void PushBackCopy(std.vector_float* self, float* _Val) {
        // Uses the same algorithm as the double version but with 4-byte elements, so the index
        // uses >> 2 and last advances by 4.
        uint last = (uint)(*(int*)((nint)self + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)self) > (nuint)(nint)_Val)) {
            inside = 1;
        } else {
            inside = 0;
        }
        if ((byte)inside != 0) {
            nint index = (nint)_Val - *(int*)self >> 2;
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            float* source = (float*)(index * 4 + *(int*)self);
            float* target = (float*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *target = *source;
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
        } else {
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            float* target = (float*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *target = *_Val;
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
        }
    }
    internal static unsafe void PushBack(std.ok* self, std.og* _Val) {
        // Uses the same append logic for 16-byte elements. The copy writes only the double at
        // offset 0 and the int at offset 8.
        uint last = (uint)(*(int*)((nint)self + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)self) > (nuint)(nint)_Val)) {
            inside = 1;
        } else {
            inside = 0;
        }
        if ((byte)inside != 0) {
            nint index = (nint)_Val - *(int*)self >> 4;
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            std.og* source = (std.og*)(index * 16 + *(int*)self);
            std.og* target = (std.og*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *(double*)target = *(double*)source;
                    *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 16;
        } else {
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            std.og* target = (std.og*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *(double*)target = *(double*)_Val;
                    *(int*)((nint)target + 8) = *(int*)((nint)_Val + 8);
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 16;
        }
    }
    internal static unsafe void Destroy(std.ok* self) {
        // Hands all teardown to Tidy.
        Tidy(self);
    }
    internal static unsafe std.nx* Begin(std.ok* self, std.nx* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe std.nx* End(std.ok* self, std.nx* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }
    internal static unsafe void PushBack(std.ol* self, std.om* _Val) {
        // Uses the same 16-byte append as the std.ok version, copying the double at 0 and the int
        // at 8. It keeps the index path for a source inside the vector.
        uint last = (uint)(*(int*)((nint)self + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)self) > (nuint)(nint)_Val)) {
            inside = 1;
        } else {
            inside = 0;
        }
        if ((byte)inside != 0) {
            nint index = (nint)_Val - *(int*)self >> 4;
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            std.om* source = (std.om*)(index * 16 + *(int*)self);
            std.om* target = (std.om*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *(double*)target = *(double*)source;
                    *(int*)((nint)target + 8) = *(int*)((nint)source + 8);
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 16;
        } else {
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            std.om* target = (std.om*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *(double*)target = *(double*)_Val;
                    *(int*)((nint)target + 8) = *(int*)((nint)_Val + 8);
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 16;
        }
    }
    internal static unsafe void Destroy(std.ol* self) {
        Tidy(self);
    }
    internal static unsafe std.oa* Begin(std.ol* self, std.oa* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe std.oa* End(std.ol* self, std.oa* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }
    internal static unsafe void Destroy(std.oo* self) {
        Tidy(self);
    }
    internal static unsafe std.oc* Begin(std.oo* self, std.oc* result) {
        *(int*)result = *(int*)self;
        return result;
    }
    internal static unsafe std.oc* End(std.oo* self, std.oc* result) {
        *(int*)result = *(int*)((nint)self + 4);
        return result;
    }
    internal static unsafe void PushBack(std.vector_int* self, int* _Val) {
        // Uses the same append for 4-byte ints. The index uses >> 2, and Grow is called only when
        // storage is full.
        uint last = (uint)(*(int*)((nint)self + 4));
        int inside;
        if (!((nuint)(nint)_Val >= last) && !((uint)(*(int*)self) > (nuint)(nint)_Val)) {
            inside = 1;
        } else {
            inside = 0;
        }
        if ((byte)inside != 0) {
            nint index = (nint)_Val - *(int*)self >> 2;
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            int* source = (int*)(index * 4 + *(int*)self);
            int* target = (int*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *target = *source;
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
        } else {
            if ((int)last == *(int*)((nint)self + 8)) {
                Grow(self, 1u);
            }
            int* target = (int*)*(int*)((nint)self + 4);
            bool done = false;
            try {
                if (target != null) {
                    *target = *_Val;
                }
                done = true;
            } finally {
                if (!done) {
                    delete(target, target);
                }
            }
            *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 4;
        }
    }
}
