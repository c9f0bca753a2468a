/*
 * Tests the colour bar, the chart dialog and its parts through the host's window, menu and drawing
 * emulation. Structures come from Host.New or calloc and many fields are set or read at byte
 * offsets. Window messages go through SendMessageA with Win32 message numbers, and the dialog test
 * replays commands, closes and inline actions through Host.Modal. The second class checks
 * parameter channels, axis import, the camera, the 3-D window's flags, variable clones and small
 * wrapper helpers.
 */
using System;
using Xunit;

/// <summary>The colour bar, the chart dialog, the 3-D chart window, camera presets and clones (Module1.ChartDialog.cs).</summary>
public unsafe class ChartWindowTests
{
    /// <summary>
    /// The sum argument goes into the mean field; the colour checks show the bar dividing it by
    /// nvalid, so 20 over 4 colours like 5.
    /// </summary>
    static CHARTENTRY* Cell(float vmin, float vmax, float y2, float sum, int n)
    {
        var cell = (CHARTENTRY*)Module1.calloc(1, 20);
        (cell->vmin, cell->vmax, cell->y2, cell->mean, cell->nvalid) = (vmin, vmax, y2, sum, n);
        return cell;
    }

    [Fact]
    public void ColourBarMapsValuesPixelsAndCellsAndFollowsADrag()
    {
        var bar = Module1.ChartBarConstructor(Host.New<CChartcbarWnd>());
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { right = 20, bottom = 100 };
        bar->barmax = 10;
        // The results fit a linear scale from barmin 0 to 10 over the 100-pixel height: 2.5 is a
        // quarter up, pixel 75, and pixel 66 is 34 pixels up, 3.4; pixel -50 above the bar reads
        // as barmax.
        Assert.Equal((75, 3.4f), (Module1.ChartBarValueToY(bar, rect, 2.5f), Module1.ChartBarYToValue(bar, rect, 66)));
        Assert.Equal(10f, Module1.ChartBarYToValue(bar, rect, -50));
        bar->barmode = 2; bar->barmin = 1; bar->barmax = 1000;
        // Mode 2 fits a log scale: 10 is a third of the way from 1 to 1000, 33.3 pixels up, giving
        // 66 after truncation; pixel 66 maps back to 10 to the power 1.02, about 10.47.
        Assert.Equal(66, Module1.ChartBarValueToY(bar, rect, 10));
        Assert.Equal(10.47f, Module1.ChartBarYToValue(bar, rect, 66), 2);

        bar->barmode = 0; bar->barmin = 0; bar->barmax = 10;
        // A cell with no valid values is white; the bar's ends are 0x0000FF and 0xFF0000, packed
        // with red in the low byte as the pixel check below reads them.
        Assert.Equal((0xFFFFFFu, 0x0000FFu, 0xFF0000u), (Module1.ChartBarGetColor(bar, 0, 0, Cell(0, 0, 0, 0, 0)), Module1.ChartBarGetColor(bar, 0f), Module1.ChartBarGetColor(bar, 10f)));
        Assert.Equal(Module1.ChartBarGetColor(bar, 5f), Module1.ChartBarGetColor(bar, 0, 0, Cell(1, 9, 0, 20, 4)));
        bar->barmode = 1;
        // In mode 1 a single-value cell is white, while the cell with y2 18 over three values
        // colours like 3.
        Assert.Equal((0xFFFFFFu, Module1.ChartBarGetColor(bar, 3f)), (Module1.ChartBarGetColor(bar, 0, 0, Cell(1, 9, 0, 20, 1)), Module1.ChartBarGetColor(bar, 0, 0, Cell(1, 9, 18, 20, 3))));
        bar->barmode = 4;
        // Mode 4 colours this cell like its vmax, 9.
        Assert.Equal(Module1.ChartBarGetColor(bar, 9f), Module1.ChartBarGetColor(bar, 0, 0, Cell(1, 9, 0, 20, 3)));
        bar->barmode = -1;
        Assert.Equal(0xFFFFFFu, Module1.ChartBarGetColor(bar, 0, 0, Cell(1, 9, 0, 20, 3)));
        Assert.True(Module1.ChartBarGetLookupTable(bar) == null);

        bar->barmode = 0;
        // The window is sized 20 by 100 like rect, so the drag and paint use the same scale as the
        // calls above.
        Wnd window = Module1.CreateWnd((int)bar, 0, 0, "window");
        (window.Width, window.Height) = (20, 100);
        bar->m_hWnd = (HWND__*)window.Handle;
        // These are the Win32 left press, move and release messages with y in lParam's high word;
        // press at 10, moves to 20 and 90, release at 90 and a later move at 95 end with barmax 8,
        // barmin 0.8 and ContRcvr 0.
        Module1.SendMessageA(bar->m_hWnd, 0x201, 1, 10 << 16);
        Module1.SendMessageA(bar->m_hWnd, 0x200, 1, 20 << 16);
        Module1.SendMessageA(bar->m_hWnd, 0x200, 1, 90 << 16);
        Module1.SendMessageA(bar->m_hWnd, 0x202, 0, 90 << 16);
        Module1.SendMessageA(bar->m_hWnd, 0x200, 1, 95 << 16);
        Assert.Equal((8f, 0.8f, 0), (bar->barmax, bar->barmin, bar->ContRcvr));
        Module1.SendMessageA(bar->m_hWnd, 0xF, 0, 0);
        // y 0.5 is the middle of the top pixel row, whose colour the painted surface must hold at
        // (5, 0).
        uint top = Module1.ChartBarGetColor(bar, Module1.ChartBarYToValue(bar, rect, 0.5f));
        var pixel = window.Surface.GetPixel(5, 0);
        Assert.Equal(top, (uint)(pixel.B << 16 | pixel.G << 8 | pixel.R));
        Module1.DestroyWnd(window);
    }

    static ChanChart* Chart()
    {
        var chart = (ChanChart*)Module1.calloc(1, (uint)sizeof(ChanChart));
        var channel = Host.New<CChannelclass>();
        *(float*)((byte*)channel + 160) = 50;
        Module1.gen_axis(chart, channel, (CHARTAXIS*)((byte*)chart + 4));
        Module1.gen_axis(chart, channel, (CHARTAXIS*)((byte*)chart + 612));
        Module1.MakeRuled(chart);
        return chart;
    }

    [Fact]
    public void ChartDialogMirrorsViewColourAndGridsAndKeepsItsSize()
    {
        var dialog = Module1.ChartDialgConstructor(Host.New<CChartDialg>(), Chart(), 0);
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { left = 0, right = 100, top = 0, bottom = 100 };
        // Host.Modal runs the steps in order, show printing the dialog state and command sending a
        // command id; the Action runs in the modal loop and its second message is a Win32 sizing
        // request from the bottom-right corner on the 100 by 100 rect.
        string output = Host.Modal(dialog, "show", "command 36213", "command 36215", "command 37735",
            (Action)(() =>
            {
                Module1.SendMessageA(dialog->m_hWnd, 0x406, 0, 0);
                Module1.SendMessageA(dialog->m_hWnd, 0x214, 8, (int)rect);
            }), "show", "command 36212", "command 36217", "command 37735", "show",
            "command 36693", "close", "command 36218", "close", "command 36221", "close", "close").Output;

        string[] shown = output.Split(new[] { "[window]" }, StringSplitOptions.None);
        Assert.Contains("  popup \"Table\" grayed\n", shown[1]);
        Assert.Contains("button36212=on,checked button36213=on button36214=on button36217=on,checked button36693=on", shown[1]);
        Assert.Contains("  popup \"Grid\" grayed\n", shown[2]);
        Assert.Contains("  popup \"Camera\" grayed\n", shown[2]);
        Assert.Contains("  menu 37735 \"Grid/Show grids\" checked", shown[2]);
        Assert.Contains("  menu 36693 \"Table/Block info\" grayed", shown[2]);
        Assert.Contains("button36212=on button36213=on,checked button36214=on,checked button36217=on button36693=off", shown[2]);
        // 36212, 36217 and a second 37735 restore the first state except that the Grid popup is no
        // longer grayed.
        Assert.Contains("  popup \"Table\" grayed\n", shown[3]);
        Assert.DoesNotContain("popup \"Grid\" grayed", shown[3]);
        Assert.Contains("button36212=on,checked button36213=on button36214=on button36217=on,checked button36693=on", shown[3]);
        // 37735 toggled twice leaves showgrids 0; switchpane ends 0 and the bar's mode -1.
        Assert.Equal((1, 0, 1, -1), (dialog->dlgBlock.ChartDialdlgparamBlock, dialog->showgrids, dialog->chartnodes0->switchpane ^ 1, dialog->chartnodes0barSctrl->barmode));
        // The 100 by 100 sizing rect comes back widened to 380 by 210.
        Assert.Equal((380, 210), (rect->right, rect->bottom));
        // Commands 36693, 36218 and 36221 open the info, setting and measure dialogs in turn, each
        // closed with code 2 before the next opens.
        Assert.Contains("[open] CChartInfo\n[close] CChartInfo 2\n[open] CChartsetting\n[close] CChartsetting 2\n[open] CChartmeasure\n", output);
    }
}

/// <summary>The chart's parameters and axes, the camera, the 3-D chart window, clones and the small wrappers (Module1.ChartDialog.cs).</summary>
public unsafe class ChartPartsTests
{
    [Fact]
    public void ParametersNeedTheirChannelsAndAxesAreImportedIntoEveryChart()
    {
        var log = Host.New<CLogClass>();
        var channel = Host.New<CChannelclass>();
        Module1.CopyAnsi("RPM", (sbyte*)((byte*)channel + 12), 64);
        *(int*)((byte*)log + 4) = (int)channel;
        var source = (ChanChart*)Module1.calloc(1, (uint)sizeof(ChanChart));
        foreach (float v in new float[] { 5, 10 }) Module1.AddValue(source, v, 0);
        Module1.AddValue(source, 3, 1);
        var target = (ChanChart*)Module1.calloc(1, (uint)sizeof(ChanChart));
        var slot = (ChanChart*)Module1.calloc(1, (uint)sizeof(ChanChart));
        var dialog = Module1.ChartDialgConstructor(Host.New<CChartDialg>(), target, (int)log);
        dialog->chartnodes0->chart = source;
        *(int*)((byte*)dialog + 500 + 4 * 7) = (int)slot;
        foreach (int offset in new[] { 8, 616 }) Module1.CopyAnsi("rpm", (sbyte*)((byte*)target + offset), 64);
        Module1.CopyAnsi("AFR", (sbyte*)((byte*)target + 1220), 64);
        // The axis names rpm and the name at 1220 match channel RPM regardless of case; AFR has no
        // channel, so the check fails until it becomes Rpm.
        Assert.Equal(0, Module1.ChartDialgHasChannels(dialog));
        Module1.CopyAnsi("Rpm", (sbyte*)((byte*)target + 1220), 64);
        Assert.Equal(1, Module1.ChartDialgHasChannels(dialog));

        var values = (float*)Module1.malloc(1024);
        int xnum, ynum;
        // x values go in the first 128 floats of the buffer and y values after them; the axes of
        // the chart on chartnodes0, 5 and 10 by 3, land in both target and slot.
        Assert.Equal(1, Module1.ChartDialgImportAxes(dialog, values, values + 128, &xnum, &ynum));
        Assert.Equal((2, 1, 2, 1), (target->ncols, *(int*)((byte*)target + 704), slot->ncols, *(int*)((byte*)slot + 704)));
        Assert.Equal((5f, 10f, 3f), (((float*)((byte*)slot + 100))[0], ((float*)((byte*)slot + 100))[1], ((float*)((byte*)slot + 708))[0]));
        dialog->chartnodes0->chart = null;
        // Without a chart on chartnodes0 the import returns 0.
        Assert.Equal(0, Module1.ChartDialgImportAxes(dialog, values, values + 128, &xnum, &ynum));
    }

    [Fact]
    public void CameraPresetReachesTheViewerAndTheChartWindowKeepsItsView()
    {
        var preset = (CAMERASETTNG*)Module1.calloc(1, 96);
        Module1.SetDefaultCamera(preset);
        Assert.Equal((0.274, 13.72, 30.0, 0.158107), (preset->viewPlaneT, preset->viewPlaneB, preset->SS, preset->wcenter.Z));

        var chart = (ChanChart*)Module1.calloc(1, (uint)sizeof(ChanChart));
        foreach (float v in new float[] { 1, 2, 3 }) Module1.AddValue(chart, v, 0);
        foreach (float v in new float[] { 1, 2 }) Module1.AddValue(chart, v, 1);
        Module1.MakeRuled(chart);
        var dialog = Module1.ChartDialgConstructor(Host.New<CChartDialg>(), chart, 0);
        CChartWnd* view = dialog->chartnodes0;
        view->voxObj->Position[0] = 9;
        ((CAMERASETTNG*)((byte*)dialog + 608))->SS = 5;
        // Resetting replaces the dialog's preset at 608, where SS was 5, with the defaults and
        // moves the viewer, so Position[0] no longer holds 9.
        Module1.ChartDialgOnResetCamera(dialog);
        Assert.Equal((30.0, 2.829729, 0.158107, 0.274, 0.45), (((CAMERASETTNG*)((byte*)dialog + 608))->SS, view->voxObj->Position[0],
            view->voxObj->FocalPoint[2], view->voxObj->ClippingRange[0], view->voxObj->Setting[2]));

        CsurfActor* surface = view->mysurface;
        // The 3 by 2 chart gives 6 in VVCnt and its dimensions at 360 and 364 of the surface.
        Assert.Equal((6, 3, 2), (view->VVCnt, *(int*)((byte*)surface + 360), *(int*)((byte*)surface + 364)));
        Module1.ChartWndSetViewType(view, 1);
        Assert.Equal((1, 1, -1), (view->ndefFlag, *(int*)((byte*)surface + 428), *(int*)((byte*)surface + 432)));
        Module1.ChartWndSetOverlay(view, 3);
        // Choosing overlay 3 sets the overlay flag and index and clears the value at 428 that view
        // type 1 had set.
        Assert.Equal((1, 3, 0), (view->charte.Chartentryoverlay, view->ovlidx, *(int*)((byte*)surface + 428)));
        Module1.ChartWndSetSurfaceVisible(view, 0);
        Module1.ChartWndSetGridVisible(view, 0);
        Assert.Equal((0, 0, 0, 0), (view->visiblesurf, view->visiblegrid, *(int*)((byte*)surface + 492), *(int*)((byte*)surface + 496)));
        view->messagesEnabled = 0;
        Assert.Equal(0, Module1.ChartWndOnUpdateMessage(view, 1, 0));
        view->messagesEnabled = 1;
        view->axismode = 4;
        view->ndefFlag = 0;
        // With messages enabled and ndefFlag 0 the update pushes axismode 4 into the surface at
        // 432 and leaves messagesEnabled at 1.
        Module1.ChartWndOnUpdateMessage(view, 1, 0);
        Assert.Equal((1, 4), (view->messagesEnabled, *(int*)((byte*)surface + 432)));
        Assert.Equal(1, Module1.ChartWndHasRowSelection(view));
        view->startnrow = view->lastrow;
        Assert.Equal(0, Module1.ChartWndHasRowSelection(view));
        Module1.ChartWndOnDestroy(view);
        Assert.True(view->mysurface == null && view->VVCnt == 0);
    }

    [Fact]
    public void VariablesCloneWithTheirNamesAndCounts()
    {
        var chartVar = (ChartVariable*)Module1.calloc(1, 276);
        Module1.ChartVariableConstructor(chartVar, Host.Text("boost"), 2, 3, 4);
        var chartClone = (ChartVariable*)Module1.ChartVariableSpawn(chartVar);
        Assert.Equal(("boost", 2, 3, 4), (Module1.AnsiString((sbyte*)chartClone + 4), chartClone->v232.nblocks, chartClone->v232.ninternalVariables, chartClone->v232.nvariable2));

        var trace = (TraceVariable*)Module1.calloc(1, 68);
        // A name longer than fifteen characters is read from the dynBuf of the string at offset 16
        // of the clone.
        Module1.TraceVariableConstructor(trace, Host.Text("a trace name over fifteen"), 1, 0, 7);
        var traceClone = (TraceVariable*)Module1.TraceVariableSpawn(trace);
        var name = (std.fy*)((byte*)traceClone + 16);
        Assert.Equal(("a trace name over fifteen", 7), (Module1.AnsiString((sbyte*)name->dynBuf), traceClone->v216.v216v212.nvariable2));

        var part = (PartialResult*)Module1.calloc(1, 264);
        Module1.PartialResultConstructor(part, Host.Text("p1"), 9);
        var partClone = (PartialResult*)Module1.PartialResultSpawn(part);
        Assert.Equal(("p1", 9), (Module1.AnsiString((sbyte*)partClone + 4), partClone->v228.nvariable2));
        Assert.Equal((false, 0), (Module1.jle(null), Module1.jlh(null)));

        var o = Module1.VtkObjectBaseNew();
        Assert.Equal((0, 1), (*(int*)o, *(int*)((byte*)o + 4)));
    }

    [Fact]
    public void WrappersAndPureHelpers()
    {
        var menu = Host.New<CMenu>();
        menu->m_hMenu = Module1.CreatePopupMenu();
        Module1.AppendMenu(menu, 0, 100, Host.Text("One"));
        Module1.AppendMenu(menu, 0, 101, Host.Text("Two"));
        // Flag 8 checks item 101 and flag 1 grays item 100; GetMenuState returns those flags.
        Module1.CheckMenuItem(menu, 101, 8);
        Module1.EnableMenuItem(menu, 100, 1);
        var text = (sbyte*)Module1.malloc(16);
        // 0x400 looks up by position, so index 1 is the second item, Two, and the call returns its
        // length 3.
        Assert.Equal((3, "Two", 8u, 1u), (Module1.GetMenuString(menu, 1, text, 16, 0x400), Module1.AnsiString(text), Module1.GetMenuState(menu->m_hMenu, 101, 0), Module1.GetMenuState(menu->m_hMenu, 100, 0)));

        Wnd comboWindow = Module1.CreateWnd(0, 0, 0, "control");
        var combo = Host.New<CComboBox>();
        combo->m_hWnd = (HWND__*)comboWindow.Handle;
        Module1.ComboAddString(combo, Host.Text("COM1"));
        Module1.ComboAddString(combo, Host.Text("COM2"));
        Module1.ComboSetItemData(combo, 1, 2);
        Module1.ComboSetCurSel(combo, 1);
        Assert.Equal((1, 2), (comboWindow.Sel, comboWindow.Items[1].Data));

        Wnd toolbarWindow = Module1.CreateWnd(0, 0, 0, "toolbar");
        var toolbar = (CToolBar*)Module1.calloc(1, 84);
        *(int*)((byte*)toolbar + 32) = toolbarWindow.Handle;
        Module1.EnableButton(Module1.GetToolBarCtrl(toolbar), 5, 0);
        Module1.CheckButton(Module1.GetToolBarCtrl(toolbar), 6, 1);
        Assert.Equal(((false, false), (true, true)), (toolbarWindow.Buttons[5], toolbarWindow.Buttons[6]));

        var printer = Host.New<CDC>();
        Assert.Equal(1, Module1.CreateDC(printer, null, null, null, null));
        // Indices 8, 10 and 88 are the Win32 horizontal and vertical resolution and logical pixels
        // per inch, so the null printer gives a 794 by 1123 page at 96.
        Assert.Equal((794, 1123, 96), (Module1.GetDeviceCaps(printer, 8), Module1.GetDeviceCaps(printer, 10), Module1.GetDeviceCaps(printer, 88)));
        Module1.StartPage(printer);
        Module1.TextOut(printer, 10, 10, Host.Text("Chart"), 5);
        var frame = (tagRECT*)Module1.malloc(16);
        *frame = new tagRECT { left = 100, top = 100, right = 200, bottom = 150 };
        var brush = Host.New<CBrush>();
        brush->m_hObject = Module1.CreateSolidBrush(0xFF);
        Module1.FrameRect(printer, frame, brush);
        // EndPage appends the finished page, so the count taken beforehand indexes it.
        int pages = Module1.printedPages.Count;
        Module1.EndPage(printer);
        var page = Module1.printedPages[pages];
        // The brush is 0xFF, red with red in the low byte; (150, 100) is on the frame's top edge
        // and (150, 125) inside it, left white.
        Assert.Equal((System.Drawing.Color.Red.ToArgb(), System.Drawing.Color.White.ToArgb()), (page.GetPixel(150, 100).ToArgb(), page.GetPixel(150, 125).ToArgb()));
        var r = (CRect*)Module1.malloc(16);
        *r = new CRect { left = 3, bottom = 4 };
        Module1.CRectConstructor(r);
        Assert.Equal((0, 0), (r->left, r->bottom));
        Assert.True(Module1.LoadIcon(null, 0x10082) == (HICON__*)0x20082);

        var s = Host.New<std.fy>();
        Module1.StringConstructor(s);
        Module1.StringAssignCStr(s, Host.Text("abc"));
        // StringInside holds for s + 2, the last of the three characters, and not for s + 3 just
        // past them.
        Assert.Equal(("abc", 3u, true, false), (Module1.AnsiString((sbyte*)s), s->dynSize, Module1.StringInside(s, (sbyte*)s + 2), Module1.StringInside(s, (sbyte*)s + 3)));
        Module1.AssignString(s, Host.Text(""));
        Assert.Equal(0u, s->dynSize);

        var big = (tagRECT*)Module1.malloc(16);
        var small = (tagRECT*)Module1.malloc(16);
        *big = new tagRECT { left = 0, top = 0, right = 10, bottom = 10 };
        *small = new tagRECT { left = 10, top = 2, right = 12, bottom = 4 };
        // The rects only touch at x 10, which counts as apart; with small's left at 9 they overlap
        // by one pixel and the result is 1.
        Assert.Equal(0, Module1.rectinrect(big, small));
        small->left = 9;
        // A first coordinate of 10, on big's far edge, counts as outside.
        Assert.Equal((1, 1, 0), (Module1.rectinrect(big, small), Module1.isInSelRect(big, 0, 9), Module1.isInSelRect(big, 10, 5)));
        float a = 1, b = 2;
        // axiscomp returns -1, 0 or 1 in the manner of a qsort comparer.
        Assert.Equal((-1, 0, 1), (Module1.axiscomp(&a, &b), Module1.axiscomp(&a, &a), Module1.axiscomp(&b, &a)));
        float h, sat, v;
        Module1.ColorSetRgbToHsv(null, 0x00FF00, &h, &sat, &v);
        // Hue comes out as a fraction of a full turn, so pure green is 1/3.
        Assert.Equal((1 / 3f, 1f, 1f), (h, sat, v));
        Module1.ColorSetRgbToHsv(null, 0x8000FF, &h, &sat, &v);
        // With red in the low byte, 0x8000FF is full red with 128 blue, so hue falls short of a
        // full turn by 128/255 of a sixth.
        Assert.Equal(1 - 128 / 255f / 6, h, 5);
        Module1.ColorSetRgbToHsv(null, 0x808080, &h, &sat, &v);
        // Grey has no saturation and its hue reads as 0.
        Assert.Equal((0f, 0f), (h, sat));
    }
}
