/// <summary>
/// The application object and the start of the main dialog: the global initializer that
/// constructs theApp, the CSersimApp and CSersimDlg constructors with their vtables,
/// InitInstance, and CSersimDlg's message map.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Assigned once by InitTheApp, which __xc_a lists between InitGlobalStringObject and
    /// RegisterAtExitDestructor, so it is set before WinMain.
    /// </summary>
    internal static unsafe CSersimApp* theApp;
    /// <summary>
    /// Both start as null and are built on the first construction of their class. Every later
    /// instance shares the same table.
    /// </summary>
    static unsafe AfxVtbl* sersimAppVtbl, sersimDlgVtbl;
    /// <summary>
    /// Built by the first call to SersimDlgGetThisMessageMap and cached after that.
    /// </summary>
    static unsafe AFX_MSGMAP* sersimDlgMessageMap;

    /// <summary>The program's global initializers, run by the C runtime before WinMain.</summary>
    internal static readonly unsafe nint[] __xc_a =
    {
        (nint)(delegate*<void>)&InitGlobalStringObject, (nint)(delegate*<void>)&InitTheApp,
        (nint)(delegate*<void>)&RegisterAtExitDestructor,
    };

    static unsafe void InitTheApp()
    {
        // Allocates raw memory with @new and constructs the object in place. SersimAppConstructor
        // returns the same pointer, so theApp is assigned in one step.
        theApp = SersimAppConstructor((CSersimApp*)@new((uint)sizeof(CSersimApp)));
    }

    internal static unsafe CSersimApp* SersimAppConstructor(CSersimApp* self)
    {
        // The base constructor must run first because Vtbl(self) below reads the vtable it leaves
        // in the object, and the new table is derived from that one.
        WinAppConstructor((CWinApp*)self, null);
        // The table is built and its InitInstance slot patched only on the first construction.
        // After this block, every instance gets the shared table written over its first four
        // bytes, so virtual calls reach SersimAppInitInstance.
        if (sersimAppVtbl == null)
        {
            sersimAppVtbl = AfxNewVtbl("CSersimApp", Vtbl(self));
            sersimAppVtbl->InitInstance = (void*)(delegate*<CSersimApp*, int>)&SersimAppInitInstance;
        }
        *(int*)self = (int)sersimAppVtbl;
        return self;
    }

    /// <summary>
    /// Runs the main dialog modally. It returns FALSE, as a dialog-based application does, so
    /// the program ends when the dialog closes instead of starting a message pump.
    /// </summary>
    internal static unsafe int SersimAppInitInstance(CSersimApp* self)
    {
        // Built with no parent window. Construction sets up the shared dialog vtable and its
        // handlers before DoModal can run them.
        CSersimDlg* dlg = SersimDlgConstructor((CSersimDlg*)@new((uint)sizeof(CSersimDlg)), null);
        // Blocks until the dialog closes. The result code is not used.
        DoModal((CDialog*)dlg);
        // The dialog was allocated here with @new, so it is freed here once DoModal returns.
        delete(dlg);
        return 0;
    }

    internal static unsafe CSersimDlg* SersimDlgConstructor(CSersimDlg* self, CWnd* pParent)
    {
        // ToolDialog gets a reference to the shared vtable field. The next two lines dereference
        // sersimDlgVtbl, so they rely on ToolDialog leaving it non-null.
        ToolDialog(self, ref sersimDlgVtbl, "CSersimDlg", CSersimDlg.IDD, (delegate*<CSersimDlg*, AFX_MSGMAP*>)&SersimDlgGetMessageMap, (delegate*<CSersimDlg*, CDataExchange*, void>)&SersimDlgDoDataExchange, (delegate*<CSersimDlg*, int>)&SersimDlgOnInitDialog, pParent);
        // Written on every construction, not only the first, so all dialogs send WM_COMMAND
        // through SersimDlgOnCommand.
        sersimDlgVtbl->OnCommand = (delegate*<CSersimDlg*, uint, int, int>)&SersimDlgOnCommand;
        // Gives the dialog first look at each queued message before the standard dialog handling.
        sersimDlgVtbl->PreTranslateMessage = (delegate*<CSersimDlg*, tagMSG*, int>)&SersimDlgPreTranslateMessage;
        return self;
    }

    /// <summary>
    /// CSersimDlg's message map, on CDialog's; SersimDlgGetMessageMap returns it. The real-time thread's messages are
    /// 0x401 (status, SersimDlgOnStatusUpdate), 0x402 (a sample, SersimDlgOnSample), 0x403 and 0x404 (channels changed, SersimDlgOnChannelsChanged), 0x405
    /// (the unit stopped answering: the lost-connection dialog).
    /// </summary>
    internal static unsafe AFX_MSGMAP* SersimDlgGetThisMessageMap()
    {
        // The map chains to CDialog's, so messages not listed here fall through to the base.
        // Command 2 is IDCANCEL, so Escape or the close box goes to SersimDlg_PostClose. The four
        // move commands carry an extra argument of 1. 0x14, 0x214 and 0x200 are WM_ERASEBKGND,
        // WM_SIZING and WM_MOUSEMOVE. The WM_NOTIFY entry matches code 0xFFFFFDF8 (TTN_NEEDTEXTA)
        // from any control ID 0 to 0xFFFF.
        if (sersimDlgMessageMap == null)
            sersimDlgMessageMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(32835, (delegate*<CSersimDlg*, void>)&SersimDlgOnPause),
                CommandEntry(32836, (delegate*<CSersimDlg*, void>)&SersimDlgOnMark),
                CommandEntry(36235, (delegate*<CSersimDlg*, void>)&SersimDlg_ToggleAutoAfr),
                CommandEntry(36974, (delegate*<CSersimDlg*, void>)&SersimDlgOnMetricUnits),
                CommandEntry(36975, (delegate*<CSersimDlg*, void>)&SersimDlgOnUsUnits),
                CommandEntry(37192, (delegate*<CSersimDlg*, void>)&SersimDlgOnAllowFullScreen),
                CommandEntry(37305, (delegate*<CSersimDlg*, void>)&SersimDlgOnAutoConnect),
                CommandEntry(37306, (delegate*<CSersimDlg*, void>)&SersimDlgOnRefreshValues),
                CommandEntry(37307, (delegate*<CSersimDlg*, void>)&SersimDlg_Refresh),
                CommandEntry(37009, (delegate*<CSersimDlg*, void>)&SersimDlg_ToggleConnection),
                CommandEntry(2, (delegate*<CSersimDlg*, void>)&SersimDlg_PostClose),
                CommandEntry(37301, (delegate*<CSersimDlg*, void>)&SersimDlgOnMoveLeft, 1),
                CommandEntry(37302, (delegate*<CSersimDlg*, void>)&SersimDlgOnMoveUp, 1),
                CommandEntry(37303, (delegate*<CSersimDlg*, void>)&SersimDlgOnMoveRight, 1),
                CommandEntry(37304, (delegate*<CSersimDlg*, void>)&SersimDlgOnMoveDown, 1),
                new AFX_MSGMAP_ENTRY { nMessage = 0x401, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<CSersimDlg*, uint, int, int>)&SersimDlgOnStatusUpdate },
                new AFX_MSGMAP_ENTRY { nMessage = 0x402, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<CSersimDlg*, uint, int, int>)&SersimDlgOnSample },
                new AFX_MSGMAP_ENTRY { nMessage = 0x403, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<CSersimDlg*, uint, int, int>)&lsb },
                new AFX_MSGMAP_ENTRY { nMessage = 0x404, nSig = (nint)AfxSig.AfxSig_vw, pfn = (delegate*<CSersimDlg*, int, void>)&SersimDlgOnChannelsChanged },
                new AFX_MSGMAP_ENTRY { nMessage = 0x405, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<CSersimDlg*, uint, int, int>)&SersimDlgOnLostConnection },
                new AFX_MSGMAP_ENTRY { nMessage = WM_TIMER, nSig = (nint)AfxSig.AfxSig_vw, pfn = (delegate*<CSersimDlg*, uint, void>)&SersimDlgOnTimer },
                new AFX_MSGMAP_ENTRY { nMessage = WM_PAINT, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CSersimDlg*, void>)&SersimDlgOnPaint },
                new AFX_MSGMAP_ENTRY { nMessage = WM_DESTROY, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CSersimDlg*, void>)&SersimDlgOnDestroy },
                new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<CSersimDlg*, CDC*, int>)&SersimDlgOnEraseBkgnd },
                new AFX_MSGMAP_ENTRY { nMessage = 0x214, nSig = (nint)AfxSig.AfxSig_vwSIZING, pfn = (delegate*<CSersimDlg*, uint, tagRECT*, void>)&SersimDlgOnSizing },
                new AFX_MSGMAP_ENTRY { nMessage = 0x200, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CSersimDlg*, uint, CPoint, void>)&SersimDlgOnMouseMove },
                new AFX_MSGMAP_ENTRY { nMessage = WM_NOTIFY, nCode = 0xFFFFFDF8, nID = 0, nLastID = 0xFFFF, nSig = (nint)AfxSig.AfxSig_bwNMHDR, pfn = (delegate*<CSersimDlg*, uint, tagNMHDR*, int*, int>)&SersimDlgOnToolTipNeedText });
        // Later calls return the cached map without rebuilding it.
        return sersimDlgMessageMap;
    }

    /// <summary>The unit stopped answering: the lost-connection dialog, which closes itself.</summary>
    internal static unsafe int SersimDlgOnLostConnection(CSersimDlg* self, uint wParam, int lParam)
    {
        // Both message parameters are ignored. Handling stays inside this modal loop until the
        // user closes the dialog.
        DoModal((CDialog*)LostConnectionConstructor((CLostConnection*)@new((uint)sizeof(CLostConnection))));
        // The AfxSig_lwl signature expects an LRESULT, and 0 is returned whatever the dialog's
        // result.
        return 0;
    }
}
