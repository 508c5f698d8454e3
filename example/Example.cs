using System;
using System.Linq;

// Does the host's part: opens the source selection dialog as MFC would, picks source 3 with its
// option, then runs a sine through the notch filter.
internal static unsafe class Example
{
    private static int Handle(CSelectDialog* dialog, int id) => *(int*)((nint)Module1.GetDlgItem((CWnd*)dialog, id) + 32);

    private static void Main()
    {
        var dialog = (CSelectDialog*)Module1.@new(800u);
        Module1.Create((CDialog*)dialog, 0u, null);
        var exchange = (CDataExchange*)Module1.@new(8u);
        *(int*)((nint)exchange + 4) = (int)dialog;
        Module1.DoDataExchange(dialog, exchange);
        Module1.OnInitDialog(dialog);
        Module1.SelectSource3(dialog);
        Module1.SendMessageW(Handle(dialog, 1023), 241u, 1u, 0);
        Module1.UpdateOptionControls(dialog);

        int[] controls = Enumerable.Range(1013, 17).ToArray();
        Console.WriteLine("selection: " + *(int*)((nint)dialog + 196));
        Console.WriteLine("enabled: " + string.Join(" ", controls.Where(id => Module1.Window(Handle(dialog, id)).Enabled)));
        Console.WriteLine("shown: " + string.Join(" ", new[] { 1024, 1031 }.Where(id => Module1.Window(Handle(dialog, id)).Visible)));
        Console.WriteLine("date picker: " + Module1.GetControl((Microsoft.VisualC.MFC.CWinFormsControl_DateTimePicker*)((nint)dialog + 452)).Value);

        // A 50 Hz sine at 1000 samples a second through a 50 Hz notch.
        var rate = (double*)Module1.@new(8u);
        *rate = 1000;
        var filter = (CIirFiltrInternalDouble*)Module1.@new(64u);
        Module1.Init((CCustomIirFiltrDouble*)filter, rate);
        Module1.Init(filter, TypeFiltr.notchFilt, 50);
        const int count = 2000;
        var signal = (double*)Module1.@new(count * 8u);
        for (int i = 0; i < count; i++)
            signal[i] = Math.Sin(2 * Math.PI * 50 * i / *rate);
        Module1.FilterInPlace((CCustomIirFiltrDouble*)filter, signal, count);
        double power = 0;
        for (int i = count / 2; i < count; i++)
            power += signal[i] * signal[i];
        // A unit sine's mean power is 1/2.
        Console.WriteLine("notch at 50 Hz: " + (10 * Math.Log10(power / (count / 2) * 2)).ToString("F1") + " dB");
    }
}
