/*
 * Tests the main dialog in-process with Host.Modal, and in a separate run for the sweep of window
 * commands. Field reads a 32-bit value at a byte offset. Action callbacks run inside the message
 * loop to set a style, send messages or fill globals before the next queued line is handled.
 * Globals a test changes, such as nofullscreenallowed, PreferenceUS, g_autoconnect and rtlast, are
 * set back at its end.
 */
using System;
using Xunit;

/// <summary>The main dialog (Module1.MainDialogAndSerial.cs and Module1.SessionsActorsAndToolDialogs.cs) used in the test process or from the start.</summary>
public unsafe class MainDialogTests
{
    static int Field(CSersimDlg* dlg, int offset) => *(int*)((byte*)dlg + offset);

    [Fact]
    public void IdleFullScreenIsLeftOnAKeyAndCanBeBarredFromTheMenu()
    {
        var dlg = Module1.SersimDlgConstructor(Host.New<CSersimDlg>(), null);
        int styleInFull = 0;
        // The style is first set to WS_OVERLAPPEDWINDOW (0x00CF0000, index GWL_STYLE -16). In full
        // screen it reads 0x000B0000: the WS_CAPTION and WS_THICKFRAME bits (0x00C40000) are gone.
        string output = Host.Modal(dlg,
            (Action)(() => Module1.SetWindowLongA(Field(dlg, 32), -16, 0x00CF0000)),
            "timer 1", "show",
            (Action)(() => styleInFull = Module1.GetWindowLongA(Field(dlg, 32), -16)),
            "key 65", "show", "command 37192", "command 37191", "show", "close").Output;

        // shown[1] is the full-screen dump, shown[2] the one after key 65 (A), and shown[3] the
        // one after commands 37192 and 37191.
        string[] shown = output.Split(new[] { "[window]" }, StringSplitOptions.None);
        Assert.DoesNotContain("  menu ", shown[1]);
        Assert.Contains("59392 toolbar \"\" enabled=1 checked=0 sel=-1 hidden", shown[1]);
        Assert.Equal(0x000B0000, styleInFull);
        Assert.Contains("  menu 37192 \"View/Allow full screen\" checked", shown[2]);
        Assert.DoesNotContain("59392 toolbar \"\" enabled=1 checked=0 sel=-1 hidden", shown[2]);
        Assert.Contains("  menu 37192 \"View/Allow full screen\"\n", shown[3]);
        // Afterwards +1100 and +1108 are 0 and nofullscreenallowed is 1, and the next line clears
        // it again.
        Assert.Equal((0, 1, 0), (Field(dlg, 1100), Module1.nofullscreenallowed, Field(dlg, 1108)));
        Module1.nofullscreenallowed = 0;
    }

    [Fact]
    public void MainDialogMenusKeysAndMessagesAct()
    {
        var dlg = Module1.SersimDlgConstructor(Host.New<CSersimDlg>(), null);
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { left = 100, top = 50, right = 250, bottom = 200 };
        Wnd window = null;
        string output = Host.Modal(dlg,
            (Action)(() => window = Module1.FindWnd(((CWnd*)dlg)->m_hWnd)),
            "command 36975", "command 37305", "key 39", "key 40", "command 36235",
            (Action)(() => Module1.SendMessageA(((CWnd*)dlg)->m_hWnd, 0x214, 8, (int)rect)),
            (Action)(() =>
            {
                // Timer 1 is killed and +1108 cleared before WM_USER+1 (0x401) is sent with 2 and
                // 5 while connected. The title then shows status 5, and +1108 is expected back at
                // 1.
                Module1.KillTimer(((CWnd*)dlg)->m_hWnd, 1);
                *(int*)((byte*)dlg + 1108) = 0;
                Module1.g_afrmult = 14.7f;
                Module1.isconnected = 1;
                Module1.SendMessageA(((CWnd*)dlg)->m_hWnd, 0x401, 2, 5);
            }),
            (Action)(() =>
            {
                // rtlast gets a zeroed sample with fields at 8, 18 and 4 set before 37307, after
                // which static 1131 is expected to show 5.
                Module1.rtlast = (MTS_DATA_STRUCT*)Module1.calloc(1, (uint)sizeof(MTS_DATA_STRUCT));
                (*(int*)((byte*)Module1.rtlast + 8), *(short*)((byte*)Module1.rtlast + 18), *(float*)((byte*)Module1.rtlast + 4)) = (1, 5, 1.5f);
            }), "command 37307",
            "show", "close").Output;
        Module1.g_afrmult = 0;
        Module1.isconnected = 0;

        Assert.Contains("[window] CSersimDlg \"Sersim - connected, status 5\"", output);
        Assert.Equal((14.7f, 1), (*(float*)((byte*)Module1.rtlog + 1956), *(int*)((byte*)dlg + 1108)));
        Assert.Contains("  menu 36974 \"Options/Metric units\"\n  menu 36975 \"Options/US units\" checked", output);
        Assert.Contains("  1131 static \"5\" enabled", output);
        Assert.Equal(1, Module1.gautoAFR);
        Assert.Equal((1, 1), (Module1.PreferenceUS, (int)Module1.g_autoconnect));
        // After the right and down arrow keys (39, 40), the window is at (1, 1).
        Assert.Equal((1, 1), (window.X, window.Y));
        // WM_SIZING with WMSZ_BOTTOMRIGHT (8) on a 150x150 rect is expected to grow it to right
        // 326 and bottom 288.
        Assert.Equal((326, 288), (rect->right, rect->bottom));
        Module1.PreferenceUS = 0;
        Module1.g_autoconnect = 0;
        Module1.gautoAFR = 0;
        Module1.rtlast = null;
    }

    [Fact]
    public void EveryWindowOpensFromItsCommand()
    {
        var input = new System.Text.StringBuilder();
        // Each ID from 37310 to 37333 is opened, dumped and closed, except 37325, which gets no
        // show or close.
        for (int id = 37310; id <= 37333; id++) input.Append("command ").Append(id).Append(id == 37325 ? "\n" : "\nshow\nclose\n");
        string output = Host.Run(input.ToString());
        // Each window lists its template's controls as its OnInitDialog left them (one window of each joined file).
        Assert.Contains("[window] CMetersetup \"\"\n  1 button \"OK\" enabled=0 checked=0 sel=-1 default\n", output);
        Assert.Contains("  1255 combo \"\" enabled=1 checked=0 sel=-1\n  1256 check", output);
        Assert.Contains("  1361 check \"\" enabled=1 checked=0 sel=-1 hidden\n", output);
        Assert.Contains("[window] CApplysmooth \"\"\n  2 button \"Cancel\" enabled=1 checked=0 sel=-1\n  1212 button \"\" enabled=1 checked=0 sel=-1 default\n", output);
        Assert.Contains("[window] CThermistorcalcDlg \"\"\n  1 button \"OK\" enabled=1 checked=0 sel=-1 default\n  1005 edit", output);
        Assert.Contains("  1501 window \"\" enabled=1 checked=0 sel=-1 hidden\n", output);
        Assert.Contains("button36212=on,checked", output);
        foreach (string name in new[] { "CMetersetup", "CMiniCalc", "CNogauges", "COverlayname", "CRTTrigger", "CPlayer",
            "CGraphPrint", "CProfManager", "CChanwizard", "CMTSWizard", "CApplysmooth", "Catmpressdlg", "CAutoselect",
            "CCalcProgress", "PrintProgress", "CSmoothing", "CSplash", "CtabDialog", "CTextNote", "CThermistorcalcDlg",
            "CSessinfo", "CAboutDlg", "XYPlot", "CChartDialg", "CColorSetDlg" })
            Assert.Contains("[open] " + name + "\n", output);
        // The output must end with the main dialog closing with 2 once the input is used up.
        Assert.EndsWith("[close] CSersimDlg 2\n", output);
    }
}
