partial class Module1
{
    /// <summary>
    /// Converts count pixels of long samples into four output bytes each: red, green, blue, then
    /// opacity. Each pixel's first three samples become (sample + shift) * scale, are held between
    /// gfk and gjf, and are rounded to a byte. Every pixel gets the same opacity byte, which is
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
            // Each channel is first raised to at least gfk and then lowered to at most gjf. If gfk
            // were above gjf, every value would end at gjf, because the upper bound is applied
            // last.
            red = red > gfk ? red : gfk;
            red = red < gjf ? red : gjf;
            green = green > gfk ? green : gfk;
            green = green < gjf ? green : gjf;
            blue = blue > gfk ? blue : gfk;
            blue = blue < gjf ? blue : gjf;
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
    /// Does the same conversion as vtkScalarsToColorsRGBToRGBA, but for ulong samples, and holds the channels between gbt
    /// and gev.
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
            red = red > gbt ? red : gbt;
            red = red < gev ? red : gev;
            green = green > gbt ? green : gbt;
            green = green < gev ? green : gev;
            blue = blue > gbt ? blue : gbt;
            blue = blue < gev ? blue : gev;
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
    /// Does the same conversion for int samples, held between ggu and gjl. Every int converts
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
            // These bounds belong only to this method, so changing ggu or gjl leaves the other
            // sample types untouched.
            red = red > ggu ? red : ggu;
            red = red < gjl ? red : gjl;
            green = green > ggu ? green : ggu;
            green = green < gjl ? green : gjl;
            blue = blue > ggu ? blue : ggu;
            blue = blue < gjl ? blue : gjl;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for uint samples, held between gjk and gjd. Every uint is exact as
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
            red = red > gjk ? red : gjk;
            red = red < gjd ? red : gjd;
            green = green > gjk ? green : gjk;
            green = green < gjd ? green : gjd;
            blue = blue > gjk ? blue : gjk;
            blue = blue < gjd ? blue : gjd;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for short samples, held between gih and ggk. A negative sample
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
            red = red > gih ? red : gih;
            red = red < ggk ? red : ggk;
            green = green > gih ? green : gih;
            green = green < ggk ? green : ggk;
            blue = blue > gih ? blue : gih;
            blue = blue < ggk ? blue : ggk;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for ushort samples, held between ghe and gby.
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
            red = red > ghe ? red : ghe;
            red = red < gby ? red : gby;
            green = green > ghe ? green : ghe;
            green = green < gby ? green : gby;
            blue = blue > ghe ? blue : ghe;
            blue = blue < gby ? blue : gby;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for sbyte samples, held between ghb and gjh. Values from -128 to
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
            red = red > ghb ? red : ghb;
            red = red < gjh ? red : gjh;
            green = green > ghb ? green : ghb;
            green = green < gjh ? green : gjh;
            blue = blue > ghb ? blue : ghb;
            blue = blue < gjh ? blue : gjh;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = opacity;
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the same conversion for byte samples, held between gbb and ghk. The input is read byte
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
            red = red > gbb ? red : gbb;
            red = red < ghk ? red : ghk;
            green = green > gbb ? green : gbb;
            green = green < ghk ? green : ghk;
            blue = blue > gbb ? blue : gbb;
            blue = blue < ghk ? blue : ghk;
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
            // A NaN sample fails every comparison. The first test therefore replaces it with gfz,
            // and gfz comes out of the clamp, so NaN never reaches the cast.
            red = red > gfz ? red : gfz;
            red = red < ghr ? red : ghr;
            green = green > gfz ? green : gfz;
            green = green < ghr ? green : ghr;
            blue = blue > gfz ? blue : gfz;
            blue = blue < ghr ? blue : ghr;
            opacity = opacity > gfz ? opacity : gfz;
            opacity = opacity < ghr ? opacity : ghr;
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
    /// Does the four-channel conversion for float samples, held between ggi and ghy. Each float is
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
            red = red > ggi ? red : ggi;
            red = red < ghy ? red : ghy;
            green = green > ggi ? green : ggi;
            green = green < ghy ? green : ghy;
            blue = blue > ggi ? blue : ggi;
            blue = blue < ghy ? blue : ghy;
            // Opacity is held within the same bounds as the colour channels before alpha
            // multiplies it.
            opacity = opacity > ggi ? opacity : ggi;
            opacity = opacity < ghy ? opacity : ghy;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for long samples, held between gaq and gaw. Magnitudes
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
            red = red > gaq ? red : gaq;
            red = red < gaw ? red : gaw;
            green = green > gaq ? green : gaq;
            green = green < gaw ? green : gaw;
            blue = blue > gaq ? blue : gaq;
            blue = blue < gaw ? blue : gaw;
            opacity = opacity > gaq ? opacity : gaq;
            opacity = opacity < gaw ? opacity : gaw;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for ulong samples, held between git and gaz.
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
            red = red > git ? red : git;
            red = red < gaz ? red : gaz;
            green = green > git ? green : git;
            green = green < gaz ? green : gaz;
            blue = blue > git ? blue : git;
            blue = blue < gaz ? blue : gaz;
            opacity = opacity > git ? opacity : git;
            opacity = opacity < gaz ? opacity : gaz;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for int samples, held between gch and gdr.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (int* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > gch ? red : gch;
            red = red < gdr ? red : gdr;
            green = green > gch ? green : gch;
            green = green < gdr ? green : gdr;
            blue = blue > gch ? blue : gch;
            blue = blue < gdr ? blue : gdr;
            opacity = opacity > gch ? opacity : gch;
            opacity = opacity < gdr ? opacity : gdr;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for uint samples, held between ghp and gay.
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
            red = red > ghp ? red : ghp;
            red = red < gay ? red : gay;
            green = green > ghp ? green : ghp;
            green = green < gay ? green : gay;
            blue = blue > ghp ? blue : ghp;
            blue = blue < gay ? blue : gay;
            opacity = opacity > ghp ? opacity : ghp;
            opacity = opacity < gay ? opacity : gay;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for short samples, held between gdl and giz.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (short* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > gdl ? red : gdl;
            red = red < giz ? red : giz;
            green = green > gdl ? green : gdl;
            green = green < giz ? green : giz;
            blue = blue > gdl ? blue : gdl;
            blue = blue < giz ? blue : giz;
            opacity = opacity > gdl ? opacity : gdl;
            opacity = opacity < giz ? opacity : giz;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for ushort samples, held between gep and ggy.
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
            red = red > gep ? red : gep;
            red = red < ggy ? red : ggy;
            green = green > gep ? green : gep;
            green = green < ggy ? green : ggy;
            blue = blue > gep ? blue : gep;
            blue = blue < ggy ? blue : ggy;
            opacity = opacity > gep ? opacity : gep;
            opacity = opacity < ggy ? opacity : ggy;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for sbyte samples, held between gbd and giw.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (sbyte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > gbd ? red : gbd;
            red = red < giw ? red : giw;
            green = green > gbd ? green : gbd;
            green = green < giw ? green : giw;
            blue = blue > gbd ? blue : gbd;
            blue = blue < giw ? blue : giw;
            opacity = opacity > gbd ? opacity : gbd;
            opacity = opacity < giw ? opacity : giw;
            outPtr[0] = (byte)((uint)(red + 0.5) & 255u);
            outPtr[1] = (byte)((uint)(green + 0.5) & 255u);
            outPtr[2] = (byte)((uint)(blue + 0.5) & 255u);
            outPtr[3] = (byte)((uint)(opacity * alpha + 0.5) & 255u);
            inPtr += numComponents;
            outPtr += 4;
        } while (--count != 0);
    }

    /// <summary>
    /// Does the four-channel conversion for byte samples, held between gjo and ghf.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsRGBAToRGBA (byte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        do
        {
            double red = (inPtr[0] + shift) * scale;
            double green = (inPtr[1] + shift) * scale;
            double blue = (inPtr[2] + shift) * scale;
            double opacity = (inPtr[3] + shift) * scale;
            red = red > gjo ? red : gjo;
            red = red < ghf ? red : ghf;
            green = green > gjo ? green : gjo;
            green = green < ghf ? green : ghf;
            blue = blue > gjo ? blue : gjo;
            blue = blue < ghf ? blue : ghf;
            opacity = opacity > gjo ? opacity : gjo;
            opacity = opacity < ghf ? opacity : ghf;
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
    /// gdv and gew, and rounded like the colour channels elsewhere.
    /// </summary>
    unsafe internal static void vtkScalarsToColorsLuminanceToRGB (double* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale)
    {
        do
        {
            // Only the first sample of each pixel is read, but numComponents still sets the
            // stride. A stride of 4 takes the first of every four samples.
            double value = (inPtr[0] + shift) * scale;
            // As in the double colour method, a NaN sample fails both tests and ends up as gdv.
            value = value > gdv ? value : gdv;
            value = value < gew ? value : gew;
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

    /// <summary>
    /// Clamp bounds of the mappers above, one (floor, cap) pair each: every component is kept
    /// within 0..255 before it is rounded to a byte.
    /// </summary>
    internal const double gfk = 0.0, gjf = 255.0;   // vtkScalarsToColorsRGBToRGBA (long)
    internal const double gbt = 0.0, gev = 255.0;   // vtkScalarsToColorsRGBToRGBA (ulong)
    internal const double ggu = 0.0, gjl = 255.0;   // vtkScalarsToColorsRGBToRGBA (int)
    internal const double gjk = 0.0, gjd = 255.0;   // vtkScalarsToColorsRGBToRGBA (uint)
    internal const double gih = 0.0, ggk = 255.0;   // vtkScalarsToColorsRGBToRGBA (short)
    internal const double ghe = 0.0, gby = 255.0;   // vtkScalarsToColorsRGBToRGBA (ushort)
    internal const double ghb = 0.0, gjh = 255.0;   // vtkScalarsToColorsRGBToRGBA (sbyte)
    internal const double gbb = 0.0, ghk = 255.0;   // vtkScalarsToColorsRGBToRGBA (byte)
    internal const double gfz = 0.0, ghr = 255.0;   // vtkScalarsToColorsRGBAToRGBA (double)
    internal const double ggi = 0.0, ghy = 255.0;   // vtkScalarsToColorsRGBAToRGBA (float)
    internal const double gaq = 0.0, gaw = 255.0;   // vtkScalarsToColorsRGBAToRGBA (long)
    internal const double git = 0.0, gaz = 255.0;   // vtkScalarsToColorsRGBAToRGBA (ulong)
    internal const double gch = 0.0, gdr = 255.0;   // vtkScalarsToColorsRGBAToRGBA (int)
    internal const double ghp = 0.0, gay = 255.0;   // vtkScalarsToColorsRGBAToRGBA (uint)
    internal const double gdl = 0.0, giz = 255.0;   // vtkScalarsToColorsRGBAToRGBA (short)
    internal const double gep = 0.0, ggy = 255.0;   // vtkScalarsToColorsRGBAToRGBA (ushort)
    internal const double gbd = 0.0, giw = 255.0;   // vtkScalarsToColorsRGBAToRGBA (sbyte)
    internal const double gjo = 0.0, ghf = 255.0;   // vtkScalarsToColorsRGBAToRGBA (byte)
    internal const double gdv = 0.0, gew = 255.0;   // vtkScalarsToColorsLuminanceToRGB (double)
}
