/*
 * Exercises unmanaged actor, scale-grid, unit-conversion and meter routines by building each
 * object in zeroed raw memory, writing fields at fixed byte offsets, calling the routine, then
 * reading offsets back. Two helpers supply the id-array and id-list buffers that the
 * line-insertion routines write into. Each test is self-contained and shares no state with the
 * others. Addresses are stored into 32-bit int fields, so the layout assumes 4-byte pointers.
 */
using Xunit;

/// <summary>The surface, trace and scale-grid actors, unit conversion and meter geometry (Module1.SessionsActorsAndToolDialogs.cs, Module1.MainDialogAndSerial.cs).</summary>
public unsafe class ActorTests
{
    /// <summary>
    /// Returns a zeroed 36-byte id array whose word at offset 32 is preset to -1; all other words
    /// start at zero from calloc.
    /// </summary>
    static vtkIdTypeArray* IdArray()
    {
        var ids = (vtkIdTypeArray*)Module1.calloc(1, 36);
        *(int*)((byte*)ids + 32) = -1;
        return ids;
    }

    /// <summary>
    /// Copies the given ids into a new unmanaged buffer of 4 bytes per id, for routines that take a
    /// raw int pointer.
    /// </summary>
    static int* Ids(params int[] values)
    {
        var ids = (int*)Module1.malloc((uint)values.Length * 4);
        for (int i = 0; i < values.Length; i++) ids[i] = values[i];
        return ids;
    }

    [Fact]
    public void SurfaceActorKeepsItsGridDataTypeCellsAndDirtyWord()
    {
        // The word at 440 is set to 1 before sizing; the second sizing call below shows that an
        // unchanged 3x2 size leaves word 468 as it was and does not set the word at 464 again.
        var actor = Module1.SurfActorConstructor((CsurfActor*)Module1.calloc(1, 500));
        *(int*)((byte*)actor + 440) = 1;
        Module1.SurfActorSetGridSize(actor, 3, 2);
        Assert.Equal((3, 2, 1), (*(int*)((byte*)actor + 360), *(int*)((byte*)actor + 364), *(int*)((byte*)actor + 464)));
        int grid = *(int*)((byte*)actor + 468);
        *(int*)((byte*)actor + 464) = 0;
        Module1.SurfActorSetGridSize(actor, 3, 2);
        Assert.Equal((grid, 0), (*(int*)((byte*)actor + 468), *(int*)((byte*)actor + 464)));

        var xs = (float*)Module1.malloc(12);
        xs[0] = -5; xs[1] = 0; xs[2] = 5;
        var ys = (float*)Module1.malloc(8);
        ys[0] = 1; ys[1] = 9;
        // With xs -5,0,5 and ys 1,9, the ranges -5..5 and 1..9 end up at offsets 396 through 408.
        Module1.SurfActorSetXValues(actor, xs);
        Module1.SurfActorSetYValues(actor, ys);
        Assert.Equal((-5f, 5f, 1f, 9f), (*(float*)((byte*)actor + 396), *(float*)((byte*)actor + 400), *(float*)((byte*)actor + 404), *(float*)((byte*)actor + 408)));

        // View type 5 stores 5 at 428 and 2 at 432; switching to type 2 clears 432 back to 0.
        Module1.SurfActorSetViewType(actor, 5);
        Assert.Equal((5, 2), (*(int*)((byte*)actor + 428), *(int*)((byte*)actor + 432)));
        Module1.SurfActorSetViewType(actor, 2);
        Assert.Equal(0, *(int*)((byte*)actor + 432));
        Module1.SurfActorSetScalars(actor, 1, null, -1, 1);
        // A second scalar range of -7..7 does not replace the first, so the float at 484 still
        // reads -1.
        Module1.SurfActorSetScalars(actor, 1, null, -7, 7);
        Assert.Equal(-1f, *(float*)((byte*)actor + 484));
        Module1.SurfActorSetChart(actor, (CHARTENTRY*)xs);
        Module1.SurfActorSetSurfaceVisible(actor, 0);
        Module1.SurfActorSetGridVisible(actor, 0);
        Module1.SurfActorSetOpacity(actor, 0.5f);
        Assert.Equal((1, 0, 0, 0.5f), (*(int*)((byte*)actor + 460), *(int*)((byte*)actor + 492), *(int*)((byte*)actor + 496), *(float*)((byte*)actor + 476)));

        var lines = (byte*)Module1.calloc(1, 40);
        vtkIdTypeArray* ids = IdArray();
        *(int*)(lines + 36) = (int)ids;
        // Each inserted line writes its point count followed by its ids. The one-point line is not
        // stored, so the buffer holds 3,4,5,6 and then 2,7,8. That is 2 cells in 7 words, and
        // those counts are read back from offsets 24 and 28 of the line object.
        Module1.SurfActorInsertLine(actor, 3, Ids(4, 5, 6), lines);
        Module1.SurfActorInsertLine(actor, 1, Ids(9), lines);
        Module1.SurfActorInsertLine(actor, 2, Ids(7, 8), lines);
        int* stored = (int*)*(int*)((byte*)ids + 24);
        Assert.Equal(new[] { 3, 4, 5, 6, 2, 7, 8 }, new[] { stored[0], stored[1], stored[2], stored[3], stored[4], stored[5], stored[6] });
        Assert.Equal((2, 7), (*(int*)(lines + 24), *(int*)(lines + 28)));
        // The type check accepts vtkProp3D and rejects vtkActor2D.
        Assert.Equal((1, 0), (Module1.SurfActorIsA(actor, Host.Text("vtkProp3D")), Module1.SurfActorIsA(actor, Host.Text("vtkActor2D"))));

        var trace = (TTraceActor*)Module1.calloc(1, 428);
        // Marking the trace actor modified sets its word at 424 to 1.
        Module1.TraceActorSetModified(trace);
        Assert.Equal((1, 1), (*(int*)((byte*)trace + 424), Module1.TraceActorIsA(trace, Host.Text("TTraceActor"))));
    }

    [Fact]
    public void ScaleGridRebuildsOnlyWhenReadyAndChanged()
    {
        // Both axis actors are linked at 540 and 544, and the words at 404, 412 and 416 are set to
        // 1 before any sizing call.
        var grid = (CScaleGrid*)Module1.calloc(1, 548);
        var x = (RLGAxisActor2D*)Module1.RLGAxisActor2DNewInstanceInternal(null);
        var y = (RLGAxisActor2D*)Module1.RLGAxisActor2DNewInstanceInternal(null);
        *(int*)((byte*)grid + 540) = (int)x;
        *(int*)((byte*)grid + 544) = (int)y;
        *(int*)((byte*)grid + 404) = *(int*)((byte*)grid + 412) = *(int*)((byte*)grid + 416) = 1;
        // The new size 4x6 is stored at 480/484 and copied into offset 328 of each axis actor.
        Module1.ScaleGridSetSize(grid, 4, 6);
        Assert.Equal((4, 6, 4, 6), (*(int*)((byte*)grid + 480), *(int*)((byte*)grid + 484), *(int*)((byte*)x + 328), *(int*)((byte*)y + 328)));
        *(int*)((byte*)grid + 480) = 99;
        // The grid word was overwritten with 99, and it survives a call with the same 4x6 size, so
        // an unchanged size skips the update.
        Module1.ScaleGridSetSize(grid, 4, 6);
        Assert.Equal(99, *(int*)((byte*)grid + 480));

        var lines = (byte*)Module1.calloc(1, 40);
        vtkIdTypeArray* ids = IdArray();
        *(int*)(lines + 36) = (int)ids;
        // A two-point cell yields 1 cell and 3 words, and the first word stored is the count 2.
        Module1.ScaleGridAddLineCell(grid, 2, Ids(1, 2), lines);
        Assert.Equal((1, 3, 2), (*(int*)(lines + 24), *(int*)(lines + 28), ((int*)*(int*)((byte*)ids + 24))[0]));

        // Rendering returns 0 with no camera set; once a camera is set it returns 1 and sets the
        // word at 500.
        Assert.Equal(0, Module1.ScaleGridRender(grid, null));
        Module1.ScaleGridSetCamera(grid, (vtkCamera*)Module1.malloc(8));
        Assert.Equal((1, 1), (Module1.ScaleGridRender(grid, null), *(int*)((byte*)grid + 500)));
    }

    [Fact]
    public void UnitPairsAreFoundBySourceDestinationOrExactPair()
    {
        var uc = (CUnitConvert*)Module1.calloc(1, 2600);
        string[][] pairs = { new[] { "psi", "kPa" }, new[] { "C", "F" }, new[] { "psi", "bar" }, new[] { "kPa", "psi" } };
        // Pairs are 24-byte entries starting at offset 4: source text pointer at +0, destination
        // at +4, with the entry count held at 2596.
        var list = (UCLIST*)((byte*)uc + 4);
        for (int i = 0; i < pairs.Length; i++)
        {
            *(int*)((byte*)list + i * 24) = (int)Host.Text(pairs[i][0]);
            *(int*)((byte*)list + i * 24 + 4) = (int)Host.Text(pairs[i][1]);
        }
        *(int*)((byte*)uc + 2596) = pairs.Length;
        // Sorts the pairs by source with the library's own comparator, then flags every
        // psi-sourced entry with a 1 at +12.
        Module1.qsort(list, 4, 24, &Module1.srcuccomp);
        for (int i = 0; i < 4; i++) *(int*)((byte*)list + i * 24 + 12) = Module1.AnsiString((sbyte*)*(int*)((byte*)list + i * 24)) == "psi" ? 1 : 0;

        int single;
        // Mixed-case "PSI"/"kpa" still finds the psi to kPa entry and reports 1 through the out
        // parameter.
        int found = Module1.UnitConvertFindPair(uc, Host.Text("PSI"), Host.Text("kpa"), list, 0, &single);
        Assert.Equal(("psi", "kPa", 1), (Module1.AnsiString((sbyte*)*(int*)((byte*)list + found * 24)), Module1.AnsiString((sbyte*)*(int*)((byte*)list + found * 24 + 4)), single));
        Assert.Equal(-1, Module1.UnitConvertFindPair(uc, Host.Text("mph"), null, list, 0, null));
        // The same C to K lookup for "IAT" returns -1 when the last argument is 1 and 0 when it is
        // 0.
        Assert.Equal(-1, Module1.UnitConvertFindConversion(uc, Host.Text("C"), Host.Text("K"), Host.Text("IAT"), 1));
        Assert.Equal(0, Module1.UnitConvertFindConversion(uc, Host.Text("C"), Host.Text("K"), Host.Text("IAT"), 0));
        var channel = Host.New<CChannelclass>();
        // The channel's unit text is written at offset 76, with a field of up to 48 bytes.
        Module1.CopyAnsi("kPa", (sbyte*)((byte*)channel + 76), 48);
        Assert.Equal(1, Module1.UnitConvertFindConversion(uc, channel, Host.Text("psi")));
    }

    [Fact]
    public void MeterGeometryPlacesValuesAndDrawsLabelsAndDials()
    {
        var bar = (CVbarmeter*)Module1.calloc(1, 1768);
        *(float*)((byte*)bar + 660) = 100;
        *(int*)((byte*)bar + 1752) = 30; *(int*)((byte*)bar + 1756) = 100; *(int*)((byte*)bar + 1764) = 200; *(int*)((byte*)bar + 120) = 125;
        var point = (tagPOINT*)Module1.malloc(8);
        // For a value of 25, x equals the word at 1752 (30) and y comes out at 175.
        Module1.VbarmeterValueToPoint(bar, point, 25);
        Assert.Equal((30, 175, 26, 12), (point->x, point->y, Module1.VbarmeterGetSegCount(bar), Module1.VbarmeterGetWidthDiv(bar)));

        var vector = (CVectormeter*)Module1.calloc(1, 4108);
        *(int*)((byte*)vector + 1792) = 200; *(float*)((byte*)vector + 3380) = 1;
        *(int*)((byte*)vector + 3348) = 100; *(int*)((byte*)vector + 3352) = 100;
        *(float*)((byte*)vector + 3384 + 45 * 4) = 0.5f;
        // Point 45 is an 8-byte x/y pair starting at 1900. With a 0.5 entry at index 45 of the
        // float table at 3384, it lands at (99, 51).
        Module1.VectormeterCalcPoints(vector);
        Assert.Equal((99, 51, 77), (*(int*)((byte*)vector + 1900 + 45 * 8), *(int*)((byte*)vector + 1904 + 45 * 8), Module1.VectormeterGetSegCount(vector)));

        var label = (CValueLabel*)Module1.calloc(1, 24);
        var channel = Host.New<CChannelclass>();
        *(float*)((byte*)channel + 156) = 4; *(float*)((byte*)channel + 160) = 0;
        // Channel floats 4 and 0 produce label fields 0, 4, 0.5, 1 and 3.
        Module1.ValueLabelSetChannel(label, channel);
        Assert.Equal((0f, 4f, 0.5f, 1, 3), (*(float*)((byte*)label + 4), *(float*)((byte*)label + 8), *(float*)((byte*)label + 12), *(int*)((byte*)label + 16), *(int*)((byte*)label + 20)));

        var dc = Host.New<CDC>();
        var bitmap = Host.New<CBitmap>();
        // Builds a 60x40 memory bitmap and fills it white, so any drawing shows up as dark pixels.
        Module1.CreateCompatibleDC(dc, null);
        Module1.CreateCompatibleBitmap(bitmap, dc, 60, 40);
        Module1.SelectObject(dc, bitmap);
        HBRUSH__* white = Module1.CreateSolidBrush(0xFFFFFF);
        Module1.SelectObject(Module1.GetSafeHdc(dc), white);
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { left = 0, top = 0, right = 60, bottom = 40 };
        Module1.FillRect(Module1.GetSafeHdc(dc), rect, white);
        *rect = new tagRECT { left = 0, top = 0, right = 20, bottom = 20 };
        // The ellipse's inside at (10,10) stays white while its left edge at (0,9) is black.
        Assert.Equal(1, Module1.Ellipse(dc, rect));
        Module1.ValueLabelDrawWithPrecision(label, dc, 2, 3.14159f, new tagPOINT { x = 25, y = 10 }, (ALIGN_LB)0, 0);
        // The bitmap's handle word at offset 4 indexes the library's GDI object table to reach the
        // pixels.
        var pixels = Module1.gdiObjects[*(int*)((byte*)bitmap + 4)].Bitmap;
        Assert.Equal((System.Drawing.Color.White.ToArgb(), System.Drawing.Color.Black.ToArgb()), (pixels.GetPixel(10, 10).ToArgb(), pixels.GetPixel(0, 9).ToArgb()));
        bool drawn = false;
        // Looks for any dark pixel right of and below the text anchor (25,10) as proof the value
        // was drawn.
        for (int px = 25; px < 60; px++) for (int py = 10; py < 25; py++) drawn |= pixels.GetPixel(px, py).R < 128;
        Assert.True(drawn);
        // Drawing with precision 2 leaves 2 in the label word that was 3 after the channel was
        // set.
        Assert.Equal(2, *(int*)((byte*)label + 20));
    }
}
