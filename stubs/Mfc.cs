/*
 * Stand-in for MFC and ATL, the framework the program's classes derive from. Objects keep the
 * 32-bit layouts of the decompiled code (CWnd.m_hWnd at 32) and hold at offset 0 the address of
 * a vtable (AfxVtbl) in the low arena: the class's overrides of the slots this host calls. The
 * host walks message maps (AFX_MSGMAP: base-map getter, entries of message, notification code,
 * id range, signature and handler), runs modal dialogs, and takes the user's actions from
 * standard input, one per line, in the message loop.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

[StructLayout(LayoutKind.Explicit, Size = 4)] internal struct CObject { }
[StructLayout(LayoutKind.Explicit, Size = 28)] internal struct CCmdTarget { }
[StructLayout(LayoutKind.Explicit, Size = 84)]
internal unsafe struct CWnd { [FieldOffset(32)] public HWND__* m_hWnd; }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CDialog { }
[StructLayout(LayoutKind.Explicit, Size = 148)] internal struct CPropertyPage { }
[StructLayout(LayoutKind.Explicit, Size = 148)] internal struct CPropertySheet { }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CScrollBar { }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CSliderCtrl { }
[StructLayout(LayoutKind.Explicit, Size = 176)] internal struct CWinApp { }
[StructLayout(LayoutKind.Explicit, Size = 12)]
internal unsafe struct CDC { [FieldOffset(4)] public HDC__* m_hDC; [FieldOffset(8)] public HDC__* m_hAttribDC; }
[StructLayout(LayoutKind.Explicit, Size = 20)] internal struct CPaintDC { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CGdiObject { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CPen { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal unsafe struct CBrush { [FieldOffset(4)] public void* m_hObject; }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CFont { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal unsafe struct CBitmap { [FieldOffset(4)] public void* m_hObject; }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal struct CRgn { }
[StructLayout(LayoutKind.Explicit, Size = 8)] internal unsafe struct CMenu { [FieldOffset(4)] public HMENU__* m_hMenu; }
internal struct CArchive { }
internal struct CDumpContext { }
internal struct CFileDialog { }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct CComboBox { [FieldOffset(32)] public HWND__* m_hWnd; }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct CToolBarCtrl { [FieldOffset(32)] public HWND__* m_hWnd; }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CToolBar { }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct CTabCtrl { [FieldOffset(32)] public HWND__* m_hWnd; }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal unsafe struct CToolTipCtrl { [FieldOffset(32)] public HWND__* m_hWnd; }
internal struct CRect { public int left, top, right, bottom; }
[StructLayout(LayoutKind.Explicit, Size = 84)] internal struct CListBox { }
[StructLayout(LayoutKind.Explicit, Size = 116)] internal struct CCommonDialog { }
internal unsafe struct CRuntimeClass { public sbyte* m_lpszClassName; }
/// <summary>AFX_MODULE_STATE: the resource handle at +12.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)] internal struct AFX_MODULE_STATE { [FieldOffset(12)] public int m_hCurrentResourceHandle; }
internal struct CPoint { public int x, y; }
/// <summary>What DoDataExchange receives: the direction and the dialog.</summary>
internal unsafe struct CDataExchange { public int m_bSaveAndValidate; public int m_pDlgWnd; }

/// <summary>Handler signatures of message-map entries, named as MFC names them.</summary>
internal enum AfxSig
{
    AfxSig_end,
    AfxSig_vv,     // void (this)
    AfxSig_vw,     // void (this, UINT): WM_TIMER, ON_COMMAND_RANGE
    AfxSig_lwl,    // LRESULT (this, WPARAM, LPARAM): ON_MESSAGE
    AfxSig_vwww,   // void (this, UINT nChar, UINT nRepCnt, UINT nFlags): WM_KEYDOWN
    AfxSig_vwwW,   // void (this, UINT nSBCode, UINT nPos, CScrollBar*): WM_HSCROLL
    AfxSig_bD,     // BOOL (this, CDC*): WM_ERASEBKGND
    AfxSig_vwSIZING, // void (this, UINT fwSide, LPRECT): WM_SIZING
    AfxSig_bwNMHDR,  // BOOL (this, UINT id, NMHDR*, LRESULT*): ON_NOTIFY_EX
    AfxSig_vwp,      // void (this, UINT nFlags, CPoint): mouse messages
    AfxSig_vwii,     // void (this, UINT nType, int cx, int cy): WM_SIZE
    AfxSig_vwD,      // void (this, int nIDCtl, DRAWITEMSTRUCT*): WM_DRAWITEM
    AfxSig_hDWw,     // HBRUSH (this, CDC*, CWnd*, UINT): WM_CTLCOLOR
    AfxSig_vMwb,     // void (this, CMenu*, UINT nIndex, BOOL bSysMenu): WM_INITMENUPOPUP
    AfxSig_iWww,     // int (this, CWnd*, UINT nHitTest, UINT message): WM_MOUSEACTIVATE
    AfxSig_vwl,      // void (this, UINT, LPARAM): WM_SYSCOMMAND
    AfxSig_vNMHDR,   // void (this, NMHDR*, LRESULT*): ON_NOTIFY
}

internal unsafe struct AFX_MSGMAP_ENTRY
{
    public uint nMessage, nCode, nID, nLastID;
    public nint nSig;
    public void* pfn;
}

internal unsafe struct AFX_MSGMAP
{
    public void* pfnGetBaseMap;          // AFX_MSGMAP* ()
    public AFX_MSGMAP_ENTRY* lpEntries;
}

/// <summary>
/// The virtual functions this host calls, in this host's slot order. A null slot runs the base
/// class's behaviour.
/// </summary>
internal unsafe struct AfxVtbl
{
    public sbyte* ClassName;
    public void* GetMessageMap;          // AFX_MSGMAP* (this)
    public void* DoDataExchange;         // void (this, CDataExchange*)
    public void* OnInitDialog;           // BOOL (this)
    public void* OnOK;                   // void (this)
    public void* OnCancel;               // void (this)
    public void* OnCommand;              // BOOL (this, WPARAM, LPARAM)
    public void* PreTranslateMessage;    // BOOL (this, MSG*)
    public void* InitInstance;           // BOOL (this)
    public void* OnSetActive;            // BOOL (this): a property page
    public void* OnKillActive;           // BOOL (this)
    public void* OnApply;                // BOOL (this)
}

namespace ATL
{
    internal struct CSimpleString { public int m_pszData; }
    internal struct CString { public int m_pszData; }
    internal struct IAtlStringMgr { }
}

internal partial class Module1
{
    static readonly Stack<Wnd> modal = new Stack<Wnd>();
    /// <summary>The window the user's `window` action chose, and how many modal dialogs were open then.</summary>
    static int chosenWindow, chosenDepth;
    static readonly Queue<int> answers = new Queue<int>();
    static readonly object EndOfInput = new object();
    /// <summary>Reads the user's actions; a test that queues its own actions sets one that never starts.</summary>
    internal static Thread inputThread;
    static bool inputEnded;
    static unsafe CWinApp* afxCurrentWinApp;
    static unsafe AfxVtbl* dialogVtbl, winAppVtbl;
    static unsafe AFX_MSGMAP* dialogMessageMap;
    static Dictionary<uint, string> stringTable;

    internal static unsafe AfxVtbl* Vtbl(void* obj) => (AfxVtbl*)(nint)(*(int*)obj);

    /// <summary>A vtable in the low arena that starts as a copy of the base class's.</summary>
    internal static unsafe AfxVtbl* AfxNewVtbl(string className, AfxVtbl* baseVtbl)
    {
        var vt = (AfxVtbl*)ArenaAlloc((uint)sizeof(AfxVtbl));
        if (baseVtbl != null) *vt = *baseVtbl;
        byte[] name = Ansi.GetBytes(className);
        vt->ClassName = (sbyte*)ArenaAlloc((uint)name.Length + 1);
        Marshal.Copy(name, 0, (nint)vt->ClassName, name.Length);
        return vt;
    }

    /// <summary>Builds a message map in the low arena, as BEGIN_MESSAGE_MAP ... END_MESSAGE_MAP.</summary>
    internal static unsafe AFX_MSGMAP* AfxMessageMap(delegate*<AFX_MSGMAP*> baseMap, params AFX_MSGMAP_ENTRY[] entries)
    {
        var map = (AFX_MSGMAP*)ArenaAlloc((uint)sizeof(AFX_MSGMAP));
        map->pfnGetBaseMap = baseMap;
        map->lpEntries = (AFX_MSGMAP_ENTRY*)ArenaAlloc((uint)(sizeof(AFX_MSGMAP_ENTRY) * (entries.Length + 1)));
        for (int i = 0; i < entries.Length; i++) map->lpEntries[i] = entries[i];
        return map;
    }

    /// <summary>CDialog::GetThisMessageMap: IDOK and IDCANCEL reach OnOK and OnCancel in OnCommand.</summary>
    internal static unsafe AFX_MSGMAP* AfxDialogMessageMap() =>
        dialogMessageMap != null ? dialogMessageMap : (dialogMessageMap = AfxMessageMap(null));

    /// <summary>CWinApp::CWinApp: the object becomes the application this module runs.</summary>
    internal static unsafe partial CWinApp* WinAppConstructor(CWinApp* pThis, sbyte* lpszAppName)
    {
        if (winAppVtbl == null) winAppVtbl = AfxNewVtbl("CWinApp", null);
        *(int*)pThis = (int)winAppVtbl;
        afxCurrentWinApp = pThis;
        return pThis;
    }

    /// <summary>CDialog::CDialog(nIDTemplate, pParentWnd): the template name (an id) at +88.</summary>
    internal static unsafe partial CDialog* DialogConstructor(CDialog* pThis, uint nIDTemplate, CWnd* pParentWnd)
    {
        if (dialogVtbl == null) dialogVtbl = AfxNewVtbl("CDialog", null);
        *(int*)pThis = (int)dialogVtbl;
        ((CWnd*)pThis)->m_hWnd = null;
        *(int*)((byte*)pThis + 88) = (int)nIDTemplate;
        return pThis;
    }

    /// <summary>
    /// MFC's WinMain: InitInstance through the vtable. A dialog-based application runs its dialog
    /// there and returns FALSE, which ends the program.
    /// </summary>
    internal static unsafe int AfxWinMain()
    {
        AfxVtbl* vt = Vtbl(afxCurrentWinApp);
        if (vt->InitInstance != null && ((delegate*<CWinApp*, int>)vt->InitInstance)(afxCurrentWinApp) != 0)
            RunModalLoop(null);
        return 0;
    }

    /// <summary>CDialog::DoModal: creates the window, runs OnInitDialog and the modal loop.</summary>
    internal static unsafe partial int DoModal(CDialog* pThis)
    {
        if (sheets.ContainsKey((int)pThis)) return PropertySheetDoModal((CPropertySheet*)pThis);     // DoModal is virtual
        return RunModal(pThis, w => InitDialog(pThis));
    }

    /// <summary>The dialog's window, made active and set up by init, until the dialog ends.</summary>
    static unsafe int RunModal(CDialog* dlg, Action<Wnd> init)
    {
        Wnd w = OpenDialogWindow(dlg, modal.Count > 0 ? modal.Peek().Handle : 0);
        modal.Push(w);
        init(w);
        RunModalLoop(w);
        modal.Pop();
        Console.WriteLine("[close] " + w.ClassName + " " + w.Result);
        DestroyWnd(w);
        ((CWnd*)dlg)->m_hWnd = null;
        return w.Result;
    }

    /// <summary>A dialog's window, owned by the dialog and named after its class, with its template's controls.</summary>
    static unsafe Wnd OpenDialogWindow(CDialog* dlg, int parent)
    {
        Wnd w = CreateWnd((int)dlg, parent, 0, "dialog");
        w.ClassName = AnsiString(Vtbl(dlg)->ClassName);
        ((CWnd*)dlg)->m_hWnd = (HWND__*)w.Handle;
        CreateTemplateControls(w, *(int*)((byte*)dlg + 88));
        Console.WriteLine("[open] " + w.ClassName);
        return w;
    }

    /// <summary>
    /// A dialog template resource (dialogs.txt): "dialog ID" starts one, then one line per
    /// control, " ID KIND [TEXT]" (a combo box's items, split by '|').
    /// </summary>
    static void CreateTemplateControls(Wnd w, int template)
    {
        bool found = false;
        foreach (string raw in ResourceLines("dialogs.txt"))
        {
            string[] a = raw.Trim().Split(new[] { ' ' }, 3);
            if (a[0] == "dialog") { if (found) break; found = a.Length > 1 && a[1] == template.ToString(); continue; }
            if (!found || a.Length < 2 || !int.TryParse(a[0], out int id)) continue;
            Wnd control = CreateWnd(0, w.Handle, id, a[1]);
            // A combo box's text is its items, split by '|'.
            if (a[1] == "combo" && a.Length > 2) foreach (string item in a[2].Split('|')) control.Items.Add((item, 0));
            else control.Text = a.Length > 2 ? a[2] : "";
        }
    }

    /// <summary>OnInitDialog through the vtable, CDialog's when the class has none.</summary>
    static unsafe void InitDialog(CDialog* dlg)
    {
        AfxVtbl* vt = Vtbl(dlg);
        if (vt->OnInitDialog != null) ((delegate*<CDialog*, int>)vt->OnInitDialog)(dlg);
        else DialogOnInitDialog(dlg);
    }

    /// <summary>CDialog::EndDialog: the modal loop returns nResult.</summary>
    internal static unsafe void EndDialog(CDialog* dlg, int nResult)
    {
        Wnd w = FindWnd(((CWnd*)dlg)->m_hWnd);
        if (w == null) return;
        w.Result = nResult;
        w.Ended = true;
    }

    /// <summary>CDataExchange::Fail: a DDX routine refused a control's value.</summary>
    sealed class DataExchangeFailure : Exception { }

    /// <summary>CWnd::UpdateData: DoDataExchange in the direction given; 0 when an exchange failed.</summary>
    internal static unsafe int UpdateData(CWnd* wnd, int bSaveAndValidate)
    {
        AfxVtbl* vt = Vtbl(wnd);
        if (vt->DoDataExchange == null) return 1;
        var dx = (CDataExchange*)ArenaAlloc((uint)sizeof(CDataExchange));
        dx->m_bSaveAndValidate = bSaveAndValidate;
        dx->m_pDlgWnd = (int)wnd;
        int ok = 1;
        try { ((delegate*<CWnd*, CDataExchange*, void>)vt->DoDataExchange)(wnd, dx); }
        catch (DataExchangeFailure) { ok = 0; }
        ArenaFree(dx);
        return ok;
    }

    /// <summary>CDialog::OnInitDialog: fills the controls from the members.</summary>
    internal static unsafe partial int DialogOnInitDialog(CDialog* dlg)
    {
        UpdateData((CWnd*)dlg, 0);
        return 1;
    }

    /// <summary>CDialog::OnOK: takes the controls back into the members and ends with IDOK.</summary>
    internal static unsafe partial void DialogOnOK(CDialog* dlg)
    {
        if (UpdateData((CWnd*)dlg, 1) != 0) EndDialog(dlg, 1);
    }

    /// <summary>CDialog::OnCancel: ends with IDCANCEL.</summary>
    internal static unsafe partial void DialogOnCancel(CDialog* dlg) => EndDialog(dlg, 2);

    static unsafe void OnOK(void* obj)
    {
        AfxVtbl* vt = Vtbl(obj);
        if (vt->OnOK != null) ((delegate*<void*, void>)vt->OnOK)(obj);
        else DialogOnOK((CDialog*)obj);
    }

    static unsafe void OnCancel(void* obj)
    {
        AfxVtbl* vt = Vtbl(obj);
        if (vt->OnCancel != null) ((delegate*<void*, void>)vt->OnCancel)(obj);
        else DialogOnCancel((CDialog*)obj);
    }

    /// <summary>Walks the message-map chain from the object's own map to its bases.</summary>
    static unsafe AFX_MSGMAP_ENTRY* FindEntry(void* obj, uint msg, uint code, uint id)
    {
        AfxVtbl* vt = Vtbl(obj);
        AFX_MSGMAP* map = vt->GetMessageMap != null
            ? ((delegate*<void*, AFX_MSGMAP*>)vt->GetMessageMap)(obj) : AfxDialogMessageMap();
        for (; map != null; map = map->pfnGetBaseMap != null ? ((delegate*<AFX_MSGMAP*>)map->pfnGetBaseMap)() : null)
            for (AFX_MSGMAP_ENTRY* e = map->lpEntries; e != null && e->nSig != 0; e++)
                if (e->nMessage == msg && e->nCode == code && e->nID <= id && id <= e->nLastID)
                    return e;
        return null;
    }

    /// <summary>Calls a handler with the arguments its signature takes.</summary>
    static unsafe int CallHandler(AFX_MSGMAP_ENTRY* e, void* obj, uint wParam, int lParam)
    {
        switch ((AfxSig)e->nSig)
        {
            case AfxSig.AfxSig_vv: ((delegate*<void*, void>)e->pfn)(obj); return 0;
            case AfxSig.AfxSig_vw: ((delegate*<void*, uint, void>)e->pfn)(obj, wParam); return 0;
            case AfxSig.AfxSig_lwl: return ((delegate*<void*, uint, int, int>)e->pfn)(obj, wParam, lParam);
            case AfxSig.AfxSig_vwww:
                ((delegate*<void*, uint, uint, uint, void>)e->pfn)(obj, wParam, (uint)lParam & 0xFFFF, (uint)lParam >> 16);
                return 0;
            case AfxSig.AfxSig_vwwW:
                ((delegate*<void*, uint, uint, void*, void>)e->pfn)(obj, wParam & 0xFFFF, wParam >> 16, CWndFromHandle((HWND__*)lParam));
                return 0;
            case AfxSig.AfxSig_bD: return ((delegate*<void*, CDC*, int>)e->pfn)(obj, null);
            case AfxSig.AfxSig_bwNMHDR:
                int result = 0;
                return ((delegate*<void*, uint, void*, int*, int>)e->pfn)(obj, wParam, (void*)lParam, &result);
            case AfxSig.AfxSig_vwp:
                ((delegate*<void*, uint, CPoint, void>)e->pfn)(obj, wParam, new CPoint { x = (short)lParam, y = lParam >> 16 });
                return 0;
            case AfxSig.AfxSig_vwii: ((delegate*<void*, uint, int, int, void>)e->pfn)(obj, wParam, (short)lParam, lParam >> 16); return 0;
            case AfxSig.AfxSig_vwD: ((delegate*<void*, int, void*, void>)e->pfn)(obj, (int)wParam, (void*)lParam); return 1;
            case AfxSig.AfxSig_vMwb:
                ((delegate*<void*, CMenu*, uint, int, void>)e->pfn)(obj, MenuFromHandle((HMENU__*)wParam), (uint)lParam & 0xFFFF, lParam >> 16);
                return 0;
            case AfxSig.AfxSig_hDWw: return (int)((delegate*<void*, CDC*, CWnd*, uint, HBRUSH__*>)e->pfn)(obj, DCFromHandle(wParam), CWndFromHandle((HWND__*)lParam), 0);
            case AfxSig.AfxSig_iWww: return ((delegate*<void*, CWnd*, uint, uint, int>)e->pfn)(obj, CWndFromHandle((HWND__*)wParam), (uint)lParam & 0xFFFF, (uint)lParam >> 16);
            case AfxSig.AfxSig_vwl: ((delegate*<void*, uint, int, void>)e->pfn)(obj, wParam, lParam); return 0;
            case AfxSig.AfxSig_vNMHDR:
                int notified = 0;
                ((delegate*<void*, void*, int*, void>)e->pfn)(obj, (void*)lParam, &notified);
                return notified;
            case AfxSig.AfxSig_vwSIZING: ((delegate*<void*, uint, tagRECT*, void>)e->pfn)(obj, wParam, (tagRECT*)lParam); return 1;
        }
        return 0;
    }

    /// <summary>CWnd::OnCommand: the command's entry in the map; IDOK and IDCANCEL by default.</summary>
    internal static unsafe partial int OnCommand(CWnd* wnd, uint wParam, int lParam)
    {
        uint id = wParam & 0xFFFF, code = wParam >> 16;
        AFX_MSGMAP_ENTRY* e = FindEntry(wnd, WM_COMMAND, code, id);
        if (e != null)
        {
            CallHandler(e, wnd, (AfxSig)e->nSig == AfxSig.AfxSig_vw ? id : wParam, lParam);
            return 1;
        }
        if (code == 0 && id == 1) { OnOK(wnd); return 1; }
        if (code == 0 && id == 2) { OnCancel(wnd); return 1; }
        return 0;
    }

    /// <summary>The window procedure of a window an MFC object owns.</summary>
    internal static unsafe int AfxWndProc(Wnd w, uint msg, uint wParam, int lParam)
    {
        var previous = currentMessage;
        currentMessage = (w, msg, wParam, lParam);
        try { return DispatchMessage(w, msg, wParam, lParam); }
        finally { currentMessage = previous; }
    }

    /// <summary>The message being handled, for CWnd::Default.</summary>
    [ThreadStatic] static (Wnd Window, uint Msg, uint WParam, int LParam) currentMessage;

    static unsafe int DispatchMessage(Wnd w, uint msg, uint wParam, int lParam)
    {
        void* obj = (void*)(nint)w.Owner;
        if (msg == WM_COMMAND)
        {
            AfxVtbl* vt = Vtbl(obj);
            return vt->OnCommand != null
                ? ((delegate*<void*, uint, int, int>)vt->OnCommand)(obj, wParam, lParam)
                : OnCommand((CWnd*)obj, wParam, lParam);
        }
        AFX_MSGMAP_ENTRY* e = msg == WM_NOTIFY
            ? FindEntry(obj, msg, (uint)*(int*)(lParam + 8), (uint)*(int*)(lParam + 4))
            : FindEntry(obj, msg, 0, 0);
        if (e != null) return CallHandler(e, obj, msg == WM_NOTIFY ? (uint)*(int*)(lParam + 4) : wParam, lParam);
        if (msg == WM_CLOSE && w.Kind == "dialog") { OnCancel(obj); return 0; }
        return DefWindowProc(w, msg, wParam, lParam);
    }

    /// <summary>Texts of the string-table resources of both parts: "id text" per line.</summary>
    internal static string AfxLoadString(uint id)
    {
        if (stringTable == null)
        {
            stringTable = new Dictionary<uint, string>();
            foreach (string line in ResourceLines("strings.txt"))
            {
                int space = line.IndexOf(' ');
                if (space > 0 && uint.TryParse(line.Substring(0, space), out uint key))
                    stringTable[key] = line.Substring(space + 1).Replace("\\n", "\n");
            }
        }
        return stringTable.TryGetValue(id, out string text) ? text : "";
    }

    /// <summary>
    /// A message box prints its text and returns the answer the user gave for it beforehand, or
    /// the result of its default button.
    /// </summary>
    internal static int MessageBoxAnswer(string text, uint type)
    {
        Console.WriteLine("[message box] " + text);
        if (answers.Count > 0) return answers.Dequeue();
        int[][] buttons = { new[] { 1 }, new[] { 1, 2 }, new[] { 3, 4, 5 }, new[] { 6, 7, 2 }, new[] { 6, 7 }, new[] { 4, 2 } };
        int[] set = buttons[Math.Min(type & 0xF, 5u)];
        return set[Math.Min((int)(type >> 8 & 0xF), set.Length - 1)];
    }

    internal static partial int AfxMessageBox(uint nIDPrompt, uint nType, uint nIDHelp) => MessageBoxAnswer(AfxLoadString(nIDPrompt), nType);

    static void StartInput()
    {
        if (inputThread != null) return;
        inputThread = new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                // "wait MS": the user waits before the next action; the program runs meanwhile.
                string[] a = line.Trim().Split(' ');
                if (a[0] == "wait" && a.Length > 1 && int.TryParse(a[1], out int ms)) Thread.Sleep(ms);
                else events.Add(line);
            }
            events.Add(EndOfInput);
        }) { IsBackground = true };
        inputThread.Start();
    }

    /// <summary>The next input line or posted message, or a due timer's WM_TIMER, whichever comes first.</summary>
    static unsafe object NextEvent()
    {
        (int Hwnd, uint Id) due = default;
        DateTime when = DateTime.MaxValue;
        lock (timers)
            foreach (var t in timers)
                if (t.Value.Due < when) { when = t.Value.Due; due = t.Key; }
        int wait = when == DateTime.MaxValue ? -1 : (int)Math.Max(0, (when - DateTime.UtcNow).TotalMilliseconds);
        if (events.TryTake(out object item, wait)) return item;
        lock (timers)
            if (timers.TryGetValue(due, out var timer))
                timers[due] = (timer.Elapse, DateTime.UtcNow.AddMilliseconds(timer.Elapse));
        return (Action)(() => SendMessageA((HWND__*)due.Hwnd, WM_TIMER, due.Id, 0));   // the loop sees a dialog the timer ended
    }

    /// <summary>Runs until the dialog ends; at the end of input every open dialog ends with IDCANCEL.</summary>
    internal static unsafe void RunModalLoop(Wnd dialog)
    {
        StartInput();
        uiThread ??= Thread.CurrentThread;
        while (dialog == null || !dialog.Ended)
        {
            if (inputEnded)
            {
                if (dialog != null) { dialog.Result = 2; dialog.Ended = true; }
                return;
            }
            HandleEvent(NextEvent());
        }
    }

    /// <summary>One event of the loop: the end of input, the user's line, a posted message or work for the UI thread.</summary>
    static unsafe void HandleEvent(object item)
    {
        if (item == EndOfInput) inputEnded = true;
        else if (item is string line) UserAction(line);
        else if (item is ValueTuple<int, uint, uint, int> m) SendMessageA((HWND__*)m.Item1, m.Item2, m.Item3, m.Item4);
        else if (item is Action run) run();
    }

    /// <summary>The control's notification goes to its own parent: the dialog, or the page holding it.</summary>
    static unsafe void Notify(Wnd parent, Wnd control, uint code) =>
        SendMessageA((HWND__*)(windows.ContainsKey(control.Parent) ? control.Parent : parent.Handle), WM_COMMAND, code << 16 | (uint)control.Id, control.Handle);

    /// <summary>One action of the user on the active window (DESIGN.md, "The start and the user").</summary>
    internal static unsafe void UserAction(string line)
    {
        string[] a = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0) return;
        Wnd active = modal.Count > 0 ? modal.Peek() : null;
        int.TryParse(a.Length > 1 ? a[1] : "", out int id);
        int.TryParse(a.Length > 2 ? a[2] : "", out int value);
        if (a[0] == "answer")
        {
            int code = Array.IndexOf(new[] { "", "ok", "cancel", "", "", "", "yes", "no" }, a.Length > 1 ? a[1] : "");
            if (code > 0) answers.Enqueue(code);
            return;
        }
        if (forms.Count > 0) { FormAction(forms.Peek(), line); return; }
        if (a[0] == "window")
        {
            // The user clicks an open window of the class: it is the active one until it closes, another
            // is chosen, or a modal dialog opened since is open.
            Wnd chosen = null;
            foreach (Wnd w in windows.Values) if (w.Kind == "dialog" && w.Visible && w.ClassName == (a.Length > 1 ? a[1] : "")) chosen = w;
            if (chosen == null) Console.WriteLine("[no window] " + line);
            else (chosenWindow, chosenDepth) = (chosen.Handle, modal.Count);
            return;
        }
        chosenDepth = Math.Min(chosenDepth, modal.Count);
        if (FindWnd((HWND__*)chosenWindow) is Wnd picked && modal.Count == chosenDepth) active = picked;
        if (active == null) { Console.WriteLine("[no window] " + line); return; }
        HWND__* h = (HWND__*)active.Handle;
        bool onControl = a[0] == "click" || a[0] == "check" || a[0] == "select" || a[0] == "text" || a[0] == "scroll" || a[0] == "focus";
        Wnd control = onControl ? FindItem(active, id) : null;
        if (onControl && control == null) { Console.WriteLine("[no control] " + id); return; }
        if (control != null && !control.Enabled) { Console.WriteLine("[disabled] " + id); return; }
        if (control != null) SetFocus((HWND__*)control.Handle);
        switch (a[0])
        {
            case "show": Show(active); break;
            case "command": SendMessageA(h, WM_COMMAND, (uint)id, 0); break;
            case "click":
                if (control.Kind == "check") control.Check ^= 1;
                Notify(active, control, 0);            // BN_CLICKED
                break;
            case "check": control.Kind = "check"; control.Check = value; Notify(active, control, 0); break;
            case "select":
                control.Sel = value;
                if (control.Kind != "tab") { Notify(active, control, 1); break; }        // CBN_SELCHANGE
                var nmhdr = (int*)ArenaAlloc(12);                                          // TCN_SELCHANGE
                (nmhdr[0], nmhdr[1], nmhdr[2]) = (control.Handle, control.Id, -551);
                SendMessageA((HWND__*)control.Parent, WM_NOTIFY, (uint)control.Id, (int)nmhdr);
                ArenaFree(nmhdr);
                break;
            case "text":
                string typed = a.Length > 2 ? a[2] : "";
                control.Text = control.Limit > 0 && typed.Length > control.Limit ? typed.Substring(0, control.Limit) : typed;
                Notify(active, control, 0x300);                                           // EN_CHANGE
                break;
            case "scroll":
                control.Pos = value;
                SendMessageA(h, WM_HSCROLL, (uint)value << 16 | 4, control.Handle);      // SB_THUMBPOSITION
                break;
            case "timer": SendMessageA(h, WM_TIMER, (uint)id, 0); break;
            case "key":
                ctrlDown = a.Length > 2 && a[2] == "ctrl";
                Key(active, id);
                ctrlDown = false;
                break;
            case "close": SendMessageA(h, WM_CLOSE, 0, 0); break;
            case "save": SaveSurface(active, a.Length > 1 ? a[1] : "window.png"); break;
            case "focus": break;
            case "page": if (sheets.TryGetValue(active.Owner, out PropertySheet sheet)) SetActivePage(sheet, id); break;
            case "mouse":                                                                 // mouse down|move|up X Y, left button
                string[] xy = (a.Length > 2 ? a[2] : "0 0").Split(' ');
                int x = int.Parse(xy[0]), y = int.Parse(xy[1]);
                // To the window under the pointer, in its own coordinates: a visible child window of the
                // program's (a template's controls have no place here and answer no mouse message), else the window.
                // The window holding the capture gets it wherever the pointer is.
                Wnd under = FindWnd((HWND__*)captureWindow) ?? Children(active).FindLast(c => c.Visible && c.Owner != 0 && c.Kind != "dialog"
                    && x >= c.X && y >= c.Y && x < c.X + c.Width && y < c.Y + c.Height);
                if (under != null) h = (HWND__*)under.Handle;
                for (Wnd p = under; p != null && p != active; p = FindWnd((HWND__*)p.Parent)) (x, y) = (x - p.X, y - p.Y);
                SendMessageA(h, a[1] == "down" ? 0x201u : a[1] == "up" ? 0x202u : 0x200u, a[1] == "up" ? 0u : 1u, y << 16 | x & 0xFFFF);
                break;
            default: Console.WriteLine("[unknown] " + line); break;
        }
    }

    /// <summary>
    /// A key press goes to PreTranslateMessage first; untranslated, Enter and Escape act as IDOK
    /// and IDCANCEL, as in a dialog, and other keys arrive as WM_KEYDOWN.
    /// </summary>
    static unsafe void Key(Wnd active, int vk)
    {
        var msg = (tagMSG*)ArenaAlloc((uint)sizeof(tagMSG));
        *msg = new tagMSG { hwnd = active.Handle, message = (int)WM_KEYDOWN, wParam = vk, lParam = 1 };
        void* obj = (void*)(nint)active.Owner;
        AfxVtbl* vt = Vtbl(obj);
        bool translated = vt->PreTranslateMessage != null && ((delegate*<void*, tagMSG*, int>)vt->PreTranslateMessage)(obj, msg) != 0;
        if (!translated && vk == 13 && vt->PreTranslateMessage != null)
        {
            // Enter also comes as WM_CHAR to the control that has the focus.
            *msg = new tagMSG { hwnd = windows.ContainsKey(focusWindow) ? focusWindow : active.Handle, message = 0x102, wParam = 13, lParam = 1 };
            translated = ((delegate*<void*, tagMSG*, int>)vt->PreTranslateMessage)(obj, msg) != 0;
        }
        if (!translated)
        {
            if (vk == 13 && FindItem(active, active.DefId)?.Enabled == false) Console.WriteLine("[disabled] " + active.DefId); // Windows presses no disabled button
            else if (vk == 13 || vk == 27) SendMessageA((HWND__*)active.Handle, WM_COMMAND, vk == 13 ? (uint)active.DefId : 2u, 0);
            else SendMessageA((HWND__*)active.Handle, WM_KEYDOWN, (uint)vk, 1);
        }
        ArenaFree(msg);
    }

    static readonly Stack<System.Windows.Forms.Form> forms = new Stack<System.Windows.Forms.Form>();

    /// <summary>
    /// Shows a WinForms form (the boost-table editors) as the host's modal window: while it is
    /// open the user's actions go to it, and before each one WinForms runs its own messages and
    /// timers for a moment. It closes on the user's close; at the end of input it goes unclosed.
    /// </summary>
    internal static unsafe void RunForm(System.Windows.Forms.Form form)
    {
        StartInput();
        forms.Push(form);
        Console.WriteLine("[open] " + form.Name);
        form.Show();
        while (!form.IsDisposed && form.Visible && !inputEnded)
        {
            for (int k = 0; k < 6; k++) { System.Windows.Forms.Application.DoEvents(); Thread.Sleep(5); }
            if (events.TryTake(out object item, 20)) HandleEvent(item);
        }
        forms.Pop();
        Console.WriteLine("[close] " + form.Name);
        form.Dispose();
    }

    /// <summary>
    /// The user on a form: `show`, `click NAME|TEXT` (a button), `select GRID ROW COL [ROW2 COL2]`
    /// (a cell or block, the grid takes the focus), `cell GRID ROW COL VALUE` (typed into the cell),
    /// `key VK [ctrl]` (to the focused control), `close`. GRID is a grid's name or its last part.
    /// </summary>
    static void FormAction(System.Windows.Forms.Form form, string line)
    {
        string[] a = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        var controls = new List<System.Windows.Forms.Control>();
        foreach (System.Windows.Forms.Control c in form.Controls)
            if (c is System.Windows.Forms.Button || c is System.Windows.Forms.DataGridView) controls.Add(c);
        controls.Sort((x, y) => x.Top != y.Top ? x.Top - y.Top : x.Left - y.Left);
        var grid = a.Length > 1 ? controls.Find(c => c.Name == a[1] || c.Name.EndsWith("_" + a[1])) as System.Windows.Forms.DataGridView : null;
        var n = new int[a.Length];
        for (int k = 1; k < a.Length; k++) int.TryParse(a[k], out n[k]);
        bool HasCell(int row, int col) => grid != null && row >= 0 && col >= 0 && row < grid.RowCount && col < grid.ColumnCount;
        if ((a[0] == "select" || a[0] == "cell") && !(HasCell(n[2], n[3]) && (a[0] == "cell" || a.Length < 6 || HasCell(n[4], n[5]))))
        {
            Console.WriteLine("[no cell] " + string.Join(" ", a, 1, Math.Min(a.Length - 1, a[0] == "cell" ? 3 : 5)));
            return;
        }
        switch (a[0])
        {
            case "show":
                Console.WriteLine("[window] " + form.Name + " \"" + form.Text + "\"");
                foreach (System.Windows.Forms.Control c in controls)
                {
                    if (c is System.Windows.Forms.Button) { Console.WriteLine("  " + c.Name + " button \"" + c.Text + "\" enabled=" + (c.Enabled ? 1 : 0)); continue; }
                    var g = (System.Windows.Forms.DataGridView)c;
                    var headers = new List<string>();
                    foreach (System.Windows.Forms.DataGridViewColumn column in g.Columns) headers.Add(column.HeaderText);
                    Console.WriteLine("  " + g.Name + " grid \"" + string.Join("|", headers) + "\"");
                    foreach (System.Windows.Forms.DataGridViewRow row in g.Rows)
                    {
                        var cells = new List<string>();
                        foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells) cells.Add(Convert.ToString(cell.Value));
                        Console.WriteLine("    \"" + row.HeaderCell.Value + "\" " + string.Join(" ", cells));
                    }
                }
                break;
            case "click":
                string name = line.Trim().Substring(6);
                var button = controls.Find(c => c is System.Windows.Forms.Button && (c.Name == name || c.Text == name)) as System.Windows.Forms.Button;
                if (button == null || !button.Enabled) Console.WriteLine("[disabled] " + name);
                else button.PerformClick();
                break;
            case "select":
                form.ActiveControl = grid;
                grid.CurrentCell = grid[n[3], n[2]];
                grid.ClearSelection();
                for (int r = n[2]; r <= (a.Length > 5 ? n[4] : n[2]); r++)
                    for (int c = n[3]; c <= (a.Length > 5 ? n[5] : n[3]); c++) grid[c, r].Selected = true;
                break;
            case "cell":
                form.ActiveControl = grid;
                grid.CurrentCell = grid[n[3], n[2]];
                grid.BeginEdit(true);
                grid.EditingControl.Text = a.Length > 4 ? a[4] : "";
                grid.EndEdit();
                break;
            case "key":
                var keys = new System.Windows.Forms.KeyEventArgs((System.Windows.Forms.Keys)n[1] | (a.Length > 2 && a[2] == "ctrl" ? System.Windows.Forms.Keys.Control : 0));
                const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
                if (form.ActiveControl is System.Windows.Forms.DataGridView focused)
                {
                    // The grid's KeyDown, then its own key handling unless the handler took the key
                    // (e.Handled), as .NET's DataGridView does; Mono's OnKeyDown ignores the flag.
                    var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", hidden).GetValue(focused);
                    ((System.Windows.Forms.KeyEventHandler)events[typeof(System.Windows.Forms.Control).GetField("KeyDownEvent", hidden).GetValue(null)])?.Invoke(focused, keys);
                    if (!keys.Handled) typeof(System.Windows.Forms.DataGridView).GetMethod("ProcessDataGridViewKey", hidden).Invoke(focused, new object[] { keys });
                }
                else typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", hidden).Invoke(form.ActiveControl ?? form, new object[] { keys });
                break;
            case "close": form.Close(); break;
            default: Console.WriteLine("[unknown] " + line); break;
        }
    }

    /// <summary>Prints the active window and each of its controls.</summary>
    internal static void Show(Wnd w) => Show(w, "");

    /// <summary>A child dialog (a page in its sheet) shows its own controls under it, indented.</summary>
    static void Show(Wnd w, string indent)
    {
        Console.WriteLine(indent + "[window] " + w.ClassName + " \"" + w.Text + "\"");
        ShowMenu(w.Menu, "", w);
        foreach (Wnd c in Children(w))
        {
            if (c.Kind == "dialog") { if (c.Visible) Show(c, indent + "  "); continue; }
            string line = indent + "  " + c.Id + " " + c.Kind + " \"" + c.Text + "\" enabled=" + (c.Enabled ? 1 : 0)
                + " checked=" + c.Check + " sel=" + c.Sel;
            if (c.Items.Count > 0) line += " items=" + string.Join("|", c.Items.ConvertAll(i => i.Text));
            if (c.Kind == "slider") line += " pos=" + c.Pos + " range=" + c.Min + ".." + c.Max;
            if (c.Id == w.DefId) line += " default";
            if (!c.Visible) line += " hidden";
            foreach (var b in c.Buttons)
                line += " button" + b.Key + "=" + (b.Value.Enabled ? "on" : "off") + (b.Value.Checked ? ",checked" : "") + ToolTip(w, c, b.Key);
            Console.WriteLine(line);
        }
    }

    static readonly Dictionary<int, nint> tempMenus = new Dictionary<int, nint>(), tempGdiObjects = new Dictionary<int, nint>();

    /// <summary>A temporary wrapper in the low arena holding a handle at +4, one per handle.</summary>
    static unsafe void* TempWrapper(Dictionary<int, nint> map, void* handle)
    {
        if (handle == null) return null;
        if (!map.TryGetValue((int)handle, out nint wrapper))
        {
            map[(int)handle] = wrapper = (nint)ArenaAlloc(8);
            *(int*)(wrapper + 4) = (int)handle;
        }
        return (void*)wrapper;
    }

    /// <summary>CGdiObject::FromHandle: the temporary wrapper of a pen, brush, font or bitmap.</summary>
    internal static unsafe CGdiObject* GdiObjectFromHandle(int h) => (CGdiObject*)TempWrapper(tempGdiObjects, (void*)h);

    /// <summary>
    /// Tells the owner object (a CWnd) that wnd was activated, as a meter does on WM_MOUSEACTIVATE:
    /// what the framework member does beyond that is not in the files, so the owner's window gets
    /// WM_COMMAND with value from wnd's window.
    /// </summary>
    internal static unsafe void NotifyOwnerActivated(uint obj, CWnd* wnd, uint value) =>
        SendMessageA(((CWnd*)obj)->m_hWnd, WM_COMMAND, value & 0xFFFF, (int)wnd->m_hWnd);

    /// <summary>CMenu::FromHandle.</summary>
    internal static unsafe CMenu* MenuFromHandle(HMENU__* hMenu) => (CMenu*)TempWrapper(tempMenus, hMenu);

    /// <summary>CDialog::Create: the modeless dialog's window, then OnInitDialog.</summary>
    internal static unsafe partial int Create(CDialog* pThis, sbyte* lpszTemplateName, CWnd* pParentWnd)
    {
        if ((nint)lpszTemplateName < 0x10000) *(int*)((byte*)pThis + 88) = (int)lpszTemplateName;
        OpenDialogWindow(pThis, pParentWnd != null ? (int)pParentWnd->m_hWnd : 0);
        InitDialog(pThis);
        return 1;
    }


    /// <summary>CDialog::SetDefID: the button that Enter presses.</summary>
    internal static unsafe void SetDefID(CDialog* pThis, int nID)
    {
        Wnd w = FindWnd(((CWnd*)pThis)->m_hWnd);
        if (w != null) w.DefId = DlgItem(w, nID).Id;
    }

    /// <summary>The dialog's control nID, as the HWND its callers pass on.</summary>
    internal static unsafe HWND__* GetDlgItem(CWnd* pThis, int nID)
    {
        Wnd w = FindWnd(pThis->m_hWnd);
        return w == null ? null : (HWND__*)DlgItem(w, nID).Handle;
    }

    internal static unsafe void SetDlgItemText(CWnd* pThis, int nID, ATL.CString* lpszString) =>
        SetDlgItemText(pThis, nID, (sbyte*)lpszString->m_pszData);

    /// <summary>CString::CString(): an empty string in the low arena.</summary>
    internal static unsafe partial ATL.CString* CStringConstructor(ATL.CString* pThis)
    {
        pThis->m_pszData = (int)ArenaAlloc(1);
        return pThis;
    }

    /// <summary>CString::operator=(const char*).</summary>
    internal static unsafe partial ATL.CString* CStringConstructor(ATL.CString* pThis, sbyte* pszSrc)
    {
        int length = pszSrc == null ? 0 : StrLen(pszSrc);
        var text = (sbyte*)ArenaAlloc((uint)length + 1);
        if (length > 0) Buffer.MemoryCopy(pszSrc, text, length, length);
        ArenaFree((void*)(nint)pThis->m_pszData);
        pThis->m_pszData = (int)text;
        return pThis;
    }

    /// <summary>CWnd::GetDlgItemText(nID, CString&amp;): the control's text into the string; its length.</summary>
    internal static unsafe partial int GetDlgItemText(CWnd* pThis, int nID, ATL.CString* rString)
    {
        Wnd control = FindWnd(GetDlgItem(pThis, nID));
        sbyte* text = ArenaString(control?.Text ?? "");
        CStringConstructor(rString, text);
        ArenaFree(text);
        return StrLen((sbyte*)rString->m_pszData);
    }

    /// <summary>CString::operator=(const char*).</summary>
    internal static unsafe ATL.CString* CStringAssign(ATL.CString* pThis, sbyte* text) => CStringConstructor(pThis, text);
    /// <summary>CSimpleString::Empty.</summary>
    internal static unsafe void Empty(ATL.CSimpleString* pThis) => CStringConstructor((ATL.CString*)pThis, null);
    /// <summary>CSimpleString::IsEmpty.</summary>
    internal static unsafe bool IsEmpty(ATL.CSimpleString* pThis) => pThis->m_pszData == 0 || *(sbyte*)pThis->m_pszData == 0;
    /// <summary>CSimpleString::GetString.</summary>
    internal static unsafe partial sbyte* GetString(ATL.CSimpleString* pThis) => (sbyte*)pThis->m_pszData;

    /// <summary>CDC::Attach.</summary>
    internal static unsafe partial int AttachDC(CDC* pThis, HDC__* hDC)
    {
        if (hDC == null) return 0;
        *(int*)((nint)pThis + 4) = (int)hDC;
        *(int*)((nint)pThis + 8) = (int)hDC;
        return 1;
    }


    /// <summary>CDC::DeleteDC: the context is deleted and the wrapper detached.</summary>
    internal static unsafe int DeleteDC(CDC* pThis)
    {
        var hdc = (HDC__*)(nint)(*(int*)((nint)pThis + 4));
        if (hdc == null) return 0;
        *(int*)((nint)pThis + 4) = 0;
        *(int*)((nint)pThis + 8) = 0;
        return DeleteDC(hdc);
    }

    /// <summary>CDC::SelectGdiObject: the object replaced, in a temporary wrapper.</summary>
    internal static unsafe partial CGdiObject* SelectGdiObject(HDC__* hDC, void* h) =>
        (CGdiObject*)TempWrapper(tempGdiObjects, SelectObject(hDC, h));


    /// <summary>CGdiObject::Attach.</summary>
    internal static unsafe partial int AttachObject(CGdiObject* pThis, void* hObject)
    {
        if (hObject == null) return 0;
        *(int*)((nint)pThis + 4) = (int)hObject;
        return 1;
    }



    /// <summary>CGdiObject::DeleteObject: the handle is deleted and the wrapper detached.</summary>
    internal static unsafe partial int DeleteObject(CGdiObject* pThis)
    {
        void* h = (void*)(nint)(*(int*)((nint)pThis + 4));
        if (h == null) return 0;
        *(int*)((nint)pThis + 4) = 0;
        return DeleteObject(h);
    }

    /// <summary>RUNTIME_CLASS(CDialog).</summary>
    internal static unsafe partial CRuntimeClass* GetDialogClass() => RuntimeClass("CDialog");

    internal static void AfxThrowMemoryException() => throw new OutOfMemoryException();

    internal static void AfxThrowOleException(int hr) => throw new COMException("OLE exception", hr);

    static readonly Dictionary<int, nint> tempWindows = new Dictionary<int, nint>();
    static readonly Dictionary<string, nint> runtimeClasses = new Dictionary<string, nint>();

    /// <summary>CWnd::FromHandle: the owning object, else a temporary CWnd holding the handle.</summary>
    internal static unsafe partial CWnd* CWndFromHandle(HWND__* hWnd)
    {
        Wnd w = FindWnd(hWnd);
        if (w == null) return null;
        if (w.Owner != 0) return (CWnd*)(nint)w.Owner;
        if (!tempWindows.TryGetValue(w.Handle, out nint wrapper))
        {
            tempWindows[w.Handle] = wrapper = (nint)ArenaAlloc((uint)sizeof(CWnd));
            *(int*)(wrapper + 32) = w.Handle;
        }
        return (CWnd*)wrapper;
    }

    /// <summary>CWnd::GetDlgItem.</summary>
    internal static unsafe partial CWnd* CWndGetDlgItem(CWnd* pThis, int nID) => CWndFromHandle(GetDlgItem(pThis, nID));

    /// <summary>CWnd::ShowWindow (SW_SHOW 5, SW_HIDE 0).</summary>
    internal static unsafe int ShowWindow(CWnd* pThis, int nCmdShow) => ShowWindow(pThis->m_hWnd, nCmdShow);

    /// <summary>CWnd::EnableWindow.</summary>
    internal static unsafe partial int EnableWindow(CWnd* pThis, int bEnable) => EnableWindow(pThis->m_hWnd, bEnable);

    /// <summary>CWnd::CheckDlgButton.</summary>
    internal static unsafe partial void CheckDlgButton(CWnd* pThis, int nIDButton, uint nCheck) =>
        SendMessageA(GetDlgItem(pThis, nIDButton), BM_SETCHECK, nCheck, 0);

    /// <summary>CWnd::IsDlgButtonChecked.</summary>
    internal static unsafe partial uint IsDlgButtonChecked(CWnd* pThis, int nIDButton) =>
        (uint)SendMessageA(GetDlgItem(pThis, nIDButton), BM_GETCHECK, 0, 0);

    /// <summary>CWnd::Default: the default handling of the message being handled.</summary>
    internal static unsafe int Default(CWnd* pThis) =>
        currentMessage.Window == null ? 0 : DefWindowProc(currentMessage.Window, currentMessage.Msg, currentMessage.WParam, currentMessage.LParam);

    /// <summary>CWnd::PreTranslateMessage: nothing to translate.</summary>
    internal static unsafe int PreTranslateMessage(CWnd* pThis, tagMSG* pMsg) => 0;

    /// <summary>CDialog::~CDialog: a window still open goes.</summary>
    internal static unsafe partial void DialogDestructor(CDialog* pThis)
    {
        Wnd w = FindWnd(((CWnd*)pThis)->m_hWnd);
        if (w != null) DestroyWnd(w);
        ((CWnd*)pThis)->m_hWnd = null;
    }

    /// <summary>CWnd::Create: a child window that the object owns.</summary>
    internal static unsafe int CWndCreate(CWnd* pThis, sbyte* lpszWindowName, tagRECT* rect, CWnd* pParentWnd, uint nID)
    {
        Wnd w = CreateWnd((int)pThis, pParentWnd != null ? (int)pParentWnd->m_hWnd : 0, (int)nID, "window");
        w.ClassName = AnsiString(Vtbl(pThis)->ClassName);
        w.Text = AnsiString(lpszWindowName);
        (w.X, w.Y, w.Width, w.Height) = (rect->left, rect->top, rect->right - rect->left, rect->bottom - rect->top);
        pThis->m_hWnd = (HWND__*)w.Handle;
        return 1;
    }

    static unsafe AfxVtbl* pageVtbl;

    /// <summary>CPropertyPage::CPropertyPage(nIDTemplate, nIDCaption, dwSize).</summary>
    internal static unsafe partial CPropertyPage* PropertyPageConstructor(CPropertyPage* pThis, uint nIDTemplate, uint nIDCaption, uint dwSize)
    {
        DialogConstructor((CDialog*)pThis, nIDTemplate, null);
        if (pageVtbl == null) pageVtbl = AfxNewVtbl("CPropertyPage", Vtbl(pThis));
        *(int*)pThis = (int)pageVtbl;
        return pThis;
    }

    /// <summary>CPropertyPage::OnKillActive: the page takes its controls back.</summary>
    internal static unsafe partial int PropertyPageOnKillActive(CPropertyPage* pThis) => UpdateData((CWnd*)pThis, 1);

    /// <summary>CCommonDialog::OnOK.</summary>
    internal static unsafe void CommonDialogOnOK(CCommonDialog* pThis) => DialogOnOK((CDialog*)pThis);

    /// <summary>DDX_Text for a number: the edit control's text to and from an int.</summary>
    internal static unsafe void DDX_Text(CDataExchange* pDX, int nIDC, int* value)
    {
        Wnd control = FindWnd(GetDlgItem((CWnd*)(nint)pDX->m_pDlgWnd, nIDC));
        if (control == null) return;
        if (pDX->m_bSaveAndValidate == 0) control.Text = (*value).ToString();
        else if (int.TryParse(control.Text.Trim(), out int typed)) *value = typed;
        else
        {
            MessageBoxAnswer("Please enter an integer.", 0x30);            // AFX_IDP_PARSE_INT, MB_ICONEXCLAMATION
            SetFocus((HWND__*)control.Handle);
            throw new DataExchangeFailure();                               // CDataExchange::Fail
        }
    }

    /// <summary>CSimpleStringT::GetLength.</summary>
    internal static unsafe partial int GetLength(ATL.CSimpleString* pThis) => pThis->m_pszData == 0 ? 0 : StrLen((sbyte*)pThis->m_pszData);

    /// <summary>CPropertyPage::OnSetActive: the page may show.</summary>
    internal static unsafe int PropertyPageOnSetActive(CPropertyPage* pThis) => 1;

    /// <summary>DDX_Text for a CString: the control's text in or out.</summary>
    internal static unsafe void DDX_Text(CDataExchange* pDX, int nIDC, ATL.CString* value)
    {
        var dialog = (CWnd*)(nint)pDX->m_pDlgWnd;
        if (pDX->m_bSaveAndValidate != 0) GetDlgItemText(dialog, nIDC, value);
        else SetDlgItemText(dialog, nIDC, value);
    }

    /// <summary>A text in the low arena, kept.</summary>
    internal static unsafe sbyte* ArenaString(string text)
    {
        int n = Ansi.GetByteCount(text) + 1;
        var s = (sbyte*)ArenaAlloc((uint)n);
        CopyAnsi(text, s, n);
        return s;
    }

    static unsafe CRuntimeClass* RuntimeClass(string name)
    {
        if (!runtimeClasses.TryGetValue(name, out nint rc))
        {
            runtimeClasses[name] = rc = (nint)ArenaAlloc((uint)sizeof(CRuntimeClass));
            ((CRuntimeClass*)rc)->m_lpszClassName = ArenaString(name);
        }
        return (CRuntimeClass*)rc;
    }

    /// <summary>RUNTIME_CLASS(CPropertyPage).</summary>
    internal static unsafe partial CRuntimeClass* GetPropertyPageClass() => RuntimeClass("CPropertyPage");

    /// <summary>RUNTIME_CLASS(CPrintDialog).</summary>
    internal static unsafe CRuntimeClass* GetPrintDialogClass() => RuntimeClass("CPrintDialog");

    /// <summary>
    /// Prints a menu's items, one line each, with their sub-menus' items after them; each sub-menu
    /// is first opened, so its window gets WM_INITMENUPOPUP as when the user opens it.
    /// </summary>
    static unsafe void ShowMenu(int hMenu, string path, Wnd owner = null)
    {
        if (!menus.TryGetValue(hMenu, out var m)) return;
        for (int i = 0; i < m.Items.Count; i++)
        {
            var it = m.Items[i];
            string name = path + it.Text.Replace("&", "");
            if (it.SubMenu != 0 && (it.Flags & 1) != 0) Console.WriteLine("  popup \"" + name + "\" grayed");
            if (it.SubMenu != 0 && owner != null) SendMessageA((HWND__*)owner.Handle, 0x117, (uint)it.SubMenu, i);
            if (it.SubMenu != 0) ShowMenu(it.SubMenu, name + "/", owner);
            else if ((it.Flags & 0x800) == 0)
                Console.WriteLine("  menu " + it.Id + " \"" + name + "\"" + ((it.Flags & 8) != 0 ? " checked" : "") + ((it.Flags & 1) != 0 ? " grayed" : ""));
        }
    }

    /// <summary>A toolbar button's tooltip, asked of the window as TTN_NEEDTEXTA asks it.</summary>
    static unsafe string ToolTip(Wnd owner, Wnd toolbar, int id)
    {
        var nm = (byte*)ArenaAlloc(104);
        *(int*)nm = toolbar.Handle;
        *(int*)(nm + 4) = id;
        *(int*)(nm + 8) = -520;
        SendMessageA((HWND__*)owner.Handle, WM_NOTIFY, (uint)id, (int)nm);
        int text = *(int*)(nm + 12);
        ArenaFree(nm);
        return text == 0 ? "" : " \"" + (text < 0x10000 ? AfxLoadString((uint)text) : AnsiString((sbyte*)text)) + "\"";
    }

    static unsafe AFX_MODULE_STATE* moduleState;

    internal static unsafe partial AFX_MODULE_STATE* AfxGetModuleState() =>
        moduleState != null ? moduleState : (moduleState = (AFX_MODULE_STATE*)ArenaAlloc((uint)sizeof(AFX_MODULE_STATE)));


    static readonly Dictionary<int, nint> tempDCs = new Dictionary<int, nint>();

    /// <summary>CDC::FromHandle: a temporary CDC holding the context.</summary>
    internal static unsafe CDC* DCFromHandle(uint hDC)
    {
        if (hDC == 0) return null;
        if (!tempDCs.TryGetValue((int)hDC, out nint dc))
        {
            tempDCs[(int)hDC] = dc = (nint)ArenaAlloc(12);
            *(int*)(dc + 4) = *(int*)(dc + 8) = (int)hDC;
        }
        return (CDC*)dc;
    }

    internal static unsafe CDC* DCFromHandle(int hDC) => DCFromHandle((uint)hDC);

    /// <summary>CWnd::SetWindowPos.</summary>
    internal static unsafe int CWndSetWindowPos(CWnd* pThis, int pWndInsertAfter, int x, int y, int cx, int cy, uint nFlags) =>
        SetWindowPos((int)pThis->m_hWnd, pWndInsertAfter, x, y, cx, cy, nFlags);

    /// <summary>CWnd::SetWindowPlacement: the normal position (rcNormalPosition at +28) and showCmd (+8, SW_HIDE 0).</summary>
    internal static unsafe int SetWindowPlacement(CWnd* pThis, tagWINDOWPLACEMENT* lpwndpl)
    {
        var rc = (tagRECT*)((byte*)lpwndpl + 28);
        return SetWindowPos((int)pThis->m_hWnd, 0, rc->left, rc->top, rc->right - rc->left, rc->bottom - rc->top,
            *(int*)((byte*)lpwndpl + 8) == 0 ? 0x80u : 0x40u);
    }

    /// <summary>CWnd::GetWindowPlacement, as SetWindowPlacement reads it.</summary>
    internal static unsafe int GetWindowPlacement(CWnd* pThis, tagWINDOWPLACEMENT* lpwndpl)
    {
        Wnd w = FindWnd(pThis->m_hWnd);
        if (w == null) return 0;
        *(int*)lpwndpl = 44;
        *(int*)((byte*)lpwndpl + 8) = w.Visible ? 1 : 0;
        *(tagRECT*)((byte*)lpwndpl + 28) = new tagRECT { left = w.X, top = w.Y, right = w.X + w.Width, bottom = w.Y + w.Height };
        return 1;
    }

    /// <summary>CWnd::GetDlgCtrlID.</summary>
    internal static unsafe int GetDlgCtrlID(CWnd* pThis) => pThis == null ? 0 : FindWnd(pThis->m_hWnd)?.Id ?? 0;

    /// <summary>CWnd::OnDrawItem: nothing more to draw.</summary>
    internal static unsafe partial void OnDrawItem(CWnd* pThis, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct) { }

    /// <summary>CWnd::OnCtlColor: the system's default brush, none here.</summary>
    internal static unsafe HBRUSH__* OnCtlColor(CWnd* pThis, CDC* pDC, CWnd* pWnd, uint nCtlColor) => null;

    /// <summary>CDialog::PreTranslateMessage: the host does the dialog's own keys.</summary>
    internal static unsafe partial int DialogPreTranslateMessage(CDialog* pThis, tagMSG* pMsg) => 0;

    /// <summary>CWnd::NextDlgCtrl: the focus moves to the next control of the dialog.</summary>
    internal static unsafe void NextDlgCtrl(CWnd* pThis)
    {
        Wnd w = FindWnd(pThis->m_hWnd);
        if (w == null) return;
        List<Wnd> controls = Children(w);
        int i = controls.FindIndex(c => c.Handle == focusWindow);
        if (controls.Count == 0) return;
        focusWindow = controls[(i + 1) % controls.Count].Handle;
        if (i >= 0) Notify(w, controls[i], 0x200);         // EN_KILLFOCUS
    }

    /// <summary>CWnd::SetDlgItemText.</summary>
    internal static unsafe partial void SetDlgItemText(CWnd* pThis, int nID, sbyte* lpszString) =>
        SendMessageA(GetDlgItem(pThis, nID), WM_SETTEXT, 0, (int)lpszString);

    internal static unsafe void SetDlgItemText(CWnd* pThis, int nID, uint lpszString) => SetDlgItemText(pThis, nID, (sbyte*)lpszString);

    /// <summary>CDialog::Create(UINT nIDTemplate, CWnd*).</summary>
    internal static unsafe int Create(CDialog* pThis, int nIDTemplate, CWnd* pParentWnd) =>
        Create(pThis, (sbyte*)(ushort)nIDTemplate, pParentWnd);

    /// <summary>CWnd::SubclassDlgItem: the object takes over the parent's control.</summary>
    internal static unsafe int SubclassDlgItem(CWnd* pThis, uint nID, CWnd* pParent)
    {
        Wnd parent = FindWnd(pParent->m_hWnd);
        if (parent == null) return 0;
        Wnd control = DlgItem(parent, (int)nID);
        control.Owner = (int)pThis;
        control.ClassName = AnsiString(Vtbl(pThis)->ClassName);
        pThis->m_hWnd = (HWND__*)control.Handle;
        return 1;
    }

    /// <summary>CWnd::CenterWindow: centred on the parent, else on a 1024 by 768 screen.</summary>
    internal static unsafe void CenterWindow(CWnd* pThis, CWnd* pAlternateOwner)
    {
        Wnd w = FindWnd(pThis->m_hWnd);
        if (w == null) return;
        windows.TryGetValue(w.Parent, out Wnd parent);
        int cx = parent != null ? parent.X + parent.Width / 2 : 512, cy = parent != null ? parent.Y + parent.Height / 2 : 384;
        (w.X, w.Y) = (cx - w.Width / 2, cy - w.Height / 2);
    }

    internal static unsafe void CenterWindow(CWnd* pThis, int pAlternateOwner) => CenterWindow(pThis, (CWnd*)pAlternateOwner);

    /// <summary>CWinApp::~CWinApp.</summary>
    internal static unsafe partial void WinAppDestructor(CWinApp* pThis)
    {
        if (afxCurrentWinApp == pThis) afxCurrentWinApp = null;
    }

    /// <summary>DDX_Control: the member takes the dialog's control.</summary>
    internal static unsafe void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* rControl)
    {
        if (rControl->m_hWnd == null) rControl->m_hWnd = GetDlgItem((CWnd*)(nint)pDX->m_pDlgWnd, nIDC);
    }

    /// <summary>CWnd::OnDestroy: the default handling.</summary>
    internal static unsafe void OnDestroy(CWnd* pThis) => Default(pThis);


    /// <summary>
    /// CToolBar::CreateEx and SetButtons: a toolbar (AFX_IDW_TOOLBAR, 59392) 28 pixels high along
    /// the window's top, its buttons enabled.
    /// </summary>
    internal static unsafe HWND__* CreateToolBar(HWND__* parent, int width, params uint[] buttons)
    {
        Wnd toolbar = CreateWnd(0, (int)parent, 59392, "toolbar");
        (toolbar.X, toolbar.Y, toolbar.Width, toolbar.Height) = (0, 0, width, 28);
        foreach (uint command in buttons)
            if (command != 0) toolbar.Buttons[(int)command] = (true, false);
        return (HWND__*)toolbar.Handle;
    }

    /// <summary>A property sheet: its pages in order and the active one.</summary>
    internal sealed class PropertySheet
    {
        public readonly List<nint> Pages = new List<nint>();
        public int Active;
        public Wnd Window;
    }

    internal static readonly Dictionary<int, PropertySheet> sheets = new Dictionary<int, PropertySheet>();
    static unsafe AfxVtbl* sheetVtbl;
    const int ID_APPLY_NOW = 0x3021;

    /// <summary>CPropertySheet::CPropertySheet(nIDCaption, pParentWnd, iSelectPage).</summary>
    internal static unsafe partial CPropertySheet* PropertySheetConstructor(CPropertySheet* pThis, uint nIDCaption, CWnd* pParentWnd, uint iSelectPage)
    {
        DialogConstructor((CDialog*)pThis, 0, pParentWnd);
        if (sheetVtbl == null)
        {
            sheetVtbl = AfxNewVtbl("CPropertySheet", Vtbl(pThis));
            sheetVtbl->OnOK = (delegate*<CPropertySheet*, void>)&SheetOnOK;
            sheetVtbl->OnCommand = (delegate*<CPropertySheet*, uint, int, int>)&SheetOnCommand;
        }
        *(int*)pThis = (int)sheetVtbl;
        sheets[(int)pThis] = new PropertySheet { Active = (int)iSelectPage };
        return pThis;
    }

    /// <summary>CPropertySheet::AddPage.</summary>
    internal static unsafe partial void AddPage(CPropertySheet* pThis, CPropertyPage* pPage) => sheets[(int)pThis].Pages.Add((nint)pPage);

    /// <summary>CPropertySheet::~CPropertySheet.</summary>
    internal static unsafe partial void PropertySheetDestructor(CPropertySheet* pThis)
    {
        DialogDestructor((CDialog*)pThis);
        sheets.Remove((int)pThis);
    }

    /// <summary>
    /// CPropertySheet::DoModal: the sheet's window with OK, Cancel and Apply (disabled until a
    /// page is modified), and its first page active; a page's window is made when it first shows.
    /// </summary>
    internal static unsafe partial int PropertySheetDoModal(CPropertySheet* pThis)
    {
        PropertySheet sheet = sheets[(int)pThis];
        return RunModal((CDialog*)pThis, w =>
        {
            sheet.Window = w;
            CreateWnd(0, w.Handle, 1, "button").Text = "OK";
            CreateWnd(0, w.Handle, 2, "button").Text = "Cancel";
            Wnd apply = CreateWnd(0, w.Handle, ID_APPLY_NOW, "button");
            (apply.Text, apply.Enabled) = ("Apply", false);
            int first = sheet.Active;
            sheet.Active = -1;
            SetActivePage(sheet, first);
        });
    }

    /// <summary>PSN_KILLACTIVE to the active page (it may refuse), then PSN_SETACTIVE to page n.</summary>
    internal static unsafe void SetActivePage(PropertySheet sheet, int n)
    {
        if (n < 0 || n >= sheet.Pages.Count) return;
        if (sheet.Active >= 0)
        {
            var old = (CWnd*)sheet.Pages[sheet.Active];
            if (PageCall(old, Vtbl(old)->OnKillActive, 1) == 0) return;
            ShowWindow(old->m_hWnd, 0);
        }
        sheet.Active = n;
        var page = (CWnd*)sheet.Pages[n];
        if (page->m_hWnd == null)
        {
            OpenDialogWindow((CDialog*)page, sheet.Window.Handle);
            InitDialog((CDialog*)page);
        }
        ShowWindow(page->m_hWnd, 5);
        PageCall(page, Vtbl(page)->OnSetActive, 0);
    }

    /// <summary>A page's virtual; CPropertyPage's own when the class has none (OnKillActive validates).</summary>
    static unsafe int PageCall(CWnd* page, void* slot, int killActive) =>
        slot != null ? ((delegate*<CWnd*, int>)slot)(page) : killActive != 0 ? UpdateData(page, 1) : 1;

    /// <summary>Apply: the active page is left (PSN_KILLACTIVE), then each page made gets OnApply; one refusal stops it.</summary>
    static unsafe int SheetApply(PropertySheet sheet)
    {
        var active = (CWnd*)sheet.Pages[sheet.Active];
        if (PageCall(active, Vtbl(active)->OnKillActive, 1) == 0) return 0;
        foreach (nint p in sheet.Pages)
            if (((CWnd*)p)->m_hWnd != null && PageCall((CWnd*)p, Vtbl((void*)p)->OnApply, 0) == 0) return 0;
        DlgItem(sheet.Window, ID_APPLY_NOW).Enabled = false;
        return 1;
    }

    static unsafe void SheetOnOK(CPropertySheet* pThis)
    {
        if (SheetApply(sheets[(int)pThis]) != 0) EndDialog((CDialog*)pThis, 1);
    }

    static unsafe int SheetOnCommand(CPropertySheet* pThis, uint wParam, int lParam)
    {
        if (wParam == ID_APPLY_NOW) return SheetApply(sheets[(int)pThis]);
        return OnCommand((CWnd*)pThis, wParam, lParam);
    }

    /// <summary>CPropertyPage::SetModified: the sheet's Apply button follows.</summary>
    internal static unsafe void SetModified(CPropertyPage* page, int bChanged)
    {
        Wnd w = FindWnd(((CWnd*)page)->m_hWnd);
        if (w != null && windows.TryGetValue(w.Parent, out Wnd sheet) && bChanged != 0) DlgItem(sheet, ID_APPLY_NOW).Enabled = true;
    }

    // 002's names of the CWnd, CDialog and CPropertyPage members above, each one line.

    /// <summary>CPropertyPage::OnApply: nothing to save beyond the page's own override.</summary>
    internal static unsafe partial int PropertyPageOnApply(CPropertyPage* pThis) => 1;

    /// <summary>CWnd::GetDlgItemText.</summary>
    internal static unsafe partial int GetDlgItemText(CWnd* pThis, int nID, sbyte* lpStr, int nMaxCount) => SendMessageA(GetDlgItem(pThis, nID), WM_GETTEXT, (uint)nMaxCount, (int)lpStr);


    /// <summary>CWnd::SendDlgItemMessage.</summary>
    internal static unsafe partial int SendDlgItemMessage(CWnd* pThis, int nID, uint message, uint wParam, int lParam) => SendMessageA(GetDlgItem(pThis, nID), message, wParam, lParam);

    /// <summary>CSliderCtrl::SetRange (TBM_SETRANGE).</summary>
    internal static unsafe partial void SliderCtrlSetRange(CSliderCtrl* pThis, int nMin, int nMax, int bRedraw) =>
        SendMessageA(((CWnd*)pThis)->m_hWnd, TBM_SETRANGE, (uint)bRedraw, (nMin & 0xFFFF) | nMax << 16);
}
