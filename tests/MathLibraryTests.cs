/*
 * Drives the main dialog, the meter, the math-library dialogs, the formula parser, the colour
 * helpers, the FFT and the append buffer. Most tests write fields at fixed byte offsets of
 * host-allocated objects and read them back. Dialog tests run a scripted modal loop through
 * Host.Run or Host.Modal and match substrings of its text dump of windows, menus, buttons and
 * close codes.
 */
using System;
using Xunit;

/// <summary>Module1.MathLibraryAndColors.cs: the main dialog's recording state and log menu, the meter, the math dialogs, formula text, colours, FFT.</summary>
public unsafe class MathLibraryTests
{
    /// <summary>
    /// Runs the dialog's constructor on host memory with a null second argument, so later offset
    /// writes land on a constructed dialog rather than on zeroed memory.
    /// </summary>
    static CSersimDlg* MainDialog() => Module1.SersimDlgConstructor(Host.New<CSersimDlg>(), null);

    [Fact]
    public void RecordingGraysMenuOneAndDisablesItsButtonsUntilItStops()
    {
        // Splitting on the "[window]" marker puts the show taken while recording in shown[1] and
        // the one taken after the stop command in shown[2].
        string[] shown = Host.Run("command 37009\nwait 400\ncommand 37007\nwait 300\nshow\ncommand 37008\nshow\n").Split(new[] { "[window]" }, StringSplitOptions.None);
        Assert.Contains("popup \"View\" grayed", shown[1]);
        Assert.Contains("button37012=off \"Print graph\" button37141=on \"Profiles\" button37191=off", shown[1]);
        Assert.DoesNotContain("grayed", shown[2]);
        Assert.Contains("button37012=on \"Print graph\" button37141=on \"Profiles\" button37191=on", shown[2]);
    }

    [Fact]
    public void LogEntryTakesTheLowestFreeIdOfTheLogsMenu()
    {
        var dlg = MainDialog();
        string output = Host.Modal(dlg, (Action)(() =>
        {
            *(int*)((byte*)dlg + 212) = 0b1011;
            // Bits 0, 1 and 3 of the mask at offset 212 are taken, so bit 2 is the lowest free
            // one: the entry gets menu id 35803 and the mask becomes 0b1111.
            Module1.SersimDlg_AddLogMenuItem(dlg, Host.Text("Log A"), 2);
        }), "show", "close").Output;
        Assert.Contains("  menu 35803 \"Logs/Log A\"", output);
        Assert.Equal(0b1111, *(int*)((byte*)dlg + 212));
    }

    [Fact]
    public void MeterTakesItsChannelsSettingsAndPrecisionAndAnswersThroughItsMap()
    {
        var channel = Host.New<CChannelclass>();
        *(int*)((byte*)channel + 192) = 3;
        *(float*)((byte*)channel + 224) = 9f;
        var meter = Module1.CmeterConstructor(Host.New<Cmeter>());
        Module1.Meter_SetChannel(meter, channel, null);
        // The channel's int at 192 and float at 224 land in the meter's block at 408, and the
        // pointer at 608 holds that block's own address.
        Assert.Equal(((int)meter + 408, 3, 9f), (*(int*)((byte*)meter + 608), *(int*)((byte*)meter + 412), *(float*)((byte*)meter + 444)));
        *(float*)((byte*)meter + 660) = 100f;
        // With 100 as the upper value at offset 660, the stored precision equals a direct
        // CalcPrecision call over 0 to 100 with flag 1.
        Module1.Meter_UpdatePrecision(meter);
        Assert.Equal(Module1.CalcPrecision(0f, 100f, 1, null), *(int*)((byte*)meter + 684));
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { right = 50, bottom = 50 };
        Module1.CWndCreate((CWnd*)meter, Host.Text("m"), rect, null, 7);
        Assert.Equal(1, Module1.SendMessageA(((CWnd*)meter)->m_hWnd, 0x14, 0, 0));
    }

    [Fact]
    public void NewMathLibraryEntryRefusesAnEmptyOrKnownNameAndKeepsANewOne()
    {
        // Boost is accepted and its dialog closes with 1. The second dialog lists Boost in its
        // combo and refuses "boost" with a message box, so the name check ignores case. On an
        // empty name it does nothing and stays open until the script closes it with 2.
        string output = Host.Modal(MainDialog(), "command 37334", "text 1208 Boost", "text 1001 a+b", "click 1",
            "command 37334", "show", "text 1208 boost", "click 1", "text 1208 ", "click 1", "close").Output;
        Assert.Contains("[close] CMathLibNewEntry 1\n", output);
        Assert.Contains("1299 combo \"\" enabled=1 checked=0 sel=0 items=|Boost", output);
        Assert.Contains("[message box] An entry of this name is already in the library.\n[close] CMathLibNewEntry 2", output);
        int entry = *(int*)(Module1.mathlibrary + 4);
        // The library holds its entry count, then a pointer to the entry; the name starts the
        // entry and the formula begins 64 bytes in.
        Assert.Equal((1, "Boost", "a+b"), (*(int*)Module1.mathlibrary, Module1.AnsiString((sbyte*)entry), Module1.AnsiString((sbyte*)(entry + 64))));
    }

    [Fact]
    public void MathTraceConfirmReadsItsTextAndEndsWith1300()
    {
        var trace = Module1.MathTraceConstructor(Host.New<CMathTrace>(), null, 1);
        Assert.Equal(1300, Host.Modal(trace, "text 1000 x", "click 1300").Result);
        Assert.Equal("x", Module1.AnsiString((sbyte*)*(int*)((byte*)trace + 148)));
    }

    [Fact]
    public void FormulaTextColoursFftAndWrappers()
    {
        sbyte* chart, qual;
        var parser = Host.New<CMathpars>();
        // The form is split at the parenthesis and the semicolon, with spaces trimmed; a bare name
        // with no parenthesis returns 1.
        Assert.Equal(0, Module1.Mathpars_SplitResultForm(parser, Host.Text("R(Chart1 ; q )"), &chart, &qual));
        Assert.Equal(("Chart1", "q"), (Module1.AnsiString(chart), Module1.AnsiString(qual)));
        Assert.Equal(1, Module1.Mathpars_SplitResultForm(parser, Host.Text("R"), &chart, &qual));
        Module1.Mathpars_SetFormula(parser, Host.Text("ab"));
        Assert.Equal("ab", Module1.AnsiString((sbyte*)*(int*)((byte*)parser + 28860)));
        Assert.Equal((1, 0), (Module1.checkifnumber(Host.Text("1.5e3")), Module1.checkifnumber(Host.Text("-2"))));
        float h, s, v;
        // 0xFF0000 as a COLORREF is pure blue, whose hue of 240 of 360 degrees is 0.667.
        Module1.RGB2HSV(0xFF0000, &h, &s, &v);
        Assert.Equal(0.667f, h, 3);
        // Hue 0.25 is 90 degrees, which gives red 127 and green 255; as a COLORREF that reads
        // 0x00FF7F.
        Assert.Equal((0x00FF7Fu, 0x7Fu), (Module1.HSV2RGB(0.25f, 1f, 1f), Module1.BlendBright(0xFF, 64)));
        var data = (double*)Module1.calloc(9, 8);
        data[1] = 1;
        // Four1 indexes from 1, so 9 doubles hold four complex values in slots 1 to 8. An impulse
        // in the first real part gives real 1 and imaginary 0 in every bin.
        Module1.SlopeFft_Four1(null, data, 4, 1);
        Assert.Equal((1d, 1d, 0d), (data[5], data[7], data[8]));
        var buffer = (Buffers.CharBuffer2048*)Module1.calloc(1, 2048);
        // An append that would run past the 2048 bytes returns 34 rather than 0.
        Assert.Equal((0, 34), (Module1.Buffer_Append(buffer, Host.Text("ab")), Module1.Buffer_Append(buffer, Host.Text(new string('x', 2047)))));
    }
}
