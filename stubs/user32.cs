// Stand-in for user32, the window system: a table of windows (parent, control id, enabled,
// visible, check state, image, icons, list item states, posted messages, redraws, properties).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HWND__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HICON__ { }
[StructLayout(LayoutKind.Sequential, Size = 4)] [NativeCppClass] internal struct HINSTANCE__ { }
[StructLayout(LayoutKind.Sequential, Size = 28)] [NativeCppClass] internal struct tagNMHDR { }

internal partial class Module1
{
    /// <summary>
    /// One window of the table. Object is the MFC object that stands for it (mfc.cs), Control the
    /// hosted Windows Forms control that the window is (mfcwinforms.cs), if any.
    /// </summary>
    internal sealed class Wnd
    {
        internal int Parent, Id, Check, Image, BigIcon, SmallIcon, Redraws, Object;
        internal System.Windows.Forms.Control Control;
        internal bool Enabled = true, Visible = true;
        internal readonly List<int> Items = new List<int>();
        internal readonly List<(uint message, uint wParam, int lParam)> Posted = new List<(uint, uint, int)>();
        internal readonly Dictionary<int, int> Properties = new Dictionary<int, int>();
    }

    /// <summary>
    /// Handles are small nonzero ints, never reused; icons and the instance take theirs from the
    /// same count.
    /// </summary>
    private static readonly Dictionary<int, Wnd> windows = new Dictionary<int, Wnd>();
    private static readonly Dictionary<int, int> icons = new Dictionary<int, int>();
    private static int lastHandle;

    internal static unsafe Wnd Window(int hWnd)
    {
        return windows.TryGetValue(hWnd, out Wnd window) ? window : null;
    }

    private static unsafe int NewWindow(int parent, int id)
    {
        windows[++lastHandle] = new Wnd { Parent = parent, Id = id };
        return lastHandle;
    }

    internal static unsafe int EnableWindow(int hWnd, int enable)
    {
        Wnd window = Window(hWnd);
        if (window == null)
            return 0;
        bool wasDisabled = !window.Enabled;
        window.Enabled = enable != 0;
        if (window.Control != null)
            window.Control.Enabled = window.Enabled;
        return wasDisabled ? 1 : 0;
    }

    internal static unsafe int SendMessageW(int hWnd, uint message, uint wParam, int lParam)
    {
        Wnd window = Window(hWnd);
        if (window == null)
            return 0;
        int old;
        switch (message)
        {
            case 4100u: // LVM_GETITEMCOUNT
                return window.Items.Count;
            case 4140u: // LVM_GETITEMSTATE: the item's state bits within the mask
                return wParam < (uint)window.Items.Count ? window.Items[(int)wParam] & lParam : 0;
            case 4143u: // LVM_SETITEMCOUNT: items are added with no state, or dropped from the end
                while (window.Items.Count < (int)wParam)
                    window.Items.Add(0);
                window.Items.RemoveRange((int)wParam, window.Items.Count - (int)wParam);
                return 1;
            case 240u: // BM_GETCHECK
                return window.Check;
            case 241u: // BM_SETCHECK
                window.Check = (int)wParam;
                return 0;
            case 247u: // BM_SETIMAGE
                old = window.Image;
                window.Image = lParam;
                return old;
            case 128u: // WM_SETICON: wParam 1 the big icon, 0 the small one
                old = wParam == 1u ? window.BigIcon : window.SmallIcon;
                if (wParam == 1u)
                    window.BigIcon = lParam;
                else
                    window.SmallIcon = lParam;
                return old;
        }
        return 0;
    }

    internal static unsafe int PostMessageW(int hWnd, uint message, uint wParam, int lParam)
    {
        Wnd window = Window(hWnd);
        if (window == null)
            return 0;
        window.Posted.Add((message, wParam, lParam));
        return 1;
    }

    internal static unsafe int PostMessageW(HWND__* hWnd, uint message, uint wParam, int lParam)
    {
        return PostMessageW((int)hWnd, message, wParam, lParam);
    }

    internal static unsafe int GetParent(int hWnd)
    {
        return Window(hWnd)?.Parent ?? 0;
    }

    internal static unsafe int RedrawWindow(int hWnd, int updateRect, int updateRegion, uint flags)
    {
        Wnd window = Window(hWnd);
        if (window == null)
            return 0;
        window.Redraws++;
        return 1;
    }

    /// <summary>
    /// The icons are blank placeholders: one handle per icon id, the same on every load.
    /// </summary>
    internal static unsafe HICON__* LoadIconW(HINSTANCE__* instance, int iconName)
    {
        if (!icons.TryGetValue(iconName, out int icon))
            icons[iconName] = icon = ++lastHandle;
        return (HICON__*)icon;
    }
}
