/*
 * Exercises chart axes and cells through raw offsets: each CHARTAXIS keeps its count 92 bytes and
 * its values 96 bytes past its start, the x axis at 4 and the y axis at 612, and the int at 66844
 * picks ruled (0) or spline (1) mode. Tests build axes from channel ranges, store cell statistics,
 * check how axis edits move or drop cells, and pass cells between charts as measurement records.
 */
using Xunit;

/// <summary>ChanChart: axes, cells, statistics and measurement overlays (Module1.WrappersMetersAndChannels.cs).</summary>
public unsafe class ChartTests
{
    static float* Axis(ChanChart* chart, int isy) => (float*)((byte*)chart + (isy != 0 ? 708 : 100));
    static int Count(ChanChart* chart, int isy) => *(int*)((byte*)chart + (isy != 0 ? 704 : 96));
    static float[] Values(ChanChart* chart, int isy)
    {
        var values = new float[Count(chart, isy)];
        for (int i = 0; i < values.Length; i++) values[i] = Axis(chart, isy)[i];
        return values;
    }
    static double Get(ChanChart* chart, int x, int y, GRAPHTYPE type)
    {
        // Starting at NaN makes a GetValue that writes nothing fail any numeric comparison.
        double value = double.NaN;
        Module1.GetValue(chart, x, y, &value, type);
        return value;
    }

    /// <summary>
    /// One channel serves both axes; its range fields are rewritten between the two gen_axis calls.
    /// </summary>
    static ChanChart* ChartOverChannels(float xMin, float xMax, float yMin, float yMax)
    {
        var chart = Host.New<ChanChart>();
        var channel = Host.New<CChannelclass>();
        *(float*)((byte*)channel + 156) = xMin; *(float*)((byte*)channel + 160) = xMax;
        Module1.gen_axis(chart, channel, (CHARTAXIS*)((byte*)chart + 4));
        *(float*)((byte*)channel + 156) = yMin; *(float*)((byte*)channel + 160) = yMax;
        Module1.gen_axis(chart, channel, (CHARTAXIS*)((byte*)chart + 612));
        return chart;
    }

    [Fact]
    public void AxesFromTheChannelsThenEditsKeepTheCellsInPlaceInSplineMode()
    {
        ChanChart* chart = ChartOverChannels(53, 3, 0, 100);
        Assert.Equal(new float[] { 5, 10, 15, 20, 25, 30, 35, 40, 45, 50 }, Values(chart, 0));
        Assert.Equal(new float[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90 }, Values(chart, 1));

        // Ruled mode: inserting an axis value starts an empty table at the new size.
        Module1.VectorRearrange(chart, 0, 2f, (CHARTAXIS*)((byte*)chart + 4));
        Assert.Equal(0, *(int*)((byte*)chart + 67368));
        Module1.SetValue(chart, 3, 2, 4, GRAPHTYPE.COUNT);
        Module1.SetValue(chart, 3, 2, 7.5, GRAPHTYPE.MEAN);
        Module1.SetValue(chart, 3, 2, 3, GRAPHTYPE.STDDEV);
        Module1.SetValue(chart, 3, 2, -1, GRAPHTYPE.MIN);
        Module1.SetValue(chart, 3, 2, 12, GRAPHTYPE.MAX);
        // The expected order is mean, stddev, count, min, max, so each statistic reads back what
        // was stored under it.
        Assert.Equal(new[] { 7.5, 3, 4, -1, 12 },
            new[] { Get(chart, 3, 2, GRAPHTYPE.MEAN), Get(chart, 3, 2, GRAPHTYPE.STDDEV), Get(chart, 3, 2, GRAPHTYPE.COUNT),
                    Get(chart, 3, 2, GRAPHTYPE.MIN), Get(chart, 3, 2, GRAPHTYPE.MAX) });
        Assert.Equal(0, Module1.GetValue(chart, 4, 2, null, GRAPHTYPE.MEAN));

        // Spline mode: the cell moves with its column as values come and go.
        *(int*)((byte*)chart + 66844) = 1;
        Module1.AddValue(chart, 7f, 0);
        // 7 lands between 5 and 10, so the x value 15 moves from index 3 to 4 and the cell follows
        // it.
        Assert.Equal(new float[] { 2, 5, 7, 10, 15, 20, 25, 30, 35, 40, 45, 50 }, Values(chart, 0));
        Assert.Equal(7.5, Get(chart, 4, 2, GRAPHTYPE.MEAN));
        Assert.Equal(0, Module1.GetValue(chart, 3, 2, null, GRAPHTYPE.MEAN));
        Module1.DelRow(chart, 0);
        // Deleting index 0, the value 2, brings 15 back to index 3.
        Assert.Equal(7.5, Get(chart, 3, 2, GRAPHTYPE.MEAN));
        Module1.MoveRow(chart, 45f, 47f);
        Assert.Equal(new float[] { 5, 7, 10, 15, 20, 25, 30, 35, 40, 47, 50 }, Values(chart, 0));
        Assert.Equal(7.5, Get(chart, 3, 2, GRAPHTYPE.MEAN));
        Module1.MoveCol(chart, 20f, 25f);
        Assert.Equal(new float[] { 0, 10, 25, 30, 40, 50, 60, 70, 80, 90 }, Values(chart, 1));
        // Moving the y value 20 at index 2, the cell's own column, leaves nothing readable at (3,
        // 2), unlike the move of x value 45 on another row.
        Assert.Equal(0, Module1.GetValue(chart, 3, 2, null, GRAPHTYPE.MEAN));

        // Two values stay on every axis.
        *(int*)((byte*)chart + 704) = 2;
        Module1.DelColumn(chart, 0);
        Assert.Equal(2, Count(chart, 1));
    }

    [Fact]
    public void AddValueAppendsAnEqualLastValueAfterItsTwinAndFillsAnEmptyAxisFromIndexZero()
    {
        var chart = Host.New<ChanChart>();
        foreach (float value in new float[] { 10, 0, 20, 20 }) Module1.AddValue(chart, value, 1);
        // The second 20 goes after the first rather than being merged.
        Assert.Equal(new float[] { 0, 10, 20, 20 }, Values(chart, 1));

        Module1.AddValue(chart, 0f, 0);
        Assert.Equal(new float[] { 0 }, Values(chart, 0));
        Assert.Equal(0, *(int*)((byte*)chart + 67368));
    }

    [Fact]
    public void MeasurementsGoOutAsManyRecordsAsCellsAndComeBackIntoTheSameCells()
    {
        ChanChart* source = ChartOverChannels(0, 50, 0, 40);
        *(int*)((byte*)source + 66844) = 1;
        var overlay = (OVLDESCR*)Module1.malloc(68 + 16 * 8);
        *(int*)((byte*)overlay + 64) = 0;
        // With the record count at 64 set to 0, adding from the overlay still returns 1.
        Assert.Equal(1, Module1.AddMeasure(source, overlay));
        *(int*)((byte*)overlay + 64) = 16;
        Module1.CopyAnsi("Boost", (sbyte*)((byte*)source + 66852), 64);
        Module1.SetValue(source, 1, 2, 6, GRAPHTYPE.MEAN);
        Module1.SetValue(source, 4, 0, 9, GRAPHTYPE.MEAN);

        Module1.GetMeasureValue(source, overlay);
        // The 16 set before the read is replaced by 2, one record per filled cell.
        Assert.Equal(2, *(int*)((byte*)overlay + 64));

        ChanChart* target = ChartOverChannels(0, 50, 0, 40);
        // A ruled chart refuses the records; the same chart in spline mode takes them, the name
        // written at 66852 in the source reading back at 1220 in the target.
        Assert.Equal(0, Module1.AddMeasure(target, overlay));
        *(int*)((byte*)target + 66844) = 1;
        Assert.Equal(1, Module1.AddMeasure(target, overlay));
        Assert.Equal("Boost", Module1.AnsiString((sbyte*)((byte*)target + 1220)));
        Assert.Equal(new[] { 6.0, 9.0 }, new[] { Get(target, 1, 2, GRAPHTYPE.MEAN), Get(target, 4, 0, GRAPHTYPE.MEAN) });
        Assert.Equal(0, Module1.GetValue(target, 0, 0, null, GRAPHTYPE.MEAN));
    }
}
