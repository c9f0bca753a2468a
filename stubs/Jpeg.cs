/*
 * Stand-in for libjpeg: the compressor writes through the program's own destination manager
 * (init, empty-buffer and term callbacks) and reports fatal errors through its error manager.
 * The image is compressed by System.Drawing's JPEG encoder.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>jpeg_compress_struct as the 32-bit build laid it out: err at +0, dest at +24.</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
internal struct jpeg_compress_struct { }
/// <summary>The fields every libjpeg object begins with: err at +0.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct jpeg_common_struct { }

/// <summary>jpeg_error_mgr: error_exit at +0 (a code handle), 132 bytes in the 32-bit build.</summary>
[StructLayout(LayoutKind.Explicit, Size = 132)]
internal struct jpeg_error_mgr { [FieldOffset(20)] public int msg_code; }

internal partial class Module1
{
    /// <summary>What the compressor keeps of an image: its rows and the quality asked.</summary>
    sealed class JpegCompressor
    {
        public int Quality = 75;
        public System.Collections.Generic.List<byte[]> Rows = new System.Collections.Generic.List<byte[]>();
    }

    static readonly System.Collections.Generic.Dictionary<int, JpegCompressor> compressors =
        new System.Collections.Generic.Dictionary<int, JpegCompressor>();

    const int JERR_EMPTY_IMAGE = 33, JERR_BAD_STATE = 21;

    /// <summary>Raises a libjpeg error: the error manager's error_exit runs and must not return.</summary>
    static unsafe void JpegError(jpeg_compress_struct* cinfo, int code)
    {
        var err = (jpeg_error_mgr*)*(int*)cinfo;
        err->msg_code = code;
        var exit = (delegate*<jpeg_common_struct*, void>)CodeOf(*(int*)err);
        if (exit != null) exit((jpeg_common_struct*)cinfo);
        throw new InvalidOperationException("libjpeg error " + code);
    }

    internal static unsafe jpeg_error_mgr* jpeg_std_error(jpeg_error_mgr* err)
    {
        for (int i = 0; i < 132; i++) ((byte*)err)[i] = 0;
        return err;
    }

    internal static unsafe void jpeg_create_compress(jpeg_compress_struct* cinfo)
    {
        lock (compressors) compressors[(int)cinfo] = new JpegCompressor();
    }

    internal static unsafe void jpeg_set_quality(jpeg_compress_struct* cinfo, int quality, int force_baseline)
    {
        lock (compressors) compressors[(int)cinfo].Quality = Math.Max(1, Math.Min(100, quality));
    }

    /// <summary>image_width +28, image_height +32, input_components +36 (3: RGB); the destination starts.</summary>
    internal static unsafe void jpeg_start_compress(jpeg_compress_struct* cinfo, int write_all_tables)
    {
        if (*(int*)((byte*)cinfo + 28) <= 0 || *(int*)((byte*)cinfo + 32) <= 0 || *(int*)((byte*)cinfo + 36) != 3)
            JpegError(cinfo, JERR_EMPTY_IMAGE);
        var dest = (byte*)*(int*)((byte*)cinfo + 24);
        ((delegate*<jpeg_compress_struct*, void>)CodeOf(*(int*)(dest + 8)))(cinfo);
    }

    /// <summary>Takes RGB rows, given as the 32-bit addresses of each row.</summary>
    internal static unsafe uint jpeg_write_scanlines(jpeg_compress_struct* cinfo, int* scanlines, uint num_lines)
    {
        JpegCompressor c;
        lock (compressors) c = compressors[(int)cinfo];
        int width = *(int*)((byte*)cinfo + 28);
        for (uint i = 0; i < num_lines; i++)
        {
            var row = new byte[width * 3];
            Marshal.Copy((IntPtr)scanlines[i], row, 0, row.Length);
            c.Rows.Add(row);
        }
        return num_lines;
    }

    /// <summary>
    /// Compresses the rows and hands the bytes to the destination manager: next_output_byte (+0),
    /// free_in_buffer (+4), empty_output_buffer when it is full, term_destination at the end.
    /// </summary>
    internal static unsafe void jpeg_finish_compress(jpeg_compress_struct* cinfo)
    {
        JpegCompressor c;
        lock (compressors) c = compressors[(int)cinfo];
        int width = *(int*)((byte*)cinfo + 28), height = *(int*)((byte*)cinfo + 32);
        if (c.Rows.Count != height) JpegError(cinfo, JERR_BAD_STATE);
        byte[] jpeg;
        using (var image = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb))
        {
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    image.SetPixel(x, y, System.Drawing.Color.FromArgb(c.Rows[y][x * 3], c.Rows[y][x * 3 + 1], c.Rows[y][x * 3 + 2]));
            var encoder = System.Array.Find(System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders(), e => e.MimeType == "image/jpeg");
            var parameters = new System.Drawing.Imaging.EncoderParameters(1);
            parameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)c.Quality);
            using var stream = new System.IO.MemoryStream();
            image.Save(stream, encoder, parameters);
            jpeg = stream.ToArray();
        }
        var dest = (byte*)*(int*)((byte*)cinfo + 24);
        for (int done = 0; done < jpeg.Length;)
        {
            if (*(int*)(dest + 4) == 0)
                ((delegate*<jpeg_compress_struct*, byte>)CodeOf(*(int*)(dest + 12)))(cinfo);
            int n = Math.Min(*(int*)(dest + 4), jpeg.Length - done);
            Marshal.Copy(jpeg, done, (IntPtr)(*(int*)dest), n);
            *(int*)dest += n;
            *(int*)(dest + 4) -= n;
            done += n;
        }
        ((delegate*<jpeg_compress_struct*, void>)CodeOf(*(int*)(dest + 16)))(cinfo);
    }

    internal static unsafe void jpeg_destroy_compress(jpeg_compress_struct* cinfo)
    {
        lock (compressors) compressors.Remove((int)cinfo);
    }
}
