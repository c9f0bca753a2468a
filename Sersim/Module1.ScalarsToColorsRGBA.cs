partial class Module1
{
    /// <summary>
    /// Converts count pixels of long samples into four output bytes each: red, green, blue, then
    /// opacity. Each pixel's first three samples become (sample + shift) * scale, are held between
    /// ColorByteMin and ColorByteMax, and are rounded to a byte. Every pixel gets the same opacity byte, which is
    /// taken from alpha.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (long* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        // This value does not depend on the samples, so it is worked out once before the loop.
        // Adding 0.5 before the uint cast rounds half up. Alpha 0.5 gives 127.5 + 0.5 = 128, and
        // alpha 1.0 gives 255.5, which truncates to 255. The mask keeps only the low 8 bits.
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        // The body runs before count is tested, so each call converts at least one pixel. The loop
        // ends when the decremented count reaches zero.
        do
        {
            // The long sample is converted to double before shift is added, so magnitudes beyond
            // 2^53 lose their low bits. Shift comes before scale: with shift -100 and scale 0.5, a
            // sample of 300 gives (300 - 100) * 0.5 = 100.
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            // Each channel is first raised to at least ColorByteMin and then lowered to at most ColorByteMax. If ColorByteMin
            // were above ColorByteMax, every value would end at ColorByteMax, because the upper bound is applied
            // last.
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            // Adding 0.5 and truncating through the uint cast rounds non-negative values half up,
            // so 127.5 becomes 128 and 127.4 becomes 127. The mask then keeps the low 8 bits of
            // the converted value.
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            // The same opacity byte is written for every pixel, whatever the samples hold.
            outPtr[3] = opacity;
            // The pointer advances by the caller's stride, so only the first three samples of each
            // pixel are read. With numComponents 5, samples 3 and 4 of every pixel are skipped.
            inPtr += numComponents;
            // Output is always packed at four bytes per pixel, so the destination needs 4 * count
            // bytes.
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion as vtkScalarsToColorsRGBToRGBA, but for ulong samples, and holds the channels between ColorByteMin
    /// and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (ulong* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        do
        {
            // Converting ulong to double rounds values above 2^53, so neighbouring large samples
            // can produce the same channel value.
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            // The opacity byte is fixed per call, just as in vtkScalarsToColorsRGBToRGBA.
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for int samples, held between ColorByteMin and ColorByteMax. Every int converts
    /// exactly to double, so no precision is lost before the shift.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (int* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            // These bounds belong only to this method, so changing ColorByteMin or ColorByteMax leaves the other
            // sample types untouched.
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for uint samples, held between ColorByteMin and ColorByteMax. Every uint is exact as
    /// a double.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (uint* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for short samples, held between ColorByteMin and ColorByteMax. A negative sample
    /// keeps its sign until shift is added.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (short* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for ushort samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (ushort* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale,
                               double alpha)
    {
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for sbyte samples, held between ColorByteMin and ColorByteMax. Values from -128 to
    /// 127 enter the arithmetic signed, so a shift of 128 moves them to 0 through 255 before
    /// scaling.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (sbyte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for byte samples, held between ColorByteMin and ColorByteMax. The input is read byte
    /// by byte with the same stride rule as the wider types.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBToRGBA (byte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        byte opacity = (byte)((uint)(alpha * 255.0 + 0.5) & 255u);
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Converts four-channel double pixels. Opacity is read from the fourth sample and is shifted,
    /// scaled and clamped like the colours. It is then multiplied by alpha, so here alpha scales
    /// each pixel's own opacity instead of replacing it.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (double* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale,
                               double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            // The result is the same as for the other channels; only the order of the addition's
            // operands differs.
            double blue = (shift + inPtr[2]) * scale;
            // This reads the fourth sample, so numComponents of at least 4 keeps each pixel's
            // samples separate from the next pixel's.
            double opacity = (inPtr[3] + shift) * scale;
            // A NaN sample fails every comparison. The first test therefore replaces it with ColorByteMin,
            // and ColorByteMin comes out of the clamp, so NaN never reaches the cast.
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            // Alpha is applied after clamping and before rounding. A clamped opacity of 200 with
            // alpha 0.5 gives 100 + 0.5 = 100.5, which truncates to 100. Only the low 8 bits of
            // the result are kept.
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for float samples, held between ColorByteMin and ColorByteMax. Each float is
    /// widened to double before shift is added, so the arithmetic runs in double precision.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (float* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            // Opacity is held within the same bounds as the colour channels before alpha
            // multiplies it.
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for long samples, held between ColorByteMin and ColorByteMax. Magnitudes
    /// beyond 2^53 lose their low bits when converted to double.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (long* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for ulong samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (ulong* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale,
                               double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for int samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (int* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for uint samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (uint* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale,
                               double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for short samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (short* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for ushort samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (ushort* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale,
                               double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for sbyte samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (sbyte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for byte samples, held between ColorByteMin and ColorByteMax.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (byte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > ColorByteMin ? red : ColorByteMin;
            red = red < ColorByteMax ? red : ColorByteMax;
            green = green > ColorByteMin ? green : ColorByteMin;
            green = green < ColorByteMax ? green : ColorByteMax;
            blue = blue > ColorByteMin ? blue : ColorByteMin;
            blue = blue < ColorByteMax ? blue : ColorByteMax;
            opacity = opacity > ColorByteMin ? opacity : ColorByteMin;
            opacity = opacity < ColorByteMax ? opacity : ColorByteMax;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            // The output pointer moves by four after this write, whatever stride the input uses.
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Turns each pixel's first double sample into a grey value written to three output bytes.
    /// There is no opacity byte and no alpha parameter. The value is shifted, scaled, held between
    /// ColorByteMin and ColorByteMax, and rounded like the colour channels elsewhere.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsLuminanceToRGB (double* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale)
    {
        do
        {
            // Only the first sample of each pixel is read, but numComponents still sets the
            // stride. A stride of 4 takes the first of every four samples.
            double value = (inPtr[0] + shift) * scale;
            // As in the double colour method, a NaN sample fails both tests and ends up as ColorByteMin.
            value = value > ColorByteMin ? value : ColorByteMin;
            value = value < ColorByteMax ? value : ColorByteMax;
            // Rounding happens once and the result is copied to all three bytes, so the three
            // channels always match exactly.
            byte gray = (byte)((uint)(value + 0.5) & 255u);
            outPtr[0] = gray;
            outPtr[1] = gray;
            outPtr[2] = gray;
            inPtr += numComponents;
            // Output advances three bytes per pixel rather than four, so the destination needs 3 *
            // count bytes.
            outPtr += 3;
        } while (--count != 0);
    }
}
