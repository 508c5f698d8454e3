// Stand-in for user32, the window system: a table of windows (parent, control id, enabled,
// visible, check state, image, icons, list item states, posted messages, redraws, properties).
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HICON__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass] internal struct tagNMHDR { }

internal unsafe partial class Module1
{
    internal static int EnableWindow(int hWnd, int enable) => throw new NotImplementedException("issue 4");
    internal static int SendMessageW(int hWnd, uint message, uint wParam, int lParam) => throw new NotImplementedException("issue 4");
    internal static int PostMessageW(int hWnd, uint message, uint wParam, int lParam) => throw new NotImplementedException("issue 4");
    internal static int PostMessageW(HWND__* hWnd, uint message, uint wParam, int lParam) => throw new NotImplementedException("issue 4");
    internal static int GetParent(int hWnd) => throw new NotImplementedException("issue 4");
    internal static int RedrawWindow(int hWnd, int updateRect, int updateRegion, uint flags) => throw new NotImplementedException("issue 4");
    internal static HICON__* LoadIconW(HINSTANCE__* instance, int iconName) => throw new NotImplementedException("issue 4");
}
