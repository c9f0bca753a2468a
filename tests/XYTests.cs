/*
 * Checks the XY graph's axis choice and drawing, the plot window's menus, cursors and sizing, the
 * values window's layout, and a set of std and VTK routines called directly. Sessions are built in
 * zeroed memory by Session, and windows are made with CreateWnd and driven by SendMessageA or Host
 * scripts. The VTK part traces log ranges, colour lookup, debug flags, reference counts and
 * observers.
 */
using System;
using Xunit;

/// <summary>The XY graph, plot and values windows, and the std and VTK code compiled in (Module1.XYPlotAndVtkObjects.cs).</summary>
public unsafe class XYTests
{
    /// <summary>
    /// The session record holds the sample count at byte 24, x samples at 116 and y at 120, with
    /// each y twice its x.
    /// </summary>
    static SESSIONREC* Session(params short[] xs)
    {
        var session = (SESSIONREC*)Module1.calloc(1, 464);
        var x = (short*)Module1.malloc((uint)xs.Length * 2);
        var y = (short*)Module1.malloc((uint)xs.Length * 2);
        for (int i = 0; i < xs.Length; i++) { x[i] = xs[i]; y[i] = (short)(2 * xs[i]); }
        *(int*)((byte*)session + 116) = (int)x;
        *(int*)((byte*)session + 120) = (int)y;
        *(int*)((byte*)session + 24) = xs.Length;
        return session;
    }

    [Fact]
    public void GraphTakesTheMiddleHalfOfItsRangeAndDrawsItsSamples()
    {
        // Nine samples, 0 to 80: the x axis keeps the middle half, 20 to 60, and y, twice as
        // large, gets 40 to 120.
        var graph = Module1.XYGraphConstructor(Host.New<CXYGraphWnd>(), Session(0, 10, 20, 30, 40, 50, 60, 70, 80));
        Assert.Equal((20f, 60f, 1), (graph->XChan.axisMinValue, graph->XChan.axisMaxValue, graph->XChan.range));
        Assert.Equal((40f, 120f), (graph->YChan.axisMinValue, graph->YChan.axisMaxValue));

        // A 43 by 43 window is made, and 0xF (WM_PAINT) draws the samples.
        Wnd window = Module1.CreateWnd((int)graph, 0, 0, "window");
        (window.Width, window.Height) = (43, 43);
        graph->m_hWnd = (HWND__*)window.Handle;
        Module1.SendMessageA(graph->m_hWnd, 0xF, 0, 0);
        var surface = window.Surface;
        // Sample (40, 80) lies mid-axis and lands on the centre pixel, and the axis minimum (20,
        // 40) lands near the bottom-left, while the top-left stays white.
        Assert.Equal(System.Drawing.Color.Black.ToArgb(), surface.GetPixel(21, 21).ToArgb());
        Assert.Equal(System.Drawing.Color.Black.ToArgb(), surface.GetPixel(1, 41).ToArgb());
        Assert.Equal(System.Drawing.Color.White.ToArgb(), surface.GetPixel(1, 1).ToArgb());
        Module1.DestroyWnd(window);
    }

    [Fact]
    public void PlotMenusToolTipsCurvesCursorsSizeAndReverseRun()
    {
        // The log dialog holds three cursor handles, 11, 12 and 13, from which the plot takes its
        // cursor.
        var log = (ClogDialg*)Module1.calloc(1, 2552);
        log->m_hEditBookmarkCurImage = (HICON__*)11;
        log->m_hUpDataAnsImg = (HICON__*)12;
        log->m_hUpDataBroImg = (HICON__*)13;
        var plot = Module1.XYPlotConstructor(Host.New<XYPlot>(), log, Session(1, 2, 3));
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { left = 10, right = 60, top = 0, bottom = 120 };
        int[] cursors = new int[3];
        // Turns on unbroken lines, two curves and cursor mode 4, then presses Ctrl before and
        // after the reverse-run flags are set; WM_SIZING with edge 2 on a 50 by 120 rectangle
        // comes between the presses.
        string output = Host.Modal(plot, "command 37203", "command 37212", "command 37219",
            (Action)(() => cursors[0] = Module1.currentCursor), "key 17",
            (Action)(() =>
            {
                plot->m_NodeDataBack = 1;
                plot->m_bReverseRunFlag = 1;
                Module1.SendMessageA(plot->m_hWnd, 0x214, 2, (int)rect);
            }),
            "key 17", (Action)(() => cursors[1] = Module1.currentCursor), "show", "command 37206", "command 37224", "show", "close").Output;

        string[] shown = output.Split(new[] { "[window]" }, StringSplitOptions.None);
        Assert.Contains("  menu 37212 \"Curves/Count/2 curves\" checked", shown[1]);
        Assert.Contains("  menu 37219 \"Curves/Cursor/Mode 4\" checked", shown[1]);
        Assert.Contains("  menu 37203 \"Mode/Unbroken lines\" checked\n  menu 37204 \"Mode/Normal\"\n  menu 37205 \"Mode/Scale\" grayed", shown[1]);
        Assert.Contains("  menu 37207 \"Mode/Reverse run\" checked\n", shown[1]);
        Assert.Contains("button1115=on \"First node\"", shown[1]);
        Assert.Contains("1501 window \"\" enabled=1 checked=0 sel=-1 hidden", shown[1]);
        // After 37206 and 37224, Forward run is checked and 1501 is no longer hidden.
        Assert.Contains("  menu 37206 \"Mode/Forward run\" checked\n", shown[2]);
        Assert.DoesNotContain("1501 window \"\" enabled=1 checked=0 sel=-1 hidden", shown[2]);
        // Cursor mode 4 gives handle 13, and once the reverse-run flags are set, Ctrl switches it
        // to 12.
        Assert.Equal((13, 12), (cursors[0], cursors[1]));
        // The rectangle grows from 50 by 120 to 100 by 160.
        Assert.Equal((110, 160), (rect->right, rect->bottom));
        Assert.Equal(2, Module1.XYPlotGetCurveCount(plot));
    }

    [Fact]
    public void SavingThePlotShowsTheGraphsMarks()
    {
        // Three samples, 0, 40 and 80, with a zeroed log dialog.
        var plot = Module1.XYPlotConstructor(Host.New<XYPlot>(), (ClogDialg*)Module1.calloc(1, 2552), Session(0, 40, 80));
        string file = System.IO.Path.GetTempFileName();
        Host.Modal(plot, "save " + file, "close");
        using var image = new System.Drawing.Bitmap(file);
        int black = 0;
        for (int y = 0; y < image.Height; y++)
            for (int x = 0; x < image.Width; x++)
                if (image.GetPixel(x, y).ToArgb() == System.Drawing.Color.Black.ToArgb()) black++;
        Assert.Equal(3 * 9, black);            // a 3 by 3 mark for each sample
    }

    [Fact]
    public void ValuesWindowKeepsItsClientRectangleAndLineCount()
    {
        var text = Module1.XYTextConstructor(Host.New<CXYTextWnd>());
        Wnd window = Module1.CreateWnd((int)text, 0, 0, "window");
        (window.Width, window.Height) = (200, 100);
        text->m_hWnd = (HWND__*)window.Handle;
        // WM_SIZE with 200 by 100 stores the client size at bytes 124 and 128 and a line count of
        // 7 at 132.
        Module1.SendMessageA(text->m_hWnd, 5, 0, 100 << 16 | 200);
        Assert.Equal((200, 100, 7), (*(int*)((byte*)text + 124), *(int*)((byte*)text + 128), *(int*)((byte*)text + 132)));
    }

    [Fact]
    public void StdStringStringbufAndListCode()
    {
        var s = Host.New<std.fy>();
        // A 15-byte buffer size keeps text inline: 8 characters stay there, while 26 move to
        // dynBuf with capacity 31, which is 26 | 15.
        s->bufSize = 15;
        Module1.StringConstructor(s, Host.Text("a longer text than fifteen"), 8);
        Assert.Equal(("a longer", 8u, 15u), (Module1.AnsiString((sbyte*)s), s->dynSize, s->bufSize));
        Module1.StringConstructor(s, Host.Text("a longer text than fifteen"), 26);
        Assert.Equal(("a longer text than fifteen", 31u), (Module1.AnsiString((sbyte*)s->dynBuf), s->bufSize));

        var buf = (std.basic_stringbuf*)Module1.calloc(1, 68);
        // Open modes map to state bits: 3 gives 0, 6 gives 0x14, and 0 has both bits 1 and 2 set.
        Assert.Equal((0, 0x14, 6), (Module1.StringBufGetState(buf, 3), Module1.StringBufGetState(buf, 6), Module1.StringBufGetState(buf, 0) & 6));
        // Initialising with hello and mode 0x10 copies the 5 bytes, ends the read area at 5 and
        // puts the write position at the end; bit 0 of the int at 64 is set along with the buffer,
        // and Tidy clears it.
        Module1.StringBufInit(buf, Host.Text("hello"), 5, 0x10);
        sbyte* data = Module1.eback((std.basic_streambuf*)buf);
        Assert.Equal(("hello", 5, 5, 1), (new string(data, 0, 5), (int)(Module1.egptr((std.basic_streambuf*)buf) - data), (int)(Module1.pptr((std.basic_streambuf*)buf) - data), *(int*)((byte*)buf + 64) & 1));
        Module1.StringBufTidy(buf);
        Assert.True(Module1.eback((std.basic_streambuf*)buf) == null && Module1.pptr((std.basic_streambuf*)buf) == null);
        Assert.Equal(0, *(int*)((byte*)buf + 64) & 1);
        // Mode 6 makes no buffer.
        Module1.StringBufInit(buf, Host.Text("x"), 1, 6);
        Assert.True(Module1.eback((std.basic_streambuf*)buf) == null);

        // A circular list of one node: head and node point at each other. The holder keeps head at
        // byte 80 and size 1 at byte 84, and the destructor zeroes both.
        var holder = (std.mv*)Module1.calloc(1, 88);
        var head = (int*)Module1.calloc(1, 12);
        var node = (int*)Module1.calloc(1, 12);
        head[0] = head[1] = (int)node;
        node[0] = node[1] = (int)head;
        *(int*)((byte*)holder + 80) = (int)head;
        *(int*)((byte*)holder + 84) = 1;
        Module1.ListHolderDestructor(holder);
        Assert.Equal((0, 0), (*(int*)((byte*)holder + 80), *(int*)((byte*)holder + 84)));

        void* block = Module1.VtkObjectBaseOperatorNew(16);
        Module1.VtkObjectBaseOperatorDelete(block);
        Module1.delete(block, null);
        // The global warning flag keeps the value it is given.
        Module1.VtkObjectSetGlobalWarningDisplay(7);
        Assert.Equal(7, Module1.VtkObjectGetGlobalWarningDisplay());
    }

    /// <summary>
    /// Counts Execute calls and keeps the last event id; the count is reset before the invoke.
    /// </summary>
    static int executed;
    static uint executedEvent;

    static void Execute(vtkCommand* cmd, vtkObject* caller, uint e, void* data)
    {
        executed++;
        executedEvent = e;
    }

    [Fact]
    public void VtkLookupRangesObjectsAndObservers()
    {
        // The range 0 to 100 gives the log range -4 to 2. For the range 1 to 1000 with log range 0
        // to 3, -5 clamps to 0 and 100 maps to 2.
        var range = (double*)Module1.malloc(16);
        var log = (double*)Module1.malloc(16);
        range[0] = 0; range[1] = 100;
        Module1.vtkLookupTableLogRange(range, log);
        Assert.Equal((-4.0, 2.0), (log[0], log[1]));
        range[0] = 1; range[1] = 1000; log[0] = 0; log[1] = 3;
        Assert.Equal((0.0, 2.0), (Module1.vtkApplyLogScale(-5, range, log), Module1.vtkApplyLogScale(100, range, log)));
        // The negative range -100 to -1 gives the log range 2 to 0, and a positive 5 maps to 0.
        range[0] = -100; range[1] = -1;
        Module1.vtkLookupTableLogRange(range, log);
        Assert.Equal((2.0, 0.0, 0.0), (log[0], log[1], Module1.vtkApplyLogScale(5, range, log)));

        // The index is (value + shift) × scale, clamped to 0..255, with 4 bytes per entry: 5 × 10
        // = 50 gives byte 200, 100 × 10 clamps to 255 (byte 1020), -3 clamps to 0, and (7 + 1) × 2
        // = 16 gives byte 64; NaN returns the NaN colour.
        var table = (byte*)Module1.malloc(1024);
        byte* nan = (byte*)Module1.malloc(4);
        Assert.True(Module1.vtkLinearLookup(5.0, table, 255, 0, 10, nan) == table + 200);
        Assert.True(Module1.vtkLinearLookup(100f, table, 255, 0, 10, nan) == table + 1020);
        Assert.True(Module1.vtkLinearLookup(double.NaN, table, 255, 0, 10, nan) == nan);
        Assert.True(Module1.vtkLinearLookup(-3, table, 255, 0, 1, null) == table && Module1.vtkLinearLookup(7, table, 255, 1, 2, null) == table + 64);

        // A new table starts with 256 colours and tuples, a range up to 1, hue up to 0.66667,
        // saturation up to 1 and 4 components per entry.
        var lut = (vtkLookupTable*)Module1.VtkLookupTableNewInstanceInternal(null);
        Assert.Equal((256, 256, 1.0, 0.66667), (Module1.VtkLookupTableGetNumberOfColors(lut), Module1.VtkLookupTableCountTableTuples(lut), Module1.VtkLookupTableGetTableRange(lut)[1], Module1.VtkLookupTableGetHueRange(lut)[1]));
        double lo, hi;
        Module1.VtkLookupTableGetSaturationRange(lut, &lo, &hi);
        Assert.Equal((1.0, 4), (hi, Module1.VtkAbstractArrayGetNumberOfComponents((vtkAbstractArray*)Module1.VtkLookupTableGetTable(lut))));

        // Debug toggles on and off; the int at byte 4 is the reference count, which
        // RegisterInternal raises to 2 before it is set back to 1.
        var o = (vtkObject*)Module1.VtkObjectNewInstanceInternal(null);
        uint created = Module1.VtkObjectGetMTime(o);
        Module1.VtkObjectDebugOn(o);
        Assert.Equal(1, Module1.VtkObjectGetDebug(o));
        Module1.VtkObjectSetDebug(o, 0);
        Assert.Equal((0, 1), (Module1.VtkObjectGetDebug(o), *(int*)((byte*)o + 4)));
        Module1.VtkObjectBaseRegisterInternal((vtkObjectBase*)o, null, 1);
        Assert.Equal(2, *(int*)((byte*)o + 4));
        Module1.VtkObjectBaseSetReferenceCount((vtkObjectBase*)o, 1);
        Assert.True(created > 0);

        // Both commands run Execute through the code handle at byte 8; the int at byte 4 counts
        // the command's references and reads 1 while it observes.
        var first = (vtkCommand*)Module1.calloc(1, 16);
        var second = (vtkCommand*)Module1.calloc(1, 16);
        *(int*)((byte*)first + 8) = *(int*)((byte*)second + 8) = Module1.CodeHandle((delegate*<vtkCommand*, vtkObject*, uint, void*, void>)&Execute);
        // first watches event 3 (StartEvent) and second watches event 1 (AnyEvent), so HasObserver
        // is true even for 7, and invoking StartEvent runs both with id 3.
        uint tag = Module1.VtkObjectAddObserver(o, 3, first, 0);
        Module1.VtkObjectAddObserver(o, 1, second, 0);
        Assert.Equal((1, 1, 1), (Module1.VtkObjectHasObserver(o, 3), Module1.VtkObjectHasObserver(o, 7), *(int*)((byte*)first + 4)));
        executed = 0;
        Module1.VtkObjectInvokeEvent(o, Host.Text("StartEvent"), null);
        Assert.Equal((2, 3u), (executed, executedEvent));
        // Removing by tag, and by event and command, drops both observers and releases first's
        // reference.
        Module1.VtkObjectRemoveObserver(o, tag);
        Module1.VtkObjectRemoveObservers(o, 1, second);
        Assert.Equal((0, 0), (Module1.VtkObjectHasObserver(o, 3), *(int*)((byte*)first + 4)));
        // An observer can also be removed by its command, and RemoveAllObservers clears the rest.
        Module1.VtkObjectAddObserver(o, 5, first, 0);
        Module1.VtkObjectRemoveObserver(o, first);
        Module1.VtkObjectAddObserver(o, 5, second, 0);
        Module1.VtkObjectRemoveAllObservers(o);
        Assert.Equal(0, Module1.VtkObjectHasObserver(o, 5));
    }
}
