/*
 * Stand-in for the Win32 user interface (user32) that the program runs on: windows with their
 * owner object, parent, control id, kind, text, state, items and range; the control messages the
 * code sends; posted messages; timers on the real clock. Handles are small positive ints. A
 * message to a window that an MFC object owns goes through that object's message map (Mfc.cs).
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>A menu: its items in order, each with its command id, text, flags and sub-menu.</summary>
internal sealed class Menu
{
    public readonly List<(uint Id, string Text, uint Flags, int SubMenu)> Items = new List<(uint, string, uint, int)>();
}

/// <summary>A GDI object: a pen, brush, font, bitmap or region.</summary>
internal sealed class GdiObject
{
    public string Kind;
    public Color Color;
    public int Width = 1;
    public byte[] LogFont;
    public Bitmap Bitmap;
    public GraphicsPath Path;
}

/// <summary>A device context: a window's surface or, for a memory context, its selected bitmap.</summary>
internal sealed class DeviceContext
{
    public Wnd Window;
    public int Bitmap, Pen, Brush, Font;
}

/// <summary>One window or control of the stand-in host.</summary>
internal sealed class Wnd
{
    public int Handle, Owner, Parent, Id, Check, Sel = -1, Pos, Min, Max = 100, Limit, Result, DefId = 1, Tooltips;
    public int X, Y, Width = 320, Height = 240, Style, ExStyle, Menu;
    public string Kind = "control", Text = "", ClassName = "";
    public bool Enabled = true, Visible = true, Ended, Destroying;
    /// <summary>What the window's device contexts draw on, and the shape SetWindowRgn gave it.</summary>
    public Bitmap Surface;
    public GraphicsPath Region;
    public readonly List<(string Text, int Data)> Items = new List<(string, int)>();
    public readonly Dictionary<int, (bool Enabled, bool Checked)> Buttons = new Dictionary<int, (bool, bool)>();
}

internal struct HWND__ { }
internal struct HDC__ { }
internal struct HBRUSH__ { }
internal struct HPEN__ { }
internal struct HBITMAP__ { }
internal struct HICON__ { }
internal struct HINSTANCE__ { }
internal struct HRGN__ { }
internal struct HMENU__ { }
internal struct HFONT__ { }
internal struct HKEY__ { }
internal struct HWAVEOUT__ { }
internal struct tagRECT { public int left, top, right, bottom; }
internal struct tagPOINT { public int x, y; }
internal struct tagSIZE { public int cx, cy; }
/// <summary>BITMAP as the 32-bit build had it: 24 bytes, the bits pointer last.</summary>
internal struct tagBITMAP { public int bmType, bmWidth, bmHeight, bmWidthBytes; public ushort bmPlanes, bmBitsPixel; public int bmBits; }
/// <summary>LOGFONTA: 60 bytes, the face name in the last 32.</summary>
[StructLayout(LayoutKind.Explicit, Size = 60)]
internal struct tagLOGFONTA { [FieldOffset(0)] public int lfHeight; }
/// <summary>MSG as the 32-bit build laid it out: the code reads the message at +4.</summary>
internal struct tagMSG { public int hwnd, message, wParam, lParam, time; public tagPOINT pt; }
/// <summary>ACCEL: fVirt (FCONTROL = 8), key, command.</summary>
internal struct tagACCEL { public byte fVirt; public ushort key, cmd; }
internal struct HACCEL__ { }
internal struct tagSCROLLINFO { }
/// <summary>NMHDR, read as TOOLTIPTEXTA: idFrom +4, lpszText +12, hinst +96, uFlags +100.</summary>
[StructLayout(LayoutKind.Explicit, Size = 104)]
internal struct tagNMHDR { [FieldOffset(4)] public int idFrom; }
/// <summary>WINDOWPLACEMENT: 44 bytes.</summary>
[StructLayout(LayoutKind.Explicit, Size = 44)]
internal struct tagWINDOWPLACEMENT { }
internal struct TIMERPROC { }
/// <summary>DRAWITEMSTRUCT: the control id at +4, its device context at +24, its rectangle at +28.</summary>
[StructLayout(LayoutKind.Explicit, Size = 48)]
internal struct tagDRAWITEMSTRUCT { [FieldOffset(24)] public int hDC; }
/// <summary>MINMAXINFO: reserved, maximised size and position, minimum and maximum tracking sizes.</summary>
internal struct tagMINMAXINFO { public tagPOINT ptReserved, ptMaxSize, ptMaxPosition, ptMinTrackSize, ptMaxTrackSize; }
internal struct tagOFNA { }
internal struct _devicemodeA { }
internal struct _SYSTEMTIME { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _OVERLAPPED { }
/// <summary>DCB (28 bytes): DCBlength, BaudRate, the bit fields, then the byte settings.</summary>
[StructLayout(LayoutKind.Explicit, Size = 28)]
internal struct _DCB { [FieldOffset(4)] public uint BaudRate; [FieldOffset(18)] public byte ByteSize, Parity, StopBits; }
/// <summary>COMMTIMEOUTS: read interval, read multiplier, read constant, write multiplier, write constant.</summary>
internal struct _COMMTIMEOUTS { public uint ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant, WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant; }
internal struct _COMMCONFIG { }
internal struct _COMSTAT { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _SP_DEVINFO_DATA { }
internal struct _SP_DEVICE_INTERFACE_DATA { }
internal struct _SP_DEVICE_INTERFACE_DETAIL_DATA_A { }
internal struct _GUID { }
internal struct _PROPSHEETPAGEA { }
internal struct _IP_ADAPTER_INFO { }
internal struct tWAVEFORMATEX { }
internal struct wavehdr_tag { }
internal struct WSAData { }
internal struct sockaddr { }

internal partial class Module1
{
    internal const uint WM_SETTEXT = 0x0C, WM_GETTEXT = 0x0D, WM_GETTEXTLENGTH = 0x0E, WM_CLOSE = 0x10,
        WM_DESTROY = 0x2, WM_NOTIFY = 0x4E, WM_KEYDOWN = 0x100, WM_COMMAND = 0x111, WM_TIMER = 0x113, WM_HSCROLL = 0x114,
        EM_LIMITTEXT = 0xC5, BM_GETCHECK = 0xF0, BM_SETCHECK = 0xF1,
        CB_ADDSTRING = 0x143, CB_GETCOUNT = 0x146, CB_GETCURSEL = 0x147, CB_GETLBTEXT = 0x148,
        CB_GETLBTEXTLEN = 0x149, CB_RESETCONTENT = 0x14B, CB_SETCURSEL = 0x14E,
        CB_GETITEMDATA = 0x150, CB_SETITEMDATA = 0x151,
        TBM_GETPOS = 0x400, TBM_GETRANGEMIN = 0x401, TBM_GETRANGEMAX = 0x402, TBM_SETPOS = 0x405,
        TBM_SETRANGE = 0x406, TBM_SETRANGEMIN = 0x407, TBM_SETRANGEMAX = 0x408,
        TB_ENABLEBUTTON = 0x401, TB_CHECKBUTTON = 0x402,
        LB_ADDSTRING = 0x180, LB_RESETCONTENT = 0x184, LB_GETCURSEL = 0x188, LB_GETTEXT = 0x189, LB_GETCOUNT = 0x18B;

    internal static readonly Encoding Ansi = Encoding.GetEncoding(28591);
    internal static readonly Dictionary<int, Wnd> windows = new Dictionary<int, Wnd>();
    static int nextHandle = 0x10;
    /// <summary>Posted messages and the user's input lines, in arrival order.</summary>
    internal static readonly BlockingCollection<object> events = new BlockingCollection<object>();
    internal static readonly Dictionary<(int Hwnd, uint Id), (uint Elapse, DateTime Due)> timers =
        new Dictionary<(int, uint), (uint, DateTime)>();

    internal static unsafe string AnsiString(sbyte* s) => s == null ? "" : new string(s, 0, StrLen(s), Ansi);
    static unsafe int StrLen(sbyte* s) { int n = 0; while (s[n] != 0) n++; return n; }

    /// <summary>Copies text with a terminating 0 into at most max bytes; returns the length copied.</summary>
    internal static unsafe int CopyAnsi(string text, sbyte* dest, int max)
    {
        byte[] bytes = Ansi.GetBytes(text);
        int n = Math.Min(bytes.Length, max - 1);
        if (n < 0) return 0;
        for (int i = 0; i < n; i++) dest[i] = (sbyte)bytes[i];
        dest[n] = 0;
        return n;
    }

    internal static Wnd CreateWnd(int owner, int parent, int id, string kind)
    {
        var w = new Wnd { Handle = nextHandle++, Owner = owner, Parent = parent, Id = id, Kind = kind };
        windows[w.Handle] = w;
        return w;
    }

    /// <summary>Children go first; a window that an object owns gets WM_DESTROY.</summary>
    internal static unsafe void DestroyWnd(Wnd w)
    {
        if (w.Destroying) return;
        w.Destroying = true;
        foreach (var child in Children(w)) DestroyWnd(child);
        if (w.Owner != 0 && windows.ContainsKey(w.Handle)) SendMessageA((HWND__*)w.Handle, WM_DESTROY, 0, 0);
        windows.Remove(w.Handle);
        lock (timers)
            foreach (var key in new List<(int, uint)>(timers.Keys))
                if (key.Item1 == w.Handle) timers.Remove(key);
    }

    internal static unsafe Wnd FindWnd(HWND__* h) => h != null && windows.TryGetValue((int)h, out var w) ? w : null;

    internal static List<Wnd> Children(Wnd parent)
    {
        var list = new List<Wnd>();
        foreach (var w in windows.Values) if (w.Parent == parent.Handle) list.Add(w);
        list.Sort((a, b) => a.Id.CompareTo(b.Id));
        return list;
    }

    /// <summary>A dialog's control comes into being when it is first addressed by id.</summary>
    internal static Wnd DlgItem(Wnd parent, int id)
    {
        foreach (var w in windows.Values) if (w.Parent == parent.Handle && w.Id == id) return w;
        return CreateWnd(0, parent.Handle, id, "control");
    }

    /// <summary>The control id of the window or of a child dialog in it (a page in its sheet), if there is one.</summary>
    internal static Wnd FindItem(Wnd parent, int id)
    {
        foreach (var w in Children(parent)) if (w.Id == id) return w;
        foreach (var w in Children(parent))
            if (w.Kind == "dialog" && w.Visible && FindItem(w, id) is Wnd found) return found;
        return null;
    }

    /// <summary>CreateWindowExA for the common controls the code makes: a control of the parent.</summary>
    internal static unsafe HWND__* CreateWindowExA(uint dwExStyle, sbyte* lpClassName, sbyte* lpWindowName, uint dwStyle,
        int x, int y, int nWidth, int nHeight, HWND__* hWndParent, int id)
    {
        Wnd w = CreateWnd(0, (int)hWndParent, id, "control");
        (w.X, w.Y, w.Width, w.Height, w.Text) = (x, y, nWidth, nHeight, AnsiString(lpWindowName));
        return (HWND__*)w.Handle;
    }

    /// <summary>The thread that runs the message loop.</summary>
    internal static System.Threading.Thread uiThread;

    /// <summary>From another thread the message is handled on the UI thread, and the sender waits for it.</summary>
    internal static unsafe partial int SendMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        if (uiThread != null && System.Threading.Thread.CurrentThread != uiThread)
        {
            int result = 0;
            using var done = new System.Threading.ManualResetEventSlim();
            events.Add((Action)(() => { result = SendMessageA(hWnd, Msg, wParam, lParam); done.Set(); }));
            done.Wait();
            return result;
        }
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        return w.Owner != 0 ? AfxWndProc(w, Msg, wParam, lParam) : ControlProc(w, Msg, wParam, lParam);
    }

    internal static unsafe partial int PostMessageA(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        events.Add(((int)hWnd, Msg, wParam, lParam));
        return 1;
    }

    /// <summary>Win32 SetTimer: the message loop sends WM_TIMER when the interval has passed.</summary>
    internal static unsafe uint SetTimer(HWND__* hWnd, uint nIDEvent, uint uElapse, void* lpTimerFunc)
    {
        lock (timers) timers[((int)hWnd, nIDEvent)] = (uElapse, DateTime.UtcNow.AddMilliseconds(uElapse));
        return nIDEvent;
    }

    internal static unsafe partial int KillTimer(HWND__* hWnd, uint uIDEvent)
    {
        lock (timers) return timers.Remove(((int)hWnd, uIDEvent)) ? 1 : 0;
    }

    /// <summary>Text messages that every window answers.</summary>
    internal static unsafe int DefWindowProc(Wnd w, uint msg, uint wParam, int lParam)
    {
        switch (msg)
        {
            case WM_SETTEXT: w.Text = AnsiString((sbyte*)lParam); return 1;
            case WM_GETTEXT: return CopyAnsi(w.Text, (sbyte*)lParam, (int)wParam);
            case WM_GETTEXTLENGTH: return Ansi.GetByteCount(w.Text);
        }
        return 0;
    }

    /// <summary>The control messages the code sends, on a control that no object owns.</summary>
    internal static unsafe int ControlProc(Wnd w, uint msg, uint wParam, int lParam)
    {
        switch (msg)
        {
            case BM_GETCHECK: w.Kind = "check"; return w.Check;
            case BM_SETCHECK: w.Kind = "check"; w.Check = (int)wParam; return 0;
            case EM_LIMITTEXT: w.Kind = "edit"; w.Limit = (int)wParam; return 0;
            case CB_ADDSTRING: w.Kind = "combo"; w.Items.Add((AnsiString((sbyte*)lParam), 0)); return w.Items.Count - 1;
            case LB_ADDSTRING: w.Kind = "list"; w.Items.Add((AnsiString((sbyte*)lParam), 0)); return w.Items.Count - 1;
            case LB_GETCOUNT: w.Kind = "list"; return w.Items.Count;
            case LB_GETCURSEL: w.Kind = "list"; return w.Sel;
            case LB_GETTEXT:
                return wParam < (uint)w.Items.Count ? CopyAnsi(w.Items[(int)wParam].Text, (sbyte*)lParam, int.MaxValue) : -1;
            case LB_RESETCONTENT: w.Items.Clear(); w.Sel = -1; return 0;
            case CB_GETCOUNT: w.Kind = "combo"; return w.Items.Count;
            case CB_GETCURSEL: w.Kind = "combo"; return w.Sel;
            case CB_RESETCONTENT: w.Items.Clear(); w.Sel = -1; return 0;
            case CB_SETCURSEL:
                w.Kind = "combo";
                w.Sel = (int)wParam < w.Items.Count ? (int)wParam : -1;
                return w.Sel;
            case CB_GETLBTEXT:
                return wParam < (uint)w.Items.Count ? CopyAnsi(w.Items[(int)wParam].Text, (sbyte*)lParam, int.MaxValue) : -1;
            case CB_GETLBTEXTLEN:
                return wParam < (uint)w.Items.Count ? Ansi.GetByteCount(w.Items[(int)wParam].Text) : -1;
            case CB_GETITEMDATA: return wParam < (uint)w.Items.Count ? w.Items[(int)wParam].Data : -1;
            case CB_SETITEMDATA:
                if (wParam >= (uint)w.Items.Count) return -1;
                w.Items[(int)wParam] = (w.Items[(int)wParam].Text, lParam);
                return 0;
        }
        if (w.Kind == "tab")
        {
            switch (msg)
            {
                case 0x1304: return w.Items.Count;                                      // TCM_GETITEMCOUNT
                case 0x1307: w.Items.Insert(Math.Min((int)wParam, w.Items.Count), (AnsiString((sbyte*)*(int*)(lParam + 12)), 0)); return (int)wParam; // TCM_INSERTITEMA
                case 0x1309: w.Items.Clear(); w.Sel = -1; return 1;                     // TCM_DELETEALLITEMS
                case 0x130B: return w.Sel;                                               // TCM_GETCURSEL
                case 0x130C: int old = w.Sel; w.Sel = (int)wParam < w.Items.Count ? (int)wParam : -1; return old; // TCM_SETCURSEL
                case 0x132D: return w.Tooltips;                                          // TCM_GETTOOLTIPS
                case 0x132E: w.Tooltips = (int)wParam; return 0;                         // TCM_SETTOOLTIPS
            }
        }
        if (w.Kind == "toolbar")
        {
            if (!w.Buttons.TryGetValue((int)wParam, out var button)) button = (true, false);
            if (msg == TB_ENABLEBUTTON) { w.Buttons[(int)wParam] = ((short)lParam != 0, button.Checked); return 1; }
            if (msg == TB_CHECKBUTTON) { w.Buttons[(int)wParam] = (button.Enabled, (short)lParam != 0); return 1; }
        }
        switch (msg)
        {
            case TBM_GETPOS: w.Kind = "slider"; return w.Pos;
            case TBM_GETRANGEMIN: w.Kind = "slider"; return w.Min;
            case TBM_GETRANGEMAX: w.Kind = "slider"; return w.Max;
            case TBM_SETPOS: w.Kind = "slider"; w.Pos = Math.Max(w.Min, Math.Min(w.Max, lParam)); return 0;
            case TBM_SETRANGE: w.Kind = "slider"; w.Min = (short)lParam; w.Max = (short)(lParam >> 16); return 0;
            case TBM_SETRANGEMIN: w.Kind = "slider"; w.Min = lParam; return 0;
            case TBM_SETRANGEMAX: w.Kind = "slider"; w.Max = lParam; return 0;
        }
        return DefWindowProc(w, msg, wParam, lParam);
    }
}

/// <summary>
/// GDI (gdi32) and the rest of user32 and OLE that the code calls: device contexts draw for real
/// on System.Drawing bitmaps, a window's on its surface, a memory context's on the bitmap
/// selected into it. GDI handles are small ints above the window handles.
/// </summary>
internal partial class Module1
{
    const uint SRCCOPY = 0xCC0020, PATCOPY = 0xF00021, BLACKNESS = 0x42, WHITENESS = 0xFF0062;
    const uint WM_PAINT = 0xF;
    internal static readonly Dictionary<int, Menu> menus = new Dictionary<int, Menu>();
    internal static readonly Dictionary<int, GdiObject> gdiObjects = new Dictionary<int, GdiObject>();
    internal static readonly Dictionary<int, DeviceContext> deviceContexts = new Dictionary<int, DeviceContext>();
    static int nextGdiHandle = 0x10000;

    static Color ColorOf(uint colorref) => Color.FromArgb(255, (int)(colorref & 0xFF), (int)(colorref >> 8 & 0xFF), (int)(colorref >> 16 & 0xFF));

    static int NewGdiObject(GdiObject o) { int h = nextGdiHandle++; gdiObjects[h] = o; return h; }

    static unsafe GdiObject Gdi(void* h) => gdiObjects.TryGetValue((int)h, out var o) ? o : null;

    /// <summary>A window's surface, made at its size and painted with the dialog face colour.</summary>
    internal static Bitmap SurfaceOf(Wnd w)
    {
        if (w.Surface == null)
        {
            w.Surface = new Bitmap(Math.Max(1, w.Width), Math.Max(1, w.Height), PixelFormat.Format32bppArgb);
            using var g = Graphics.FromImage(w.Surface);
            g.Clear(Color.FromArgb(240, 240, 240));
        }
        return w.Surface;
    }

    /// <summary>The bitmap a device context draws on.</summary>
    static unsafe Bitmap Target(HDC__* hdc)
    {
        if (!deviceContexts.TryGetValue((int)hdc, out var dc)) return null;
        return dc.Window != null ? SurfaceOf(dc.Window) : Gdi((void*)dc.Bitmap)?.Bitmap;
    }

    /// <summary>
    /// Writes a window as the screen shows it, as PNG: its surface with each visible child
    /// window's drawn at its place; outside its region the pixels are transparent.
    /// </summary>
    internal static void SaveSurface(Wnd w, string file)
    {
        using var image = new Bitmap(SurfaceOf(w));
        using (var g = Graphics.FromImage(image)) DrawChildren(g, w, 0, 0);
        if (w.Region != null)
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++)
                    if (!w.Region.IsVisible(x, y)) image.SetPixel(x, y, Color.Transparent);
        image.Save(file, ImageFormat.Png);
    }

    /// <summary>A window that an object owns and that has not painted yet gets WM_PAINT, as on the screen.</summary>
    static unsafe void DrawChildren(Graphics g, Wnd w, int x, int y)
    {
        foreach (Wnd c in Children(w))
        {
            if (!c.Visible) continue;
            if (c.Surface == null && c.Owner != 0) SendMessageA((HWND__*)c.Handle, WM_PAINT, 0, 0);
            if (c.Surface != null) g.DrawImage(c.Surface, x + c.X, y + c.Y, c.Surface.Width, c.Surface.Height);
            DrawChildren(g, c, x + c.X, y + c.Y);
        }
    }

    internal static unsafe partial int EnableWindow(HWND__* hWnd, int bEnable)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        bool wasDisabled = !w.Enabled;
        w.Enabled = bEnable != 0;
        return wasDisabled ? 1 : 0;
    }

    /// <summary>Invalidating asks for a WM_PAINT once the queued messages have been handled.</summary>
    internal static unsafe partial int InvalidateRect(HWND__* hWnd, tagRECT* lpRect, int bErase)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        if (w.Owner != 0) PostMessageA(hWnd, WM_PAINT, 0, 0);
        else if (windows.TryGetValue(w.Parent, out var parent) && parent.Owner != 0) events.Add((Action)(() => DrawItem(w)));
        return 1;
    }

    /// <summary>
    /// A control without an object of its own is painted by its dialog: WM_DRAWITEM with a
    /// DRAWITEMSTRUCT (CtlID +4, hDC +24, rcItem +28) whose context draws on the control.
    /// </summary>
    static unsafe void DrawItem(Wnd control)
    {
        if (!windows.ContainsKey(control.Handle)) return;
        var dis = (byte*)ArenaAlloc(48);
        HDC__* hdc = GetDC((HWND__*)control.Handle);
        *(int*)(dis + 4) = control.Id;
        *(int*)(dis + 20) = control.Handle;
        *(int*)(dis + 24) = (int)hdc;
        *(tagRECT*)(dis + 28) = new tagRECT { right = control.Width, bottom = control.Height };
        SendMessageA((HWND__*)control.Parent, 0x2B, (uint)control.Id, (int)dis);
        ReleaseDC((HWND__*)control.Handle, hdc);
        ArenaFree(dis);
    }

    /// <summary>Redraws now: the window's owner gets WM_PAINT.</summary>
    internal static unsafe partial int RedrawWindow(HWND__* hWnd, tagRECT* lprcUpdate, HRGN__* hrgnUpdate, uint flags)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        if (w.Owner != 0) SendMessageA(hWnd, WM_PAINT, 0, 0);
        return 1;
    }

    /// <summary>The window that takes all mouse input until ReleaseCapture (0: none).</summary>
    internal static int captureWindow;

    internal static unsafe partial HWND__* SetCapture(HWND__* hWnd)
    {
        int previous = captureWindow;
        captureWindow = (int)hWnd;
        return windows.ContainsKey(previous) ? (HWND__*)previous : null;
    }

    internal static partial int ReleaseCapture()
    {
        captureWindow = 0;
        return 1;
    }

    internal static unsafe int GetClientRect(HWND__* hWnd, tagRECT* lpRect)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        *lpRect = new tagRECT { right = w.Width, bottom = w.Height };
        return 1;
    }

    /// <summary>The system keeps the region: the window takes its shape, the handle is gone.</summary>
    internal static unsafe int SetWindowRgn(HWND__* hWnd, HRGN__* hRgn, int bRedraw)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        w.Region = Gdi(hRgn)?.Path;
        gdiObjects.Remove((int)hRgn);
        return 1;
    }

    /// <summary>The keys a window's accelerator tables turn into commands, and whether Ctrl is down.</summary>
    internal static readonly Dictionary<int, tagACCEL[]> acceleratorTables = new Dictionary<int, tagACCEL[]>();
    internal static bool ctrlDown;

    internal static unsafe HACCEL__* CreateAcceleratorTableA(tagACCEL* paccel, int cAccel)
    {
        var table = new tagACCEL[cAccel];
        for (int i = 0; i < cAccel; i++) table[i] = paccel[i];
        int h = nextGdiHandle++;
        acceleratorTables[h] = table;
        return (HACCEL__*)h;
    }

    /// <summary>A key down that the table holds, with Ctrl as it asks, becomes WM_COMMAND (1 in the high word).</summary>
    internal static unsafe int TranslateAcceleratorA(int hWnd, HACCEL__* hAccTable, tagMSG* lpMsg)
    {
        if (lpMsg->message != WM_KEYDOWN || !acceleratorTables.TryGetValue((int)hAccTable, out var table)) return 0;
        foreach (tagACCEL a in table)
            if (a.key == lpMsg->wParam && ((a.fVirt & 8) != 0) == ctrlDown)
            {
                SendMessageA((HWND__*)hWnd, WM_COMMAND, 1u << 16 | a.cmd, 0);
                return 1;
            }
        return 0;
    }

    internal static unsafe HWND__* GetParent(int hWnd) =>
        windows.TryGetValue(hWnd, out var w) && windows.ContainsKey(w.Parent) ? (HWND__*)w.Parent : null;

    internal static unsafe int ShowWindow(HWND__* hWnd, int nCmdShow)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        bool was = w.Visible;
        w.Visible = nCmdShow != 0;
        return was ? 1 : 0;
    }

    /// <summary>MoveWindow: with bRepaint the moved window paints again (an owner-drawn control through its dialog).</summary>
    internal static unsafe int MoveWindow(HWND__* hWnd, int x, int y, int cx, int cy, int bRepaint)
    {
        int moved = SetWindowPos((int)hWnd, 0, x, y, cx, cy, 0);
        if (bRepaint != 0) InvalidateRect(hWnd, null, 1);
        return moved;
    }

    internal static unsafe int IsWindow(HWND__* hWnd) => FindWnd(hWnd) != null ? 1 : 0;

    internal static unsafe int DestroyWindow(HWND__* hWnd)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        if (w.Kind == "dialog") Console.WriteLine("[close] " + w.ClassName + " " + w.Result);
        DestroyWnd(w);
        return 1;
    }

    static unsafe HRGN__* NewRegion(GraphicsPath path) => (HRGN__*)NewGdiObject(new GdiObject { Kind = "region", Path = path });

    internal static unsafe HRGN__* CreateEllipticRgn(int x1, int y1, int x2, int y2)
    {
        var path = new GraphicsPath();
        path.AddEllipse(x1, y1, x2 - x1, y2 - y1);
        return NewRegion(path);
    }

    internal static unsafe HRGN__* CreateEllipticRgnIndirect(tagRECT* lprc) =>
        CreateEllipticRgn(lprc->left, lprc->top, lprc->right, lprc->bottom);

    internal static unsafe int SetWindowRgn(int hWnd, HRGN__* hRgn, int bRedraw) => SetWindowRgn((HWND__*)hWnd, hRgn, bRedraw);

    internal static unsafe int SendMessageA(int hWnd, uint msg, uint wParam, int lParam) => SendMessageA((HWND__*)hWnd, msg, wParam, lParam);

    internal static unsafe int KillTimer(int hWnd, uint uIDEvent) => KillTimer((HWND__*)hWnd, uIDEvent);
    internal static unsafe uint SetTimer(int hWnd, uint nIDEvent, uint uElapse, TIMERPROC* lpTimerFunc) => SetTimer((HWND__*)hWnd, nIDEvent, uElapse, lpTimerFunc);
    internal static unsafe int PostMessageA(int hWnd, uint msg, uint wParam, int lParam) => PostMessageA((HWND__*)hWnd, msg, wParam, lParam);
    internal static unsafe int InvalidateRect(int hWnd, tagRECT* lpRect, int bErase) => InvalidateRect((HWND__*)hWnd, lpRect, bErase);
    internal static unsafe int RedrawWindow(int hWnd, tagRECT* lprcUpdate, HRGN__* hrgnUpdate, uint flags) => RedrawWindow((HWND__*)hWnd, lprcUpdate, hrgnUpdate, flags);
    internal static unsafe int GetWindowRect(int hWnd, tagRECT* lpRect) => GetWindowRect((HWND__*)hWnd, lpRect);
    internal static unsafe int TranslateAcceleratorA(HWND__* hWnd, HACCEL__* hAccTable, tagMSG* lpMsg) => TranslateAcceleratorA((int)hWnd, hAccTable, lpMsg);

    internal static unsafe partial int GetWindowRect(HWND__* hWnd, tagRECT* lpRect)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return 0;
        *lpRect = new tagRECT { left = w.X, top = w.Y, right = w.X + w.Width, bottom = w.Y + w.Height };
        return 1;
    }

    internal static partial uint GetTickCount() => (uint)Environment.TickCount;

    internal static unsafe long _time64(long* timer)
    {
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        if (timer != null) *timer = now;
        return now;
    }

    /// <summary>GWL_STYLE (-16) and GWL_EXSTYLE (-20); returns the value replaced.</summary>
    internal static int SetWindowLongA(int hWnd, int nIndex, int dwNewLong)
    {
        if (!windows.TryGetValue(hWnd, out var w)) return 0;
        int old = nIndex == -16 ? w.Style : w.ExStyle;
        if (nIndex == -16) w.Style = dwNewLong; else if (nIndex == -20) w.ExStyle = dwNewLong;
        return old;
    }

    internal static int GetWindowLongA(int hWnd, int nIndex) =>
        windows.TryGetValue(hWnd, out var w) ? nIndex == -16 ? w.Style : nIndex == -20 ? w.ExStyle : 0 : 0;

    /// <summary>SWP_NOSIZE 1, SWP_NOMOVE 2, SWP_SHOWWINDOW 0x40, SWP_HIDEWINDOW 0x80.</summary>
    internal static int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags)
    {
        if (!windows.TryGetValue(hWnd, out var w)) return 0;
        if ((uFlags & 2) == 0) (w.X, w.Y) = (x, y);
        if ((uFlags & 1) == 0 && (cx != w.Width || cy != w.Height)) (w.Width, w.Height, w.Surface) = (cx, cy, null);
        if ((uFlags & 0x40) != 0) w.Visible = true;
        if ((uFlags & 0x80) != 0) w.Visible = false;
        return 1;
    }

    internal static unsafe int SetMenu(int hWnd, HMENU__* hMenu)
    {
        if (!windows.TryGetValue(hWnd, out var w)) return 0;
        w.Menu = (int)hMenu;
        return 1;
    }

    internal static unsafe int DrawMenuBar(HWND__* hWnd) => FindWnd(hWnd) != null ? 1 : 0;

    /// <summary>The menu holding an item, by command id (searching sub-menus) or, with MF_BYPOSITION (0x400), by position.</summary>
    static Menu MenuItem(int hMenu, uint item, uint flags, out int index)
    {
        index = -1;
        if (!menus.TryGetValue(hMenu, out var m)) return null;
        if ((flags & 0x400) != 0) { index = item < m.Items.Count ? (int)item : -1; return index < 0 ? null : m; }
        for (int i = 0; i < m.Items.Count; i++)
        {
            if (m.Items[i].SubMenu == 0 && m.Items[i].Id == item) { index = i; return m; }
            if (m.Items[i].SubMenu != 0 && MenuItem(m.Items[i].SubMenu, item, flags, out index) is Menu found) return found;
        }
        return null;
    }

    /// <summary>MF_CHECKED (8) sets the check; returns the state before, or -1 when there is no such item.</summary>
    internal static unsafe uint CheckMenuItem(HMENU__* hMenu, uint uIDCheckItem, uint uCheck)
    {
        Menu m = MenuItem((int)hMenu, uIDCheckItem, uCheck, out int i);
        if (m == null) return uint.MaxValue;
        var it = m.Items[i];
        m.Items[i] = (it.Id, it.Text, it.Flags & ~8u | uCheck & 8, it.SubMenu);
        return it.Flags & 8;
    }

    internal static unsafe uint CheckMenuItem(int hMenu, uint uIDCheckItem, uint uCheck) => CheckMenuItem((HMENU__*)hMenu, uIDCheckItem, uCheck);

    /// <summary>MF_GRAYED (1) grays the item; returns the state before, or -1.</summary>
    internal static unsafe int EnableMenuItem(HMENU__* hMenu, uint uIDEnableItem, uint uEnable)
    {
        Menu m = MenuItem((int)hMenu, uIDEnableItem, uEnable, out int i);
        if (m == null) return -1;
        var it = m.Items[i];
        m.Items[i] = (it.Id, it.Text, it.Flags & ~3u | uEnable & 3, it.SubMenu);
        return (int)(it.Flags & 3);
    }

    internal static unsafe uint GetMenuState(HMENU__* hMenu, uint uId, uint uFlags)
    {
        Menu m = MenuItem((int)hMenu, uId, uFlags, out int i);
        return m == null ? uint.MaxValue : m.Items[i].Flags;
    }

    internal static unsafe HMENU__* CreatePopupMenu()
    {
        int h = nextGdiHandle++;
        menus[h] = new Menu();
        return (HMENU__*)h;
    }

    /// <summary>MF_POPUP (0x10) makes uIDNewItem a sub-menu's handle.</summary>
    internal static unsafe int AppendMenuA(HMENU__* hMenu, uint uFlags, uint uIDNewItem, sbyte* lpNewItem)
    {
        if (!menus.TryGetValue((int)hMenu, out var m)) return 0;
        m.Items.Add(((uFlags & 0x10) != 0 ? 0 : uIDNewItem, AnsiString(lpNewItem), uFlags & ~0x10u, (uFlags & 0x10) != 0 ? (int)uIDNewItem : 0));
        return 1;
    }

    internal static unsafe int GetMenuItemCount(HMENU__* hMenu) => menus.TryGetValue((int)hMenu, out var m) ? m.Items.Count : -1;

    /// <summary>Inserts an item before the one at a position (MF_BYPOSITION) or with a command id; at the end when there is none.</summary>
    internal static unsafe int InsertMenuA(int hMenu, uint uPosition, uint uFlags, uint uIDNewItem, sbyte* lpNewItem)
    {
        Menu m = MenuItem(hMenu, uPosition, uFlags, out int i);
        if (m == null && !menus.TryGetValue(hMenu, out m)) return 0;
        m.Items.Insert(i < 0 ? m.Items.Count : i, (uIDNewItem, AnsiString(lpNewItem), uFlags & ~0x410u, 0));
        return 1;
    }

    internal static unsafe int AppendMenuA(int hMenu, uint uFlags, uint uIDNewItem, sbyte* lpNewItem) => AppendMenuA((HMENU__*)hMenu, uFlags, uIDNewItem, lpNewItem);
    internal static unsafe int GetMenuItemCount(int hMenu) => GetMenuItemCount((HMENU__*)hMenu);
    internal static unsafe int EnableMenuItem(int hMenu, uint uIDEnableItem, uint uEnable) => EnableMenuItem((HMENU__*)hMenu, uIDEnableItem, uEnable);
    internal static unsafe int DrawMenuBar(int hWnd) => DrawMenuBar((HWND__*)hWnd);
    internal static unsafe HMENU__* GetSubMenu(int hMenu, int nPos) => GetSubMenu((HMENU__*)hMenu, nPos);
    internal static unsafe int InvalidateRect(int hWnd, int lpRect, int bErase) => InvalidateRect((HWND__*)hWnd, (tagRECT*)lpRect, bErase);
    internal static unsafe int GetObjectA(int h, int c, void* pv) => GetObjectA((void*)h, c, pv);

    /// <summary>The object of a kind (OBJ_PEN 1, OBJ_BRUSH 2, OBJ_FONT 6, OBJ_BITMAP 7) selected into a context.</summary>
    internal static int GetCurrentObject(int hdc, uint type) =>
        !deviceContexts.TryGetValue(hdc, out var dc) ? 0 : type == 1 ? dc.Pen : type == 2 ? dc.Brush : type == 6 ? dc.Font : type == 7 ? dc.Bitmap : 0;

    /// <summary>The context's pen as a GDI+ pen; black, one pixel wide, when it has none.</summary>
    static unsafe Pen PenOf(DeviceContext dc)
    {
        GdiObject pen = dc.Pen != 0 ? Gdi((void*)dc.Pen) : null;
        return new Pen(pen?.Color ?? Color.Black, pen?.Width ?? 1);
    }

    /// <summary>A rectangle outlined in the context's pen and filled with its brush.</summary>
    internal static unsafe partial int Rectangle(HDC__* hdc, int left, int top, int right, int bottom)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        DeviceContext dc = deviceContexts[(int)hdc];
        using var g = Graphics.FromImage(target);
        if (dc.Brush != 0) using (var b = new SolidBrush(Gdi((void*)dc.Brush).Color)) g.FillRectangle(b, left, top, right - left, bottom - top);
        using var p = PenOf(dc);
        g.DrawRectangle(p, left, top, right - left - 1, bottom - top - 1);
        return 1;
    }

    internal static unsafe int Rectangle(int hdc, int left, int top, int right, int bottom) => Rectangle((HDC__*)hdc, left, top, right, bottom);

    /// <summary>Removes the item at a position (MF_BYPOSITION) or with a command id.</summary>
    internal static unsafe int DeleteMenu(HMENU__* hMenu, uint uPosition, uint uFlags)
    {
        Menu m = MenuItem((int)hMenu, uPosition, uFlags, out int i);
        if (m == null) return 0;
        m.Items.RemoveAt(i);
        return 1;
    }

    /// <summary>
    /// A menu resource of the module: "menu ID" starts one, then "popup TEXT", "item ID TEXT" and
    /// "separator" lines, one leading space for each level of sub-menu.
    /// </summary>
    internal static unsafe HMENU__* LoadMenuA(HINSTANCE__* hInstance, sbyte* lpMenuName)
    {
        var levels = new List<int>();
        int found = 0;
        foreach (string raw in ResourceLines("menus.txt"))
        {
            string line = raw.TrimStart(' ');
            int depth = raw.Length - line.Length;
            string[] a = line.Split(new[] { ' ' }, 3);
            if (a[0] == "menu") { if (found != 0) break; if (a[1] == ((int)lpMenuName).ToString()) { found = (int)CreatePopupMenu(); levels.Add(found); } continue; }
            if (found == 0 || depth >= levels.Count) continue;
            levels.RemoveRange(depth + 1, levels.Count - depth - 1);
            var parent = (HMENU__*)levels[depth];
            if (a[0] == "popup")
            {
                HMENU__* sub = CreatePopupMenu();
                AppendMenuA(parent, 0x10, (uint)sub, ArenaString(line.Substring(6)));
                levels.Add((int)sub);
            }
            else if (a[0] == "item") AppendMenuA(parent, 0, uint.Parse(a[1]), ArenaString(a.Length > 2 ? a[2] : ""));
            else if (a[0] == "separator") AppendMenuA(parent, 0x800, 0, null);
        }
        return (HMENU__*)found;
    }

    /// <summary>An accelerator resource: "accelerators ID", then "VK [ctrl] ID" lines.</summary>
    internal static unsafe HACCEL__* LoadAcceleratorsA(HINSTANCE__* hInstance, sbyte* lpTableName)
    {
        var keys = new List<tagACCEL>();
        bool inTable = false;
        foreach (string line in ResourceLines("accelerators.txt"))
        {
            string[] a = line.Split(' ');
            if (a[0] == "accelerators") { inTable = a[1] == ((int)lpTableName).ToString(); continue; }
            if (inTable && a.Length >= 2)
                keys.Add(new tagACCEL { key = ushort.Parse(a[0]), fVirt = (byte)(a[1] == "ctrl" ? 8 : 0), cmd = ushort.Parse(a[a.Length - 1]) });
        }
        if (keys.Count == 0) return null;
        var table = keys.ToArray();
        fixed (tagACCEL* p = table) return CreateAcceleratorTableA(p, table.Length);
    }

    static IEnumerable<string> ResourceLines(string name)
    {
        var asm = typeof(Module1).Assembly;
        foreach (string resource in asm.GetManifestResourceNames())
            if (resource.EndsWith(name))
                using (var reader = new System.IO.StreamReader(asm.GetManifestResourceStream(resource)))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null) yield return line;
                }
    }

    internal static unsafe int SendMessageA(HWND__* hWnd, uint msg, uint wParam, void* lParam) => SendMessageA(hWnd, msg, wParam, (int)lParam);
    internal static unsafe int SendMessageA(int hWnd, uint msg, int wParam, int lParam) => SendMessageA((HWND__*)hWnd, msg, (uint)wParam, lParam);
    internal static unsafe uint SetTimer(int hWnd, uint nIDEvent, uint uElapse, int lpTimerFunc) => SetTimer((HWND__*)hWnd, nIDEvent, uElapse, (void*)lpTimerFunc);
    internal static unsafe HWND__* GetParent(HWND__* hWnd) => GetParent((int)hWnd);

    internal static unsafe int GetWindowTextA(HWND__* hWnd, sbyte* lpString, int nMaxCount) => SendMessageA(hWnd, WM_GETTEXT, (uint)nMaxCount, (int)lpString);

    /// <summary>Lines through the points in the context's pen.</summary>
    internal static unsafe int Polyline(HDC__* hdc, tagPOINT* apt, int cpt) => Poly(hdc, apt, cpt, false);

    /// <summary>A closed polygon outlined in the context's pen and filled with its brush.</summary>
    internal static unsafe partial int Polygon(HDC__* hdc, tagPOINT* apt, int cpt) => Poly(hdc, apt, cpt, true);

    static unsafe int Poly(HDC__* hdc, tagPOINT* apt, int cpt, bool closed)
    {
        Bitmap target = Target(hdc);
        if (target == null || cpt < 2) return 0;
        DeviceContext dc = deviceContexts[(int)hdc];
        var points = new Point[cpt];
        for (int i = 0; i < cpt; i++) points[i] = new Point(apt[i].x, apt[i].y);
        using var g = Graphics.FromImage(target);
        if (closed && dc.Brush != 0) using (var b = new SolidBrush(Gdi((void*)dc.Brush).Color)) g.FillPolygon(b, points);
        using var p = PenOf(dc);
        if (closed) g.DrawPolygon(p, points); else g.DrawLines(p, points);
        return 1;
    }

    /// <summary>A pattern brush: the bitmap's top-left pixel is its colour.</summary>
    internal static unsafe HBRUSH__* CreatePatternBrush(HBITMAP__* hbm)
    {
        Bitmap bitmap = Gdi(hbm)?.Bitmap;
        return (HBRUSH__*)NewGdiObject(new GdiObject { Kind = "brush", Color = bitmap != null ? bitmap.GetPixel(0, 0) : Color.Black });
    }

    /// <summary>PatBlt: fills the rectangle with the context's brush (PATCOPY), black or white.</summary>
    internal static unsafe int PatBlt(HDC__* hdc, int x, int y, int w, int h, uint rop)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        DeviceContext dc = deviceContexts[(int)hdc];
        Color color = rop == BLACKNESS ? Color.Black : rop == WHITENESS ? Color.White : dc.Brush != 0 ? Gdi((void*)dc.Brush).Color : Color.White;
        using var g = Graphics.FromImage(target);
        using var b = new SolidBrush(color);
        g.FillRectangle(b, x, y, w, h);
        return 1;
    }

    /// <summary>StretchBlt: the source rectangle scaled onto the destination; without a source, PatBlt.</summary>
    internal static unsafe int StretchBlt(HDC__* hdc, int x, int y, int w, int h, HDC__* src, int xs, int ys, int ws, int hs, uint rop)
    {
        if (src == null) return PatBlt(hdc, x, y, w, h, rop);
        Bitmap target = Target(hdc), source = Target(src);
        if (target == null || source == null) return 0;
        using var copy = new Bitmap(source);
        using var g = Graphics.FromImage(target);
        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
        g.DrawImage(copy, new Rectangle(x, y, w, h), new Rectangle(xs, ys, ws, hs), GraphicsUnit.Pixel);
        return 1;
    }
    internal static unsafe int InvalidateRect(HWND__* hWnd, int lpRect, int bErase) => InvalidateRect(hWnd, (tagRECT*)lpRect, bErase);

    /// <summary>The frame of a rectangle, one pixel wide, in the brush.</summary>
    internal static unsafe partial int FrameRect(HDC__* hDC, tagRECT* lprc, HBRUSH__* hbr)
    {
        Bitmap target = Target(hDC);
        GdiObject brush = Gdi(hbr);
        if (target == null || brush == null) return 0;
        using var g = Graphics.FromImage(target);
        using var p = new Pen(brush.Color, 1);
        g.DrawRectangle(p, lprc->left, lprc->top, lprc->right - lprc->left - 1, lprc->bottom - lprc->top - 1);
        return 1;
    }

    /// <summary>The text of a menu item (MF_BYPOSITION 0x400 or by command); its length.</summary>
    internal static unsafe int GetMenuStringA(HMENU__* hMenu, uint uIDItem, sbyte* lpString, int cchMax, uint flags)
    {
        Menu m = MenuItem((int)hMenu, uIDItem, flags, out int i);
        return m == null ? 0 : CopyAnsi(m.Items[i].Text, lpString, cchMax);
    }

    /// <summary>Pages printed through printer contexts, each saved as its own picture.</summary>
    internal static readonly List<Bitmap> printedPages = new List<Bitmap>();

    /// <summary>A printer's context: an A4 page at 96 dots an inch, white.</summary>
    internal static unsafe HDC__* CreateDCA(sbyte* pwszDriver, sbyte* pwszDevice, sbyte* pszPort, _devicemodeA* pdm)
    {
        int h = nextGdiHandle++;
        var page = new Bitmap(794, 1123, PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(page)) g.Clear(Color.White);
        deviceContexts[h] = new DeviceContext { Bitmap = NewGdiObject(new GdiObject { Kind = "bitmap", Bitmap = page }) };
        return (HDC__*)h;
    }

    /// <summary>HORZRES (8), VERTRES (10), LOGPIXELSX (88), LOGPIXELSY (90) of the context's surface.</summary>
    internal static unsafe int GetDeviceCaps(HDC__* hdc, int index)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        return index == 8 ? target.Width : index == 10 ? target.Height : index == 88 || index == 90 ? 96 : 0;
    }

    internal static unsafe int StartPage(HDC__* hdc)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        using (var g = Graphics.FromImage(target)) g.Clear(Color.White);
        return 1;
    }

    /// <summary>The page is done: a copy of it joins the printed pages.</summary>
    internal static unsafe int EndPage(HDC__* hdc)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        printedPages.Add(new Bitmap(target));
        return 1;
    }

    internal static unsafe partial HINSTANCE__* AfxFindResourceHandle(sbyte* lpszName, sbyte* lpszType) => (HINSTANCE__*)1;
    internal static unsafe HINSTANCE__* AfxFindResourceHandle(ushort lpszName, int lpszType) => AfxFindResourceHandle((sbyte*)lpszName, (sbyte*)lpszType);

    /// <summary>An icon resource: a handle naming its id (the icons themselves are blank).</summary>
    internal static unsafe partial HICON__* LoadIconW(HINSTANCE__* hInstance, char* lpIconName) => hInstance == null ? null : (HICON__*)(0x20000 | (int)lpIconName & 0xFFFF);
    internal static unsafe HICON__* LoadIconW(HINSTANCE__* hInstance, ushort lpIconName) => LoadIconW(hInstance, (char*)lpIconName);

    /// <summary>The cursor shown: the handle last set.</summary>
    internal static int currentCursor;

    internal static unsafe HICON__* SetCursor(HICON__* hCursor)
    {
        int old = currentCursor;
        currentCursor = (int)hCursor;
        return (HICON__*)old;
    }

    /// <summary>The window with the keyboard focus: the control the user last acted on.</summary>
    internal static int focusWindow;

    internal static unsafe HWND__* GetFocus() => windows.ContainsKey(focusWindow) ? (HWND__*)focusWindow : null;

    internal static unsafe HWND__* SetFocus(HWND__* hWnd)
    {
        var old = GetFocus();
        focusWindow = (int)hWnd;
        // The edit that loses the focus tells its dialog (EN_KILLFOCUS).
        if (old != null && old != hWnd && FindWnd(old) is Wnd w && w.Kind == "edit" && windows.TryGetValue(w.Parent, out Wnd parent))
            Notify(parent, w, 0x200);
        return old;
    }

    /// <summary>A bitmap's pixels as 32-bit BGRX rows, top row first.</summary>
    internal static unsafe int GetBitmapBits(HBITMAP__* hbit, int cb, void* lpvBits)
    {
        Bitmap bitmap = Gdi(hbit)?.Bitmap;
        if (bitmap == null) return 0;
        int n = 0;
        for (int y = 0; y < bitmap.Height; y++)
            for (int x = 0; x < bitmap.Width && n + 4 <= cb; x++, n += 4)
            {
                Color c = bitmap.GetPixel(x, y);
                ((byte*)lpvBits)[n] = c.B; ((byte*)lpvBits)[n + 1] = c.G; ((byte*)lpvBits)[n + 2] = c.R; ((byte*)lpvBits)[n + 3] = 0;
            }
        return n;
    }

    /// <summary>Text in the context's font (8-point Sans when none is selected), black.</summary>
    internal static unsafe int TextOutA(HDC__* hdc, int x, int y, sbyte* lpString, int c)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        GdiObject font = deviceContexts[(int)hdc].Font != 0 ? Gdi((void*)deviceContexts[(int)hdc].Font) : null;
        int height = font != null ? Math.Abs(BitConverter.ToInt32(font.LogFont, 0)) : 0;
        using var g = Graphics.FromImage(target);
        using var f = new Font(FontFamily.GenericSansSerif, height > 0 ? height : 11, GraphicsUnit.Pixel);
        g.DrawString(new string(lpString, 0, c, Ansi), f, Brushes.Black, x, y);
        return 1;
    }

    internal static unsafe int TextOutA(int hdc, int x, int y, sbyte* lpString, int c) => TextOutA((HDC__*)hdc, x, y, lpString, c);

    /// <summary>An ellipse outlined in the context's pen and filled with its brush.</summary>
    internal static unsafe int Ellipse(int hdc, int left, int top, int right, int bottom)
    {
        Bitmap target = Target((HDC__*)hdc);
        if (target == null) return 0;
        DeviceContext dc = deviceContexts[hdc];
        using var g = Graphics.FromImage(target);
        if (dc.Brush != 0) using (var b = new SolidBrush(Gdi((void*)dc.Brush).Color)) g.FillEllipse(b, left, top, right - left - 1, bottom - top - 1);
        using var p = PenOf(dc);
        g.DrawEllipse(p, left, top, right - left - 1, bottom - top - 1);
        return 1;
    }

    internal static unsafe HMENU__* GetSubMenu(HMENU__* hMenu, int nPos) =>
        menus.TryGetValue((int)hMenu, out var m) && nPos >= 0 && nPos < m.Items.Count ? (HMENU__*)m.Items[nPos].SubMenu : null;

    internal static unsafe partial HDC__* GetDC(HWND__* hWnd)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return null;
        int h = nextGdiHandle++;
        deviceContexts[h] = new DeviceContext { Window = w };
        return (HDC__*)h;
    }

    internal static unsafe partial int ReleaseDC(HWND__* hWnd, HDC__* hDC) => deviceContexts.Remove((int)hDC) ? 1 : 0;

    /// <summary>A memory context starts with a one-by-one bitmap selected.</summary>
    internal static unsafe partial HDC__* CreateCompatibleDC(HDC__* hdc)
    {
        int h = nextGdiHandle++;
        deviceContexts[h] = new DeviceContext { Bitmap = NewGdiObject(new GdiObject { Kind = "bitmap", Bitmap = new Bitmap(1, 1) }) };
        return (HDC__*)h;
    }

    internal static unsafe int DeleteDC(HDC__* hdc) => deviceContexts.Remove((int)hdc) ? 1 : 0;

    /// <summary>A new bitmap of the size asked, black.</summary>
    internal static unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int cx, int cy)
    {
        if (cx <= 0 || cy <= 0) return null;
        var bitmap = new Bitmap(cx, cy, PixelFormat.Format32bppArgb);
        using (var g = Graphics.FromImage(bitmap)) g.Clear(Color.Black);
        return (HBITMAP__*)NewGdiObject(new GdiObject { Kind = "bitmap", Bitmap = bitmap });
    }

    internal static unsafe partial HBRUSH__* CreateSolidBrush(uint color) =>
        (HBRUSH__*)NewGdiObject(new GdiObject { Kind = "brush", Color = ColorOf(color) });

    internal static unsafe partial HPEN__* CreatePen(int iStyle, int cWidth, uint color) =>
        (HPEN__*)NewGdiObject(new GdiObject { Kind = "pen", Width = Math.Max(1, cWidth), Color = ColorOf(color) });

    internal static unsafe HFONT__* CreateFontIndirectA(tagLOGFONTA* lplf)
    {
        var logFont = new byte[60];
        Marshal.Copy((nint)lplf, logFont, 0, 60);
        return (HFONT__*)NewGdiObject(new GdiObject { Kind = "font", LogFont = logFont });
    }

    internal static unsafe HRGN__* CreateRoundRectRgn(int x1, int y1, int x2, int y2, int w, int h)
    {
        var path = new GraphicsPath();
        float rx = Math.Min(w, x2 - x1), ry = Math.Min(h, y2 - y1);
        if (rx <= 0 || ry <= 0) path.AddRectangle(new Rectangle(x1, y1, x2 - x1, y2 - y1));
        else
        {
            path.AddArc(x1, y1, rx, ry, 180, 90);
            path.AddArc(x2 - rx, y1, rx, ry, 270, 90);
            path.AddArc(x2 - rx, y2 - ry, rx, ry, 0, 90);
            path.AddArc(x1, y2 - ry, rx, ry, 90, 90);
            path.CloseFigure();
        }
        return NewRegion(path);
    }

    internal static unsafe partial int DeleteObject(void* ho) => gdiObjects.Remove((int)ho) ? 1 : 0;

    /// <summary>Selects a pen, brush, font or bitmap; returns the one of that kind it replaces.</summary>
    internal static unsafe partial void* SelectObject(HDC__* hdc, void* h)
    {
        GdiObject o = Gdi(h);
        if (o == null || !deviceContexts.TryGetValue((int)hdc, out var dc)) return null;
        int old;
        switch (o.Kind)
        {
            case "pen": old = dc.Pen; dc.Pen = (int)h; break;
            case "brush": old = dc.Brush; dc.Brush = (int)h; break;
            case "font": old = dc.Font; dc.Font = (int)h; break;
            case "bitmap": if (dc.Window != null) return null; old = dc.Bitmap; dc.Bitmap = (int)h; break;
            default: return null;
        }
        return (void*)old;
    }

    /// <summary>Fills a font's LOGFONTA or a bitmap's BITMAP (32-bit layout, 24 bytes).</summary>
    internal static unsafe partial int GetObjectA(void* h, int c, void* pv)
    {
        GdiObject o = Gdi(h);
        if (o?.LogFont != null)
        {
            int n = Math.Min(c, 60);
            if (pv != null) Marshal.Copy(o.LogFont, 0, (nint)pv, n);
            return n;
        }
        if (o?.Bitmap != null && c >= 24)
        {
            int* bm = (int*)pv;
            bm[0] = 0; bm[1] = o.Bitmap.Width; bm[2] = o.Bitmap.Height; bm[3] = o.Bitmap.Width * 4;
            bm[4] = 32 << 16 | 1; bm[5] = 0;
            return 24;
        }
        return 0;
    }

    internal static unsafe partial int FillRect(HDC__* hDC, tagRECT* lprc, HBRUSH__* hbr)
    {
        Bitmap target = Target(hDC);
        GdiObject brush = Gdi(hbr);
        if (target == null || brush == null) return 0;
        using var g = Graphics.FromImage(target);
        using var b = new SolidBrush(brush.Color);
        g.FillRectangle(b, lprc->left, lprc->top, lprc->right - lprc->left, lprc->bottom - lprc->top);
        return 1;
    }

    /// <summary>
    /// An elliptical arc in the context's pen, counterclockwise from the radial through the start
    /// point to the radial through the end point.
    /// </summary>
    internal static unsafe int Arc(HDC__* hdc, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        double cx = (x1 + x2) / 2.0, cy = (y1 + y2) / 2.0;
        double start = Math.Atan2(y3 - cy, x3 - cx) * 180 / Math.PI, end = Math.Atan2(y4 - cy, x4 - cx) * 180 / Math.PI;
        double sweep = ((start - end) % 360 + 360) % 360;
        using var g = Graphics.FromImage(target);
        using var p = PenOf(deviceContexts[(int)hdc]);
        g.DrawArc(p, x1, y1, x2 - x1 - 1, y2 - y1 - 1, (float)start, -(float)(sweep == 0 ? 360 : sweep));
        return 1;
    }

    /// <summary>Copies from the source context, or paints black, white or the brush without one.</summary>
    internal static unsafe partial int BitBlt(HDC__* hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop)
    {
        Bitmap target = Target(hdc);
        if (target == null) return 0;
        using var g = Graphics.FromImage(target);
        if (rop == SRCCOPY)
        {
            Bitmap source = Target(hdcSrc);
            if (source == null) return 0;
            using var copy = source.Clone(new Rectangle(0, 0, source.Width, source.Height), source.PixelFormat);
            g.CompositingMode = CompositingMode.SourceCopy;
            g.DrawImage(copy, new Rectangle(x, y, cx, cy), x1, y1, cx, cy, GraphicsUnit.Pixel);
            return 1;
        }
        Color fill = rop == BLACKNESS ? Color.Black : rop == WHITENESS ? Color.White
            : rop == PATCOPY && Gdi((void*)deviceContexts[(int)hdc].Brush) is GdiObject brush ? brush.Color : Color.Empty;
        if (fill.IsEmpty) return 0;
        using var b = new SolidBrush(fill);
        g.FillRectangle(b, x, y, cx, cy);
        return 1;
    }

    internal static unsafe int lstrlenA(sbyte* lpString) => lpString == null ? 0 : StrLen(lpString);

    /// <summary>A BSTR in the low arena: its byte length, the bytes, two zero bytes.</summary>
    internal static unsafe char* SysAllocStringByteLen(sbyte* psz, uint len)
    {
        var block = (byte*)ArenaAlloc(len + 6);
        if (block == null) return null;
        *(uint*)block = len;
        if (psz != null) Buffer.MemoryCopy(psz, block + 4, len, len);
        return (char*)(block + 4);
    }

    internal static unsafe void SysFreeString(char* bstrString)
    {
        if (bstrString != null) ArenaFree((byte*)bstrString - 4);
    }

    internal static unsafe int EnableWindow(int hWnd, int bEnable) => EnableWindow((HWND__*)hWnd, bEnable);

    internal static unsafe int DeleteObject(int hObject) => DeleteObject((void*)hObject);

    internal static unsafe int BitBlt(int hdc, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, uint rop) =>
        BitBlt((HDC__*)hdc, x, y, cx, cy, hdcSrc, x1, y1, rop);

    /// <summary>DrawIcon: the icons are blank placeholders, so nothing shows; 0 without a context or an icon.</summary>
    internal static unsafe partial int DrawIcon(HDC__* hDC, int x, int y, HICON__* hIcon) => Target(hDC) != null && hIcon != null ? 1 : 0;

    internal static unsafe int DrawIcon(int hDC, int x, int y, int hIcon) => DrawIcon((HDC__*)hDC, x, y, (HICON__*)hIcon);

    internal static unsafe partial int GetDlgCtrlID(HWND__* hWnd) => FindWnd(hWnd)?.Id ?? 0;

    internal static unsafe int GetDlgCtrlID(IntPtr hWnd) => GetDlgCtrlID((HWND__*)hWnd);
}
