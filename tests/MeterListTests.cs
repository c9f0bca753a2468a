/*
 * Tests the meter list, a table of 200-byte records starting at byte 144, with its count at byte
 * 25740. The list looks up, renumbers and clears records, and builds one child window per group.
 * The bar and round meters' value-to-point geometry and the axis actor's setters and type checks
 * are tested as well. The helpers write records straight into the table, so each test sets state,
 * order, name, sub flag and group itself.
 */
using Xunit;

/// <summary>The meter list table, the meters' geometry and the axis actor (Module1.MetersAndSetupDialogs.cs).</summary>
public unsafe class MeterListTests
{
    static byte* Entry(CMeterlist* list, int index) => (byte*)list + 144 + index * 200;

    static void Add(CMeterlist* list, int state, string name, int sub, int group, int order = 0)
    {
        // Appends at the current count and bumps it; state goes at offset 0, order at 4, name at
        // 36, sub flag at 100 and group at 116.
        int index = (*(int*)((byte*)list + 25740))++;
        byte* entry = Entry(list, index);
        *(int*)entry = state;
        *(int*)(entry + 4) = order;
        Module1.CopyAnsi(name, (sbyte*)(entry + 36), 64);
        *(int*)(entry + 100) = sub;
        *(int*)(entry + 116) = group;
    }

    static int State(CMeterlist* list, int index) => *(int*)Entry(list, index);

    [Fact]
    public void MetersAreFoundRenumberedAndRemovedByChannel()
    {
        var list = Host.New<CMeterlist>();
        Add(list, 5, "RPM", 0, 1, 7);
        Add(list, 5, "AFR", 1, 1);
        Add(list, 5, "MAP", 0, 2, 3);
        Add(list, 6, "EGT", 0, 3, 9);
        Add(list, 6, "EGT2", 1, 3);
        Add(list, 5, "AFR", 1, 2);

        // The lookup ignores case and returns a pointer 4 bytes before the record's start.
        Assert.True(Module1.MeterlistFindDescr(list, Host.Text("map"), null) == (METERLISTDESCR*)(Entry(list, 2) - 4));
        // With a second name, the AFR record of MAP's group 2 is found, not the AFR record of
        // group 1.
        Assert.True(Module1.MeterlistFindDescr(list, Host.Text("MAP"), Host.Text("afr")) == (METERLISTDESCR*)(Entry(list, 5) - 4));
        // Both AFR records carry sub flag 1, and with no second name neither is returned.
        Assert.True(Module1.MeterlistFindDescr(list, Host.Text("AFR"), null) == null);
        // Main records 0, 2 and 3 are renumbered 0, 1 and 2 in table order, not by their old
        // orders 7, 3 and 9.
        Module1.MeterlistRenumberOrders(list, 1);
        Assert.Equal((0, 1, 2), (*(int*)(Entry(list, 0) + 4), *(int*)(Entry(list, 2) + 4), *(int*)(Entry(list, 3) + 4)));
        int low, high;
        Module1.MeterlistGetOrderRange(list, &low, &high);
        Assert.Equal((0, 2), (low, high));

        var channel = Host.New<CChannelclass>();
        Module1.CopyAnsi("RPM", (sbyte*)((byte*)channel + 12), 112);
        // Removing RPM clears its own record and AFR, the other record of group 1.
        Module1.MeterlistRemoveChannel(list, channel);
        Assert.Equal(new[] { 0, 0, 5, 6, 6, 5 }, new[] { State(list, 0), State(list, 1), State(list, 2), State(list, 3), State(list, 4), State(list, 5) });
        // With 1 the whole EGT group goes, EGT2 included. With 0 only the AFR record is cleared,
        // and MAP of the same group keeps state 5.
        Module1.MeterlistRemoveChannel(list, Host.Text("EGT"), 1);
        Assert.Equal((0, 0), (State(list, 3), State(list, 4)));
        Module1.MeterlistRemoveChannel(list, Host.Text("AFR"), 0);
        Assert.Equal((5, 0), (State(list, 2), State(list, 5)));
    }

    [Fact]
    public void MeterWindowsAreMadeAcrossTheBoundsAndDestroyed()
    {
        var list = Host.New<CMeterlist>();
        Add(list, 5, "RPM", 0, 1);
        Add(list, 5, "AFR", 1, 1);
        Add(list, 5, "MAP", 0, 2);
        var parent = Host.New<CWnd>();
        parent->m_hWnd = (HWND__*)Module1.CreateWnd((int)parent, 0, 0, "window").Handle;
        var bounds = (tagRECT*)Module1.malloc(16);
        *bounds = new tagRECT { left = 10, top = 0, right = 210, bottom = 50 };

        // Two groups split the 200-pixel width, so the second meter, MAP, gets id 3000 + 1, x 10 +
        // 100 = 110 and width 100.
        Module1.MeterlistRebuildMeters(list, parent, bounds, 3000, null);

        Assert.Equal(2, *(int*)((byte*)list + 136));
        // Meter window pointers are kept from byte 8 of the list, so byte 12 holds the second.
        Wnd second = Module1.FindWnd(((CWnd*)*(int*)((byte*)list + 12))->m_hWnd);
        Assert.Equal(("MAP", 3001, 110, 100), (second.Text, second.Id, second.X, second.Width));
        Module1.MeterlistDestroyMeters(list);
        Assert.Null(Module1.FindWnd((HWND__*)second.Handle));
        Assert.Equal(0, *(int*)((byte*)list + 136));
    }

    [Fact]
    public void BarAndRoundMetersPlaceValuesAndShapeTheirWindows()
    {
        var bar = Host.New<CMultVbarmeter>();
        *(float*)((byte*)bar + 656) = 0; *(float*)((byte*)bar + 660) = 100;
        *(int*)((byte*)bar + 1752) = 15; *(int*)((byte*)bar + 1756) = 10; *(int*)((byte*)bar + 1764) = 110;
        var point = (tagPOINT*)Module1.malloc(8);
        // With 0 to 100 mapped onto y 110 to 10, value 25 lands at 110 - 25 = 85, and 250 is
        // clamped to the top, 10.
        Module1.MultVbarmeterValueToPoint(bar, point, 25);
        Assert.Equal((15, 85), (point->x, point->y));
        Module1.MultVbarmeterValueToPoint(bar, point, 250);
        Assert.Equal(10, point->y);
        *(int*)((byte*)bar + 120) = 257;
        // A width of 257 at offset 120 gives 26 segments and a divisor of 25.
        Assert.Equal((26, 25), (Module1.MultVbarmeterGetSegCount(bar), Module1.MultVbarmeterGetWidthDiv(bar)));

        var rpm = Host.New<CChannelclass>();
        var rpm2 = Host.New<CChannelclass>();
        var afr = Host.New<CChannelclass>();
        Module1.CopyAnsi("rpm", (sbyte*)((byte*)rpm + 76), 48);
        Module1.CopyAnsi("RPM", (sbyte*)((byte*)rpm2 + 76), 48);
        Module1.CopyAnsi("lambda", (sbyte*)((byte*)afr + 76), 48);
        *(int*)((byte*)bar + 148) = (int)rpm2; *(int*)((byte*)bar + 152) = (int)afr;
        *(int*)((byte*)bar + 404) = 2;
        *(int*)((byte*)bar + 136) = (int)rpm;
        // Matching compares names with the channel at offset 136, ignoring case. "RPM" matches
        // "rpm" while "lambda" does not, though both channels sit in the meter's list.
        Assert.Equal((1, 0, 1), (Module1.MultVbarmeterMatchesBlinkingChannel(bar, rpm2), Module1.MultVbarmeterMatchesBlinkingChannel(bar, afr), Module1.MultVbarmeterMatchesBlinkingChannel(bar, rpm)));

        var round = Host.New<CRoundmeter>();
        Wnd window = Module1.CreateWnd((int)round, 0, 0, "meter");
        ((CWnd*)round)->m_hWnd = (HWND__*)window.Handle;
        *(int*)((byte*)round + 120) = 100;
        Module1.RoundmeterSetMeterMode(round, 0);
        Assert.Equal(0, *(int*)((byte*)round + 116));
        // Mode 0 clips the window to a shape covering its middle but not the corner; mode 1 drops
        // the region.
        Assert.True(window.Region.IsVisible(50, 50));
        Assert.False(window.Region.IsVisible(5, 5));
        Module1.RoundmeterSetMeterMode(round, 1);
        Assert.Null(window.Region);
        Assert.Equal((77, 10), (Module1.RoundmeterGetSegCount(round), Module1.RoundmeterGetWidthDiv(round)));

        *(float*)((byte*)round + 656) = 0; *(float*)((byte*)round + 660) = 100;
        *(int*)((byte*)round + 1900) = 150; *(int*)((byte*)round + 1904) = 100;
        Module1.RoundmeterValueToPoint(round, point, 50, 100);
        // Value 50 is midway through 0 to 100, so the point lies straight above the centre (150,
        // 100) at radius 100.
        Assert.Equal((150, 0), (point->x, point->y));

        var region = Host.New<CRgn>();
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { right = 40, bottom = 40 };
        Assert.Equal(1, Module1.CRgnCreateEllipticRgnIndirect(region, rect));
        // The region's handle at offset 4 indexes the host's GDI object table.
        Assert.True(Module1.gdiObjects[*(int*)((byte*)region + 4)].Path.IsVisible(20, 20));
    }

    [Fact]
    public void AxisActorSettersMarkItModifiedOnlyOnChangeAndKnowItsTypes()
    {
        var actor = (RLGAxisActor2D*)Module1.RLGAxisActor2DNewInstanceInternal(null);
        Assert.Equal(1, *(int*)((byte*)actor + 4));
        Module1.RLGAxisActor2DSetValueCount(actor, 42);
        float* values = (float*)Module1.malloc(8);
        Module1.RLGAxisActor2DSetValues(actor, values);
        Assert.Equal((42, (int)values), (*(int*)((byte*)actor + 328), *(int*)((byte*)actor + 332)));

        // A change stores the value at 344, sets the flag at 336 and advances the stamp at 324;
        // setting the same value again touches neither.
        Module1.RLGAxisActor2DSetLeft(actor, 5);
        uint stamp = *(uint*)((byte*)actor + 324);
        Assert.Equal((5, 1), (*(int*)((byte*)actor + 344), *(int*)((byte*)actor + 336)));
        *(int*)((byte*)actor + 336) = 0;
        Module1.RLGAxisActor2DSetLeft(actor, 5);
        Assert.Equal((stamp, 0), (*(uint*)((byte*)actor + 324), *(int*)((byte*)actor + 336)));
        Module1.RLGAxisActor2DSetLeft(actor, 6);
        Assert.True(*(uint*)((byte*)actor + 324) > stamp);

        // IsA accepts the class's own name and its ancestor vtkProp, but not an unrelated class.
        Assert.Equal((1, 1, 0), (Module1.RLGAxisActor2DIsA(actor, Host.Text("RLGAxisActor2D")), Module1.RLGAxisActor2DIsA(actor, Host.Text("vtkProp")), Module1.RLGAxisActor2DIsA(actor, Host.Text("vtkPolyData"))));
        Assert.Equal((1, 0), (Module1.ScaleGridIsA(null, Host.Text("vtkActor2D")), Module1.ScaleGridIsA(null, Host.Text("vtkAxisActor2D"))));
    }
}
