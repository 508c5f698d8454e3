// Stand-in for MFC's Windows Forms hosting (Microsoft.VisualC.MFC): a hosted control's site keeps
// a GCHandle to an events helper that holds the real System.Windows.Forms control.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct gcroot_CWinFormsEventsHelper { }

namespace Microsoft.VisualC.MFC
{
    [StructLayout(LayoutKind.Sequential, Size = 116)] [NativeCppClass] internal struct CWinFormsControl_DateTimePicker { }
    [StructLayout(LayoutKind.Sequential, Size = 244)] [NativeCppClass] internal struct CWinFormsControlSite { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CControlCreationInfoEx { }

    internal class CWinFormsEventsHelper
    {
        internal System.Windows.Forms.Control m_pControl;
    }
}

internal partial class Module1
{
    /// <summary>
    /// Creates the hosted date picker: a site at +108 whose +240 holds the GCHandle of an events
    /// helper with the picker, and a window at +32 with the control id under the parent, whose
    /// CWnd* the caller passes as an int; the window keeps the picker, which follows it.
    /// </summary>
    internal static unsafe int CreateManagedControl(Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker* self, uint dwStyle, int nID, int pParentWnd)
    {
        var helper = new Microsoft.VisualC.MFC.CWinFormsEventsHelper { m_pControl = new System.Windows.Forms.DateTimePicker() };
        int site = (int)@new((uint)sizeof(Microsoft.VisualC.MFC.CWinFormsControlSite));
        *(int*)(site + 240) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(helper));
        *(int*)((nint)self + 108) = site;
        int hWnd = NewWindow(*(int*)(pParentWnd + 32), nID);
        *(int*)((nint)self + 32) = hWnd;
        Window(hWnd).Object = (int)self;
        Window(hWnd).Control = helper.m_pControl;
        return 1;
    }
}
