/*
 * Tests recording samples into sessions, with and without a trigger, and the session list lookups.
 * It also covers the dialog's live recording and graph, and JPEG capture into the memory buffer
 * JPBackBuffer through the destination callbacks. The tests set the shared globals sessionlist,
 * g_trig, rtdialog, logdialog and rtlast back to null after use.
 */
using System.Drawing;
using System.IO;
using Xunit;

/// <summary>Sessions and sample recording, and the JPEG capture (Module1.SessionsActorsAndToolDialogs.cs).</summary>
public unsafe class SessionTests
{
    /// <summary>
    /// Builds a zeroed sample with the scaled value at offset 4, the word count at 8 and the words
    /// at an 8-byte stride from 18.
    /// </summary>
    static MTS_DATA_STRUCT* Sample(float scaled, params short[] words)
    {
        var rx = (MTS_DATA_STRUCT*)Module1.calloc(1, (uint)sizeof(MTS_DATA_STRUCT));
        *(float*)((byte*)rx + 4) = scaled;
        *(int*)((byte*)rx + 8) = words.Length;
        for (int k = 0; k < words.Length; k++) *(short*)((byte*)rx + 18 + k * 8) = words[k];
        return rx;
    }

    [Fact]
    public void RecordedSamplesAreGatedByTheTriggerTrimmedAndFoundInTheSessionList()
    {
        Module1.sessionlist = null;
        Module1.StartRecording();
        SESSIONREC* first = Module1.rtsession;
        for (int i = 0; i < 1030; i++) Module1.AddRxToSession2(null, first, Sample(1.5f, (short)i, 200));
        Module1.StopRecording();
        Assert.Equal((1030, 1030), (*(int*)((byte*)first + 24), *(int*)((byte*)first + 28)));
        // Channel 0's words are kept through the pointer at 116 and the scaled values through the
        // pointer at 372.
        Assert.Equal(1029, ((short*)*(int*)((byte*)first + 116))[1029]);
        Assert.Equal(1.5f, ((float*)*(int*)((byte*)first + 372))[1029]);
        Assert.NotEqual(0, *(int*)((byte*)first + 44));

        var trigger = Module1.TriggerConstructor(Host.New<CRTTrigger>());
        *(float*)((byte*)trigger + 184) = 500;
        Module1.g_trig = trigger;
        Module1.StartRecording();
        SESSIONREC* second = Module1.rtsession;
        // With level 500 the first two samples are dropped: recording starts at the sample that
        // reaches 500 and keeps the 20 after it.
        foreach (short word in new short[] { 100, 499, 500, 20 }) Module1.AddRxToSession2(null, second, Sample(0, word));
        Module1.StopRecording();
        Module1.g_trig = null;
        Assert.Equal(2, *(int*)((byte*)second + 24));
        Assert.Equal(20, ((short*)*(int*)((byte*)second + 116))[1]);

        // The second session is linked from the first: index 1 finds it and index 5 finds nothing,
        // and EnumSession numbers the two 0 and 1.
        Assert.Equal(2, Module1.GetNumSessions(first));
        Assert.True(Module1.GetSession(1, first) == second);
        Assert.True(Module1.GetSession(5, first) == null);
        Assert.Equal(1032, Module1.Sessionsize(second));
        Assert.Equal((0, 1), (Module1.EnumSession(first), Module1.EnumSession(second)));
        Module1.sessionlist = null;

        var dlg = Module1.SersimDlgConstructor(Host.New<CSersimDlg>(), null);
        int traced = 0, hwnd = 0;
        // The action runs after recording starts. It sends two sample messages, then paints the
        // graph kept at offset 280 of rtdialog and counts the lime pixels in its column 0.
        Host.Modal(dlg, "command 37314", "click 1170", "key 27", "command 37007", (System.Action)(() =>
        {
            hwnd = (int)((CWnd*)dlg)->m_hWnd;
            Module1.rtlast = Sample(0, 100, 7);
            for (int i = 0; i < 2; i++) Module1.SendMessageA(hwnd, 0x402, 0, 0);
            var graph = (CGraphWnd*)*(int*)((byte*)Module1.rtdialog + 280);
            Module1.SendMessageA(graph->m_hWnd, 0xF, 0, 0);
            Bitmap surface = Module1.FindWnd(graph->m_hWnd).Surface;
            for (int y = 0; y < surface.Height; y++) traced += surface.GetPixel(0, y).ToArgb() == Color.Lime.ToArgb() ? 1 : 0;
        }), "command 37008", "close");
        var posted = new System.Collections.Generic.List<object>();
        while (Module1.events.TryTake(out object item)) posted.Add(item);
        // Recording posts message 0x401 with 1 to the dialog.
        Assert.Contains((hwnd, 0x401u, 1u, 0), posted);
        // Two samples give two traced pixels in column 0 and a session of 2.
        Assert.Equal((2, 2), (traced, *(int*)((byte*)Module1.sessionlist + 24)));
        // No trigger is left set once the dialog closes.
        Assert.True(Module1.g_trig == null);
        Module1.rtdialog = Module1.logdialog = null;
        Module1.sessionlist = null;
        Module1.rtlast = null;
    }

    [Fact]
    public void CaptureCompressesTheWindowsSurfaceIntoAJpegInMemory()
    {
        Wnd window = Module1.CreateWnd(0, 0, 0, "window");
        (window.Width, window.Height) = (64, 40);
        using (var g = Graphics.FromImage(Module1.SurfaceOf(window)))
        {
            g.Clear(Color.Blue);
            g.FillRectangle(Brushes.Red, 0, 0, 32, 40);
        }

        Assert.Equal(1, Module1.CaptureJpeg((HWND__*)window.Handle, 90));

        var bytes = new byte[Module1.JPBacklen];
        System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)Module1.JPBackBuffer, bytes, 0, bytes.Length);
        using var image = new Bitmap(new MemoryStream(bytes));
        Assert.Equal((64, 40), (image.Width, image.Height));
        Color left = image.GetPixel(10, 20), right = image.GetPixel(50, 20);
        // JPEG is lossy, so colours are checked within margins: red on the left half and blue on
        // the right.
        Assert.True(left.R > 200 && left.B < 60 && right.B > 200 && right.R < 60);

        window.Width = 0;
        var output = new StringWriter();
        var console = System.Console.Out;
        // The message box text goes to the console, so the console is captured and restored in
        // finally.
        System.Console.SetOut(output);
        try { Assert.Equal(0, Module1.CaptureJpeg((HWND__*)window.Handle, 90)); }
        finally { System.Console.SetOut(console); }
        Assert.Equal("[message box] The picture could not be compressed.\n", output.ToString().Replace("\r", ""));
        Module1.DestroyWnd(window);
    }

    [Fact]
    public void JpegDestinationGrowsItsBlockAndHandsOverTheTrimmedImage()
    {
        var cinfo = (jpeg_compress_struct*)Module1.calloc(1, 48);
        var dest = (my_destination_mgr*)Module1.calloc(1, 36);
        *(int*)((byte*)cinfo + 24) = (int)dest;
        Module1.JpegInitDestination(cinfo);
        // Init allocates a 16384-byte block and reports all of it free.
        Assert.Equal((16384, 16384), (*(int*)((byte*)dest + 4), *(int*)((byte*)dest + 32)));
        *(int*)((byte*)dest + 4) = 0;
        Assert.Equal(1, Module1.JpegEmptyOutputBuffer(cinfo));
        // A full buffer doubles the block to 32768 and resumes writing 16384 bytes past its start.
        Assert.Equal((32768, 16384), (*(int*)((byte*)dest + 32), *(int*)dest - *(int*)((byte*)dest + 20)));
        *(byte*)(*(int*)dest) = 0xD9;
        *(int*)((byte*)dest + 4) = 16383;
        Module1.JpegTermDestination(cinfo);
        // One byte written, with 16383 of 32768 free, leaves 32768 - 16383 = 16385 bytes, so the
        // 0xD9 sits at index 16384.
        Assert.Equal(16385, Module1.JPBacklen);
        Assert.Equal(0xD9, Module1.JPBackBuffer[16384]);
    }
}
