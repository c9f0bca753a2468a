/*
 * Checks Module1's numeric helpers, an overlapping byte move, and the two string containers, whose
 * fields are read through fixed byte offsets. In MTGlobalString, offset 0 holds the text pointer
 * and offset 4 the length. In std.NarrowString, the asserts read offset 0 as the text (or its
 * first byte), 16 as the length, and 20 as a value that starts at 15.
 */
using Xunit;

/// <summary>The numeric stand-ins and the string housekeeping of Module1.WrappersMetersAndChannels.cs.</summary>
public unsafe class HelperTests
{
    [Fact]
    public void NumericHelpersAndOverlappingMoves()
    {
        // PowInt(2, -2) is 1 / (2 * 2) = 0.25.
        Assert.Equal((32.0, 0.25, 1.0), (Module1.PowInt(2, 5), Module1.PowInt(2, -2), Module1.pow(7, 0)));
        Assert.Equal((3f, 2f, 1.5f), (Module1.sqrt(9f), Module1.log10(100f), Module1.fabs(-1.5f)));
        sbyte* text = Host.Text("abcdef");
        // Moving 4 bytes from text to text + 2 overlaps. A plain forward byte copy would give
        // ababab, so the expected ababcd shows the source bytes were read before they were
        // overwritten. The destination pointer is returned.
        Assert.True(Module1.MoveBytes(text + 2, text, 4) == text + 2);
        Assert.Equal("ababcd", Module1.AnsiString(text));
    }

    [Fact]
    public void GlobalStringAndStdStringsManageTheirStorage()
    {
        var global = Host.New<MTGlobalString>();
        Module1.InitGlobalString(global);
        Module1.AssignGlobalString(global, Host.Text("abc"));
        // The longer second assignment replaces the first: 6 is the length of "sensor".
        Module1.AssignGlobalString(global, Host.Text("sensor"));
        Assert.Equal(6, *(int*)((byte*)global + 4));
        Assert.Equal("sensor", Module1.AnsiString((sbyte*)(nint)(*(int*)global)));
        Module1.FreeGlobalString(global);
        // Freeing zeroes both the pointer and the length.
        Assert.Equal((0, 0), (*(int*)global, *(int*)((byte*)global + 4)));

        var source = Host.New<std.NarrowString>();
        var copy = Host.New<std.NarrowString>();
        *(int*)((byte*)source + 20) = 15;
        Module1.AssignString(source, source, 0, 0);
        string longText = "a channel name over fifteen";
        *(int*)((byte*)copy + 20) = 15;
        Module1.CopyString(source, copy);
        Module1.CopyString(copy, source);
        // Copying both ways between two empty strings leaves the length at 0.
        Assert.Equal(0, *(int*)((byte*)copy + 16));

        var heap = Host.New<std.NarrowString>();
        *(int*)((byte*)heap + 20) = 15;
        sbyte* bytes = Host.Text(longText);
        var literal = Host.New<std.NarrowString>();
        *(int*)literal = (int)bytes;
        *(int*)((byte*)literal + 16) = longText.Length;
        *(int*)((byte*)literal + 20) = 31;
        // The 27-character text is past 15. The copy is expected to take length 27 and 31 at +20,
        // and its text must read back the same.
        Module1.CopyString(heap, literal);
        Assert.Equal((longText.Length, 31), (*(int*)((byte*)heap + 16), *(int*)((byte*)heap + 20)));
        Assert.Equal(longText, Module1.AnsiString((sbyte*)(nint)(*(int*)heap)));
        Module1.TidyString(heap);
        // TidyString is expected to reset the length to 0, the value at +20 to 15, and the first
        // byte to 0.
        Assert.Equal((0, 15, 0), (*(int*)((byte*)heap + 16), *(int*)((byte*)heap + 20), (int)*(sbyte*)heap));
    }
}
