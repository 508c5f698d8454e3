using System.Windows.Forms;
using Microsoft.VisualC.MFC;

internal partial class Module1
{
    /// <summary>
    /// COnHelp keeps the owner window at 0 and the help id at 4.
    /// </summary>
    internal static unsafe void Attach(COnHelp* self, int id, CWnd* owner)
    {
        *(int*)self = (int)owner;
        *(int*)((nint)self + 4) = id;
    }

    internal static unsafe void Detach(COnHelp* self)
    {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
    }

    /// <summary>
    /// Shows the stored option (the byte at +200) as the check of box 1023.
    /// </summary>
    internal static unsafe void ShowStoredOption(CSelectDialog* self)
    {
        SendMessageW(*(int*)((nint)GetDlgItem((CWnd*)self, 1023) + 32), 241u, *(byte*)((nint)self + 200) != 0 ? 1u : 0u, 0);
    }

    /// <summary>
    /// Keeps value as the selection index at +196 (OnInitDialog passes 19, none of the five sources).
    /// </summary>
    internal static unsafe void SetSourceIndex(CSelectDialog* self, int value)
    {
        *(int*)((nint)self + 196) = value;
    }

    /// <summary>
    /// Keeps source 4's range in order: the end picker (+684) shows no earlier time than the start
    /// picker (+568).
    /// </summary>
    internal static unsafe void ClampRangeEnd(CSelectDialog* self)
    {
        DateTimePicker start = GetControl((CWinFormsControl_DateTimePicker*)((nint)self + 568)), end = GetControl((CWinFormsControl_DateTimePicker*)((nint)self + 684));
        if (end.Value < start.Value)
            end.Value = start.Value;
    }
}
