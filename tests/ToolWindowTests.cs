/*
 * Covers numeric and parsing helpers and the main dialog's secondary windows: COM port choice,
 * colour picker, histogram, channel wizard, small dialogs and the formula library. Tests build
 * channels and sessions in allocated memory, write fields by byte offset and open windows through
 * Host scripts. Several tests set globals such as sessionlist, gserport or g_lastvar and reset
 * them afterwards, because Module1 state outlives each test.
 */
using System.IO;
using System.Threading.Tasks;
using Xunit;

/// <summary>Issue 15: the COM chooser, colour picker, histogram, wizard pages, small dialogs, formula functions and helpers.</summary>
public unsafe class ToolWindowTests
{
    /// <summary>
    /// The helper builds a channel whose low and high limits sit as floats at bytes 156 and 160,
    /// which the precision and sort helpers read.
    /// </summary>
    static CChannelclass* Channel(float low, float high, int type, int index)
    {
        var channel = Host.New<CChannelclass>();
        *(float*)((byte*)channel + 156) = low; *(float*)((byte*)channel + 160) = high;
        (channel->fieldG_type, channel->index) = (type, index);
        return channel;
    }

    [Fact]
    public void HelpersCountDigitsReadLinesSortRescaleParseAndClaimBits()
    {
        // A channel with equal limits must still return within two seconds.
        Assert.True(Task.Run(() => Module1.DIFCalcPrecision(Channel(3, 3, 0, 0))).Wait(2000));
        // A span of 2.5 gives 3 digits, and a zero span gives 0.
        Assert.Equal((3, 0), (Module1.DIFCalcPrecision(Channel(0, 2.5f, 0, 0)), Module1.DIFCalcPrecision(Channel(3, 3, 0, 0))));
        // A 0.003 span gives 6 digits, a 1e-20 span stops at 10, and a zero span gives 0.
        Assert.Equal((6, 10, 0), (Module1.GraphDrawCalcPrecision(null, Channel(0, 0.003f, 0, 0)), Module1.GraphDrawCalcPrecision(null, Channel(0, 1e-20f, 0, 0)), Module1.GraphDrawCalcPrecision(null, Channel(1, 1, 0, 0))));
        string path = Path.GetTempFileName();
        // The first line ends with CR LF and the second with LF alone.
        File.WriteAllText(path, "ab\r\ncd\n");
        var file = Module1.fopen(Host.Text(path), Host.Text("rb"));
        var line = (sbyte*)Module1.malloc(4096);
        // readtxtline drops the line ending, so the first read gives ab; the third read, at end of
        // file, gives an empty line.
        Module1.readtxtline(file, line);
        Assert.Equal("ab", Module1.AnsiString(line));
        Module1.readtxtline(file, line);
        Module1.readtxtline(file, line);
        Assert.Equal("", Module1.AnsiString(line));
        Module1.fclose(file);
        // Three zeroed slots are made, and the last stays null.
        var pair = (CChannelclass**)Module1.calloc(3, 8);
        pair[0] = Channel(0, 1, 0xfc, 1);
        pair[1] = Channel(0, 1, 7, 2);
        // Type 0xfc sorts after type 7, and a null entry sorts after a channel.
        Assert.Equal((1, -1, 1), (Module1.channelsort(pair, pair + 1), Module1.channelsort(pair + 1, pair), Module1.channelsort(pair + 2, pair)));
        int* ints = stackalloc int[] { 4, 9 };
        // The ints compare in ascending order: 4 against 9 gives -1, and equal values give 0.
        Assert.Equal((-1, 0), (Module1.scalordcomp(ints, ints + 1), Module1.scalordcomp(ints, ints)));
        // The dpi rectangle holds the target and source for each axis: x scales by 144 / 96 = 1.5,
        // so 100 and 200 become 150 and 300, and y scales by 1 / 2, so 10 and 20 become 5 and 10.
        tagRECT src = new tagRECT { left = 100, top = 10, right = 200, bottom = 20 }, dpi = new tagRECT { left = 144, top = 1, right = 96, bottom = 2 }, dst;
        Module1.transformtodpi(&src, &dst, &dpi);
        Assert.Equal((150, 5, 300, 10), (dst.left, dst.top, dst.right, dst.bottom));
        // Returns the number at the end of the text, or -1 when there is none.
        Assert.Equal((123, -1), (Module1.getstrvalend(Host.Text("chan123")), Module1.getstrvalend(Host.Text("chan"))));
        var log = Host.New<CLogClass>();
        // Bits 0 to 2 are in use, so the lowest free bit, 8, is returned and marked, leaving 15.
        log->curlogbits = 7;
        Assert.Equal((8u, 15), (Module1.LogClassAllocLogBit(log), log->curlogbits));
    }
}

public unsafe partial class ToolWindowJobTests
{
    /// <summary>
    /// Each job test builds a fresh main dialog with no parent.
    /// </summary>
    static CSersimDlg* MainDialog() => Module1.SersimDlgConstructor(Host.New<CSersimDlg>(), null);

    [Fact]
    public void ComSelectTakesThePortFromItemDataAndConnectingOpensIt()
    {
        string port = null;
        // Opens the COM chooser, picks list row 2, ticks 1165 and presses OK, then reads the
        // chosen sensor port under its lock. Connecting starts the port thread, and the script
        // waits until endcomthread reads 0 before closing.
        var output = Host.Modal(MainDialog(), "command 37360", "select 1021 2", "check 1165 1", "click 1",
            (System.Action)(() => { lock (Module1.sensorPorts) port = Module1.sensorPorts[Module1.idComDev].Name; }),
            "command 37009", (System.Action)(() => { while (Module1.endcomthread != 0) System.Threading.Thread.Sleep(10); }), "close").Output;
        // Row 2 yields port index 2, whose sensor port is named COM3, and 1165 set autoconnect.
        Assert.Equal((2, (sbyte)1, "COM3"), (Module1.gserport, Module1.g_autoconnect, port));
        Assert.Contains("[close] CComSelect 2", output);
        // The globals are reset so later tests start from their defaults.
        Module1.g_autoconnect = 0;
        Module1.gserport = 0;
    }

    [Fact]
    public void ColourPickerDragsHueAndBrightnessUntilTheButtonIsUp()
    {
        // Pressing at x 100 gives cyan, and dragging to x 0 with the button down turns it red.
        // Moving after release changes nothing, and pressing at (250, 100) gives 7F0000.
        string output = Host.Modal(Module1.ColorSetConstructor(Host.New<CColorSetDlg>()), "mouse down 100 0", "show", "mouse move 0 0", "mouse up 0 0",
            "mouse move 150 100", "show", "mouse down 250 100", "mouse up 250 100", "show", "close").Output;
        Assert.Matches("\"00FFFF\"(.|\n)*\"FF0000\"(.|\n)*\"7F0000\"", output);
    }

    [Fact]
    public void HistogramDrawsTheChannelsCountsAsBarsAndKeepsItsMinimumSize()
    {
        // The session has 3 samples: the count is at byte 24 and the sample pointer at byte 116,
        // with values 0, 0 and 8191.
        var session = (byte*)Module1.calloc(1, 464);
        var data = (short*)Module1.calloc(3, 2);
        data[2] = 8191;
        (*(int*)(session + 24), *(int*)(session + 116)) = (3, (int)data);
        var histogram = Module1.HistogramConstructor(Host.New<Histogram>(), 0, (SESSIONREC*)session);
        var sizing = (tagRECT*)Module1.calloc(1, 16);
        string png = Path.GetTempFileName();
        Host.Modal(histogram, (System.Action)(() =>
        {
            // WM_SIZING with edge 8 on an empty rectangle pushes its corner out to the minimum
            // size; the window is then saved as an image and closed.
            Module1.SendMessageA(histogram->m_hWnd, 0x214, 8, (int)sizing);
            Module1.events.Add("save " + png);
            Module1.events.Add("close");
        }));
        Assert.Equal((histogram->minwidth, histogram->minheight), (sizing->right, sizing->bottom));
        using var shown = new System.Drawing.Bitmap(png);
        int right = shown.Width - 12, bottom = shown.Height - 12;
        // The top-left area is blue, the top-right white and the bottom-right blue, so the right
        // bar, for the single 8191 sample, is shorter than the left bar, for the two zero samples.
        Assert.Equal((0xFF0000FF, 0xFFFFFFFF, 0xFF0000FF), ((uint)shown.GetPixel(10, 10).ToArgb(), (uint)shown.GetPixel(right, 10).ToArgb(), (uint)shown.GetPixel(right, bottom).ToArgb()));
    }

    [Fact]
    public void ChannelWizardPagesSwitchCommitTheNameAndCarryTheSensorCheck()
    {
        var wizard = Module1.ChanwizardConstructor(Host.New<CChanwizard>(), null);
        // The name Boost, typed on page 1, reaches the edited channel after the page is left, and
        // clicking 1375 on page 2 sets the wizard's int at 476.
        string output = Host.Modal(wizard, "page 1", "text 1036 Boost", "page 2", "click 1375", "page 0", "page 1", "page 2", "show", "close").Output;
        // Module1.sheets maps the wizard pointer to its pages, and page 1 is the input page.
        var input = (InConfigure*)Module1.sheets[(int)wizard].Pages[1];
        // isactive is 0 because page 2 is showing at the end.
        Assert.Equal(("Boost", 1, 0), (Module1.AnsiString((sbyte*)(input->pChanEditIndex + 12)), *(int*)((byte*)wizard + 476), input->isactive));
        Assert.Contains("[window] CLM1Wizard \"\"\n    1345 static \"\" enabled=1 checked=0 sel=-1\n    1346 static \"\" enabled=1 checked=0 sel=-1\n    1375 check \"\" enabled=1 checked=1", output);
    }

    [Fact]
    public void SmallDialogsEndAsTheirCodeSaysAndLostConnectionAndSplashCloseThemselves()
    {
        // Runs several dialogs from the main menu in turn. The delayed action adds close 2.5 s
        // later, after the splash and lost-connection windows from 37370 have closed by
        // themselves, and that close ends the main dialog.
        string output = Host.Modal(MainDialog(), "command 37372", "click 1297", "click 1295", "click 1297", "command 37366", "click 1213",
            "command 37365", "key 27", "show", "timer 1", "command 37363", "text 1000 12", "key 13", "command 37325",
            (System.Action)(() => Task.Delay(2500).ContinueWith(_ => Module1.events.Add("close"))), "command 37370").Output;
        // The pattern requires CMathCollect to close with 1 right after 1297 is reported disabled,
        // CFileExistDlg to end with 1213, the download progress with 2 and CDlgAFR with 1.
        Assert.Matches("\\[disabled\\] 1297\\n\\[close\\] CMathCollect 1\\n(.|\\n)*CFileExistDlg 1213\\n(.|\\n)*\\[window\\] CDownloadProgress(.|\\n)*CDownloadProgress 2\\n(.|\\n)*CDlgAFR 1\\n\\[open\\] CSplash\\n\\[open\\] CLostConnection\\n\\[close\\] CLostConnection 2\\n\\[close\\] CSplash 0\\n\\[close\\] CSersimDlg", output);
    }

    [Fact]
    public void NewLibraryEntrysFormulaRunsOverTheLastSessionsChannelThroughTheParser()
    {
        // The last session holds three samples, 10, 20 and 30; channel rpm goes into the log's
        // first slot once the main dialog has made rtlog.
        var session = (byte*)Module1.calloc(1, 464);
        var data = (short*)Module1.calloc(3, 2);
        (data[0], data[1], data[2]) = (10, 20, 30);
        (*(int*)(session + 24), *(int*)(session + 116)) = (3, (int)data);
        Module1.sessionlist = (SESSIONREC*)session;
        var channel = Host.New<CChannelclass>();
        Module1.CopyAnsi("rpm", (sbyte*)((byte*)channel + 12), 64);
        double[] values = null;
        int skipped = 0;
        // Adds three library entries: Dist scales area(rpm) by 2^3 / (1 + 1) = 4, Zz uses the
        // unknown name zz, and Bad gives area two arguments; each failing entry leaves
        // mathvaluecount at -1.
        Host.Modal(MainDialog(), (System.Action)(() => *(int*)((byte*)Module1.rtlog + 4) = (int)channel), "command 37334", "text 1208 Dist",
            "text 1001 area(rpm) * 2 ^ 3 / (1 + 1)", "click 1", (System.Action)(() => values = new[] { Module1.mathvalues[0], Module1.mathvalues[2] }),
            "command 37334", "text 1208 Zz", "text 1001 area(rpm) > 0 ? zz : 1", "click 1", (System.Action)(() => skipped = Module1.mathvaluecount),
            "command 37334", "text 1208 Bad", "text 1001 area(rpm, 1)", "click 1", "close");
        // The globals are cleared so the session and library do not reach other tests.
        Module1.sessionlist = null;
        Module1.mathlibrary = 0;
        // The area is 0.08192 times the running sum, so sample 0 gives 10 × 0.08192 × 4 = 3.2768
        // and sample 2 gives 60 × 0.08192 × 4 = 19.6608.
        Assert.Equal((3.2768, 19.6608, -1, -1), (System.Math.Round(values[0], 6), System.Math.Round(values[1], 6), skipped, Module1.mathvaluecount));
    }

    [Fact]
    public void AreaFunctionSumsEachVariablesValuesFromItsFirst()
    {
        // The evaluator keeps a running sum for the variable named by g_lastvar: 10 gives 0.8192,
        // and adding 5 gives 15 × 0.08192 = 1.2288.
        var area = Module1.AreasimpleConstructor((areasimple*)Module1.calloc(1, 2320), 1);
        Module1.g_lastvar = Host.Text("rpm");
        double* value = stackalloc double[] { 10, 5 };
        Assert.Equal((0.8192, 1.2288), (System.Math.Round(Module1.AreasimpleEvaluate(area, 1, value), 6), System.Math.Round(Module1.AreasimpleEvaluate(area, 1, value + 1), 6)));
        Module1.g_lastvar = null;
    }
}
