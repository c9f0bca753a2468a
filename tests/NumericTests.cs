/*
 * Checks the numeric conversion helpers on malloc'd buffers. They cover copies from 16-bit
 * integers to wider, same-size and narrower types, and a packed copy of a tuple range. They also
 * cover the scalars-to-colours alpha clamp and deep copy, and the byte colour mappers. The
 * assembly attribute turns off parallel test runs, since the test classes share Module1's static
 * state.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The numeric conversion families of Module1.7 to Module1.13, on buffers the tests fill.</summary>
public unsafe class NumericTests
{
    static T* Alloc<T>(int count) where T : unmanaged => (T*)Module1.malloc((uint)(count * sizeof(T)));

    [Fact]
    public void DeepCopyConvertsEveryComponentInAllThreeLoopShapes()
    {
        short* input = Alloc<short>(4);
        input[0] = -2; input[1] = 300; input[2] = 7; input[3] = -32768;
        double* wide = Alloc<double>(4);
        ushort* same = Alloc<ushort>(4);
        byte* narrow = Alloc<byte>(4);

        // Two tuples of two components give all four values.
        Module1.CopyInt16ToDouble(input, wide, 2, 2);
        Module1.CopyInt16ToUInt16(input, same, 2, 2);
        Module1.CopyInt16ToByte(input, narrow, 2, 2);

        Assert.Equal(new[] { -2.0, 300.0, 7.0, -32768.0 }, new[] { wide[0], wide[1], wide[2], wide[3] });
        // Same-size copies keep the bit pattern, so -2 becomes 65534. Byte copies keep the low
        // byte, so 300 (0x12C) becomes 44 and -32768 becomes 0.
        Assert.Equal(new ushort[] { 65534, 300, 7, 32768 }, new[] { same[0], same[1], same[2], same[3] });
        Assert.Equal(new byte[] { 254, 44, 7, 0 }, new[] { narrow[0], narrow[1], narrow[2], narrow[3] });

        narrow[0] = 99;
        // Zero tuples write nothing.
        Module1.CopyInt16ToByte(input, narrow, 0, 2);
        Assert.Equal(99, narrow[0]);
    }

    [Fact]
    public void TupleRangeCopyStartsAtRecordP1AndWritesPacked()
    {
        short* input = Alloc<short>(8);
        for (int i = 0; i < 8; i++) input[i] = (short)(10 * i - 20);
        double* output = Alloc<double>(5);
        output[4] = -1;

        // With two components per tuple, records 1 to 2 are inputs 2 to 5, values 0 to 30, written
        // from output[0]; output[4] is untouched.
        Module1.CopyTupleRangeInt16ToDouble(input, output, 2, 1, 2);

        Assert.Equal(new[] { 0.0, 10.0, 20.0, 30.0, -1.0 }, new[] { output[0], output[1], output[2], output[3], output[4] });
        output[0] = -1;
        // A start record past the end record writes nothing.
        Module1.CopyTupleRangeInt16ToDouble(input, output, 2, 3, 2);
        Assert.Equal(-1.0, output[0]);
    }

    [Fact]
    public void ScalarsToColorsClampsAlphaAndDeepCopiesItsSettings()
    {
        var a = Alloc<vtkScalarsToColors>(1);
        var b = Alloc<vtkScalarsToColors>(1);
        // Alpha is clamped into 0 to 1.
        Module1.SetAlpha(a, 1.5);
        Assert.Equal(1.0, a->_Alpha);
        Module1.SetAlpha(a, -0.25);
        Assert.Equal(0.0, a->_Alpha);
        Module1.SetAlpha(a, 0.4);
        a->_Range[0] = -3; a->_Range[1] = 9;
        a->_VectorMode = 2; a->_VectorSize = 3; a->_VectorComponent = 1;

        Module1.ScalarsToColorsDeepCopy(b, a);

        Assert.Equal(0.4, b->_Alpha);
        Assert.Equal(new[] { -3.0, 9.0 }, new[] { Module1.ScalarsToColorsGetRange(b)[0], Module1.ScalarsToColorsGetRange(b)[1] });
        Assert.Equal((2, 3, 1), (b->_VectorMode, b->_VectorSize, b->_VectorComponent));
        // That is 256 cubed, one count for each 24-bit colour.
        Assert.Equal(1 << 24, Module1.GetNumberOfAvailableColors(b));
    }

    [Fact]
    public void ColourMappersShiftScaleClampAndRoundToBytes()
    {
        short* rgb = Alloc<short>(6);
        rgb[0] = -10; rgb[1] = 100; rgb[2] = 300;      // below the floor, inside, above the cap
        rgb[3] = 3; rgb[4] = 4; rgb[5] = 5;             // scaled by 0.5: 1.5, 2, 2.5
        byte* rgba = Alloc<byte>(8);
        Module1.vtkScalarsToColorsRGBToRGBA(rgb, rgba, 1, 3, 0.0, 1.0, 0.5);
        // Alpha 0.5 becomes 127.5, rounded to 128; in the next call 1.5 and 2.5 round up to 2 and
        // 3.
        Assert.Equal(new byte[] { 0, 100, 255, 128 }, new[] { rgba[0], rgba[1], rgba[2], rgba[3] });
        Module1.vtkScalarsToColorsRGBToRGBA(rgb + 3, rgba, 1, 3, 0.0, 0.5, 1.0);
        Assert.Equal(new byte[] { 2, 2, 3, 255 }, new[] { rgba[0], rgba[1], rgba[2], rgba[3] });

        double* colour = Alloc<double>(3);
        colour[0] = 100; colour[1] = 200; colour[2] = 1000;
        byte* la = Alloc<byte>(2);
        // The 1000 is capped at 255 before weighting, and alpha 0 stays 0.
        Module1.vtkScalarsToColorsRGBToLuminanceAlpha(colour, la, 1, 3, 0.0, 1.0, 0.0);
        Assert.Equal(new byte[] { 176, 0 }, new[] { la[0], la[1] });   // 30 + 118 + 28.05, rounded

        byte* gray = Alloc<byte>(2);
        gray[0] = 0; gray[1] = 201;
        byte* rgbOut = Alloc<byte>(6);
        // Each gray byte is copied into all three channels.
        Module1.vtkScalarsToColorsLuminanceToRGB(gray, rgbOut, 2, 1);
        Assert.Equal(new byte[] { 0, 0, 0, 201, 201, 201 }, new[] { rgbOut[0], rgbOut[1], rgbOut[2], rgbOut[3], rgbOut[4], rgbOut[5] });
    }
}
