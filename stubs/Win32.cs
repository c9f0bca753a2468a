/*
 * Stand-in for the Win32 user interface (user32) that the program runs on: windows with their
 * owner object, parent, control id, kind, text, state, items and range; the control messages the
 * code sends; posted messages; timers on the real clock. Handles are small positive ints. A
 * message to a window that an MFC object owns goes through that object's message map (Mfc.cs).
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

/// <summary>One window or control of the stand-in host.</summary>
internal sealed class Wnd
{
    public int Handle, Owner, Parent, Id, Check, Sel = -1, Pos, Min, Max = 100, Limit, Result;
    public string Kind = "control", Text = "", ClassName = "";
    public bool Enabled = true, Ended;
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
internal struct HKEY__ { }
internal struct HWAVEOUT__ { }
internal struct tagRECT { public int left, top, right, bottom; }
internal struct tagPOINT { public int x, y; }
internal struct tagSIZE { public int cx, cy; }
/// <summary>MSG as the 32-bit build laid it out: the code reads the message at +4.</summary>
internal struct tagMSG { public int hwnd, message, wParam, lParam, time; public tagPOINT pt; }
internal struct tagSCROLLINFO { }
internal struct tagDRAWITEMSTRUCT { }
internal struct tagOFNA { }
internal struct _SYSTEMTIME { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _OVERLAPPED { }
internal struct _DCB { }
internal struct _COMMTIMEOUTS { }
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
        WM_KEYDOWN = 0x100, WM_COMMAND = 0x111, WM_TIMER = 0x113, WM_HSCROLL = 0x114,
        EM_LIMITTEXT = 0xC5, BM_GETCHECK = 0xF0, BM_SETCHECK = 0xF1,
        CB_ADDSTRING = 0x143, CB_GETCOUNT = 0x146, CB_GETCURSEL = 0x147, CB_GETLBTEXT = 0x148,
        CB_GETLBTEXTLEN = 0x149, CB_RESETCONTENT = 0x14B, CB_SETCURSEL = 0x14E,
        CB_GETITEMDATA = 0x150, CB_SETITEMDATA = 0x151,
        TBM_GETPOS = 0x400, TBM_GETRANGEMIN = 0x401, TBM_GETRANGEMAX = 0x402, TBM_SETPOS = 0x405,
        TBM_SETRANGE = 0x406, TBM_SETRANGEMIN = 0x407, TBM_SETRANGEMAX = 0x408,
        TB_ENABLEBUTTON = 0x401, TB_CHECKBUTTON = 0x402;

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

    internal static void DestroyWnd(Wnd w)
    {
        foreach (var child in Children(w)) DestroyWnd(child);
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

    internal static unsafe partial int SendMessageA(HWND__* p0, uint p1, uint p2, int p3)
    {
        Wnd w = FindWnd(p0);
        if (w == null) return 0;
        return w.Owner != 0 ? AfxWndProc(w, p1, p2, p3) : ControlProc(w, p1, p2, p3);
    }

    internal static unsafe partial int PostMessageA(HWND__* p0, uint p1, uint p2, int p3)
    {
        events.Add(((int)p0, p1, p2, p3));
        return 1;
    }

    /// <summary>Win32 SetTimer: the message loop sends WM_TIMER when the interval has passed.</summary>
    internal static unsafe uint SetTimer(HWND__* hWnd, uint nIDEvent, uint uElapse, void* lpTimerFunc)
    {
        lock (timers) timers[((int)hWnd, nIDEvent)] = (uElapse, DateTime.UtcNow.AddMilliseconds(uElapse));
        return nIDEvent;
    }

    internal static unsafe partial int KillTimer(HWND__* p0, uint p1)
    {
        lock (timers) return timers.Remove(((int)p0, p1)) ? 1 : 0;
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
            case CB_GETCOUNT: w.Kind = "combo"; return w.Items.Count;
            case CB_GETCURSEL: w.Kind = "combo"; return w.Sel;
            case CB_RESETCONTENT: w.Items.Clear(); w.Sel = -1; return 0;
            case CB_SETCURSEL:
                w.Kind = "combo";
                w.Sel = (int)wParam < w.Items.Count ? (int)wParam : -1;
                return w.Sel;
            case CB_GETLBTEXT:
                return (int)wParam < w.Items.Count ? CopyAnsi(w.Items[(int)wParam].Text, (sbyte*)lParam, int.MaxValue) : -1;
            case CB_GETLBTEXTLEN:
                return (int)wParam < w.Items.Count ? Ansi.GetByteCount(w.Items[(int)wParam].Text) : -1;
            case CB_GETITEMDATA: return (int)wParam < w.Items.Count ? w.Items[(int)wParam].Data : -1;
            case CB_SETITEMDATA:
                if ((int)wParam >= w.Items.Count) return -1;
                w.Items[(int)wParam] = (w.Items[(int)wParam].Text, lParam);
                return 0;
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
