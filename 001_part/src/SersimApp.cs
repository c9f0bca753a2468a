/// <summary>
/// The application object and the start of the main dialog: the global initializer that
/// constructs theApp, the CSersimApp and CSersimDlg constructors with their vtables,
/// InitInstance, and CSersimDlg's message map.
/// </summary>
internal partial class Module1
{
    internal static unsafe CSersimApp* theApp;
    static unsafe AfxVtbl* sersimAppVtbl, sersimDlgVtbl;
    static unsafe AFX_MSGMAP* sersimDlgMessageMap;

    /// <summary>The program's global initializers, run by the C runtime before WinMain.</summary>
    internal static readonly unsafe nint[] __xc_a =
    {
        (nint)(delegate*<void>)&InitGlobalStringObject, (nint)(delegate*<void>)&InitTheApp,
    };

    static unsafe void InitTheApp()
    {
        theApp = SersimAppConstructor((CSersimApp*)@new((uint)sizeof(CSersimApp)));
    }

    internal static unsafe CSersimApp* SersimAppConstructor(CSersimApp* self)
    {
        eki((CWinApp*)self, null);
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
        CSersimDlg* dlg = SersimDlgConstructor((CSersimDlg*)@new((uint)sizeof(CSersimDlg)), null);
        ejh((CDialog*)dlg);
        delete(dlg);
        return 0;
    }

    internal static unsafe CSersimDlg* SersimDlgConstructor(CSersimDlg* self, CWnd* pParent)
    {
        eip((CDialog*)self, CSersimDlg.IDD, pParent);
        if (sersimDlgVtbl == null)
            sersimDlgVtbl = AfxNewVtbl("CSersimDlg", Vtbl(self));
        *(int*)self = (int)sersimDlgVtbl;
        return self;
    }

    /// <summary>CSersimDlg's message map, on CDialog's; lqm returns it.</summary>
    internal static unsafe AFX_MSGMAP* lqn() =>
        sersimDlgMessageMap != null ? sersimDlgMessageMap : (sersimDlgMessageMap = AfxMessageMap(&AfxDialogMessageMap));
}
