// Stand-in for MFC: the window objects, dialogs, runtime classes and message maps that the
// program's classes derive from, on the window table of user32.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct AFX_MSGMAP { }
[StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct CArchive { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CDataExchange { }
[StructLayout(LayoutKind.Sequential, Size = 188)] [NativeCppClass] internal struct CDialog { }
[StructLayout(LayoutKind.Sequential, Size = 1)] [NativeCppClass] internal struct CDumpContext { }
[StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass] internal struct CListCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct CObject { }
[StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CRuntimeClass { }
[StructLayout(LayoutKind.Sequential, Size = 176)] [NativeCppClass] internal struct CWinApp { }
[StructLayout(LayoutKind.Sequential, Size = 112)] [NativeCppClass] internal struct CWnd { }

internal partial class Module1
{
    private static int moduleState;

    /// <summary>
    /// The module's state, built once: the instance handle at +8, the app name (the process's
    /// name, UTF-16) at +16.
    /// </summary>
    internal static unsafe void* AfxGetModuleState()
    {
        if (moduleState == 0)
        {
            string name = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            char* text = (char*)@new((uint)(name.Length + 1) * 2u);
            for (int i = 0; i < name.Length; i++)
                text[i] = name[i];
            int* state = (int*)@new(20u);
            state[2] = ++lastHandle;
            state[4] = (int)text;
            moduleState = (int)state;
        }
        return (void*)moduleState;
    }

    internal static unsafe void AfxThrowMemoryException()
    {
        throw new OutOfMemoryException();
    }

    internal static unsafe void AfxThrowOleException(int hr)
    {
        throw new COMException(null, hr);
    }

    internal static unsafe void AfxThrowInvalidArgException()
    {
        throw new ArgumentException();
    }

    internal static unsafe void AfxThrowNotSupportedException()
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// The child of a window with a control id; it comes into being on first request, standing in
    /// for the dialog template.
    /// </summary>
    private static unsafe int Child(int parent, int id)
    {
        foreach (KeyValuePair<int, Wnd> window in windows)
            if (window.Value.Parent == parent && window.Value.Id == id)
                return window.Key;
        return NewWindow(parent, id);
    }

    /// <summary>
    /// Attaches the dialog's child to the control object once: its handle at +32, and the handle
    /// maps to it.
    /// </summary>
    internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
    {
        if (*(int*)((nint)rControl + 32) != 0)
            return;
        int hWnd = Child(*(int*)(*(int*)((nint)pDX + 4) + 32), nIDC);
        *(int*)((nint)rControl + 32) = hWnd;
        Window(hWnd).Object = (int)rControl;
    }

    internal static unsafe CWnd* GetDlgItem(CWnd* self, int nID)
    {
        return CWndFromHandle(Child(*(int*)((nint)self + 32), nID));
    }

    /// <summary>
    /// The object of a handle: the attached one, else one kept for the handle from then on.
    /// </summary>
    internal static unsafe CWnd* CWndFromHandle(int hWnd)
    {
        Wnd window = Window(hWnd);
        if (window == null)
            return null;
        if (window.Object == 0)
        {
            window.Object = (int)@new((uint)sizeof(CWnd));
            *(int*)(window.Object + 32) = hWnd;
        }
        return (CWnd*)window.Object;
    }

    internal static unsafe int CWndEnableWindow(CWnd* self, int bEnable)
    {
        return EnableWindow(*(int*)((nint)self + 32), bEnable);
    }

    /// <summary>
    /// ShowWindow: 0 hides, any other command shows; nonzero when it was visible.
    /// </summary>
    internal static unsafe int ShowWindow(CWnd* self, int nCmdShow)
    {
        Wnd window = Window(*(int*)((nint)self + 32));
        bool wasVisible = window.Visible;
        window.Visible = nCmdShow != 0;
        if (window.Control != null)
            window.Control.Visible = window.Visible;
        return wasVisible ? 1 : 0;
    }

    /// <summary>
    /// SetItemState: the state bits within the mask replace the item's; an item the list does
    /// not hold is refused with 0 and nothing changes.
    /// </summary>
    internal static unsafe int SetItemState(CListCtrl* self, int nItem, uint nState, uint nMask)
    {
        List<int> items = Window(*(int*)((nint)self + 32)).Items;
        if ((uint)nItem >= (uint)items.Count)
            return 0;
        items[nItem] = (int)((uint)items[nItem] & ~nMask | nState & nMask);
        return 1;
    }

    /// <summary>
    /// Creates the dialog's window under the parent's; its controls come with GetDlgItem and DDX_Control.
    /// </summary>
    internal static unsafe int Create(CDialog* self, char* lpszTemplateName, CWnd* pParentWnd)
    {
        int hWnd = NewWindow(pParentWnd == null ? 0 : *(int*)((nint)pParentWnd + 32), 0);
        *(int*)((nint)self + 32) = hWnd;
        Window(hWnd).Object = (int)self;
        return 1;
    }

    internal static unsafe int OnInitDialog(CDialog* self)
    {
        return 1;
    }

    /// <summary>
    /// Destroys a window and its children; the objects standing for them forget their handles, and
    /// a hosted control is disposed.
    /// </summary>
    private static unsafe void DestroyWindow(int hWnd)
    {
        Wnd window = Window(hWnd);
        if (window == null)
            return;
        foreach (int child in windows.Where(w => w.Value.Parent == hWnd).Select(w => w.Key).ToList())
            DestroyWindow(child);
        windows.Remove(hWnd);
        window.Control?.Dispose();
        if (window.Object != 0)
            *(int*)(window.Object + 32) = 0;
    }

    internal static unsafe void Destroy(CWnd* self)
    {
        DestroyWindow(*(int*)((nint)self + 32));
    }

    internal static unsafe void DestroyDialogBase(CWnd* self)
    {
        DestroyWindow(*(int*)((nint)self + 32));
    }

    internal static unsafe void Destroy(CDialog* self)
    {
        DestroyWindow(*(int*)((nint)self + 32));
    }

    /// <summary>
    /// The app's end: the windows still open go with it.
    /// </summary>
    internal static unsafe void Destroy(CWinApp* self)
    {
        foreach (int hWnd in windows.Keys.ToList())
            DestroyWindow(hWnd);
    }

    /// <summary>
    /// The message box: caption (the app name when null) and text to standard error; answers IDOK.
    /// </summary>
    internal static unsafe int MessageBox(CWnd* self, char* lpszText, char* lpszCaption, uint nType)
    {
        Console.Error.WriteLine(new string(lpszCaption != null ? lpszCaption : AfxGetAppName()) + ": " + new string(lpszText));
        return 1;
    }

    internal static unsafe void* GetControlSite(CWnd* self)
    {
        return (void*)*(int*)((nint)self + 108);
    }

    internal static unsafe void SetProperty(CWnd* self, int dwDispID, int vtProp, int value)
    {
        Window(*(int*)((nint)self + 32)).Properties[dwDispID] = value;
    }

    /// <summary>
    /// Runtime classes and message maps, each built once in the low heap.
    /// </summary>
    private static readonly Dictionary<string, int> records = new Dictionary<string, int>();

    /// <summary>
    /// CRuntimeClass: the class name (narrow text) at 0, the object size at 4.
    /// </summary>
    private static unsafe CRuntimeClass* RuntimeClass(string name, int size)
    {
        if (!records.TryGetValue(name, out int record))
        {
            byte* text = (byte*)@new((uint)name.Length + 1u);
            for (int i = 0; i < name.Length; i++)
                text[i] = (byte)name[i];
            records[name] = record = (int)@new(8u);
            *(int*)record = (int)text;
            *(int*)(record + 4) = size;
        }
        return (CRuntimeClass*)record;
    }

    internal static unsafe CRuntimeClass* CWndGetThisClass()
    {
        return RuntimeClass("CWnd", sizeof(CWnd));
    }

    internal static unsafe CRuntimeClass* CHeaderCtrlGetThisClass()
    {
        return RuntimeClass("CHeaderCtrl", sizeof(CWnd));
    }

    internal static unsafe CRuntimeClass* CListCtrlGetThisClass()
    {
        return RuntimeClass("CListCtrl", sizeof(CListCtrl));
    }

    internal static unsafe CRuntimeClass* CDialogGetThisClass()
    {
        return RuntimeClass("CDialog", sizeof(CDialog));
    }

    internal static unsafe CRuntimeClass* CProgressCtrlGetThisClass()
    {
        return RuntimeClass("CProgressCtrl", sizeof(CWnd));
    }

    /// <summary>
    /// AFX_MSGMAP: the base class's map at 0, the entries at 4. Nothing is dispatched through the
    /// maps here, so the entries are the end marker alone (a zeroed 24-byte entry).
    /// </summary>
    private static unsafe AFX_MSGMAP* MessageMap(string name, AFX_MSGMAP* baseMap)
    {
        if (!records.TryGetValue("map " + name, out int record))
        {
            records["map " + name] = record = (int)@new(8u);
            *(int*)record = (int)baseMap;
            *(int*)(record + 4) = (int)@new(24u);
        }
        return (AFX_MSGMAP*)record;
    }

    private static unsafe AFX_MSGMAP* WndMap()
    {
        return MessageMap("CWnd", MessageMap("CCmdTarget", null));
    }

    private static unsafe AFX_MSGMAP* DialogMap()
    {
        return MessageMap("CDialog", WndMap());
    }

    internal static unsafe AFX_MSGMAP* CHeaderCtrlExGetThisMessageMap()
    {
        return MessageMap("CHeaderCtrlEx", MessageMap("CHeaderCtrl", WndMap()));
    }

    internal static unsafe AFX_MSGMAP* CListCtrlEx2GetThisMessageMap()
    {
        return MessageMap("CListCtrlEx2", MessageMap("CListCtrl", WndMap()));
    }

    internal static unsafe AFX_MSGMAP* CLoadFileProcessGetThisMessageMap()
    {
        return MessageMap("CLoadFileProcess", DialogMap());
    }

    internal static unsafe AFX_MSGMAP* CProgressCtrlExGetThisMessageMap()
    {
        return MessageMap("CProgressCtrlEx", MessageMap("CProgressCtrl", WndMap()));
    }

    internal static unsafe AFX_MSGMAP* CSelectDialogGetThisMessageMap()
    {
        return MessageMap("CSelectDialog", DialogMap());
    }

    internal static unsafe AFX_MSGMAP* CSelectTrendDlgGetThisMessageMap()
    {
        return MessageMap("CSelectTrendDlg", DialogMap());
    }

    internal static unsafe AFX_MSGMAP* CSilentConverterAppGetThisMessageMap()
    {
        return MessageMap("CSilentConverterApp", MessageMap("CWinApp", MessageMap("CCmdTarget", null)));
    }

    internal static unsafe AFX_MSGMAP* CSilentConverterDlgGetThisMessageMap()
    {
        return MessageMap("CSilentConverterDlg", DialogMap());
    }
}
