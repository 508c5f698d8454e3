// Stand-in for MFC: the window objects, dialogs, runtime classes and message maps that the
// program's classes derive from, on the window table of user32.cs.
using System;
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

internal unsafe partial class Module1
{
    internal static void* AfxGetModuleState() => throw new NotImplementedException("issue 4");
    internal static void AfxThrowMemoryException() => throw new NotImplementedException("issue 4");
    internal static void AfxThrowOleException(int hr) => throw new NotImplementedException("issue 4");
    internal static void AfxThrowInvalidArgException() => throw new NotImplementedException("issue 4");
    internal static void AfxThrowNotSupportedException() => throw new NotImplementedException("issue 4");
    internal static void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl) => throw new NotImplementedException("issue 4");
    internal static CWnd* drd(CWnd* self, int nID) => throw new NotImplementedException("issue 4");
    internal static CWnd* dqo(int hWnd) => throw new NotImplementedException("issue 4");
    internal static int dsi(CWnd* self, int bEnable) => throw new NotImplementedException("issue 4");
    internal static int dsh(CWnd* self, int nCmdShow) => throw new NotImplementedException("issue 4");
    internal static int dqv(CListCtrl* self, int nItem, uint nState, uint nMask) => throw new NotImplementedException("issue 4");
    internal static int csg(CDialog* self, char* lpszTemplateName, CWnd* pParentWnd) => throw new NotImplementedException("issue 4");
    internal static int drf(CDialog* self) => throw new NotImplementedException("issue 4");
    internal static void dlx(CWnd* self) => throw new NotImplementedException("issue 4");
    internal static void drb(CWnd* self) => throw new NotImplementedException("issue 4");
    internal static void dsv(CDialog* self) => throw new NotImplementedException("issue 4");
    internal static void dto(CWinApp* self) => throw new NotImplementedException("issue 4");
    internal static int dtv(CWnd* self, char* lpszText, char* lpszCaption, uint nType) => throw new NotImplementedException("issue 4");
    internal static void* dsl(CWnd* self) => throw new NotImplementedException("issue 4");
    internal static void dte(CWnd* self, int dwDispID, int vtProp, int value) => throw new NotImplementedException("issue 4");
    internal static CRuntimeClass* dlv() => throw new NotImplementedException("issue 4");
    internal static CRuntimeClass* dqq() => throw new NotImplementedException("issue 4");
    internal static CRuntimeClass* dqz() => throw new NotImplementedException("issue 4");
    internal static CRuntimeClass* drk() => throw new NotImplementedException("issue 4");
    internal static CRuntimeClass* drv() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* cra() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* crk() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* csd() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* css() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* ctu() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* cvo() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* dat() => throw new NotImplementedException("issue 4");
    internal static AFX_MSGMAP* dcc() => throw new NotImplementedException("issue 4");
}
