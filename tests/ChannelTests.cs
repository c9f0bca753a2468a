/*
 * Checks a channel's lifecycle by writing fields at raw byte offsets, a name at 12 and the range
 * floats at 156 and 160, then running initData, copy, compare and the alternate view.
 */
using Xunit;

/// <summary>CChannelclass: range, edit limits, data buffers, copies and the alternate view.</summary>
public unsafe class ChannelTests
{
    static float Bound(CChannelclass* channel, int offset) => *(float*)((byte*)channel + offset);

    [Fact]
    public void InitDataSetsEditLimitsOnceCopiesCompareAndTheViewTurnsTheRange()
    {
        var channel = Host.New<CChannelclass>();
        Module1.CopyAnsi("MAP", (sbyte*)((byte*)channel + 12), 112);
        *(float*)((byte*)channel + 156) = 100; *(float*)((byte*)channel + 160) = 0;
        *(int*)((byte*)channel + 168) = 1;
        Module1.setColor(channel, 0x123456);

        Module1.initData(channel);
        Assert.Equal(1024, Module1.getDatalen(channel));
        Module1.getData(channel)[1023] = 5;
        // A second initData clears the 1024-value buffer; the ints at 560 and 564 become 750 and
        // 250 and 560 stays 750 after the range changes.
        Module1.initData(channel);
        Assert.Equal(0, Module1.getData(channel)[1023]);
        Assert.Equal((750, 250), (*(int*)((byte*)channel + 560), *(int*)((byte*)channel + 564)));
        *(float*)((byte*)channel + 160) = 200;
        Module1.initData(channel);
        Assert.Equal(750, *(int*)((byte*)channel + 560));

        var copy = Host.New<CChannelclass>();
        Module1.CopyFrom(copy, channel);
        Assert.Equal(0, Module1.IsDifferent(copy, channel));
        Assert.Equal((0x123456u, 100f, 200f), (Module1.getColor(copy), Bound(copy, 156), Bound(copy, 160)));
        // CopyFrom carries colour and range but leaves the copy without a data buffer.
        Assert.Equal(0, Module1.getDatalen(copy));
        *(sbyte*)((byte*)copy + 13) = (sbyte)'X';
        Assert.Equal(1, Module1.IsDifferent(copy, channel));

        Module1.alternateview(channel, 1);
        Assert.Equal((200f, 100f), (Bound(channel, 156), Bound(channel, 160)));
        Module1.alternateview(channel, 0);
        Assert.Equal((100f, 200f), (Bound(channel, 156), Bound(channel, 160)));
        Assert.Equal(1, Module1.IsDifferent(copy, channel));
    }
}
