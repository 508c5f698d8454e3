// Stand-in for MFC's Windows Forms hosting (Microsoft.VisualC.MFC): a hosted control's site keeps
// a GCHandle to an events helper that holds the real System.Windows.Forms control.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct ns { }

namespace Microsoft.VisualC.MFC
{
    [StructLayout(LayoutKind.Sequential, Size = 116)] [NativeCppClass] internal struct nq { }
    [StructLayout(LayoutKind.Sequential, Size = 244)] [NativeCppClass] internal struct CWinFormsControlSite { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] [NativeCppClass] internal struct CControlCreationInfoEx { }

    internal class CWinFormsEventsHelper
    {
        internal System.Windows.Forms.Control m_pControl;
    }
}

internal unsafe partial class Module1
{
    internal static int cve(Microsoft.VisualC.MFC.nq* self, uint dwStyle, int nID, int hParent) => throw new NotImplementedException("issue 4");
}
