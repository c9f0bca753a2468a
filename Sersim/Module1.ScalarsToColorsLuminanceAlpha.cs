/*
 * Turns strided rows of typed numeric samples into interleaved two-byte pixels: one gray byte,
 * then one opacity byte. Every method has the same shape. A do-while loop reads the components it
 * needs through a typed pointer and computes (sample + shift) * scale in double for each. It
 * clamps each result between ColorByteMin and ColorByteMax, rounds, and writes two bytes before
 * moving on by numComponents components. The
 * vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha overloads read gray and opacity from the
 * first two components. The vtkScalarsToColorsRGBToLuminanceAlpha overloads weight three colour
 * components into gray and write a single fixed opacity byte. The
 * vtkScalarsToColorsRGBAToLuminanceAlpha overloads do the same but scale a fourth component by
 * alpha for opacity. Across calls the code reads only the two bounds and writes only the output
 * buffer.
 */
using System;

unsafe partial class Module1
{
    /// <summary>
    /// Converts count pixels of Int64 samples, taking component 0 as gray and component 1 as
    /// opacity, and writes two bytes per pixel. Because the loop body runs before count is tested,
    /// the first pixel is always converted, so callers must pass count of at least 1. Each pixel
    /// needs at least two components, and the output must hold 2 * count bytes.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(System.Int64* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        // The variable clamped holds the value after the floor test. It is reused for the opacity
        // test, so gray is copied out of it before the opacity test overwrites it.
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        int stride;
        // The stride is in bytes, eight per Int64 component, because the pointer is moved through
        // a byte* cast below. For example, numComponents of 3 gives a 24-byte step.
        stride = numComponents * 8;
        do
        {
            // The long widens to double before the shift, and above 2^53 in magnitude its low bits
            // are lost. For example, a sample of 1000 with shift -500 and scale 0.25 gives (1000 -
            // 500) * 0.25 = 125.
            grayValue = ((*inPtr) + shift) * scale;
            alphaValue = ((*(inPtr + 1)) + shift) * scale;
            // The clamp runs in two steps. It first keeps the larger of the value and ColorByteMin, then
            // the smaller of that and ColorByteMax. A NaN fails the first comparison and becomes ColorByteMin.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            // Opacity passes through the same ColorByteMin/ColorByteMax clamp as gray. The gray byte is the clamped
            // value plus 0.5, converted to uint and masked with & 255. For a non-negative value
            // this rounds half up, so 125.4 gives 125 and 125.5 gives 126. The mask keeps only the
            // low eight bits, so 256 would become 0.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            // The clamped opacity is multiplied by alpha before rounding. For example, 125 with
            // alpha 0.5 gives 62.5 + 0.5 = 63, and alpha 0 gives 0 for any finite clamped value.
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The pointer moves by stride bytes rather than by elements, so components after the
            // first two are skipped. It lands on component 0 of the next pixel.
            inPtr = ((System.Int64*)((((byte*)(inPtr)) + stride)));
            // The output is packed at two bytes per pixel whatever numComponents is, so the output
            // pointer never uses the input stride.
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the same gray-and-opacity conversion to UInt64 samples, clamped between ColorByteMin and ColorByteMax,
    /// with an eight-byte stride per component. The count of at least 1 and the two-component
    /// minimum hold here too.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(System.UInt64* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        int stride;
        stride = numComponents * 8;
        do
        {
            // The cast to UInt64 does not change the value. The ulong-to-double conversion is
            // exact only up to 2^53, so the largest ulong, 2^64 - 1, becomes 2^64 before the shift
            // is added.
            grayValue = (((System.UInt64)((*inPtr))) + shift) * scale;
            alphaValue = (((System.UInt64)(((*(inPtr + 1))))) + shift) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax. A NaN produced by shift or scale
            // ends up as ColorByteMin.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            // The opacity sample uses the same bounds. It then goes through the alpha multiply and
            // the half-up rounding to a byte.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // With two components, stride is 16 bytes, so each step lands on the next pixel's
            // first UInt64.
            inPtr = ((System.UInt64*)((((byte*)(inPtr)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the gray-and-opacity conversion to 32-bit signed samples, clamped between ColorByteMin and
    /// ColorByteMax. Component 0 gives gray and component 1 gives opacity.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(int* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        int stride;
        // Each int component takes four bytes. With numComponents of 4 the step is 16 bytes, and
        // components 2 and 3 are skipped.
        stride = numComponents * 4;
        do
        {
            // An int converts to double exactly, so nothing is lost before the shift and scale.
            // For example, -100 with shift 100 and scale 1 gives 0.
            grayValue = ((*inPtr) + shift) * scale;
            alphaValue = (((*(inPtr + 1))) + shift) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax. This order means the cap wins if
            // ColorByteMin were ever above ColorByteMax.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            // With alpha 1.0 the opacity byte is the rounded, clamped opacity sample. With alpha
            // 0.25, a clamped 200 becomes 50.5 and rounds to 51.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The int pointer is stepped through byte* so that stride counts bytes.
            inPtr = ((int*)((((byte*)(inPtr)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the gray-and-opacity conversion to UInt32 samples, clamped between ColorByteMin and ColorByteMax.
    /// Callers must pass count of at least 1 and at least two components per pixel.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(System.UInt32* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        int stride;
        stride = numComponents * 4;
        do
        {
            // A uint converts to double exactly. For example, 4294967295 with shift 0 and scale
            // 1/16777216 gives about 255.99999994 before clamping, which rounds to 256 and masks
            // to 0 unless ColorByteMax caps it lower.
            grayValue = (((System.UInt32)((*inPtr))) + shift) * scale;
            alphaValue = (((System.UInt32)(((*(inPtr + 1))))) + shift) * scale;
            // The two-step clamp is floor ColorByteMin, then ceiling ColorByteMax. The opacity sample is clamped the
            // same way below.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The step is numComponents * 4 bytes, so pixels may carry extra components that are
            // skipped.
            inPtr = ((System.UInt32*)((((byte*)(inPtr)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the gray-and-opacity conversion to signed 16-bit samples, clamped between ColorByteMin and
    /// ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(short* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        int stride;
        // Each short component takes two bytes.
        stride = numComponents * 2;
        do
        {
            // Negative samples are allowed. For example, with shift 32768 and scale 255/65535, the
            // sample -32768 maps to 0 and 32767 maps to exactly 255.
            grayValue = ((*inPtr) + shift) * scale;
            alphaValue = (((*(inPtr + 1))) + shift) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax, before half-up rounding into a
            // byte.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            // The opacity sample shares gray's bounds, and its scaled value is multiplied by alpha
            // when written.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // Two bytes per component times numComponents gives the byte step to the next pixel.
            inPtr = ((short*)((((byte*)(inPtr)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the gray-and-opacity conversion to unsigned 16-bit samples, clamped between ColorByteMin and
    /// ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(ushort* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        int stride;
        // A ushort is two bytes, so two components give a four-byte step.
        stride = numComponents * 2;
        do
        {
            // For example, with shift 0 and scale 1/257, the sample 65535 gives exactly 255 and
            // 32896 gives exactly 128.
            grayValue = (((System.UInt16)((*inPtr))) + shift) * scale;
            alphaValue = (((System.UInt16)(((*(inPtr + 1))))) + shift) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax. The opacity sample below uses the
            // same pair.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The ushort pointer is moved through byte* so that stride is applied in bytes.
            inPtr = ((ushort*)((((byte*)(inPtr)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the gray-and-opacity conversion to signed bytes, clamped between ColorByteMin and ColorByteMax. This
    /// method needs no stride variable because each component is one byte.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(sbyte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        do
        {
            // For example, -128 with shift 128 and scale 1 gives 0, and 127 gives 255.
            grayValue = (((*inPtr)) + shift) * scale;
            alphaValue = ((((*(inPtr + 1)))) + shift) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax, before rounding half up into the
            // gray byte.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // Adding numComponents to a byte* moves exactly numComponents sbyte components.
            inPtr = ((sbyte*)((((byte*)(inPtr)) + numComponents)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the gray-and-opacity conversion to unsigned bytes, clamped between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsLuminanceAlphaToLuminanceAlpha(byte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double clamped;
        double opacity;
        double gray;
        double alphaValue;
        double grayValue;
        do
        {
            // With shift 0 and scale 1, a sample such as 200 passes through unchanged unless ColorByteMin
            // or ColorByteMax cut it. The gray byte then equals the input byte.
            grayValue = (((System.Byte)((*inPtr))) + shift) * scale;
            alphaValue = (((System.Byte)(((*(inPtr + 1))))) + shift) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax. The opacity sample is clamped
            // identically and then scaled by alpha.
            if (grayValue > ColorByteMin)
            {
                clamped = grayValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                gray = clamped;
            }
            else
            {
                gray = ColorByteMax;
            }
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)((gray + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // Byte pointer arithmetic already counts single bytes, so numComponents is the step.
            inPtr = (inPtr + numComponents);
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Reduces three double colour components per pixel to one gray byte and writes the same
    /// opacity byte for every pixel. Each channel is clamped between ColorByteMin and ColorByteMax. The loop runs
    /// before count is tested, so count must be at least 1, and each pixel needs at least three
    /// components.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(double* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        // Opacity does not depend on the pixel, so it is computed once. It is alpha * 255 rounded
        // half up and masked, so alpha 0.5 gives 127.5 + 0.5 = 128 and alpha 1 gives 255. Here
        // alpha is a fraction of full opacity rather than a multiplier on a sample.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        stride = numComponents * 8;
        // The sample pointer starts at component 2, so the three colour components are read at
        // offsets -2, -1 and 0. After this line, inPtr itself is not read again.
        sample = (inPtr + 2);
        // For each pixel, gray is 0.3 red + 0.59 green + 0.11 blue, rounded half up. The weights
        // sum to 1.0, so equal channels keep their value. Pure red of 255 gives 76.5 + 0.5 = 77.
        do
        {
            // Component 0 is used as red, 1 as green and 2 as blue. Each is shifted and scaled on
            // its own.
            redValue = ((*(sample - 2)) + shift) * scale;
            greenValue = ((*(sample - 1)) + shift) * scale;
            blueValue = (((*sample)) + shift) * scale;
            // Each channel is clamped separately before weighting, so one out-of-range channel
            // cannot push the gray byte past what the bounds allow. A NaN channel becomes ColorByteMin.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // The sample pointer advances, staying two components into each pixel, so the next red
            // is again at sample - 2.
            sample = ((double*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to float samples,
    /// clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(float* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        float* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        // The opacity byte is fixed for the whole row. For example, alpha 0.2 gives 51.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        // Each float takes four bytes, so three components give a 12-byte step.
        stride = numComponents * 4;
        // The pointer is offset to blue so that red and green sit at negative offsets.
        sample = (inPtr + 2);
        do
        {
            // A float converts to double exactly before the shift and scale.
            redValue = ((*(sample - 2)) + shift) * scale;
            greenValue = ((*(sample - 1)) + shift) * scale;
            blueValue = (((*sample)) + shift) * scale;
            // A NaN component fails the floor test and becomes ColorByteMin, which still contributes its
            // weighted share to gray.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            // With scale 1, pure green of 255 gives 150.45 + 0.5 = 150.95, which truncates to 150.
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // The sample pointer moves through byte* so that stride counts bytes.
            sample = ((float*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to Int64 samples,
    /// clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(System.Int64* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        System.Int64* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        // The opacity byte is computed once from alpha and written unchanged for every pixel.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        // Eight bytes per Int64 component. With four components, the fourth is skipped by the
        // stride.
        stride = numComponents * 8;
        sample = (inPtr + 2);
        do
        {
            // Each long widens to double, which loses low bits above 2^53, before the shift and
            // scale.
            redValue = (((*(sample - 2)) + shift)) * scale;
            greenValue = (((*(sample - 1)) + shift)) * scale;
            blueValue = ((((*sample)) + shift)) * scale;
            // Each channel is floored at ColorByteMin, then capped at ColorByteMax, before the 0.3, 0.59 and 0.11
            // weights are applied.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // The step lands two components into the next pixel, matching the -2 and -1 offsets
            // used for red and green.
            sample = ((System.Int64*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to UInt64 samples,
    /// clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(System.UInt64* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        System.UInt64* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        // The constant opacity byte comes from alpha alone and does not depend on any sample.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        stride = numComponents * 8;
        sample = (inPtr + 2);
        do
        {
            // The UInt64 cast leaves the value unchanged. The conversion to double is exact only
            // up to 2^53.
            redValue = (((((System.UInt64)(((*(sample - 2)))))) + shift)) * scale;
            greenValue = (((((System.UInt64)(((*(sample - 1)))))) + shift)) * scale;
            blueValue = (((((System.UInt64)(((*sample))))) + shift)) * scale;
            // The value is floored at ColorByteMin and capped at ColorByteMax per channel. The clamped variable is
            // reused for all three channels in turn.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // Eight bytes per component, stepped as bytes so that numComponents need not be 3.
            sample = ((System.UInt64*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to 32-bit signed
    /// samples, clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(int* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        int* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        // The opacity byte is rounded half up from alpha * 255, so alpha 0.75 gives 191.25 + 0.5,
        // which truncates to 191.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        stride = numComponents * 4;
        // The pointer is placed on component 2 of the first pixel.
        sample = (inPtr + 2);
        do
        {
            // For example, with R = G = B = 100, shift 0 and scale 1, the gray sum is about 100.
            // Adding 0.5 and truncating gives 100.
            redValue = ((((*(sample - 2))) + shift)) * scale;
            greenValue = ((((*(sample - 1))) + shift)) * scale;
            blueValue = (((((*sample)))) + shift) * scale;
            // Each channel is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // Four bytes per int component times numComponents gives the byte step.
            sample = ((int*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to UInt32 samples,
    /// clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(System.UInt32* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        System.UInt32* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        // The opacity byte is independent of the pixels and is hoisted out of the loop.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        stride = numComponents * 4;
        sample = (inPtr + 2);
        do
        {
            // A uint converts to double exactly. The explicit cast does not change the value.
            redValue = (((((System.UInt32)(((*(sample - 2)))))) + shift)) * scale;
            greenValue = (((((System.UInt32)(((*(sample - 1)))))) + shift)) * scale;
            blueValue = (((((System.UInt32)(((*sample))))) + shift)) * scale;
            // Each channel is floored at ColorByteMin, then capped at ColorByteMax, before weighting.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // The stride is applied in bytes through a byte* cast.
            sample = ((System.UInt32*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to signed 16-bit
    /// samples, clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(short* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        short* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        // Each short takes two bytes, so three components give a six-byte step.
        stride = numComponents * 2;
        sample = (inPtr + 2);
        do
        {
            // Negative shorts are lifted by shift before scaling. For example, -32768 with shift
            // 32768 gives 0.
            redValue = (((*(sample - 2))) + shift) * scale;
            greenValue = ((((*(sample - 1)))) + shift) * scale;
            blueValue = ((*sample) + shift) * scale;
            // Each channel is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // The pointer advances to component 2 of the next pixel.
            sample = ((short*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to unsigned 16-bit
    /// samples, clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(System.UInt16* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        System.UInt16* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        int stride;
        // The opacity byte is computed once from alpha.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        stride = numComponents * 2;
        sample = (inPtr + 2);
        do
        {
            // For example, with scale 1/257 and shift 0, a channel of 65535 gives 255. This holds
            // for all three channels.
            redValue = (((((System.UInt16)(((*(sample - 2)))))) + shift)) * scale;
            greenValue = (((((System.UInt16)(((*(sample - 1)))))) + shift)) * scale;
            blueValue = (((((System.UInt16)(((*sample))))) + shift)) * scale;
            // Each channel is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // Two bytes per component, stepped as bytes.
            sample = ((System.UInt16*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to signed bytes,
    /// clamping each channel between ColorByteMin and ColorByteMax. No stride variable is needed.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(sbyte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        sbyte* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        // The same opacity byte is written for every pixel.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        sample = (inPtr + 2);
        do
        {
            // For example, -128 with shift 128 and scale 1 gives 0.
            redValue = ((((*(sample - 2)))) + shift) * scale;
            greenValue = ((((*(sample - 1)))) + shift) * scale;
            blueValue = (((((*sample)))) + shift) * scale;
            // Each channel is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // An sbyte pointer moves one byte per component, so numComponents is the whole step.
            sample = (sample + numComponents);
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Applies the three-channel luminance conversion with a fixed opacity to unsigned bytes,
    /// clamping each channel between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBToLuminanceAlpha(byte* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        byte* sample;
        double clamped;
        double green;
        double red;
        double blue;
        double blueValue;
        double greenValue;
        double redValue;
        byte opacity;
        // The opacity byte is fixed for the row.
        opacity = ((byte)(((uint)(((alpha * 255) + 0.5))) & 255));
        sample = (inPtr + 2);
        do
        {
            // With shift 0 and scale 1, the channels 255, 128 and 0 give 76.5 + 75.52 + 0 =
            // 152.02, which rounds to 152.
            redValue = (((((System.Byte)(((*(sample - 2)))))) + shift)) * scale;
            greenValue = (((((System.Byte)(((*(sample - 1)))))) + shift)) * scale;
            blueValue = (((((System.Byte)(((*sample))))) + shift)) * scale;
            // Each channel is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = opacity;
            // Byte pointer arithmetic gives a step of numComponents bytes.
            sample = (sample + numComponents);
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Converts double pixels with three colour components and an opacity component into a gray
    /// byte and an opacity byte. Each pixel needs at least four components, and count must be at
    /// least 1 because the loop tests it only after converting a pixel. All four values are clamped
    /// between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBAToLuminanceAlpha(double* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        double* sample;
        double clamped;
        double blue;
        double green;
        double red;
        double opacity;
        double alphaValue;
        double blueValue;
        double greenValue;
        double redValue;
        int stride;
        // Eight bytes per component. Four components give a 32-byte step.
        stride = numComponents * 8;
        // The pointer sits on blue, so red and green are at -2 and -1 and the opacity sample is at
        // +1.
        sample = (inPtr + 2);
        do
        {
            redValue = ((*(sample - 2)) + shift) * scale;
            greenValue = ((*(sample - 1)) + shift) * scale;
            blueValue = (((*sample)) + shift) * scale;
            // Component 3, the one after blue, is the opacity sample. It is shifted and scaled
            // like the colours.
            alphaValue = ((*(sample + 1)) + shift) * scale;
            // Each colour channel is floored at ColorByteMin, then capped at ColorByteMax, before the luminance
            // weights are applied.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            // Unlike vtkScalarsToColorsRGBToLuminanceAlpha, opacity varies per pixel here. It is clamped with the same bounds, then
            // multiplied by alpha and rounded half up into the second byte.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The step keeps the pointer on component 2 of each pixel.
            sample = ((double*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Converts float pixels with three colour components and an opacity component into gray and
    /// opacity bytes, clamping all four values between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBAToLuminanceAlpha(float* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        float* sample;
        double clamped;
        double blue;
        double green;
        double red;
        double opacity;
        double alphaValue;
        double blueValue;
        double greenValue;
        double redValue;
        int stride;
        // Four bytes per float component.
        stride = numComponents * 4;
        sample = (inPtr + 2);
        do
        {
            redValue = ((*(sample - 2)) + shift) * scale;
            greenValue = ((*(sample - 1)) + shift) * scale;
            blueValue = (((*sample)) + shift) * scale;
            // The fourth component, at sample + 1, supplies opacity.
            alphaValue = ((*(sample + 1)) + shift) * scale;
            // The value is floored at ColorByteMin and capped at ColorByteMax. A NaN component becomes ColorByteMin.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            // For example, a clamped opacity of 255 with alpha 0.5 gives 127.5 + 0.5, which
            // truncates to 128.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The step is in bytes through a byte* cast.
            sample = ((float*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Converts Int64 pixels with three colour components and an opacity component into gray and
    /// opacity bytes, clamping between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBAToLuminanceAlpha(System.Int64* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        System.Int64* sample;
        double clamped;
        double blue;
        double green;
        double red;
        double opacity;
        double alphaValue;
        double blueValue;
        double greenValue;
        double redValue;
        int stride;
        // Eight bytes per Int64 component.
        stride = numComponents * 8;
        sample = (inPtr + 2);
        do
        {
            // Each long widens to double, which is exact only up to 2^53, before the shift and
            // scale.
            redValue = (((*(sample - 2)) + shift)) * scale;
            greenValue = (((*(sample - 1)) + shift)) * scale;
            blueValue = ((((*sample)) + shift)) * scale;
            alphaValue = (((*(sample + 1)) + shift)) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax. All four channels reuse the clamped
            // variable in turn.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            // The opacity sample gets the same clamp, then the alpha multiply.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The pointer advances by stride bytes to component 2 of the next pixel.
            sample = ((System.Int64*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Converts UInt64 pixels with three colour components and an opacity component into gray and
    /// opacity bytes, clamping between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBAToLuminanceAlpha(System.UInt64* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        System.UInt64* sample;
        double clamped;
        double blue;
        double green;
        double red;
        double opacity;
        double alphaValue;
        double blueValue;
        double greenValue;
        double redValue;
        int stride;
        // Eight bytes per component.
        stride = numComponents * 8;
        sample = (inPtr + 2);
        do
        {
            // The UInt64 casts leave the values unchanged. Values above 2^53 lose low bits when
            // converted to double.
            redValue = (((((System.UInt64)(((*(sample - 2)))))) + shift)) * scale;
            greenValue = (((((System.UInt64)(((*(sample - 1)))))) + shift)) * scale;
            blueValue = (((((System.UInt64)(((*sample))))) + shift)) * scale;
            alphaValue = (((((System.UInt64)(((*(sample + 1)))))) + shift)) * scale;
            // The value is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            // Opacity is clamped with the colour bounds before the alpha multiply.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The stride is applied in bytes.
            sample = ((System.UInt64*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Converts int pixels with three colour components and an opacity component into gray and
    /// opacity bytes, clamping between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBAToLuminanceAlpha(int* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        int* sample;
        double clamped;
        double blue;
        double green;
        double red;
        double opacity;
        double alphaValue;
        double blueValue;
        double greenValue;
        double redValue;
        int stride;
        // Four bytes per int component.
        stride = numComponents * 4;
        sample = (inPtr + 2);
        do
        {
            redValue = (((((*(sample - 2))) + shift)) * scale);
            greenValue = (((((*(sample - 1))) + shift)) * scale);
            blueValue = ((((((*sample)))) + shift) * scale);
            // The opacity sample is read one component past blue.
            alphaValue = ((((*(sample + 1))) + shift) * scale);
            // The value is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            // For example, a clamped opacity of 100 with alpha 1 gives 100.5, which becomes the
            // byte 100.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The step lands two components into the next pixel.
            sample = ((int*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }
    /// <summary>
    /// Converts UInt32 pixels with three colour components and an opacity component into gray and
    /// opacity bytes, clamping between ColorByteMin and ColorByteMax.
    /// </summary>
    internal static void vtkScalarsToColorsRGBAToLuminanceAlpha(System.UInt32* inPtr, byte* outPtr, int count, int numComponents, double shift, double scale, double alpha)
    {
        System.UInt32* sample;
        double clamped;
        double blue;
        double green;
        double red;
        double opacity;
        double alphaValue;
        double blueValue;
        double greenValue;
        double redValue;
        int stride;
        // Four bytes per UInt32 component.
        stride = numComponents * 4;
        sample = (inPtr + 2);
        do
        {
            // The conversion from uint to double is exact. The casts do not change the values.
            redValue = (((((System.UInt32)(((*(sample - 2)))))) + shift) * scale);
            greenValue = (((((System.UInt32)(((*(sample - 1)))))) + shift) * scale);
            blueValue = ((((((System.UInt32)(((*sample))))) + shift)) * scale);
            alphaValue = (((((System.UInt32)(((*(sample + 1)))))) + shift) * scale);
            // The value is floored at ColorByteMin, then capped at ColorByteMax.
            if (redValue > ColorByteMin)
            {
                clamped = redValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                red = clamped;
            }
            else
            {
                red = ColorByteMax;
            }
            if (greenValue > ColorByteMin)
            {
                clamped = greenValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                green = clamped;
            }
            else
            {
                green = ColorByteMax;
            }
            if (blueValue > ColorByteMin)
            {
                clamped = blueValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                blue = clamped;
            }
            else
            {
                blue = ColorByteMax;
            }
            // Opacity is clamped like the colours, multiplied by alpha and rounded half up into
            // the second output byte.
            if (alphaValue > ColorByteMin)
            {
                clamped = alphaValue;
            }
            else
            {
                clamped = ColorByteMin;
            }
            if (clamped < ColorByteMax)
            {
                opacity = clamped;
            }
            else
            {
                opacity = ColorByteMax;
            }
            *(outPtr) = ((byte)(((uint)(((((green * 0.59) + (red * 0.3)) + (blue * 0.11)) + 0.5))) & 255));
            *(outPtr + 1) = ((byte)(((uint)(((opacity * alpha) + 0.5))) & 255));
            // The pointer moves by stride bytes to the next pixel.
            sample = ((System.UInt32*)((((byte*)(sample)) + stride)));
            outPtr = (outPtr + 2);
            count = (count - 1);
        }
        while ((count != 0));
    }

    /// <summary>
    /// Clamp bounds of the colour mappers: every component is kept within 0..255 before it is
    /// rounded to a byte.
    /// </summary>
    internal const double ColorByteMin = 0.0, ColorByteMax = 255.0;
}
