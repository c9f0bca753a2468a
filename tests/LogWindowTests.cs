/*
 * Exercises the log window in-process, over a zeroed main dialog and hand-built session lists, and
 * also as two program runs that share a temporary log file. Host.Modal interleaves queued input
 * lines with Action callbacks that run inside the dialog's message loop. This lets the tests read
 * fields and send messages while the window is open; values seen there go into arrays that are
 * checked after DoModal returns. The remaining checks call the graph, measure and log-class
 * helpers directly on calloc'ed blocks whose fields are set by byte offset.
 */
using System;
using Xunit;

/// <summary>The log window, its graph panes, the log file and the log's channel helpers (Module1.GraphWindowsAndSmallDialogs.cs, Module1.LogWindow.cs).</summary>
public unsafe class LogWindowTests
{
    /// <summary>A list (its +4 the first session) of sessions of three channels at 0, 4000 and 8000, n samples each.</summary>
    static SESSIONREC* Sessions(int count, int n)
    {
        // The head and each session are zeroed 464-byte blocks. The head's word at +4 ends up
        // pointing at the first session.
        var list = (SESSIONREC*)Module1.calloc(1, 464);
        int* link = (int*)((byte*)list + 4);
        for (int s = 0; s < count; s++)
        {
            var session = (SESSIONREC*)Module1.calloc(1, 464);
            for (int k = 0; k < 3; k++)
            {
                var data = (short*)Module1.malloc((uint)n * 2);
                for (int i = 0; i < n; i++) data[i] = (short)(k * 4000);
                *(int*)((byte*)session + 116 + k * 4) = (int)data;
            }
            (*(int*)((byte*)session + 24), *(int*)((byte*)session + 28)) = (n, n);
            *link = (int)session;
            // link starts at the head's +4 and then moves to each new session's first word. So
            // each session's offset 0 points to the next one, and the last keeps calloc's null.
            link = (int*)session;
        }
        // A second pass stores the first session's address in word 1 (+4) of every session.
        for (int* s = (int*)*(int*)((byte*)list + 4); s != null; s = (int*)*s) s[1] = *(int*)((byte*)list + 4);
        return list;
    }

    [Fact]
    public void LogWindowPanesSizeChildrenToolbarTabsCursorsAndClosing()
    {
        Module1.thedlg = (CSersimDlg*)Module1.calloc(1, 1584);
        var dlg = Module1.LogDialgConstructor((ClogDialg*)Module1.calloc(1, 2552), null, Sessions(2, 8));
        var b = (byte*)dlg;
        var graph = (CGraphWnd*)*(int*)(b + 280);
        var rect = (tagRECT*)Module1.malloc(16);
        var child = (CWnd*)Module1.calloc(1, 84);
        var seen = new int[6];
        string output = Host.Modal(dlg, "select 1364 1", "command 1055", "key 17", (Action)(() =>
        {
            (seen[0], seen[1]) = (*(int*)(b + 212), *(int*)((byte*)graph + 92));
            // Width 300 makes +196 read 265, and width 1 makes it 5, as seen[2] and seen[3]
            // expect.
            Module1.LogDialgSetScalePaneWidth(dlg, 300);
            seen[2] = *(int*)(b + 196);
            Module1.LogDialgSetScalePaneWidth(dlg, 1);
            seen[3] = *(int*)(b + 196);
            *rect = new tagRECT { left = 10, top = 10, right = 100, bottom = 100 };
            // WM_SIZING (0x214) with WMSZ_RIGHT (2) on a 90x90 rect; afterwards the rect is
            // expected to be grown to right 370 and bottom 310.
            Module1.SendMessageA((HWND__*)*(int*)(b + 32), 0x214, 2, (int)rect);
            // A plain window is placed in the slot at +320 so its visibility can be watched across
            // minimize and restore.
            child->m_hWnd = (HWND__*)Module1.CreateWnd(0, 0, 0, "window").Handle;
            *(int*)(b + 320) = (int)child;
            // WM_SYSCOMMAND with SC_MINIMIZE (61472) is expected to hide the child, and SC_RESTORE
            // (61728) to show it again.
            Module1.SendMessageA((HWND__*)*(int*)(b + 32), 0x112, 61472, 0);
            seen[4] = Module1.FindWnd(child->m_hWnd).Visible ? 1 : 0;
            Module1.SendMessageA((HWND__*)*(int*)(b + 32), 0x112, 61728, 0);
            seen[5] = Module1.FindWnd(child->m_hWnd).Visible ? 1 : 0;
            Module1.isrecording = 1;
            Module1.LogDialgUpdateRecordButtons(dlg, 0, 0);
            // isrecording is a shared static, so it is cleared again right after the button
            // update.
            Module1.isrecording = 0;
        }), "command 37343", "show", "close").Output;
        Assert.Equal(new[] { 1, 5, 265, 5, 0, 1 }, seen);
        Assert.Equal((370, 310), (rect->right, rect->bottom));
        Assert.Equal(2, graph->curscode);
        Assert.Contains("1364 tab \"\" enabled=1 checked=0 sel=1 items=Session 1|Session 2", output);
        Assert.Contains("button1049=on button1050=on button1060=on,checked button1062=off", output);
        Assert.Contains("[close] ClogDialg 2", output);
        var posted = new System.Collections.Generic.List<object>();
        while (Module1.events.TryTake(out object item)) posted.Add(item);
        Assert.Contains((0, 0x111u, 36996u, 0), posted);
        Module1.logdialog = null;       // as the main dialog does on 36996
    }

    [Fact]
    public void RecordedSessionsAreSavedToTheLogFileOpenedInAFreshRunPastedAndZoomed()
    {
        string file = System.IO.Path.GetTempFileName();
        // The first run records twice, with waits in between. After 37336 it tries 36997 before
        // and after typing the path into 1365, so the prompt must appear and the file must pass
        // 3000 bytes.
        string output = Host.Run("command 37009\nwait 400\ncommand 37007\nwait 600\ncommand 37008\ncommand 37336\ncommand 36997\n"
            + $"text 1365 {file}\ncommand 36997\n");
        Assert.Contains("[message box] Type the log file's path first.", output);
        Assert.True(new System.IO.FileInfo(file).Length > 3000);
        // A fresh run opens the file with 36998, then saves window images after 37351, after
        // 37353, and after a drag from x 5 to 75.
        output = Host.Run($"command 37336\ntext 1365 {file}\ncommand 36998\nshow\ncommand 37352\ncommand 37351\nshow\n"
            + $"wait 300\nsave {file}1.png\ncommand 37353\nwait 300\nsave {file}2.png\nmouse down 5 100\nmouse move 75 100\nmouse up 75 100\nwait 300\nsave {file}3.png\n");
        Assert.Contains("sel=0 items=Session 1\n", output);
        Assert.Contains("sel=1 items=Session 1|Session 2\n", output);
        using var before = new System.Drawing.Bitmap(file + "1.png");
        using var after = new System.Drawing.Bitmap(file + "2.png");
        using var dragged = new System.Drawing.Bitmap(file + "3.png");
        bool relabelled = false, relabelledByDrag = false;
        // Only the strip x 0..39, y 52..71 is compared; any pixel that differs between two images
        // counts as relabelling.
        for (int x = 0; x < 40; x++) for (int y = 52; y < 72; y++) relabelled |= before.GetPixel(x, y) != after.GetPixel(x, y);
        for (int x = 0; x < 40; x++) for (int y = 52; y < 72; y++) relabelledByDrag |= after.GetPixel(x, y) != dragged.GetPixel(x, y);
        Assert.True(relabelled && relabelledByDrag);
    }

    [Fact]
    public void GraphZoomRecordLengthScrollClampHitTestsAndScaleDrag()
    {
        Module1.thedlg = (CSersimDlg*)Module1.calloc(1, 1584);
        // One session of 100000 samples per channel.
        var dlg = Module1.LogDialgConstructor((ClogDialg*)Module1.calloc(1, 2552), null, Sessions(1, 100000));
        var graph = (CGraphWnd*)*(int*)((byte*)dlg + 280);
        CGraphDraw* draw = graph->_cgscale;
        var zooms = new float[2];
        var pixel = new int[1];
        // The drag from x 10 is read at 50, where the zoom is expected to be 4, and again after
        // the release at 150, where it is expected to be 16.
        Host.Modal(dlg, "mouse down 10 100", "mouse move 50 100", (Action)(() =>
        {
            zooms[0] = draw->hscaleval;
            // WM_PAINT (0xF) redraws the surface before column 10 is scanned, and exactly 3 lime
            // pixels are expected there.
            Module1.SendMessageA(graph->m_hWnd, 0xF, 0, 0);
            var surface = Module1.FindWnd(graph->m_hWnd).Surface;
            for (int y = 0; y < surface.Height; y++) pixel[0] += surface.GetPixel(10, y).ToArgb() == System.Drawing.Color.Lime.ToArgb() ? 1 : 0;
        }), "mouse move 150 100", "mouse up 150 100", (Action)(() => zooms[1] = draw->hscaleval), "close");
        Module1.logdialog = null;
        Assert.Equal(new[] { 4f, 16f }, zooms);
        Assert.Equal(3, pixel[0]);
        Assert.Equal(0, Module1.GraphDrawZoomIn(draw));
        var session = (SESSIONREC*)*(int*)((byte*)*(int*)((byte*)dlg + 204) + 4);
        Module1.GraphDrawSetRecordLength(draw, session);
        // recordsecs is expected to be 100000 * 0.08192 = 8192 seconds, with 5120 samples per
        // record.
        Assert.Equal((5120, 100000 * 0.08192), (session->samplesinrec, session->recordsecs));
        draw->minorscalevalue = 4f;
        // With minorscalevalue 4, scrolling 0.5 with 400 and 200 returns 1 and leaves the offset
        // at 0.75, while 0.9 with 0 returns 0.
        Assert.Equal((1, 0.75f), (Module1.GraphDrawScrollChannel(draw, 0.5f, 400, 200, 0), draw->minoroffsetvalue));
        Assert.Equal(0, Module1.GraphDrawScrollChannel(draw, 0.9f, 0, 200, 0));
        var measure = (Cgraphmeasure*)Module1.calloc(1, 1108);
        (measure->incdegcnval, measure->degheightval, *(short*)((byte*)measure + 342), *(int*)((byte*)measure + 600)) = (2, 10, 30, 7);
        // With the fields set to 2, 10, 30 and 7, y 39 maps to row 7 and y 40 to no row (-1).
        Assert.Equal((7, -1), (Module1.GraphMeasureDegRowAtY(measure, 39), Module1.GraphMeasureDegRowAtY(measure, 40)));
    }

    [Fact]
    public void AfrRetagAxisBindingActiveCountAndLogPath()
    {
        var log = (CLogClass*)Module1.calloc(1, 1960);
        var chan = (CChannelclass*)Module1.calloc(1, 592);
        Module1.CopyAnsi("Lambda", (sbyte*)chan + 12, 64);
        Module1.SetRange(chan, 0f, 2f);
        *(int*)((byte*)chan + 228) = 1;
        *(int*)((byte*)log + 4 + 70 * 4) = *(int*)((byte*)log + 8) = (int)chan;
        // The channel, named Lambda with range 0..2 and 1 at +228, sits in two log slots. Setting
        // the multiplier stores 14.7 at +568 and turns +228 to 2.
        Module1.LogClassSetAfrMultiplier(log, 14.7f);
        Assert.Equal((14.7f, 2), (*(float*)((byte*)chan + 568), *(int*)((byte*)chan + 228)));
        // Both slots count, although they hold the same channel.
        Assert.Equal(2, Module1.LogClassCountActiveChannels(log));
        var axis = (OLDCHARTAXIS*)Module1.calloc(1, 32);
        (*(int*)((byte*)axis + 4), *(float*)((byte*)axis + 8), *(float*)((byte*)axis + 12), *(int*)((byte*)axis + 28)) = (2, 0.5f, 1f, 3);
        var pwd = (CHARTWDESCR*)Module1.calloc(1, 1448);
        Module1.LogClassBindChartAxis(log, axis, chan, pwd);
        // Binding sets pwd's +52 to 1, +144 to the axis's 3 and +156 to 2, the range top, and
        // copies the name to +56.
        Assert.Equal((1, 3, 2f), (*(int*)((byte*)pwd + 52), *(int*)((byte*)pwd + 144), *(float*)((byte*)pwd + 156)));
        Assert.Equal("Lambda", Module1.AnsiString((sbyte*)pwd + 56));
        Assert.NotEqual(0.0, *(double*)((byte*)pwd + 1352 + 88));
        // The path is split: the directory, without its trailing backslash, goes to 0x6a0 and the
        // file name to 0x394.
        Module1.LogClassSetFilePath(log, Host.Text("C:\\logs\\run.lw"));
        Assert.Equal(("C:\\logs", "run.lw"), (Module1.AnsiString((sbyte*)log + 0x6a0), Module1.AnsiString((sbyte*)log + 0x394)));
    }
}
