/*
 * Tests the digital meter's sizing, window shape and scale drawing. It also tests the MFC/GDI
 * wrappers drawing into a memory context and copying to a window. Last, the main dialog builds one
 * meter of each of seven kinds from a meter list and paints them from a sample. The helpers
 * allocate rects with malloc and create host windows whose handle goes into the owner's m_hWnd, so
 * wrapper calls on the owner reach that window.
 */
using System;
using System.Drawing;
using Xunit;

/// <summary>The digital meter and the MFC/GDI wrappers, drawing through the host.</summary>
public unsafe class MeterTests
{
    static tagRECT* Rect(int left, int top, int right, int bottom)
    {
        var rect = (tagRECT*)Module1.malloc(16);
        *rect = new tagRECT { left = left, top = top, right = right, bottom = bottom };
        return rect;
    }

    static Wnd WindowOf(void* owner, int width, int height)
    {
        Wnd w = Module1.CreateWnd((int)owner, 0, 0, "meter");
        w.Width = width; w.Height = height;
        ((CWnd*)owner)->m_hWnd = (HWND__*)w.Handle;
        return w;
    }

    [Fact]
    public void DigitalMeterTakesItsRectShapesItsWindowAndDrawsItsScale()
    {
        var meter = Host.New<CDigMeter>();
        Wnd window = WindowOf(meter, 200, 60);
        // A cached drawing context at 1808 and bitmap at 1828, with the flag at 1800 set, give
        // SetMeterRect something to release.
        var cache = (CDC*)((byte*)meter + 1808);
        Module1.CreateCompatibleDC(cache, null);
        Module1.CreateCompatibleBitmap((CBitmap*)((byte*)meter + 1828), cache, 10, 10);
        *(int*)((byte*)meter + 1800) = 1;

        Assert.Equal(1, Module1.SetMeterRect(meter, Rect(10, 20, 210, 80)));
        // A new rect stores its width, 200, clears the flag at 1800 and zeroes the handle fields
        // of the cached context and bitmap.
        Assert.Equal((200, 0, 0, 0), (*(int*)((byte*)meter + 120), *(int*)((byte*)meter + 1800),
            *(int*)((byte*)meter + 1812), *(int*)((byte*)meter + 1832)));
        // A rect only 10 high is refused with 0.
        Assert.Equal(0, Module1.SetMeterRect(meter, Rect(0, 0, 200, 10)));

        Module1.SetDKMode(meter, 0);
        Assert.Equal(0, *(int*)((byte*)meter + 116));
        // Mode 0 rounds the window off: the corner falls outside the region and the middle inside.
        Assert.False(window.Region.IsVisible(0, 0));
        Assert.True(window.Region.IsVisible(100, 30));

        Module1.PlotMeter(meter);
        Bitmap surface = window.Surface;
        Assert.Equal(Color.White.ToArgb(), surface.GetPixel(0, 50).ToArgb());
        Assert.Equal(Color.White.ToArgb(), surface.GetPixel(10, 55).ToArgb());
        // PlotMeter draws the scale near the bottom: a black tick at x 10 on row 52 between white
        // pixels, and black at row 59.
        Assert.Equal(Color.Black.ToArgb(), surface.GetPixel(10, 52).ToArgb());
        Assert.Equal(Color.White.ToArgb(), surface.GetPixel(50, 52).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), surface.GetPixel(5, 59).ToArgb());

        Module1.SetDKMode(meter, 2);
        Assert.Equal(2, *(int*)((byte*)meter + 116));
        Assert.Null(window.Region);
    }

    [Fact]
    public void WrappersDrawInAMemoryContextCopyToAWindowAndKeepFonts()
    {
        var memory = Host.New<CDC>();
        var bitmap = Host.New<CBitmap>();
        var brush = Host.New<CBrush>();
        Assert.Equal(1, Module1.CreateCompatibleDC(memory, null));
        Assert.Equal(1, Module1.CreateCompatibleBitmap(bitmap, memory, 40, 30));
        Assert.True(Module1.SelectObject(memory, bitmap) != null);
        Module1.AttachObject((CGdiObject*)brush, Module1.CreateSolidBrush(0x0000FF));
        // The red brush fills the left 20 columns. The green pen's arc starts and ends at the same
        // point, so it traces the whole 40 by 30 ellipse.
        Module1.FillRect(memory, Rect(0, 0, 20, 30), brush);
        Module1.SelectObject(Module1.GetSafeHdc(memory), Module1.CreatePen(0, 1, 0x00FF00));
        Module1.Arc(memory, 0, 0, 40, 30, 40, 15, 40, 15);

        var owner = Host.New<CWnd>();
        Wnd window = WindowOf(owner, 60, 40);
        var screen = Host.New<CDC>();
        Module1.AttachDC(screen, Module1.GetDC(owner->m_hWnd));
        // The copy lands at (10, 5). Window pixel (15, 20) reads memory (5, 15), red, and (40, 20)
        // reads (30, 15), unpainted black. (10, 20) reads the arc's left edge, lime, and (5, 20)
        // lies outside the copy, showing the window's grey background.
        Assert.Equal(1, Module1.BitBlt(screen, 10, 5, 40, 30, memory, 0, 0, 0xCC0020));
        Assert.Equal(Color.Red.ToArgb(), window.Surface.GetPixel(15, 20).ToArgb());
        Assert.Equal(Color.Black.ToArgb(), window.Surface.GetPixel(40, 20).ToArgb());
        Assert.Equal(Color.FromArgb(240, 240, 240).ToArgb(), window.Surface.GetPixel(5, 20).ToArgb());
        Assert.Equal(Color.Lime.ToArgb(), window.Surface.GetPixel(10, 20).ToArgb());

        var font = Host.New<CFont>();
        var logFont = (tagLOGFONTA*)Module1.malloc(60);
        logFont->lfHeight = -13;
        Assert.Equal(1, Module1.CreateFontIndirect(font, logFont));
        var back = (tagLOGFONTA*)Module1.malloc(60);
        // GetObject fills the 60-byte LOGFONTA, returns its size and gives back the height set at
        // creation.
        Assert.Equal(60, Module1.GetObject(font, back));
        Assert.Equal(-13, back->lfHeight);

        Assert.Equal(1, Module1.DeleteDC(memory));
        // Deleting the context leaves no handle behind.
        Assert.True(Module1.GetSafeHdc(memory) == null);
        Module1.DisableWindow(owner);
        Assert.False(window.Enabled);
        Module1.EnableWindow(owner);
        Assert.True(window.Enabled);
    }

    [Fact]
    public void TheMainDialogShowsAMeterOfEachKindFedWithTheUnitsValues()
    {
        var dlg = Module1.SersimDlgConstructor(Host.New<CSersimDlg>(), null);
        var list = Host.New<CMeterlist>();
        for (int record = 0; record < 8; record++) // kinds 1 to 7 as main records, then one more channel of the multi-bar's group
        {
            /// <summary>
            /// Each record is set as (kind in the state field, sub flag, group). Records 0 to 6 are
            /// main records of kinds 1 to 7 in groups 0 to 6; record 7 is a sub record in group 4,
            /// the multi-bar's.
            /// </summary>
            byte* entry = (byte*)list + 144 + record * 200;
            (*(int*)entry, *(int*)(entry + 100), *(int*)(entry + 116)) = (record < 7 ? record + 1 : 5, record / 7, record < 7 ? record : 4);
            Module1.CopyAnsi(record < 7 ? "Input 2" : "Input 3", (sbyte*)(entry + 36), 64);
        }
        *(int*)((byte*)list + 25740) = 8;
        var bounds = (tagRECT*)Module1.malloc(16);
        *bounds = new tagRECT { left = 0, top = 100, right = 700, bottom = 200 };
        // Sends the dialog message 0x402; each step sets up rtlast or clears a surface before
        // calling it.
        Action sample = () => Module1.SendMessageA(((CWnd*)dlg)->m_hWnd, 0x402, 0, 0);
        Bitmap light = null;
        var shown = new Wnd[7];
        Action[] steps = // each after the paints that the one before posted
        {
            () =>
            {
                // The sample holds three words at the 8-byte stride from offset 18: the second is
                // 4096 and the third 8191.
                Module1.rtlast = (MTS_DATA_STRUCT*)Module1.calloc(1, (uint)sizeof(MTS_DATA_STRUCT));
                (*(int*)((byte*)Module1.rtlast + 8), *(short*)((byte*)Module1.rtlast + 26), *(short*)((byte*)Module1.rtlast + 34)) = (3, 4096, 8191);
                sample();
                Module1.MeterlistRebuildMeters(Module1.meterlist = list, (CWnd*)dlg, bounds, 1700, null);
            },
            () => { Module1.FindWnd(((CWnd*)*(int*)((byte*)list + 32))->m_hWnd).Surface = null; sample(); },   // what the move painted goes
            () => { light = Module1.FindWnd(((CWnd*)*(int*)((byte*)list + 32))->m_hWnd).Surface; sample(); },
            () => { for (int i = 0; i < 7; i++) shown[i] = Module1.FindWnd(((CWnd*)*(int*)((byte*)list + 8 + i * 4))->m_hWnd); },
        };
        int step = 0;
        Action next = null;
        // Each step queues the runner again on Module1.events, so the next step runs after the
        // messages the previous one posted; after the last step "close" is queued instead.
        next = () => { steps[step++](); Module1.events.Add(step < steps.Length ? next : "close"); };
        Host.Modal(dlg, next);
        Module1.meterlist = null;

        // Windows come back in group order, so their classes follow kinds 1 to 7.
        Assert.Equal("CDigMeter CVbarmeter CRoundmeter CHbarmeter CMultVbarmeter CVectormeter CLightmeter", string.Join(" ", Array.ConvertAll(shown, w => w.ClassName)));
        // After its surface is cleared, a further sample leaves the light meter unpainted.
        Assert.Null(light);
        int green = Color.FromArgb(0, 192, 0).ToArgb();
        Color Pixel(int meter, int x, int y) => shown[meter].Surface.GetPixel(x, y);
        Assert.Equal((Color.White.ToArgb(), Color.Black.ToArgb()), (Pixel(0, 3, 3).ToArgb(), Pixel(0, 50, 50).ToArgb()));
        Assert.Equal((green, Color.FromArgb(32, 32, 32).ToArgb()), (Pixel(1, 50, 60).ToArgb(), Pixel(1, 50, 40).ToArgb()));
        Assert.Equal(Color.Red.ToArgb(), Pixel(2, 50, 25).ToArgb());
        Assert.Equal((green, green), (Pixel(3, 48, 50).ToArgb(), Pixel(4, 75, 5).ToArgb()));
        Assert.NotEqual(green, Pixel(3, 52, 50).ToArgb());
        Assert.NotEqual(green, Pixel(4, 25, 40).ToArgb());
        Assert.Equal(Color.Blue.ToArgb(), Pixel(5, 25, 50).ToArgb());
        Assert.Equal((green, Color.FromArgb(64, 64, 64).ToArgb()), (Pixel(6, 10, 50).ToArgb(), Pixel(6, 90, 50).ToArgb()));
    }
}
