/*
 * Opens each tool window through Host and checks what it posts, how it lays itself out and what it
 * stores at fixed byte offsets. Messages a dialog posts land in Module1.events, and NextPosted
 * drains them in order. Size checks send WM_SIZING (0x214) or WM_SIZE (5) directly with rectangles
 * or sizes the test builds.
 */
using System;
using Xunit;

/// <summary>The smoothing, splash, lookup-table, note and thermistor windows (Module1.SessionsActorsAndToolDialogs.cs).</summary>
public unsafe class ToolDialogTests
{
    /// <summary>
    /// Waits up to 100 ms for the next posted message; the queue item is a tuple of window,
    /// message, wParam and lParam.
    /// </summary>
    static (int Hwnd, uint Msg, uint WParam, int LParam) NextPosted()
    {
        Assert.True(Module1.events.TryTake(out object item, 100));
        return ((int, uint, uint, int))item;
    }

    [Fact]
    public void SmoothingTellsItsOwnerTheSliderAndItsClose()
    {
        var owner = Host.New<CWnd>();
        // A fake owner handle, 777, lets the test match which window received the posts.
        owner->m_hWnd = (HWND__*)777;
        var smoothing = Module1.SmoothingConstructor(Host.New<CSmoothing>(), (int)owner);
        Host.Modal(smoothing, "scroll 1213 7", "close");
        var scroll = NextPosted();
        var closing = NextPosted();
        // 273 is WM_COMMAND; wParam carries the slider position 7 in its high word and command
        // 36996 in its low word, and the close post uses 0xFFFF as the high word instead.
        Assert.Equal((777, 273u, 7u << 16 | 36996u), (scroll.Hwnd, scroll.Msg, scroll.WParam));
        Assert.Equal((777, 0xFFFFu << 16 | 36996u), (closing.Hwnd, closing.WParam));
    }

    [Fact]
    public void SplashComesFromTemplate200SizedCentredAndReportsAfterTwoSeconds()
    {
        var splash = Module1.SplashConstructor(Host.New<CSplash>(), 240, 160);
        Assert.Equal(1, Module1.SplashCreate(splash, null));
        Wnd window = Module1.FindWnd(((CWnd*)splash)->m_hWnd);
        // 392 = (1024 - 240) / 2 and 304 = (768 - 160) / 2, which fits a window centred on a 1024
        // by 768 screen.
        Assert.Equal((240, 160, 392, 304), (window.Width, window.Height, window.X, window.Y));
        // The icon's handle is read at byte 32 of the member object at byte 148 of the splash.
        Wnd icon = Module1.FindWnd(*(HWND__**)((byte*)splash + 148 + 32));
        Assert.Equal((1166, "CBigIcon", 32), (icon.Id, icon.ClassName, icon.Width));
        Assert.Equal(0, Module1.SplashDelayElapsed(splash));
        *(int*)((byte*)splash + 288) = (int)Module1.GetTickCount() - 1;
        Assert.Equal(1, Module1.SplashDelayElapsed(splash));
        Module1.DialogDestructor((CDialog*)splash);
    }

    [Fact]
    public void LookupTableEditsTheSelectedRowDeletesItAndKeepsItsMinimumSize()
    {
        // The table has its row count as the first int and float x, y pairs from byte 8; 8 + 1024
        // × 8 = 8200 bytes fit 1024 pairs.
        var tab = (LOOKTAB1024*)Module1.calloc(1, 8200);
        float[] pairs = { 1, 10, 2, 30, 3, 20 };
        *(int*)tab = 3;
        for (int i = 0; i < 6; i++) ((float*)((byte*)tab + 8))[i] = pairs[i];
        var dialog = Module1.TabDialogConstructor(Host.New<CtabDialog>(), tab);
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { left = 100, right = 300, top = 0, bottom = 100 };

        // With 1146 checked, rows appear ordered by their second value: row 0 is (1, 10), row 1 is
        // (3, 20) and row 2 is (2, 30). Entering 25 for row 1 makes it (3, 25), Delete then
        // removes row 0, and WM_SIZING with edge 8 (bottom-right) is sent on a 200 by 100
        // rectangle.
        string output = Host.Modal(dialog, "click 1146", "select 1157 1", "text 1160 25", "focus 1160", "key 13",
            "select 1157 0", "focus 1", "key 46",
            (Action)(() => Module1.SendMessageA(((CWnd*)dialog)->m_hWnd, 0x214, 8, (int)rect)), "show", "close").Output;

        float* table = (float*)((byte*)dialog + 292);
        Assert.Equal(2, *(int*)((byte*)dialog + 284));
        // The two remaining rows sit from byte 292, and the unused pairs read 1e9.
        Assert.Equal(new float[] { 3, 25, 2, 30, 1e9f, 1e9f }, new[] { table[0], table[1], table[2], table[3], table[4], table[5] });
        Assert.Contains("1145 check \"\" enabled=1 checked=0", output);
        Assert.Contains("1146 check \"\" enabled=1 checked=1", output);
        Assert.Contains("1160 edit \"25\" enabled=1 checked=0 sel=-1\n", output);
        // The right edge goes from 300 to 360 and the bottom from 100 to 228, so the minimum size
        // is 260 by 228.
        Assert.Equal((360, 228), (rect->right, rect->bottom));
    }

    [Fact]
    public void TextNoteShowsItsNoteAndKeepsItSizedWithTheWindow()
    {
        // The note's text sits at byte 124 of the note record.
        var note = (byte*)Module1.calloc(1, 200);
        Module1.CopyAnsi("Check the boost leak", (sbyte*)(note + 124), 64);
        var dialog = Module1.TextNoteConstructor(Host.New<CTextNote>(), (int)note);
        Wnd text = null;
        Host.Modal(dialog,
            (Action)(() =>
            {
                // The dialog's handle is read from byte 32 of the object.
                int hwnd = *(int*)((byte*)dialog + 32);
                text = Module1.FindWnd(Module1.GetDlgItem((CWnd*)dialog, 1274));
                (text.Width, text.Height) = (100, 50);
                // Resizing the window and sending WM_SIZE with 370 by 260 packed as height << 16 |
                // width makes the dialog lay out again; the text control, first set to 100 by 50,
                // ends at 150 by 70.
                Module1.SetWindowPos(hwnd, 0, 0, 0, 370, 260, 2);
                Module1.SendMessageA(hwnd, 5, 0, 260 << 16 | 370);
            }), "close");
        Assert.Equal(("Check the boost leak", 150, 70), (text.Text, text.Width, text.Height));
    }

    [Fact]
    public void ThermistorResistanceAndItsRangeChecks()
    {
        var dialog = Module1.ThermistorConstructor(Host.New<CThermistorcalcDlg>());
        var b = (double*)Module1.malloc(24);
        b[0] = -2; b[1] = 3000; b[2] = 1e6;
        double x = 1 / 298.15;
        // The resistance is exp(A + B x + C x^3) with x the reciprocal of the temperature in
        // kelvin, so 25 C gives x = 1 / 298.15.
        Assert.Equal(Math.Exp(-2 + 3000 * x + 1e6 * x * x * x), Module1.ThermistorCalcResistance(dialog, 25, b), 9);

        // Each Enter checks the range: -50 is below -40; 0 to 40 spans less than 50 C; clicking
        // 1010 switches to Fahrenheit, where 0 to 40 spans less than 90 F; 600 is above 500 F; 0
        // to 212 passes and ends the dialog with 1.
        var (result, output) = Host.Modal(dialog, "text 1005 -50", "text 1006 100", "key 13", "text 1005 0", "text 1006 40",
            "key 13", "click 1010", "key 13", "text 1006 600", "key 13", "text 1006 212", "key 13");
        Assert.Equal(1, result);
        Assert.Equal("[open] CThermistorcalcDlg\n[message box] The lowest temperature is below -40.\n" +
            "[message box] The range must span at least 50 C.\n[message box] The range must span at least 90 F.\n" +
            "[message box] The highest temperature is above 500 F.\n[close] CThermistorcalcDlg 1\n", output);
        *(int*)((byte*)dialog + 152) = 1;
        // With the Fahrenheit flag at byte 152 set, 77 F converts to the same 298.15 K and gives
        // the same resistance.
        Assert.Equal(Math.Exp(-2 + 3000 * x + 1e6 * x * x * x), Module1.ThermistorCalcResistance(dialog, 77, b), 9);
    }
}
