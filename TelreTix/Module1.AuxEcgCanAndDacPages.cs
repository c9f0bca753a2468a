/*
 * Holds the handlers and helpers behind a set of MFC dialogs and property pages, plus small
 * routines for encoding speeds, looking up channels and testing feature flags. Most handlers
 * follow one pattern: read a control's state into a byte at a fixed offset of the page object, set
 * a dirty byte, and pass 1 to EnableWindow for a shared control (1231 on the aux page, 1375 on the ECG
 * pages). Child dialogs reach their owning CAuxPage through a pointer stored in their own object
 * and call AuxPageSetModified on it. Pages with a dirty flag ask a Yes/No question on finish or
 * OK, and apply settings only when the answer is Yes. Window handles are always read from offset
 * 32 of a CWnd, and channel descriptors from a pointer table at offset 524 of a LogChain.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Each dialog destructor here only passes the object, cast to CDialog, to DialogDestructor; no cleanup
    /// specific to the dialog runs before that.
    /// </summary>
    internal static unsafe void AccelSensDestructor(CAccelSens* self)
    {
        DialogDestructor((CDialog*)self);
    }

    /// <summary>
    /// Empty, so this dialog has no DDX transfer; the other empty DoDataExchange methods below
    /// behave the same way.
    /// </summary>
    internal static unsafe void AccelSensDoDataExchange(CAccelSens* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Returns the class's static message map; every GetMessageMap method here follows this form.
    /// </summary>
    internal static unsafe AFX_MSGMAP* AccelSensGetMessageMap(CAccelSens* self)
    {
        return AccelSensGetThisMessageMap();
    }

    /// <summary>
    /// Globalaccaxis is shared state that this handler moves from 0 to 1 and AccelSensDisableAxis
    /// moves back. Each does nothing when the flag already holds its target, so a repeated click
    /// does not mark the page modified again.
    /// </summary>
    internal static unsafe void AccelSensEnableAxis(CAccelSens* self)
    {
        if (Globalaccaxis == 0)
        {
            Globalaccaxis = 1;
            CheckDlgButton((CWnd*)self, 1231, 1u);
            // Control 1229 always gets the inverse of what 1231 got; the flag is 1 here, so check
            // is 0.
            var check = (uint)(Globalaccaxis == 0 ? 1 : 0);
            CheckDlgButton((CWnd*)self, 1229, check);
            // The value at offset 148 of this dialog is used as the owning CAuxPage, so it must
            // point to a live page before this handler runs.
            AuxPageSetModified((CAuxPage*)*(int*)((byte*)self + 148));
        }
    }

    internal static unsafe void AccelSensDisableAxis(CAccelSens* self)
    {
        if (Globalaccaxis != 0)
        {
            Globalaccaxis = 0;
            CheckDlgButton((CWnd*)self, 1231, 0u);
            // The flag is now 0, so control 1229 gets 1 while control 1231 got 0.
            var check = (uint)(Globalaccaxis == 0 ? 1 : 0);
            CheckDlgButton((CWnd*)self, 1229, check);
            AuxPageSetModified((CAuxPage*)*(int*)((byte*)self + 148));
        }
    }

    /// <summary>
    /// CDialog::Create with the template ID narrowed to 16 bits and passed as MAKEINTRESOURCE, so
    /// only the low word arrives: 0x10005 would become 5.
    /// </summary>
    internal static unsafe int DialogCreate(CDialog* dialog, uint nIDTemplate, CWnd* pParentWnd)
    {
        return Create(dialog, (sbyte*)(ushort)nIDTemplate, pParentWnd);
    }

    internal static unsafe void WindowEnable(CWnd* wnd)
    {
        // Offset 32 of a CWnd holds its window handle; every helper here that sends a message to a
        // control reads the handle from this same offset.
        EnableWindow(*(int*)((byte*)wnd + 32), 1);
    }

    internal static unsafe void WindowDisable(CWnd* wnd)
    {
        EnableWindow(*(int*)((byte*)wnd + 32), 0);
    }

    internal static unsafe void ObjectDump(CObject* obj, CDumpContext* dc)
    {
    }

    internal static unsafe void ObjectAssertValid(CObject* obj)
    {
    }

    internal static unsafe void ObjectSerialize(CObject* obj, CArchive* ar)
    {
    }

    internal static unsafe void WindowDoDataExchange(CWnd* wnd, CDataExchange* pDX)
    {
    }

    internal static unsafe void AdvsensDestructor(CAdvsens* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void AdvsensDoDataExchange(CAdvsens* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* AdvsensGetMessageMap(CAdvsens* self)
    {
        return AdvsensGetThisMessageMap();
    }

    /// <summary>
    /// Both edit-change handlers only mark the owning aux page (pointer at offset 148) as modified;
    /// the edited text is not read here.
    /// </summary>
    internal static unsafe void AdvsensOnEnAutsetautseted(CAdvsens* self)
    {
        AuxPageSetModified((CAuxPage*)*(int*)((byte*)self + 148));
    }

    internal static unsafe void AdvsensOnEnAutorefautorefted(CAdvsens* self)
    {
        AuxPageSetModified((CAuxPage*)*(int*)((byte*)self + 148));
    }

    internal static unsafe void AuxbinfoDestructor(CAuxbinfo* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void AuxbinfoDoDataExchange(CAuxbinfo* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* AuxbinfoGetMessageMap(CAuxbinfo* self)
    {
        return AuxbinfoGetThisMessageMap();
    }

    internal static unsafe void AuxbinfoOnOK(CAuxbinfo* self)
    {
    }

    internal static unsafe void AuxbinfoOnCancel(CAuxbinfo* self)
    {
    }

    /// <summary>
    /// Decodes a packed speed. The low 14 bits are a mantissa from 0 to 16383, and bits 14 to 17
    /// form a four-bit code: its low three bits give a power of two, and its top bit (8) selects
    /// division instead of multiplication. Example: (1 &lt;&lt; 14) | 100 gives code 1, so the
    /// result is 100 * 2 = 200; code 9 (8 | 1) with mantissa 100 gives 100 / 2 = 50. Bits above 17
    /// are ignored.
    /// </summary>
    internal static float speeddw2float(uint dw)
    {
        float value = (int)(dw & 16383);
        var code = (int)((dw >> 14) & 15);
        int factor = 1 << (code & 7);
        if ((code & 8) != 0)
        {
            value = value / (float)factor;
        }
        else
        {
            value = factor * value;
        }

        return value;
    }

    /// <summary>
    /// Reverses speeddw2float. It scales speed by powers of two into the mantissa window, records the
    /// shift count in bits 14 to 16, and sets bit 17 when the value was scaled up. Values from 8191
    /// to 16383 are stored with code 0, and the final cast truncates any fraction, so 9000.7
    /// encodes as 9000.
    /// </summary>
    internal static uint speedfloat2dw(float speed)
    {
        int shifts = 0;
        // Large values are halved, at most seven times, until they fit in 14 bits. Example: 40000
        // becomes 20000 and then 10000, so shifts is 2 and the result is (2 << 14) | 10000, which
        // decodes back to 10000 * 4 = 40000.
        if ((double)speed > 16383.0)
        {
            if ((double)speed > 16383.0)
            {
                while (shifts < 7)
                {
                    shifts++;
                    speed = speed * 0.5f;
                    if ((double)speed <= 16383.0)
                    {
                        break;
                    }
                }
            }

            return (uint)(shifts << 14) | (uint)(double)speed;
        }

        // Small values are doubled, at most seven times, until they reach 8191, which keeps more
        // significant digits in the mantissa. Example: 1000 becomes 16000 after four doublings, so
        // the result is (12 << 14) | 16000, which decodes to 16000 / 16 = 1000.
        if ((double)speed < 8191.0)
        {
            if ((double)speed < 8191.0)
            {
                while (shifts < 7)
                {
                    shifts++;
                    speed = speed * 2.0f;
                    if ((double)speed >= 8191.0)
                    {
                        break;
                    }
                }
            }

            return (uint)((shifts | 8) << 14) | (uint)(double)speed;
        }

        return (uint)(double)speed;
    }

    /// <summary>
    /// Allocates 1108 bytes and runs AuxPageConstructor on them. The flag constructed is set only after the
    /// constructor returns, so if it throws, the finally block hands the raw memory to
    /// ___CxxCallUnwindDelDtor with DeleteInstance. A null allocation returns null without
    /// constructing. The other CreateObject methods use the same pattern with their own sizes.
    /// </summary>
    internal static unsafe CObject* AuxPageCreateObject()
    {
        var memory = (CAuxPage*)@new(1108u);
        var constructed = false;
        CAuxPage* result;
        try
        {
            if (memory != null)
            {
                result = AuxPageConstructor(memory, 0);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* AuxPageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void AuxPageDoDataExchange(CAuxPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* AuxPageGetMessageMap(CAuxPage* self)
    {
        return AuxPageGetThisMessageMap();
    }

    /// <summary>
    /// Transfers data with arguments 0 and 1, then passes the modified flag at offset 1096 to EnableWindow
    /// for control 1231. That control then follows the stored flag instead of keeping whatever
    /// AuxPageSetModified last forced.
    /// </summary>
    internal static unsafe void AuxPageRefresh(CAuxPage* self)
    {
        AuxPageTransferData(self, 0, 1);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1231), *(int*)((byte*)self + 1096));
    }

    /// <summary>
    /// When AuxPageTransferData with arguments 1 and 1 returns zero, the apply stops and returns 0;
    /// neither the dyn call nor PropertyPageOnKillActive is reached.
    /// </summary>
    internal static unsafe int AuxPageOnApply(CAuxPage* self)
    {
        if (AuxPageTransferData(self, 1, 1) == 0)
        {
            return 0;
        }

        dyn(gCSheet);
        return PropertyPageOnKillActive((CPropertyPage*)self);
    }

    /// <summary>
    /// Sets the modified flag at offset 1096, which AuxPageRefresh later reads, and immediately
    /// passes 1 to EnableWindow for control 1231. The child dialogs call this through their owner pointer.
    /// </summary>
    internal static unsafe void AuxPageSetModified(CAuxPage* self)
    {
        *(int*)((byte*)self + 1096) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1231), 1);
    }

    /// <summary>
    /// Stores the low byte of IsDlgButtonChecked's result for control 1374 at offset 567, then marks the page
    /// modified inline, the same way AuxPageSetModified does.
    /// </summary>
    internal static unsafe void AuxPageOnCheckOption(CAuxPage* self)
    {
        *(sbyte*)((byte*)self + 567) = (sbyte)IsDlgButtonChecked((CWnd*)self, 1374);
        *(int*)((byte*)self + 1096) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1231), 1);
    }

    /// <summary>
    /// Passed as the unwind callback in the CreateObject methods, to free memory whose constructor
    /// did not finish.
    /// </summary>
    internal static unsafe void DeleteInstance(void* p)
    {
        delete(p);
    }

    internal static unsafe CObject* CanImsAdvancedCreateObject()
    {
        var memory = (canImsAdvanced*)@new(184u);
        var constructed = false;
        canImsAdvanced* result;
        try
        {
            if (memory != null)
            {
                result = CanImsAdvancedConstructor(memory, 0);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    /// <summary>
    /// The page classes here return GetPropertyPageClass, but this one returns GetDialogClass.
    /// </summary>
    internal static unsafe CRuntimeClass* CanImsAdvancedGetBaseClass()
    {
        return GetDialogClass();
    }

    internal static unsafe void CanImsAdvancedDoDataExchange(canImsAdvanced* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CanImsAdvancedGetMessageMap(canImsAdvanced* self)
    {
        return CanImsAdvancedGetThisMessageMap();
    }

    /// <summary>
    /// The two edit handlers set separate flags at offsets 152 and 156, and the flag at offset
    /// 148, which OnOK checks.
    /// </summary>
    internal static unsafe void CanImsAdvancedOnEnAutsetautseted(canImsAdvanced* self)
    {
        *(int*)((byte*)self + 148) = *(int*)((byte*)self + 152) = 1;
    }

    internal static unsafe void CanImsAdvancedOnEnAutorefautorefted(canImsAdvanced* self)
    {
        *(int*)((byte*)self + 148) = *(int*)((byte*)self + 156) = 1;
    }

    internal static unsafe void CanImsAdvancedOnOK(canImsAdvanced* self)
    {
        // The user is asked only when the flag at offset 148 is set. AfxMessageBox with MB_YESNO
        // (4) returns IDYES (6) for Yes, and only that answer applies the settings.
        if (0 != *(int*)((byte*)self + 148))
        {
            var answer = (uint)AfxMessageBox(1249u, 4u, uint.MaxValue);
            if (answer == 6)
            {
                CanImsAdvancedApplySettings(self);
            }
        }

        // DialogOnOK runs on every path, whether the user answered Yes, answered No or was never asked.
        DialogOnOK((CDialog*)self);
    }

    internal static unsafe CRuntimeClass* CanImsSetPageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CanImsSetPageDoDataExchange(canImsSetPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CanImsSetPageGetMessageMap(canImsSetPage* self)
    {
        return CanImsSetPageGetThisMessageMap();
    }

    /// <summary>
    /// Message 327 is CB_GETCURSEL. The low byte of SendDlgItemMessage's result for control 1408 is stored at
    /// offset 184 before the advanced controls are updated. The next three handlers do the same for
    /// controls 1409, 1410 and 1407 at offsets 185, 186 and 201.
    /// </summary>
    internal static unsafe void CanImsSetPageOnCheckconnclick(canImsSetPage* self)
    {
        *(sbyte*)((byte*)self + 184) = (sbyte)SendDlgItemMessage((CWnd*)self, 1408, 327u, 0u, 0);
        CanImsSetPageUpdateAdvanced(self);
    }

    internal static unsafe void CanImsSetPageOnCheckintenableclick(canImsSetPage* self)
    {
        *(sbyte*)((byte*)self + 185) = (sbyte)SendDlgItemMessage((CWnd*)self, 1409, 327u, 0u, 0);
        CanImsSetPageUpdateAdvanced(self);
    }

    internal static unsafe void CanImsSetPageOnCheckmemenableclick(canImsSetPage* self)
    {
        *(sbyte*)((byte*)self + 186) = (sbyte)SendDlgItemMessage((CWnd*)self, 1410, 327u, 0u, 0);
        CanImsSetPageUpdateAdvanced(self);
    }

    internal static unsafe void CanImsSetPageOnEnChangeEditadvances(canImsSetPage* self)
    {
        *(sbyte*)((byte*)self + 201) = (sbyte)SendDlgItemMessage((CWnd*)self, 1407, 327u, 0u, 0);
        CanImsSetPageUpdateAdvanced(self);
    }

    internal static unsafe CObject* ConnDiagCreateObject()
    {
        var memory = (CConnDiag*)@new(932u);
        var constructed = false;
        CConnDiag* result;
        try
        {
            if (memory != null)
            {
                result = ConnDiagConstructor(memory);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* ConnDiagGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void ConnDiagDoDataExchange(CConnDiag* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* ConnDiagGetMessageMap(CConnDiag* self)
    {
        return ConnDiagGetThisMessageMap();
    }

    internal static unsafe void ConnDiagDrawIcon(CConnDiag* self, CDC* pDC, tagRECT* rct, HICON__** icon)
    {
        // The device-context handle is read from offset 4 of the CDC, and the icon is drawn at the
        // rect's left and top. DrawIcon uses the icon's own size, so the rect's right and bottom
        // are ignored.
        DrawIcon(*(int*)((byte*)pDC + 4), *(int*)rct, *(int*)((byte*)rct + 4), *(int*)icon);
    }

    internal static unsafe int ConnDiagOnDestroy(CConnDiag* self)
    {
        // The GDI object whose handle is stored at offset 876 is deleted before PropertyPageOnKillActive runs, so
        // nothing may draw with it after this point.
        DeleteObject(*(int*)((byte*)self + 876));
        return PropertyPageOnKillActive((CPropertyPage*)self);
    }

    internal static unsafe void DacAdvancedDestructor(CDacAdvanced* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void DacAdvancedDoDataExchange(CDacAdvanced* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* DacAdvancedGetMessageMap(CDacAdvanced* self)
    {
        return DacAdvancedGetThisMessageMap();
    }

    /// <summary>
    /// In WM_COMMAND, wParam holds the control ID in its low word and the notification code in its
    /// high word. Code 512 is EN_KILLFOCUS: when edit 1160 or 1158 loses focus, its text is
    /// committed. A failed commit returns 1 so OnCommand never sees the message, while a successful
    /// commit falls through to OnCommand. Code 0 (a button click) goes to DacAdvancedOnButton first, and
    /// OnCommand runs only if that returns 0.
    /// </summary>
    internal static unsafe int DacAdvancedOnCommand(CDacAdvanced* self, uint wParam, int lParam)
    {
        var id = (int)wParam & 65535;
        var code = (int)(wParam >> 16);
        if ((id == 1160 || id == 1158) && code == 512)
        {
            if (DacAdvancedCommitEdit(self, id) == 0)
            {
                return 1;
            }
        }
        else if (code == 0 && DacAdvancedOnButton(self, id) != 0)
        {
            return 1;
        }

        return OnCommand((CWnd*)self, wParam, lParam);
    }

    /// <summary>
    /// Accepts only values from 0 to 5 inclusive; anything else returns 0 and leaves both the
    /// stored word and the display untouched.
    /// </summary>
    internal static unsafe int DacAdvancedSetFromText(CDacAdvanced* self, sbyte* thestr, ushort* changedat)
    {
        float value = textToFloat(thestr);
        if (value >= 0f && value <= 5f)
        {
            // Maps volts onto 12-bit counts with rounding to nearest: 2.5 gives 2047.5 + 0.5 =
            // 2048, and 5 gives 4095.5, which truncates to 4095.
            var counts = (float)(value * 4095.0) / 5f;
            counts = counts + 0.5f;
            if (changedat != null)
            {
                // Bit 15 of the existing word is kept and the counts replace the low bits. Because
                // counts never exceed 4095, bits 12 to 14 end up cleared.
                var highBit = (ushort)(*changedat & 32768u);
                *(short*)changedat = (short)(((int)(uint)(double)counts & 65535) | highBit);
            }

            // The display is refreshed and 1 is returned even when changedat is null, so a null
            // target still validates the text.
            DacAdvancedUpdateDisplay(self);
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// MSG is read as hwnd (0), message (4) and wParam (8). Message 258 is WM_CHAR and 13 is Enter,
    /// so pressing Enter inside edit 1160 or 1158 commits that edit at once instead of waiting for
    /// focus loss.
    /// </summary>
    internal static unsafe int DacAdvancedPreTranslateMessage(CDacAdvanced* self, tagMSG* pMsg)
    {
        var id = -1;
        if (*(int*)((byte*)pMsg + 4) == 258 && (*(int*)((byte*)pMsg + 8) & 255) == 13)
        {
            if (*(int*)pMsg == *(int*)((byte*)CWndGetDlgItem((CWnd*)self, 1160) + 32))
            {
                id = 1160;
            }

            if (*(int*)pMsg == *(int*)((byte*)CWndGetDlgItem((CWnd*)self, 1158) + 32))
            {
                id = 1158;
            }

            if (id != -1)
            {
                DacAdvancedCommitEdit(self, id);
            }
        }

        // Every message is still passed to DialogPreTranslateMessage, including an Enter that just triggered a commit.
        return DialogPreTranslateMessage((CDialog*)self, pMsg);
    }

    internal static unsafe CRuntimeClass* Ecg1SetPageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void Ecg1SetPageDoDataExchange(ECG1SetPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* Ecg1SetPageGetMessageMap(ECG1SetPage* self)
    {
        return Ecg1SetPageGetThisMessageMap();
    }

    /// <summary>
    /// The byte at offset 168 is this page's dirty flag, and every change handler below sets it.
    /// When it is set and the user answers Yes (IDYES, 6) to the MB_YESNO prompt, the settings are
    /// applied; PropertyPageOnKillActive runs either way.
    /// </summary>
    internal static unsafe int Ecg1SetPageOnWizardFinish(ECG1SetPage* self)
    {
        if (0 != *(byte*)((byte*)self + 168) && 6 == AfxMessageBox(1249u, 4u, uint.MaxValue))
        {
            Ecg1SetPageApplySettings(self);
        }

        return PropertyPageOnKillActive((CPropertyPage*)self);
    }

    /// <summary>
    /// Each ECG1 handler sets the dirty byte at 168, passes 1 to EnableWindow for control 1375, and then
    /// records its own choice. Heat-on stores 0 at offset 170 and heat-off stores 1. The ECG2 page
    /// instead stores 1 for heat-on, at offset 201.
    /// </summary>
    internal static unsafe void Ecg1SetPageOnCheckheatonclick(ECG1SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
        *(sbyte*)((byte*)self + 170) = 0;
    }

    internal static unsafe void Ecg1SetPageOnCheckheatoffclick(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 170) = 1;
    }

    internal static unsafe void Ecg1SetPageOnCheckrtdenclick(ECG1SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
        // Message 240 is BM_GETCHECK. Only BST_CHECKED (1) stores 1 at offset 171, so an unchecked
        // box and an indeterminate box both store 0.
        if (SendMessageA(*(int*)((byte*)CWndGetDlgItem((CWnd*)self, 1400) + 32), BM_GETCHECK, 0u, 0) == 1)
        {
            *(sbyte*)((byte*)self + 171) = 1;
        }
        else
        {
            *(sbyte*)((byte*)self + 171) = 0;
        }
    }

    /// <summary>
    /// Memory mode is the byte at offset 197: sample stores 0 and average stores 1.
    /// </summary>
    internal static unsafe void Ecg1SetPageOnCheckmemsampleclick(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 197) = 0;
    }

    internal static unsafe void Ecg1SetPageOnCheckmemaverageclick(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 197) = 1;
    }

    /// <summary>
    /// On this page, byte 189 gets 3 for the 3k button, 2 for 5k and 1 for 10k. The ECG2 page
    /// stores 1, 2 and 3 for the same buttons, so code that reads offset 189 must know which page
    /// filled it.
    /// </summary>
    internal static unsafe void Ecg1SetPageOnRadiousepoururn3k(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 189) = 3;
        Ecg1SetPageSetTypeRateVisibility(self);
        Ecg1SetPageUpdateRateVisibility(self);
    }

    internal static unsafe void Ecg1SetPageOnRadiousepoururn5k(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 189) = 2;
        Ecg1SetPageSetTypeRateVisibility(self);
        Ecg1SetPageUpdateRateVisibility(self);
    }

    internal static unsafe void Ecg1SetPageOnRadiopoururn10k(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 189) = 1;
        Ecg1SetPageSetTypeRateVisibility(self);
        Ecg1SetPageUpdateRateVisibility(self);
    }

    internal static unsafe void Ecg1SetPageOnEnChangeEdccinstartsec(ECG1SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
    }

    /// <summary>
    /// The three average handlers store one more than SendDlgItemMessage's CB_GETCURSEL (327) result: control 1546
    /// goes to offset 195, 1547 to 193 and 1548 to 194. A returned 0 stores 1, and a returned -1
    /// (no selection) stores 0.
    /// </summary>
    internal static unsafe void Ecg1SetPageOnRadiooneaverage(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 195) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1546, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg1SetPageOnRadiotwoaverage(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 193) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1547, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg1SetPageOnRadiothreeaverage(ECG1SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 194) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1548, 327u, 0u, 0) + 1);
    }

    internal static unsafe CRuntimeClass* Ecg2SetPageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void Ecg2SetPageDoDataExchange(ECG2SetPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* Ecg2SetPageGetMessageMap(ECG2SetPage* self)
    {
        return Ecg2SetPageGetThisMessageMap();
    }

    /// <summary>
    /// Uses the same dirty-flag check and Yes/No prompt as the ECG1 page, but calls this page's own
    /// apply method.
    /// </summary>
    internal static unsafe int Ecg2SetPageOnWizardFinish(ECG2SetPage* self)
    {
        if (0 != *(byte*)((byte*)self + 168) && 6 == AfxMessageBox(1249u, 4u, uint.MaxValue))
        {
            Ecg2SetPageApplySettings(self);
        }

        return PropertyPageOnKillActive((CPropertyPage*)self);
    }

    internal static unsafe void Ecg2SetPageOnCheckintenableclick(ECG2SetPage* self)
    {
    }

    /// <summary>
    /// Uses the same control-to-offset pairs as ECG1 (1548 to 194, 1547 to 193, 1546 to 195). This
    /// handler reads 1548, whereas the ECG1 handler of the same name reads 1546; each stores SendDlgItemMessage's
    /// result plus one.
    /// </summary>
    internal static unsafe void Ecg2SetPageOnRadiooneaverage(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 194) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1548, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg2SetPageOnRadiotwoaverage(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 193) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1547, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg2SetPageOnRadiothreeaverage(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 195) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1546, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg2SetPageOnRadiousepoururn3k(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 189) = 1;
        Ecg2SetPageSetTypeRateVisibility(self);
        Ecg2SetPageUpdateRateVisibility(self);
    }

    internal static unsafe void Ecg2SetPageOnRadiousepoururn5k(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 189) = 2;
        Ecg2SetPageSetTypeRateVisibility(self);
        Ecg2SetPageUpdateRateVisibility(self);
    }

    internal static unsafe void Ecg2SetPageOnRadiopoururn10k(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 189) = 3;
        Ecg2SetPageSetTypeRateVisibility(self);
        Ecg2SetPageUpdateRateVisibility(self);
    }

    internal static unsafe void Ecg2SetPageOnCheckheatonclick(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 201) = 1;
    }

    internal static unsafe void Ecg2SetPageOnCheckheatoffclick(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 201) = 0;
    }

    internal static unsafe void Ecg2SetPageOnCheckrtdenclick(ECG2SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
        if (SendMessageA(*(int*)((byte*)CWndGetDlgItem((CWnd*)self, 1400) + 32), BM_GETCHECK, 0u, 0) == 1)
        {
            *(sbyte*)((byte*)self + 171) = 1;
        }
        else
        {
            *(sbyte*)((byte*)self + 171) = 0;
        }
    }

    /// <summary>
    /// Memory average and sample set offset 170 to 1 and 0 here, whereas ECG1 keeps this choice at
    /// offset 197.
    /// </summary>
    internal static unsafe void Ecg2SetPageOnCheckmemaverageclick(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 170) = 1;
    }

    internal static unsafe void Ecg2SetPageOnCheckmemsampleclick(ECG2SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
        *(sbyte*)((byte*)self + 170) = 0;
    }

    /// <summary>
    /// These edit-change handlers store SendDlgItemMessage's CB_GETCURSEL result plus one: control 1549 goes to
    /// offset 196, 1550 to 198, 1551 to 197 and 1552 to 199.
    /// </summary>
    internal static unsafe void Ecg2SetPageOnEnChangeEdccinstartsec(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 196) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1549, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg2SetPageOnEnChangeEdecginstartmin(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 198) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1550, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg2SetPageOnEnChangeEdcc2startmin(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 197) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1551, 327u, 0u, 0) + 1);
    }

    internal static unsafe void Ecg2SetPageOnEnChangeEdcc2startsec(ECG2SetPage* self)
    {
        *(sbyte*)((byte*)self + 168) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 199) = (sbyte)(SendDlgItemMessage((CWnd*)self, 1552, 327u, 0u, 0) + 1);
    }

    /// <summary>
    /// Runs the same BM_GETCHECK test as the rtden handler, but on control 1401. The result is
    /// written as a 16-bit value at offset 190, so offset 191 is overwritten too.
    /// </summary>
    internal static unsafe void Ecg2SetPageOnCheckrtdn(ECG2SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
        if (SendMessageA(*(int*)((byte*)CWndGetDlgItem((CWnd*)self, 1401) + 32), BM_GETCHECK, 0u, 0) == 1)
        {
            *(short*)((byte*)self + 190) = 1;
        }
        else
        {
            *(short*)((byte*)self + 190) = 0;
        }
    }

    /// <summary>
    /// The channel toggle and the X, Y and Z radio handlers only mark the page dirty; they do not
    /// store which channel was chosen.
    /// </summary>
    internal static unsafe void Ecg2SetPageOnCheckrtdchan4toggle(ECG2SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
    }

    internal static unsafe void Ecg2SetPageOnRadiochanx(ECG2SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
    }

    internal static unsafe void Ecg2SetPageOnRadiochany(ECG2SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
    }

    internal static unsafe void Ecg2SetPageOnRadiochanz(ECG2SetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((byte*)self + 168) = 1;
    }

    internal static unsafe void FreqsensDestructor(CFreqsens* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void FreqsensDoDataExchange(CFreqsens* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* FreqsensGetMessageMap(CFreqsens* self)
    {
        return FreqsensGetThisMessageMap();
    }

    /// <summary>
    /// This dialog keeps its owner pointer at offset 152, not at 148 like the other child dialogs.
    /// </summary>
    internal static unsafe void FreqsensOnChange(CFreqsens* self)
    {
        AuxPageSetModified((CAuxPage*)*(int*)((byte*)self + 152));
    }

    /// <summary>
    /// Frees an array of INDESCR records spaced 8628 bytes apart. Each record holds a heap pointer
    /// at offset 8356, which is freed when nonzero, and then the array block itself is freed. With
    /// numchans 2, the pointers at byte offsets 8356 and 16984 are checked. A null array or a count
    /// of zero frees nothing, not even the block, while a negative count skips the loop but still
    /// frees the block.
    /// </summary>
    internal static unsafe void FreeIndescr(INDESCR* pinsrc, int numchans)
    {
        if (pinsrc != null && numchans != 0)
        {
            if (0 < numchans)
            {
                int remaining = numchans;
                INDESCR* slot = (INDESCR*)((byte*)pinsrc + 8356);
                do
                {
                    var block = *(uint*)slot;
                    if (block != 0)
                    {
                        free((void*)block);
                    }

                    slot = (INDESCR*)((byte*)slot + 8628);
                    remaining--;
                } while (remaining > 0);
            }

            free(pinsrc);
        }
    }

    /// <summary>
    /// A LogChain holds a table of 4-byte descriptor pointers at offset 524, indexed by channel.
    /// This returns true exactly when that channel's slot is nonzero. The accessors below read the
    /// same slot without testing it, so they need a channel for which this returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DeviceIsHiLevOnOff(LogChain* usedchain, int channel)
    {
        return *(int*)((byte*)usedchain + (channel * 4) + 524) != 0;
    }

    /// <summary>
    /// Returns the address of the float at offset 156 of the channel's descriptor; writes through
    /// it change the descriptor.
    /// </summary>
    internal static unsafe float* DeviceValPointer(LogChain* usedchain, int channel)
    {
        return (float*)(*(int*)((byte*)usedchain + (channel * 4) + 524) + 156);
    }

    internal static unsafe int* DeviceUnitsString(LogChain* usedchain, int channel)
    {
        return (int*)(*(int*)((byte*)usedchain + (channel * 4) + 524) + 4252);
    }

    /// <summary>
    /// Returns 1 when DeviceModeAvail reports 0 or 1 and 0 otherwise; DeviceModeAvail is called
    /// twice for the same channel.
    /// </summary>
    internal static unsafe int DeviceOptimumDecimals(LogChain* usedchain, int channel)
    {
        int result;
        if (DeviceModeAvail(usedchain, channel) != 0 && DeviceModeAvail(usedchain, channel) != 1)
        {
            result = 0;
        }
        else
        {
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// min comes from descriptor offset 148 and max from offset 152; either out-pointer may be null
    /// to skip that value.
    /// </summary>
    internal static unsafe void DeviceGetMinMax(LogChain* usedchain, int channel, float* min, float* max)
    {
        var descr = (byte*)*(int*)((byte*)usedchain + (channel * 4) + 524);
        if (min != null)
        {
            *min = *(float*)(descr + 148);
        }

        if (max != null)
        {
            *max = *(float*)(descr + 152);
        }
    }

    /// <summary>
    /// Units text starts at descriptor offset 72 and the name at offset 8; both functions return
    /// pointers into the descriptor.
    /// </summary>
    internal static unsafe sbyte* DeviceUnits(LogChain* usedchain, int channel)
    {
        return (sbyte*)(*(int*)((byte*)usedchain + (channel * 4) + 524) + 72);
    }

    internal static unsafe sbyte* DeviceName(LogChain* usedchain, int channel)
    {
        return (sbyte*)(*(int*)((byte*)usedchain + (channel * 4) + 524) + 8);
    }

    internal static unsafe void InputOrigDestructor(CInputOrig* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void InputOrigDoDataExchange(CInputOrig* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* InputOrigGetMessageMap(CInputOrig* self)
    {
        return InputOrigGetThisMessageMap();
    }

    internal static unsafe void LEDColorsetDestructor(CLEDColorset* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void LEDColorsetDoDataExchange(CLEDColorset* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LEDColorsetGetMessageMap(CLEDColorset* self)
    {
        return LEDColorsetGetThisMessageMap();
    }

    /// <summary>
    /// The colour is a 15-bit word at offset 152 made of three 5-bit fields: slider 1302 owns bits
    /// 10 to 14, slider 1303 bits 5 to 9 and slider 1304 bits 0 to 4. Slider positions run
    /// inverted, so each field value is 31 minus the slider position.
    /// </summary>
    internal static unsafe void LEDColorsetOnHScroll(CLEDColorset* self, uint nSBCode, uint nPos,
        CScrollBar* pScrollBar)
    {
        if (pScrollBar != null)
        {
            var red = (CSliderCtrl*)CWndGetDlgItem((CWnd*)self, 1302);
            CSliderCtrl* blue = (CSliderCtrl*)CWndGetDlgItem((CWnd*)self, 1303);
            var lowSlider = (CSliderCtrl*)CWndGetDlgItem((CWnd*)self, 1304);
            var hWnd = *(int*)((byte*)pScrollBar + 32);
            // Message 1024 is TBM_GETPOS. Example: position 11 gives 20.
            var field =
                31 - SendMessageA(hWnd, 1024u, 0u, 0);
            ushort keepMask = 0;
            ushort fieldScale = 0;
            if (red == (CSliderCtrl*)pScrollBar)
            {
                keepMask = 1023;
                fieldScale = 1024;
            }

            if (blue == (CSliderCtrl*)pScrollBar)
            {
                keepMask = 31775;
                fieldScale = 32;
            }

            if (lowSlider == (CSliderCtrl*)pScrollBar)
            {
                keepMask = 32736;
                fieldScale = 1;
            }

            // keepMask stays 0 when the scroll bar is none of the three sliders, so the word is left
            // unchanged. Each mask keeps the other two fields and drops bit 15, so any update
            // clears bit 15. Example: slider 1302 at value 20 turns the word into (word & 1023) |
            // 20480.
            if (keepMask != 0)
            {
                if (field < 0)
                {
                    field = 0;
                }
                else if (field > 31)
                {
                    field = 31;
                }

                *(ushort*)((byte*)self + 152) = (ushort)((*(ushort*)((byte*)self + 152) & keepMask) | fieldScale * field);
            }

            // StoreDiodeColor and XDSetDiode receive the word, with the values at offsets 148, 156 and 160,
            // after every scroll from a non-null bar, even when the word did not change.
            StoreDiodeColor(*(int*)((byte*)self + 156), *(int*)((byte*)self + 160), *(int*)((byte*)self + 148),
                *(ushort*)((byte*)self + 152));
            XDSetDiode(*(int*)((byte*)self + 148), *(ushort*)((byte*)self + 152));
        }
    }

    /// <summary>
    /// Sets a range of 0 to 31 (SliderCtrlSetRange, then TBM_SETRANGEMAX 1032), a page size of 4 (TBM_SETPAGESIZE
    /// 1045) and the position with redraw (TBM_SETPOS 1029, wParam 1). The position is 31 minus
    /// val, the same inversion that OnHScroll undoes.
    /// </summary>
    internal static unsafe void LEDColorsetSetOneSlider(CLEDColorset* self, int id, int val)
    {
        CSliderCtrl* slider = (CSliderCtrl*)CWndGetDlgItem((CWnd*)self, id);
        SliderCtrlSetRange(slider, 0, 31, 0);
        SendMessageA(*(int*)((byte*)slider + 32), 1032u, 0u, 31);
        SendMessageA(*(int*)((byte*)slider + 32), 1045u, 0u, 4);
        SendMessageA(*(int*)((byte*)slider + 32), 1029u, 1u, 31 - val);
    }

    /// <summary>
    /// Splits the word at offset 152 into its three fields with shifts of 10, 5 and 0, positions
    /// each slider, and sends the unchanged word to XDSetDiode. Returning 1 lets the system set the
    /// initial focus. Example: 0x7FFF gives 31 for every field, so all three sliders sit at
    /// position 0.
    /// </summary>
    internal static unsafe int LEDColorsetOnInitDialog(CLEDColorset* self)
    {
        DialogOnInitDialog((CDialog*)self);
        LEDColorsetSetOneSlider(self, 1302, *(ushort*)((byte*)self + 152) >> 10 & 31);
        LEDColorsetSetOneSlider(self, 1303, *(ushort*)((byte*)self + 152) >> 5 & 31);
        LEDColorsetSetOneSlider(self, 1304, *(ushort*)((byte*)self + 152) & 31);
        XDSetDiode(*(int*)((byte*)self + 148), *(ushort*)((byte*)self + 152));
        return 1;
    }

    internal static unsafe void LMAfrDestructor(LMAfr* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void LMAfrDoDataExchange(LMAfr* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LMAfrGetMessageMap(LMAfr* self)
    {
        return LMAfrGetThisMessageMap();
    }

    internal static unsafe AFX_MSGMAP* TelreTixAppGetMessageMap(CTelreTixApp* self)
    {
        return TelreTixAppGetThisMessageMap();
    }

    internal static unsafe void SearchDialogDestructor(CSearchDialog* self)
    {
        DialogDestructor((CDialog*)self);
    }

    /// <summary>
    /// Returns the fixed value 5000 whatever theapp holds. CreateDocument and GetNumDevices
    /// likewise always return null and 0.
    /// </summary>
    internal static unsafe uint GetSerialNumber(CWinApp* theapp)
    {
        return 5000u;
    }

    internal static unsafe void* CreateDocument(CWinApp* theapp)
    {
        return null;
    }

    internal static unsafe uint GetNumDevices(CWinApp* theapp)
    {
        return 0u;
    }

    /// <summary>
    /// Feature flags live in the int at offset 172 of the app object: 32 for HasMATH, 16 for
    /// NEEDSCONVERSION, 8 for HASDAC, 4 for ONLYSERIAL232, 2 for ONLYRS485 and 1 for ONLYUSB. Each
    /// test returns the masked bit itself rather than 0 or 1, so HasMATH yields 32 when the flag is
    /// set; callers must compare against zero, not against 1.
    /// </summary>
    internal static unsafe int HasMATH(CWinApp* theapp)
    {
        return *(int*)((byte*)theapp + 172) & 32;
    }

    internal static unsafe int NEEDSCONVERSION(CWinApp* theapp)
    {
        return *(int*)((byte*)theapp + 172) & 16;
    }

    internal static unsafe int HASDAC(CWinApp* theapp)
    {
        return *(int*)((byte*)theapp + 172) & 8;
    }

    internal static unsafe int ONLYSERIAL232(CWinApp* theapp)
    {
        return *(int*)((byte*)theapp + 172) & 4;
    }

    internal static unsafe int ONLYRS485(CWinApp* theapp)
    {
        return *(int*)((byte*)theapp + 172) & 2;
    }

    internal static unsafe int ONLYUSB(CWinApp* theapp)
    {
        return *(int*)((byte*)theapp + 172) & 1;
    }

    internal static unsafe CObject* LMDacsetPageCreateObject()
    {
        var memory = (CLMDacsetPage*)@new(456u);
        var constructed = false;
        CLMDacsetPage* result;
        try
        {
            if (memory != null)
            {
                // This constructor receives 104, whereas the AuxPage and canImsAdvanced
                // constructors receive 0.
                result = LMDacsetPageConstructor(memory, 104);
                constructed = true;
            }
            else
            {
                result = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* LMDacsetPageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void LMDacsetPageDoDataExchange(CLMDacsetPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LMDacsetPageGetMessageMap(CLMDacsetPage* self)
    {
        return LMDacsetPageGetThisMessageMap();
    }

    /// <summary>
    /// The int at offset 168 selects a 14-byte record. Within it, the shorts at 174 and 178 form
    /// one point and the shorts at 176 and 180 form another, and the result is the second
    /// coordinate interpolated linearly at a first coordinate of 1000.
    /// </summary>
    internal static unsafe int LMDacsetPageValToMillivolts(CLMDacsetPage* self)
    {
        var record = (short*)((byte*)self + 14 * *(int*)((byte*)self + 168));
        var coord = *(short*)((byte*)record + 174);
        // Returns 0 unless one first coordinate is strictly below 1000 and the other strictly
        // above it; this also rules out a zero divisor below.
        if (coord <= 1000 && *(short*)((byte*)record + 176) <= 1000)
        {
            return 0;
        }

        if (coord >= 1000 && *(short*)((byte*)record + 176) >= 1000)
        {
            return 0;
        }

        var pointRecord = (short*)((byte*)self + 14 * *(int*)((byte*)self + 168));
        coord = *(short*)((byte*)pointRecord + 178);
        var x1 = *(short*)((byte*)pointRecord + 174);
        // Example: points (500, 100) and (1500, 300) give a slope of 200 / 1000 = 0.2, and 0.2
        // times (1000 - 500) is 100, so the result is 200. The product is truncated toward zero
        // before the first point's second coordinate is added.
        var slope = (float)(*(short*)((byte*)pointRecord + 180) - coord) /
                    (float)(*(short*)((byte*)pointRecord + 176) - x1);
        var rise = (double)slope * (float)(1000 - x1);
        return (int)rise + coord;
    }

    /// <summary>The accelerometer axis that the aux page keeps (+568) and its axis dialog sets: 1 on, 0 off.</summary>
    internal static int Globalaccaxis;

    /// <summary>The configuration sheet while the main dialog's configuration command runs it.</summary>
    internal static unsafe CPropertySheet* gCSheet;

    static readonly System.Collections.Generic.Dictionary<string, nint> classVtbls = new System.Collections.Generic.Dictionary<string, nint>(),
        classMaps = new System.Collections.Generic.Dictionary<string, nint>();

    /// <summary>
    /// A class's vtable, made once as a copy of its base's (the object's vtable after the base
    /// constructor), with the class's message map and DoDataExchange.
    /// </summary>
    static unsafe AfxVtbl* ClassVtbl(string name, void* self, void* getMessageMap, void* doDataExchange)
    {
        if (!classVtbls.TryGetValue(name, out nint vt))
        {
            classVtbls[name] = vt = (nint)AfxNewVtbl(name, Vtbl(self));
            ((AfxVtbl*)vt)->GetMessageMap = getMessageMap;
            ((AfxVtbl*)vt)->DoDataExchange = doDataExchange;
        }
        *(int*)self = (int)vt;
        return (AfxVtbl*)vt;
    }

    /// <summary>A class's message map on CDialog's (a page's base map too), made once.</summary>
    static unsafe AFX_MSGMAP* ClassMap(string name, params AFX_MSGMAP_ENTRY[] entries)
    {
        if (!classMaps.TryGetValue(name, out nint map)) classMaps[name] = map = (nint)AfxMessageMap(&AfxDialogMessageMap, entries);
        return (AFX_MSGMAP*)map;
    }

    /// <summary>An entry whose handler takes the object and the control id (ON_CONTROL_RANGE).</summary>
    static unsafe AFX_MSGMAP_ENTRY RangeEntry(uint first, uint last, void* handler, uint code = 0) =>
        new AFX_MSGMAP_ENTRY { nMessage = WM_COMMAND, nCode = code, nID = first, nLastID = last, nSig = (nint)AfxSig.AfxSig_vw, pfn = handler };

    /// <summary>A dialog of this part made in the low arena with its constructor.</summary>
    static unsafe T* NewDialog<T>() where T : unmanaged => (T*)@new((uint)sizeof(T));

    /// <summary>A dialog made with NewDialog runs modal, then goes with its destructor.</summary>
    static unsafe void RunModalDialog(CDialog* dialog, void* destructor)
    {
        DoModal(dialog);
        ((delegate*<CDialog*, void>)destructor)(dialog);
        delete(dialog);
    }

    internal static unsafe CAuxPage* AuxPageConstructor(CAuxPage* self, int nIDCaption)
    {
        PropertyPageConstructor((CPropertyPage*)self, CAuxPage.IDD, (uint)nIDCaption, 0);
        AfxVtbl* vt = ClassVtbl("CAuxPage", self, (delegate*<CAuxPage*, AFX_MSGMAP*>)&AuxPageGetMessageMap, (delegate*<CAuxPage*, CDataExchange*, void>)&AuxPageDoDataExchange);
        vt->OnInitDialog = (delegate*<CAuxPage*, int>)&AuxPageOnInitDialog;
        vt->OnApply = (delegate*<CAuxPage*, int>)&AuxPageOnApply;
        return self;
    }

    internal static unsafe AFX_MSGMAP* AuxPageGetThisMessageMap() => ClassMap("CAuxPage",
        CommandEntry(1374, (delegate*<CAuxPage*, void>)&AuxPageOnCheckOption),
        RangeEntry((uint)CAuxPage.IDC_ACCEL, (uint)CAuxPage.IDC_INPUTORIG, (delegate*<CAuxPage*, uint, void>)&AuxPageOnSensorDialog));

    /// <summary>The page shows what the unit keeps.</summary>
    internal static unsafe int AuxPageOnInitDialog(CAuxPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        AuxPageRefresh(self);
        return 1;
    }

    /// <summary>
    /// save 0: the unit's record (when withUnit and it answers) into the page, then the option
    /// check from it; save 1: the option and the axis into the record, then the record to the
    /// unit, 0 when the unit does not take it (the modified flag then stays).
    /// </summary>
    internal static unsafe int AuxPageTransferData(CAuxPage* self, int save, int withUnit)
    {
        byte* record = (byte*)self + 168;
        if (save == 0)
        {
            if (withUnit != 0 && UnitLoad((int)CAuxPage.CMD, record, 928) != 0) Globalaccaxis = record[400];
            CheckDlgButton((CWnd*)self, 1374, *(byte*)((byte*)self + 567));
            return 1;
        }
        *(sbyte*)((byte*)self + 567) = (sbyte)IsDlgButtonChecked((CWnd*)self, 1374);
        record[400] = (byte)Globalaccaxis;
        if (withUnit != 0 && UnitSave((int)CAuxPage.CMD, record, 928) == 0) return 0;
        *(int*)((byte*)self + 1096) = 0;
        return 1;
    }

    /// <summary>
    /// Buttons 1232 to 1236 open the page's sensor dialogs (accelerometer axis, advanced,
    /// frequency, information, input origin) with this page as their owner; the information box
    /// is modeless.
    /// </summary>
    internal static unsafe void AuxPageOnSensorDialog(CAuxPage* self, uint id)
    {
        CDialog* dialog;
        void* destructor;
        switch (id)
        {
            case 1232: dialog = (CDialog*)AccelSensConstructor(NewDialog<CAccelSens>(), self); destructor = (delegate*<CAccelSens*, void>)&AccelSensDestructor; break;
            case 1233: dialog = (CDialog*)AdvsensConstructor(NewDialog<CAdvsens>(), self); destructor = (delegate*<CAdvsens*, void>)&AdvsensDestructor; break;
            case 1234: dialog = (CDialog*)FreqsensConstructor(NewDialog<CFreqsens>(), self); destructor = (delegate*<CFreqsens*, void>)&FreqsensDestructor; break;
            case 1235:
                DialogCreate((CDialog*)AuxbinfoConstructor(NewDialog<CAuxbinfo>()), CAuxbinfo.IDD, (CWnd*)self);
                return;
            default: dialog = (CDialog*)InputOrigConstructor(NewDialog<CInputOrig>()); destructor = (delegate*<CInputOrig*, void>)&InputOrigDestructor; break;
        }
        RunModalDialog(dialog, destructor);
    }

    internal static unsafe CAccelSens* AccelSensConstructor(CAccelSens* self, CAuxPage* owner)
    {
        DialogConstructor((CDialog*)self, CAccelSens.IDD, null);
        ClassVtbl("CAccelSens", self, (delegate*<CAccelSens*, AFX_MSGMAP*>)&AccelSensGetMessageMap, (delegate*<CAccelSens*, CDataExchange*, void>)&AccelSensDoDataExchange);
        *(int*)((byte*)self + 148) = (int)owner;
        return self;
    }

    internal static unsafe AFX_MSGMAP* AccelSensGetThisMessageMap() => ClassMap("CAccelSens",
        CommandEntry(1231, (delegate*<CAccelSens*, void>)&AccelSensEnableAxis),
        CommandEntry(1229, (delegate*<CAccelSens*, void>)&AccelSensDisableAxis));

    internal static unsafe CAdvsens* AdvsensConstructor(CAdvsens* self, CAuxPage* owner)
    {
        DialogConstructor((CDialog*)self, CAdvsens.IDD, null);
        ClassVtbl("CAdvsens", self, (delegate*<CAdvsens*, AFX_MSGMAP*>)&AdvsensGetMessageMap, (delegate*<CAdvsens*, CDataExchange*, void>)&AdvsensDoDataExchange);
        *(int*)((byte*)self + 148) = (int)owner;
        return self;
    }

    internal static unsafe AFX_MSGMAP* AdvsensGetThisMessageMap() => ClassMap("CAdvsens",
        CommandEntry(1237, (delegate*<CAdvsens*, void>)&AdvsensOnEnAutsetautseted, 0x300),
        CommandEntry(1238, (delegate*<CAdvsens*, void>)&AdvsensOnEnAutorefautorefted, 0x300));

    internal static unsafe CFreqsens* FreqsensConstructor(CFreqsens* self, CAuxPage* owner)
    {
        DialogConstructor((CDialog*)self, CFreqsens.IDD, null);
        ClassVtbl("CFreqsens", self, (delegate*<CFreqsens*, AFX_MSGMAP*>)&FreqsensGetMessageMap, (delegate*<CFreqsens*, CDataExchange*, void>)&FreqsensDoDataExchange);
        *(int*)((byte*)self + 152) = (int)owner;
        return self;
    }

    internal static unsafe AFX_MSGMAP* FreqsensGetThisMessageMap() => ClassMap("CFreqsens",
        CommandEntry(1239, (delegate*<CFreqsens*, void>)&FreqsensOnChange, 0x300));

    internal static unsafe CAuxbinfo* AuxbinfoConstructor(CAuxbinfo* self)
    {
        DialogConstructor((CDialog*)self, CAuxbinfo.IDD, null);
        AfxVtbl* vt = ClassVtbl("CAuxbinfo", self, (delegate*<CAuxbinfo*, AFX_MSGMAP*>)&AuxbinfoGetMessageMap, (delegate*<CAuxbinfo*, CDataExchange*, void>)&AuxbinfoDoDataExchange);
        vt->OnOK = (delegate*<CAuxbinfo*, void>)&AuxbinfoOnOK;
        vt->OnCancel = (delegate*<CAuxbinfo*, void>)&AuxbinfoOnCancel;
        return self;
    }

    internal static unsafe AFX_MSGMAP* AuxbinfoGetThisMessageMap() => ClassMap("CAuxbinfo");

    internal static unsafe CInputOrig* InputOrigConstructor(CInputOrig* self)
    {
        DialogConstructor((CDialog*)self, CInputOrig.IDD, null);
        ClassVtbl("CInputOrig", self, (delegate*<CInputOrig*, AFX_MSGMAP*>)&InputOrigGetMessageMap, (delegate*<CInputOrig*, CDataExchange*, void>)&InputOrigDoDataExchange);
        return self;
    }

    internal static unsafe AFX_MSGMAP* InputOrigGetThisMessageMap() => ClassMap("CInputOrig");

    /// <summary>The page's sheet: nothing is left to apply once a page has saved itself.</summary>
    internal static unsafe int dyn(CPropertySheet* sheet)
    {
        if (sheet == null || ((CWnd*)sheet)->m_hWnd == null) return 0;
        return EnableWindow(GetDlgItem((CWnd*)sheet, 12321), 0);
    }

    internal static unsafe canImsSetPage* CanImsSetPageConstructor(canImsSetPage* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, canImsSetPage.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("canImsSetPage", self, (delegate*<canImsSetPage*, AFX_MSGMAP*>)&CanImsSetPageGetMessageMap, (delegate*<canImsSetPage*, CDataExchange*, void>)&CanImsSetPageDoDataExchange);
        vt->OnInitDialog = (delegate*<canImsSetPage*, int>)&CanImsSetPageOnInitDialog;
        return self;
    }

    internal static unsafe AFX_MSGMAP* CanImsSetPageGetThisMessageMap() => ClassMap("canImsSetPage",
        CommandEntry(1408, (delegate*<canImsSetPage*, void>)&CanImsSetPageOnCheckconnclick, 1),
        CommandEntry(1409, (delegate*<canImsSetPage*, void>)&CanImsSetPageOnCheckintenableclick, 1),
        CommandEntry(1410, (delegate*<canImsSetPage*, void>)&CanImsSetPageOnCheckmemenableclick, 1),
        CommandEntry(1407, (delegate*<canImsSetPage*, void>)&CanImsSetPageOnEnChangeEditadvances, 1),
        CommandEntry(1411, (delegate*<canImsSetPage*, void>)&CanImsSetPageOnAdvanced));

    /// <summary>The page shows the unit's CAN/IMS record: connection, interrupt, memory and advances.</summary>
    internal static unsafe int CanImsSetPageOnInitDialog(canImsSetPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        UnitLoad((int)canImsSetPage.CMD, (byte*)self + 184, canImsSetPage.LENGTH);
        SendDlgItemMessage((CWnd*)self, 1408, 334u, *((byte*)self + 184), 0);
        SendDlgItemMessage((CWnd*)self, 1409, 334u, *((byte*)self + 185), 0);
        SendDlgItemMessage((CWnd*)self, 1410, 334u, *((byte*)self + 186), 0);
        SendDlgItemMessage((CWnd*)self, 1407, 334u, *((byte*)self + 201), 0);
        CanImsSetPageUpdateAdvanced(self);
        return 1;
    }

    /// <summary>Interrupts and memory are offered only with a connection (+184 not 0).</summary>
    internal static unsafe void CanImsSetPageUpdateAdvanced(canImsSetPage* self)
    {
        int connected = *((byte*)self + 184) != 0 ? 1 : 0;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1409), connected);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1410), connected);
    }

    /// <summary>Button 1411: the advanced dialog, owned by this page, applies the page's record.</summary>
    internal static unsafe void CanImsSetPageOnAdvanced(canImsSetPage* self)
    {
        RunModalDialog((CDialog*)CanImsAdvancedConstructor(NewDialog<canImsAdvanced>(), (int)self), (delegate*<CDialog*, void>)&DialogDestructor);
    }

    internal static unsafe canImsAdvanced* CanImsAdvancedConstructor(canImsAdvanced* self, int owner)
    {
        DialogConstructor((CDialog*)self, canImsAdvanced.IDD, null);
        AfxVtbl* vt = ClassVtbl("canImsAdvanced", self, (delegate*<canImsAdvanced*, AFX_MSGMAP*>)&CanImsAdvancedGetMessageMap, (delegate*<canImsAdvanced*, CDataExchange*, void>)&CanImsAdvancedDoDataExchange);
        vt->OnOK = (delegate*<canImsAdvanced*, void>)&CanImsAdvancedOnOK;
        *(int*)((byte*)self + 160) = owner;
        return self;
    }

    internal static unsafe AFX_MSGMAP* CanImsAdvancedGetThisMessageMap() => ClassMap("canImsAdvanced",
        CommandEntry(1412, (delegate*<canImsAdvanced*, void>)&CanImsAdvancedOnEnAutsetautseted, 0x300),
        CommandEntry(1413, (delegate*<canImsAdvanced*, void>)&CanImsAdvancedOnEnAutorefautorefted, 0x300));

    /// <summary>
    /// The edited auto-set (1412) and auto-ref (1413) values go into the owning page's record
    /// (+202, +203), and the record to the unit.
    /// </summary>
    internal static unsafe void CanImsAdvancedApplySettings(canImsAdvanced* self)
    {
        var record = (byte*)*(int*)((byte*)self + 160) + 184;
        for (int i = 0; i < 2; i++)
            if (*(int*)((byte*)self + 152 + i * 4) != 0) record[18 + i] = (byte)DlgItemNumber((CWnd*)self, 1412 + i);
        UnitSave((int)canImsSetPage.CMD, record, canImsSetPage.LENGTH);
    }

    internal static unsafe CConnDiag* ConnDiagConstructor(CConnDiag* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, CConnDiag.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("CConnDiag", self, (delegate*<CConnDiag*, AFX_MSGMAP*>)&ConnDiagGetMessageMap, (delegate*<CConnDiag*, CDataExchange*, void>)&ConnDiagDoDataExchange);
        vt->OnKillActive = (delegate*<CConnDiag*, int>)&ConnDiagOnDestroy;
        return self;
    }

    internal static unsafe AFX_MSGMAP* ConnDiagGetThisMessageMap() => ClassMap("CConnDiag");

    internal static unsafe ECG1SetPage* Ecg1SetPageConstructor(ECG1SetPage* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, ECG1SetPage.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("ECG1SetPage", self, (delegate*<ECG1SetPage*, AFX_MSGMAP*>)&Ecg1SetPageGetMessageMap, (delegate*<ECG1SetPage*, CDataExchange*, void>)&Ecg1SetPageDoDataExchange);
        vt->OnInitDialog = (delegate*<ECG1SetPage*, int>)&Ecg1SetPageOnInitDialog;
        vt->OnKillActive = (delegate*<ECG1SetPage*, int>)&Ecg1SetPageOnWizardFinish;
        return self;
    }

    internal static unsafe AFX_MSGMAP* Ecg1SetPageGetThisMessageMap() => ClassMap("ECG1SetPage",
        CommandEntry(1415, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnCheckheatonclick),
        CommandEntry(1416, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnCheckheatoffclick),
        CommandEntry(1400, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnCheckrtdenclick),
        CommandEntry(1417, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnCheckmemsampleclick),
        CommandEntry(1418, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnCheckmemaverageclick),
        CommandEntry(1419, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnRadiousepoururn3k),
        CommandEntry(1420, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnRadiousepoururn5k),
        CommandEntry(1421, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnRadiopoururn10k),
        CommandEntry(1422, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnEnChangeEdccinstartsec, 0x300),
        CommandEntry(1546, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnRadiooneaverage, 1),
        CommandEntry(1547, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnRadiotwoaverage, 1),
        CommandEntry(1548, (delegate*<ECG1SetPage*, void>)&Ecg1SetPageOnRadiothreeaverage, 1));

    /// <summary>The page shows the unit's ECG1 record (+170..+201).</summary>
    internal static unsafe int Ecg1SetPageOnInitDialog(ECG1SetPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        var record = (byte*)self;
        UnitLoad((int)ECG1SetPage.CMD, record + 170, 32);
        CheckDlgButton((CWnd*)self, 1415, record[170] == 0 ? 1u : 0u);
        CheckDlgButton((CWnd*)self, 1416, record[170] != 0 ? 1u : 0u);
        CheckDlgButton((CWnd*)self, 1400, record[171]);
        CheckDlgButton((CWnd*)self, 1417, record[197] == 0 ? 1u : 0u);
        CheckDlgButton((CWnd*)self, 1418, record[197]);
        SendDlgItemMessage((CWnd*)self, 1546, 334u, (uint)(record[195] - 1), 0);
        SendDlgItemMessage((CWnd*)self, 1547, 334u, (uint)(record[193] - 1), 0);
        SendDlgItemMessage((CWnd*)self, 1548, 334u, (uint)(record[194] - 1), 0);
        Ecg1SetPageSetTypeRateVisibility(self);
        Ecg1SetPageUpdateRateVisibility(self);
        return 1;
    }

    /// <summary>The sensor-type radio that the byte at +189 names: 3 is 3k (1419), 2 is 5k, 1 is 10k.</summary>
    internal static unsafe void Ecg1SetPageSetTypeRateVisibility(ECG1SetPage* self)
    {
        for (int i = 0; i < 3; i++) CheckDlgButton((CWnd*)self, 1419 + i, *((byte*)self + 189) == 3 - i ? 1u : 0u);
    }

    /// <summary>A 3k sensor takes one rate (1546), a 5k two and a 10k all three.</summary>
    internal static unsafe void Ecg1SetPageUpdateRateVisibility(ECG1SetPage* self)
    {
        for (int i = 0; i < 3; i++) EnableWindow(CWndGetDlgItem((CWnd*)self, 1546 + i), i < 4 - *((byte*)self + 189) ? 1 : 0);
    }

    internal static unsafe void Ecg1SetPageApplySettings(ECG1SetPage* self) => EcgSetPageApplySettings((CWnd*)self, (int)ECG1SetPage.CMD);

    /// <summary>An ECG page's record (+170) goes to the unit with its command; the page is clean again.</summary>
    static unsafe void EcgSetPageApplySettings(CWnd* page, int cmd)
    {
        UnitSave(cmd, (byte*)page + 170, 32);
        *((byte*)page + 168) = 0;
        EnableWindow(CWndGetDlgItem(page, 1375), 0);
    }

    internal static unsafe ECG2SetPage* Ecg2SetPageConstructor(ECG2SetPage* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, ECG2SetPage.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("ECG2SetPage", self, (delegate*<ECG2SetPage*, AFX_MSGMAP*>)&Ecg2SetPageGetMessageMap, (delegate*<ECG2SetPage*, CDataExchange*, void>)&Ecg2SetPageDoDataExchange);
        vt->OnInitDialog = (delegate*<ECG2SetPage*, int>)&Ecg2SetPageOnInitDialog;
        vt->OnKillActive = (delegate*<ECG2SetPage*, int>)&Ecg2SetPageOnWizardFinish;
        return self;
    }

    internal static unsafe AFX_MSGMAP* Ecg2SetPageGetThisMessageMap() => ClassMap("ECG2SetPage",
        CommandEntry(1415, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckheatonclick),
        CommandEntry(1416, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckheatoffclick),
        CommandEntry(1400, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckrtdenclick),
        CommandEntry(1401, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckrtdn),
        CommandEntry(1417, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckmemsampleclick),
        CommandEntry(1418, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckmemaverageclick),
        CommandEntry(1419, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiousepoururn3k),
        CommandEntry(1420, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiousepoururn5k),
        CommandEntry(1421, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiopoururn10k),
        CommandEntry(1423, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckrtdchan4toggle),
        CommandEntry(1424, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiochanx),
        CommandEntry(1425, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiochany),
        CommandEntry(1426, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiochanz),
        CommandEntry(1427, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnCheckintenableclick),
        CommandEntry(1546, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiothreeaverage, 1),
        CommandEntry(1547, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiotwoaverage, 1),
        CommandEntry(1548, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnRadiooneaverage, 1),
        CommandEntry(1549, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnEnChangeEdccinstartsec, 1),
        CommandEntry(1550, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnEnChangeEdecginstartmin, 1),
        CommandEntry(1551, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnEnChangeEdcc2startmin, 1),
        CommandEntry(1552, (delegate*<ECG2SetPage*, void>)&Ecg2SetPageOnEnChangeEdcc2startsec, 1));

    /// <summary>The page shows the unit's ECG2 record (+170..+201).</summary>
    internal static unsafe int Ecg2SetPageOnInitDialog(ECG2SetPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        var record = (byte*)self;
        UnitLoad((int)ECG2SetPage.CMD, record + 170, 32);
        CheckDlgButton((CWnd*)self, 1415, record[201]);
        CheckDlgButton((CWnd*)self, 1416, record[201] == 0 ? 1u : 0u);
        CheckDlgButton((CWnd*)self, 1400, record[171]);
        CheckDlgButton((CWnd*)self, 1401, record[190]);
        CheckDlgButton((CWnd*)self, 1417, record[170] == 0 ? 1u : 0u);
        CheckDlgButton((CWnd*)self, 1418, record[170]);
        for (int i = 0; i < 3; i++) SendDlgItemMessage((CWnd*)self, 1546 + i, 334u, (uint)(record[new[] { 195, 193, 194 }[i]] - 1), 0);
        for (int i = 0; i < 4; i++) SendDlgItemMessage((CWnd*)self, 1549 + i, 334u, (uint)(record[new[] { 196, 198, 197, 199 }[i]] - 1), 0);
        Ecg2SetPageSetTypeRateVisibility(self);
        Ecg2SetPageUpdateRateVisibility(self);
        return 1;
    }

    /// <summary>The sensor-type radio that the byte at +189 names: 1 is 3k (1419), 2 is 5k, 3 is 10k.</summary>
    internal static unsafe void Ecg2SetPageSetTypeRateVisibility(ECG2SetPage* self)
    {
        for (int i = 0; i < 3; i++) CheckDlgButton((CWnd*)self, 1419 + i, *((byte*)self + 189) == i + 1 ? 1u : 0u);
    }

    /// <summary>A 3k sensor takes one rate (1546), a 5k two and a 10k all three.</summary>
    internal static unsafe void Ecg2SetPageUpdateRateVisibility(ECG2SetPage* self)
    {
        for (int i = 0; i < 3; i++) EnableWindow(CWndGetDlgItem((CWnd*)self, 1546 + i), i < *((byte*)self + 189) ? 1 : 0);
    }

    internal static unsafe void Ecg2SetPageApplySettings(ECG2SetPage* self) => EcgSetPageApplySettings((CWnd*)self, (int)ECG2SetPage.CMD);

    internal static unsafe CDacAdvanced* DacAdvancedConstructor(CDacAdvanced* self, CLMDacsetPage* owner)
    {
        DialogConstructor((CDialog*)self, CDacAdvanced.IDD, null);
        AfxVtbl* vt = ClassVtbl("CDacAdvanced", self, (delegate*<CDacAdvanced*, AFX_MSGMAP*>)&DacAdvancedGetMessageMap, (delegate*<CDacAdvanced*, CDataExchange*, void>)&DacAdvancedDoDataExchange);
        vt->OnInitDialog = (delegate*<CDacAdvanced*, int>)&DacAdvancedOnInitDialog;
        vt->OnCommand = (delegate*<CDacAdvanced*, uint, int, int>)&DacAdvancedOnCommand;
        vt->PreTranslateMessage = (delegate*<CDacAdvanced*, tagMSG*, int>)&DacAdvancedPreTranslateMessage;
        *(int*)((byte*)self + 148) = (int)owner;
        return self;
    }

    internal static unsafe AFX_MSGMAP* DacAdvancedGetThisMessageMap() => ClassMap("CDacAdvanced");

    internal static unsafe int DacAdvancedOnInitDialog(CDacAdvanced* self)
    {
        DialogOnInitDialog((CDialog*)self);
        DacAdvancedUpdateDisplay(self);
        return 1;
    }

    /// <summary>The word that edit 1160 (+10) or 1158 (+12) sets in the owner's selected record; bit 15 switches it on.</summary>
    static unsafe ushort* DacAdvancedWord(CDacAdvanced* self, int id)
    {
        var page = (byte*)*(int*)((byte*)self + 148);
        return (ushort*)(page + 172 + 14 * *(int*)(page + 168) + (id == 1160 ? 10 : 12));
    }

    /// <summary>The edit's volts into its word; 0 when the text is no value from 0 to 5.</summary>
    internal static unsafe int DacAdvancedCommitEdit(CDacAdvanced* self, int id)
    {
        var text = (sbyte*)malloc(32u);
        GetDlgItemText((CWnd*)self, id, text, 32);
        int result = DacAdvancedSetFromText(self, text, DacAdvancedWord(self, id));
        free(text);
        return result;
    }

    /// <summary>Check boxes 1161 and 1159 switch bit 15 of the words of 1160 and 1158.</summary>
    internal static unsafe int DacAdvancedOnButton(CDacAdvanced* self, int id)
    {
        if (id != 1161 && id != 1159) return 0;
        ushort* word = DacAdvancedWord(self, id - 1);
        *word = (ushort)(IsDlgButtonChecked((CWnd*)self, id) != 0 ? *word | 0x8000 : *word & 0x7FFF);
        DacAdvancedUpdateDisplay(self);
        return 1;
    }

    /// <summary>Both words in volts and their bit 15; the owning page then compares with what it saved.</summary>
    internal static unsafe void DacAdvancedUpdateDisplay(CDacAdvanced* self)
    {
        for (int id = 1158; id <= 1160; id += 2)
        {
            ushort word = *DacAdvancedWord(self, id);
            DlgItemVolts((CWnd*)self, id, word & 4095);
            CheckDlgButton((CWnd*)self, id + 1, (uint)(word >> 15));
        }
        LMDacsetPageUpdateModified((CLMDacsetPage*)*(int*)((byte*)self + 148));
    }

    /// <summary>A 12-bit count shown in volts (0 to 5) in the control.</summary>
    static unsafe void DlgItemVolts(CWnd* dialog, int id, int counts) =>
        DlgItemSetText(dialog, id, (counts * 5 / 4095f).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture));

    internal static unsafe CLEDColorset* LEDColorsetConstructor(CLEDColorset* self, int diode, ushort* table, int count)
    {
        DialogConstructor((CDialog*)self, CLEDColorset.IDD, null);
        AfxVtbl* vt = ClassVtbl("CLEDColorset", self, (delegate*<CLEDColorset*, AFX_MSGMAP*>)&LEDColorsetGetMessageMap, (delegate*<CLEDColorset*, CDataExchange*, void>)&LEDColorsetDoDataExchange);
        vt->OnInitDialog = (delegate*<CLEDColorset*, int>)&LEDColorsetOnInitDialog;
        *(int*)((byte*)self + 148) = diode;
        *(ushort*)((byte*)self + 152) = diode < count ? table[diode] : (ushort)0;
        *(int*)((byte*)self + 156) = (int)table;
        *(int*)((byte*)self + 160) = count;
        return self;
    }

    internal static unsafe AFX_MSGMAP* LEDColorsetGetThisMessageMap() => ClassMap("CLEDColorset",
        new AFX_MSGMAP_ENTRY { nMessage = WM_HSCROLL, nSig = (nint)AfxSig.AfxSig_vwwW, pfn = (delegate*<CLEDColorset*, uint, uint, CScrollBar*, void>)&LEDColorsetOnHScroll });

    /// <summary>The colours of the unit's diodes as the LED dialog last set them.</summary>
    static unsafe ushort* ledColors;

    /// <summary>Keeps the diode's colour in the table (when the diode is in it); 1 when kept.</summary>
    internal static unsafe int StoreDiodeColor(int table, int count, int diode, ushort colour)
    {
        if (table == 0 || diode < 0 || diode >= count) return 0;
        ((ushort*)table)[diode] = colour;
        return 1;
    }

    /// <summary>The diode's 5/5/5 colour to the unit: the diode, then the word, low byte first.</summary>
    internal static unsafe int XDSetDiode(int diode, ushort colour)
    {
        var buffer = (byte*)malloc(3u);
        (buffer[0], buffer[1], buffer[2]) = ((byte)diode, (byte)colour, (byte)(colour >> 8));
        int result = UnitSave((int)CLEDColorset.CMD, buffer, 3);
        free(buffer);
        return result;
    }

    internal static unsafe LMAfr* LMAfrConstructor(LMAfr* self)
    {
        DialogConstructor((CDialog*)self, LMAfr.IDD, null);
        ClassVtbl("LMAfr", self, (delegate*<LMAfr*, AFX_MSGMAP*>)&LMAfrGetMessageMap, (delegate*<LMAfr*, CDataExchange*, void>)&LMAfrDoDataExchange);
        return self;
    }

    internal static unsafe AFX_MSGMAP* LMAfrGetThisMessageMap() => ClassMap("LMAfr");

    internal static unsafe AFX_MSGMAP* TelreTixAppGetThisMessageMap() => ClassMap("CTelreTixApp");

    /// <summary>
    /// The main dialog's configuration command: gCSheet with the aux, CAN/IMS, ECG1, ECG2, DAC
    /// output, connection and LM pages, modal; the unit's port is opened for it when the link is
    /// not. The pages and the sheet go when it closes.
    /// </summary>
    internal static unsafe int TelreTixConfigure(CWnd* parent)
    {
        int opened = idComDev == -1 ? TestOpenSerialPort(gserport) : 0;
        gCSheet = PropertySheetConstructor(NewDialog<CPropertySheet>(), 0, parent, 0);
        nint[] pages =
        {
            (nint)AuxPageCreateObject(), (nint)CanImsSetPageConstructor(NewDialog<canImsSetPage>()),
            (nint)Ecg1SetPageConstructor(NewDialog<ECG1SetPage>()), (nint)Ecg2SetPageConstructor(NewDialog<ECG2SetPage>()),
            (nint)LMDacsetPageCreateObject(), (nint)ConnDiagCreateObject(), (nint)LMMainpageCreateObject(),
        };
        pages = [.. pages, .. UnitPages()];
        foreach (nint page in pages) AddPage(gCSheet, (CPropertyPage*)page);
        int result = PropertySheetDoModal(gCSheet);
        PropertySheetDestructor(gCSheet);
        foreach (nint page in pages) delete((void*)page);
        delete(gCSheet);
        gCSheet = null;
        if (opened != 0)
        {
            CloseHandle(idComDev);
            idComDev = -1;
        }
        return result;
    }

    internal static unsafe CLMDacsetPage* LMDacsetPageConstructor(CLMDacsetPage* self, int nIDCaption)
    {
        PropertyPageConstructor((CPropertyPage*)self, CLMDacsetPage.IDD, (uint)nIDCaption, 0);
        AfxVtbl* vt = ClassVtbl("CLMDacsetPage", self, (delegate*<CLMDacsetPage*, AFX_MSGMAP*>)&LMDacsetPageGetMessageMap, (delegate*<CLMDacsetPage*, CDataExchange*, void>)&LMDacsetPageDoDataExchange);
        vt->OnInitDialog = (delegate*<CLMDacsetPage*, int>)&LMDacsetPageOnInitDialog;
        vt->OnApply = (delegate*<CLMDacsetPage*, int>)&LMDacsetPageOnApply;
        *(int*)((byte*)self + 432) = 1;
        return self;
    }

    internal static unsafe AFX_MSGMAP* LMDacsetPageGetThisMessageMap() => ClassMap("CLMDacsetPage",
        RangeEntry(1001, 1003, (delegate*<CLMDacsetPage*, uint, void>)&LMDacsetPageOnLevel, 0x200),
        CommandEntry(1148, (delegate*<CLMDacsetPage*, void>)&LMDacsetPageOnOutput, 1),
        CommandEntry(1157, (delegate*<CLMDacsetPage*, void>)&LMDacsetPageOnAdvanced),
        CommandEntry(1000, (delegate*<CWnd*, void>)&DevicePageOnApplyNow),
        new AFX_MSGMAP_ENTRY { nMessage = WM_NOTIFY, nCode = unchecked((uint)-520), nLastID = uint.MaxValue, nSig = (nint)AfxSig.AfxSig_bwNMHDR, pfn = (delegate*<CLMDacsetPage*, uint, tagNMHDR*, int*, int>)&LMDacsetPageOnToolTipNotify });

    /// <summary>The unit's nine DAC records become the working values and the saved copy.</summary>
    internal static unsafe int LMDacsetPageOnInitDialog(CLMDacsetPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        UnitLoad((int)CLMDacsetPage.CMD, (byte*)self + 172, 126);
        memmove((byte*)self + 298, (byte*)self + 172, 126u);
        LMDacsetPageUpdateDisplay(self);
        LMDacsetPageUpdateModified(self);
        return 1;
    }

    /// <summary>The working records go to the unit and become the saved copy; 0 when the unit does not take them.</summary>
    internal static unsafe int LMDacsetPageOnApply(CLMDacsetPage* self)
    {
        if (UnitSave((int)CLMDacsetPage.CMD, (byte*)self + 172, 126) == 0) return 0;
        memmove((byte*)self + 298, (byte*)self + 172, 126u);
        LMDacsetPageUpdateModified(self);
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    /// <summary>Combo 1148 picks the output (record) that the page shows.</summary>
    internal static unsafe void LMDacsetPageOnOutput(CLMDacsetPage* self)
    {
        *(int*)((byte*)self + 168) = SendDlgItemMessage((CWnd*)self, 1148, 327u, 0u, 0) == 1 ? 1 : 0;
        LMDacsetPageUpdateDisplay(self);
        LMDacsetPageUpdateModified(self);
    }

    /// <summary>Leaving edit 1001 or 1003: its volts become the count at +6 or +8 of the record; a bad value is shown back as it was.</summary>
    internal static unsafe void LMDacsetPageOnLevel(CLMDacsetPage* self, uint id)
    {
        var text = (sbyte*)malloc(32u);
        GetDlgItemText((CWnd*)self, (int)id, text, 32);
        var record = (byte*)self + 172 + 14 * *(int*)((byte*)self + 168);
        if (LMDacsetPageSetLevelFromText(self, text, (ushort*)(record + (id == 1001 ? 6 : 8))) == 0) LMDacsetPageUpdateDisplay(self);
        free(text);
    }

    /// <summary>Button 1157: the advanced dialog on the selected output.</summary>
    internal static unsafe void LMDacsetPageOnAdvanced(CLMDacsetPage* self)
    {
        RunModalDialog((CDialog*)DacAdvancedConstructor(NewDialog<CDacAdvanced>(), self), (delegate*<CDacAdvanced*, void>)&DacAdvancedDestructor);
        LMDacsetPageUpdateDisplay(self);
    }

    /// <summary>The channel's mode: its descriptor's type code (+129).</summary>
    internal static unsafe int DeviceModeAvail(LogChain* usedchain, int channel) =>
        *(sbyte*)(*(int*)((byte*)usedchain + channel * 4 + 524) + 129);

    internal static unsafe void FreeIndescr(uint pinsrc, int numchans) => FreeIndescr((INDESCR*)pinsrc, numchans);

}
