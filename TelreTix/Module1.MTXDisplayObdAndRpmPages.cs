internal partial class Module1 {
    internal static unsafe int CMTXBRPMOnApply(CMTXBRPM* self) {
        CMTXBRPMSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(int*)((nint)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe AFX_MSGMAP* CMTXBRPMGetMessageMap(CMTXBRPM* self) {
        return CMTXBRPMGetThisMessageMap();
    }

    /// <summary>
    /// Handler pattern shared by all the CMTX pages: CWndGetDlgItem looks up child window 1375 on this page,
    /// that window goes to EnableWindow with 1, and the int at offset 168 is set to 1. CMTXBRPMOnApply clears the same
    /// flag, so it stays 1 until that routine runs again.
    /// </summary>
    internal static unsafe void CMTXBRPMOnCheck1401(CMTXBRPM* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    /// <summary>
    /// Identical body to CMTXBRPMOnCheck1401, kept as a separate handler with the same effect.
    /// </summary>
    internal static unsafe void CMTXBRPMOnCheck1402(CMTXBRPM* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    /// <summary>
    /// Every runtime-class accessor shown returns GetPropertyPageClass(), so all these page types hand back the same
    /// CRuntimeClass pointer.
    /// </summary>
    internal static unsafe CRuntimeClass* CMTXE_EGTGetBaseClass() {
        return GetPropertyPageClass();
    }

    /// <summary>
    /// The body is empty and pDX is never read, so nothing on this page is exchanged through it.
    /// </summary>
    internal static unsafe void CMTXE_EGTDoDataExchange(CMTXE_EGT* self, CDataExchange* pDX) {
        
    }

    /// <summary>
    /// Same order as CMTXBRPMOnApply: CMTXE_EGTSaveSettings runs first, then window 1375 goes to EnableWindow with 0 and the flag at 168
    /// is cleared. The page's result is whatever PropertyPageOnApply returns.
    /// </summary>
    internal static unsafe int CMTXE_EGTOnApply(CMTXE_EGT* self) {
        CMTXE_EGTSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(int*)((nint)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe AFX_MSGMAP* CMTXE_EGTGetMessageMap(CMTXE_EGT* self) {
        return CMTXE_EGTGetThisMessageMap();
    }

    /// <summary>
    /// This is the first of five CMTXE_EGT handlers, CMTXE_EGTOnCheck1401 to CMTXE_EGTOnCheck1405, with identical bodies. Any one of
    /// them sets the flag at 168 to 1 and passes window 1375 to EnableWindow with 1.
    /// </summary>
    internal static unsafe void CMTXE_EGTOnCheck1401(CMTXE_EGT* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXE_EGTOnCheck1402(CMTXE_EGT* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXE_EGTOnCheck1403(CMTXE_EGT* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXE_EGTOnCheck1404(CMTXE_EGT* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXE_EGTOnCheck1405(CMTXE_EGT* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXFTempGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXFTempDoDataExchange(CMTXFTemp* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* CMTXFTempGetMessageMap(CMTXFTemp* self) {
        return CMTXFTempGetThisMessageMap();
    }

    /// <summary>
    /// CMTXFTempSaveSettings runs before the flag at 168 is cleared and window 1375 goes to EnableWindow with 0, then PropertyPageOnApply's
    /// result is returned.
    /// </summary>
    internal static unsafe int CMTXFTempOnApply(CMTXFTemp* self) {
        CMTXFTempSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(int*)((nint)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    /// <summary>
    /// CMTXFTempOnCheck1401 is the only handler of this kind shown for CMTXFTemp.
    /// </summary>
    internal static unsafe void CMTXFTempOnCheck1401(CMTXFTemp* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXFVoltsGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXFVoltsDoDataExchange(CMTXFVolts* self, CDataExchange* pDX) {
        
    }

    /// <summary>
    /// Same three-step sequence, with CMTXFVoltsSaveSettings as the page-specific first call.
    /// </summary>
    internal static unsafe int CMTXFVoltsOnApply(CMTXFVolts* self) {
        CMTXFVoltsSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(int*)((nint)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe AFX_MSGMAP* CMTXFVoltsGetMessageMap(CMTXFVolts* self) {
        return CMTXFVoltsGetThisMessageMap();
    }

    /// <summary>
    /// CMTXFVoltsOnCheck1401 to CMTXFVoltsOnCheck1405 are five identical change handlers for CMTXFVolts.
    /// </summary>
    internal static unsafe void CMTXFVoltsOnCheck1401(CMTXFVolts* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXFVoltsOnCheck1402(CMTXFVolts* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXFVoltsOnCheck1403(CMTXFVolts* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXFVoltsOnCheck1404(CMTXFVolts* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXFVoltsOnCheck1405(CMTXFVolts* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe CObject* CMTXLDisplPageCreateObject() {
        var memory = (CMTXLDisplPage*)@new(172);

        var constructed = false;
        CMTXLDisplPage* result;
        try {
            if (memory != null) {
                result = CMTXLDisplPageConstructor(memory);
                constructed = true;
            } else {
                result = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        // The page comes back typed as CObject*; it is null when allocation returned null.
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* CMTXLDisplPageGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXLDisplPageDoDataExchange(CMTXLDisplPage* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* CMTXLDisplPageGetMessageMap(CMTXLDisplPage* self) {
        return CMTXLDisplPageGetThisMessageMap();
    }

    /// <summary>
    /// CMTXLDisplPageOnCheck1401 to CMTXLDisplPageOnCheck1406 are six handlers with identical bodies for the display page.
    /// </summary>
    internal static unsafe void CMTXLDisplPageOnCheck1401(CMTXLDisplPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXLDisplPageOnCheck1402(CMTXLDisplPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXLDisplPageOnCheck1403(CMTXLDisplPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXLDisplPageOnCheck1404(CMTXLDisplPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXLDisplPageOnCheck1405(CMTXLDisplPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXLDisplPageOnCheck1406(CMTXLDisplPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXODispPageGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXODispPageDoDataExchange(CMTXODispPage* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* CMTXODispPageGetMessageMap(CMTXODispPage* self) {
        return CMTXODispPageGetThisMessageMap();
    }

    /// <summary>
    /// CMTXODispPageOnCheck1401 to CMTXODispPageOnCheck1406 are the same six-handler set for CMTXODispPage.
    /// </summary>
    internal static unsafe void CMTXODispPageOnCheck1401(CMTXODispPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXODispPageOnCheck1402(CMTXODispPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXODispPageOnCheck1403(CMTXODispPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXODispPageOnCheck1404(CMTXODispPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXODispPageOnCheck1405(CMTXODispPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXODispPageOnCheck1406(CMTXODispPage* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXPPressureDispGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXPPressureDispDoDataExchange(CMTXPPressureDisp* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* CMTXPPressureDispGetMessageMap(CMTXPPressureDisp* self) {
        return CMTXPPressureDispGetThisMessageMap();
    }

    /// <summary>
    /// CMTXPPressureDispSaveSettings runs first, before the flag is cleared and window 1375 goes to EnableWindow with 0.
    /// </summary>
    internal static unsafe int CMTXPPressureDispOnApply(CMTXPPressureDisp* self) {
        CMTXPPressureDispSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(int*)((nint)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe void CMTXPPressureDispOnCheck1401(CMTXPPressureDisp* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXPTempDispGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXPTempDispDoDataExchange(CMTXPTempDisp* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* CMTXPTempDispGetMessageMap(CMTXPTempDisp* self) {
        return CMTXPTempDispGetThisMessageMap();
    }

    /// <summary>
    /// CMTXPTempDispOnCheck1401 to CMTXPTempDispOnCheck1405 are five identical change handlers for CMTXPTempDisp.
    /// </summary>
    internal static unsafe void CMTXPTempDispOnCheck1401(CMTXPTempDisp* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXPTempDispOnCheck1402(CMTXPTempDisp* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXPTempDispOnCheck1403(CMTXPTempDisp* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXPTempDispOnCheck1404(CMTXPTempDisp* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    internal static unsafe void CMTXPTempDispOnCheck1405(CMTXPTempDisp* self) {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((nint)self + 168) = 1;
    }

    /// <summary>
    /// auxdescr is released with the C runtime free, so it has to come from the malloc family. The
    /// null test skips the call when nothing is held.
    /// </summary>
    internal static unsafe void deloldauxdescr() {
        if (auxdescr != null) {
            free(auxdescr);
        }
    }

    /// <summary>
    /// Same factory scheme as CMTXLDisplPageCreateObject, here with 496 bytes and COT1DTCPageConstructor as the initializing call.
    /// </summary>
    internal static unsafe CObject* COT1DTCPageCreateObject() {
        var memory = (COT1DTCPage*)@new(496);

        var constructed = false;
        COT1DTCPage* result;
        try {
            if (memory != null) {
                result = COT1DTCPageConstructor(memory);
                constructed = true;
            } else {
                result = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* COT1DTCPageGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void COT1DTCPageDoDataExchange(COT1DTCPage* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* COT1DTCPageGetMessageMap(COT1DTCPage* self) {
        return COT1DTCPageGetThisMessageMap();
    }

    /// <summary>
    /// Timer ID 0 on the page's own window is stopped first, so it is no longer running when PropertyPageOnKillActive
    /// executes. PropertyPageOnKillActive's result is returned.
    /// </summary>
    internal static unsafe int COT1DTCPageOnKillActive(COT1DTCPage* self) {
        KillTimer(((CWnd*)self)->m_hWnd, 0);
        return PropertyPageOnKillActive((CPropertyPage*)self);
    }

    /// <summary>
    /// Same factory scheme with 464 bytes and COT1EcuPageConstructor.
    /// </summary>
    internal static unsafe CObject* COT1EcuPageCreateObject() {
        var memory = (COT1EcuPage*)@new(464);

        var constructed = false;
        COT1EcuPage* result;
        try {
            if (memory != null) {
                result = COT1EcuPageConstructor(memory);
                constructed = true;
            } else {
                result = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* COT1EcuPageGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void COT1EcuPageDoDataExchange(COT1EcuPage* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* COT1EcuPageGetMessageMap(COT1EcuPage* self) {
        return COT1EcuPageGetThisMessageMap();
    }

    /// <summary>
    /// Combo box 1377 is read with CB_GETCURSEL (0x147), and only the low byte of the index is kept
    /// at offset 425, so "no selection" (-1) is stored as 255. Unlike the CMTX pages, this handler
    /// only passes window 1375 to EnableWindow with 1; no int at offset 168 is written.
    /// </summary>
    internal static unsafe void COT1EcuPageOnSelchangeEcu(COT1EcuPage* self) {
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1377))->m_hWnd;
        *((byte*)self + 425) = (byte)SendMessageA(hWnd, CB_GETCURSEL, 0, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// Same factory scheme with 496 bytes and COT1InputsPageConstructor.
    /// </summary>
    internal static unsafe CObject* COT1InputsPageCreateObject() {
        var memory = (COT1InputsPage*)@new(496);

        var constructed = false;
        COT1InputsPage* result;
        try {
            if (memory != null) {
                result = COT1InputsPageConstructor(memory);
                constructed = true;
            } else {
                result = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* COT1InputsPageGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void COT1InputsPageDoDataExchange(COT1InputsPage* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* COT1InputsPageGetMessageMap(COT1InputsPage* self) {
        return COT1InputsPageGetThisMessageMap();
    }

    /// <summary>
    /// This tests one bit in an array of 32-bit words starting at offset 425, and returns 1 if the
    /// bit is set, else 0. Numbering starts at 1: pid 1 maps to bit 31 of the first word, pid 32 to
    /// bit 0, and pid 33 to bit 31 of the word at offset 429. Because &gt;&gt;&gt; is an unsigned
    /// shift, the 0x80000000 mask moves right with no sign fill. For example, pid 4 gives index 3,
    /// mask 0x10000000, word 0.
    /// </summary>
    internal static unsafe int COT1InputsPageIsPidSupported(COT1InputsPage* self, int pid) {
        // Converts to a zero-based index before it is split into a word number (pid / 32) and a
        // bit number (pid % 32).
        pid--;
        return (unchecked((int)0x80000000) >>> (pid % 32) & *(int*)((pid / 32) * 4 + (nint)self + 425)) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Two reads of combo box 1381. CB_GETCURSEL (0x147) gives the selected index, then
    /// CB_GETITEMDATA (0x150) fetches the value attached to that item. That item value, not the
    /// index, is cut to 16 bits and stored at offset 459. With no selection, index is -1 and is sent as
    /// 0xFFFFFFFF. Window 1375 then goes to EnableWindow with 1.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel0(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1381))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1381))->m_hWnd;
        *(short*)((nint)self + 459) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// Same as COT1InputsPageOnSelchangeChannel0, for combo box 1382 into the short at offset 461. Each box owns a 2-byte slot.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel1(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1382))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1382))->m_hWnd;
        *(short*)((nint)self + 461) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// Combo box 1383 maps to offset 463.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel2(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1383))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1383))->m_hWnd;
        *(short*)((nint)self + 463) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// The mapping for COT1InputsPageOnSelchangeChannel0 to COT1InputsPageOnSelchangeChannel15 is box 1381+k to offset 459+2k. Here k=3, so box 1384 lands at
    /// 465.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel3(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1384))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1384))->m_hWnd;
        *(short*)((nint)self + 465) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnSelchangeChannel4(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1385))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1385))->m_hWnd;
        *(short*)((nint)self + 467) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=5: box 1386 is stored at 469.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel5(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1386))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1386))->m_hWnd;
        *(short*)((nint)self + 469) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnSelchangeChannel6(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1387))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1387))->m_hWnd;
        *(short*)((nint)self + 471) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnSelchangeChannel7(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1388))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1388))->m_hWnd;
        *(short*)((nint)self + 473) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=8: box 1389 is stored at 475.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel8(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1389))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1389))->m_hWnd;
        *(short*)((nint)self + 475) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=9: box 1390 is stored at 477.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel9(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1390))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1390))->m_hWnd;
        *(short*)((nint)self + 477) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnSelchangeChannel10(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1391))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1391))->m_hWnd;
        *(short*)((nint)self + 479) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnSelchangeChannel11(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1392))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1392))->m_hWnd;
        *(short*)((nint)self + 481) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=12: box 1393 is stored at 483.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel12(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1393))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1393))->m_hWnd;
        *(short*)((nint)self + 483) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnSelchangeChannel13(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1394))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1394))->m_hWnd;
        *(short*)((nint)self + 485) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=14: box 1395 is stored at 487.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel14(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1395))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1395))->m_hWnd;
        *(short*)((nint)self + 487) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// The last slot, box 1396 at offset 489, ends at byte 490. The checkbox mask at offset 491
    /// follows directly after it.
    /// </summary>
    internal static unsafe void COT1InputsPageOnSelchangeChannel15(COT1InputsPage* self) {
        var index = SendMessageA((CWndGetDlgItem((CWnd*)self, 1396))->m_hWnd, CB_GETCURSEL, 0, 0);
        var hWnd = (CWndGetDlgItem((CWnd*)self, 1396))->m_hWnd;
        *(short*)((nint)self + 489) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)index, 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// Checkbox 1397 is mirrored into bit value 1 of the int at offset 491. BM_GETCHECK (0xF0)
    /// returning 1 (checked) sets the bit. Any other result, including the indeterminate state 2,
    /// clears it. Other bits are left as they are.
    /// </summary>
    internal static unsafe void COT1InputsPageOnCheck1397(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1397))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 1;
        } else {
            *(int*)((nint)self + 491) &= ~1;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// Box 1397+k controls bit 1&lt;&lt;k, so sixteen boxes fill the low 16 bits. Here k=1, giving
    /// 2; for example, box 1401 (k=4) gives 16.
    /// </summary>
    internal static unsafe void COT1InputsPageOnCheck1398(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1398))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 2;
        } else {
            *(int*)((nint)self + 491) &= ~2;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1399(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1399))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 4;
        } else {
            *(int*)((nint)self + 491) &= ~4;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1400(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1400))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 8;
        } else {
            *(int*)((nint)self + 491) &= ~8;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1401(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1401))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 16;
        } else {
            *(int*)((nint)self + 491) &= ~16;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1402(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1402))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 32;
        } else {
            *(int*)((nint)self + 491) &= ~32;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=6: box 1403 controls bit value 64.
    /// </summary>
    internal static unsafe void COT1InputsPageOnCheck1403(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1403))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 64;
        } else {
            *(int*)((nint)self + 491) &= ~64;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1404(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1404))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 128;
        } else {
            *(int*)((nint)self + 491) &= ~128;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1405(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1405))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 256;
        } else {
            *(int*)((nint)self + 491) &= ~256;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1406(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1406))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 512;
        } else {
            *(int*)((nint)self + 491) &= ~512;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1407(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1407))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 1024;
        } else {
            *(int*)((nint)self + 491) &= ~1024;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=11: box 1408 controls bit value 2048.
    /// </summary>
    internal static unsafe void COT1InputsPageOnCheck1408(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1408))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 2048;
        } else {
            *(int*)((nint)self + 491) &= ~2048;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1409(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1409))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 4096;
        } else {
            *(int*)((nint)self + 491) &= ~4096;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1410(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1410))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 8192;
        } else {
            *(int*)((nint)self + 491) &= ~8192;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    internal static unsafe void COT1InputsPageOnCheck1411(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1411))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 16384;
        } else {
            *(int*)((nint)self + 491) &= ~16384;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// k=15: box 1412 controls bit value 32768, the highest bit these handlers touch.
    /// </summary>
    internal static unsafe void COT1InputsPageOnCheck1412(COT1InputsPage* self) {
        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1412))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *(int*)((nint)self + 491) |= 32768;
        } else {
            *(int*)((nint)self + 491) &= ~32768;
        }

        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
    }

    /// <summary>
    /// Passes the dialog to DialogDestructor and does nothing else.
    /// </summary>
    internal static unsafe void ProgrammingIndicDestructor(CProgrammingIndic* self) {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void ProgrammingIndicDoDataExchange(CProgrammingIndic* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* ProgrammingIndicGetMessageMap(CProgrammingIndic* self) {
        return ProgrammingIndicGetThisMessageMap();
    }

    internal static unsafe CObject* RPMCONVCreateObject() {
        var memory = (CRPMCONV*)@new(192);

        var constructed = false;
        CRPMCONV* result;
        try {
            if (memory != null) {
                result = RPMCONVConstructor(memory, 1194);
                constructed = true;
            } else {
                result = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* RPMCONVGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void RPMCONVDoDataExchange(CRPMCONV* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* RPMCONVGetMessageMap(CRPMCONV* self) {
        return RPMCONVGetThisMessageMap();
    }

    /// <summary>
    /// Always returns 1; no argument or state is read.
    /// </summary>
    internal static int TestRPM() {
        return 1;
    }

    /// <summary>
    /// IsDlgButtonChecked reads control 1181, and the value is stored at offset 176. The mode at 188 is then kept
    /// in step with it: 1 becomes 0 when the value is 0, and 0 becomes 1 when it is nonzero. Any
    /// other mode value is left alone. The two checks cannot undo each other, because after the
    /// first sets 0, the second needs checkState != 0. Example: mode 1 with value 0 gives mode 0; mode 0
    /// with value 250 gives mode 1. RPMCONVRefresh runs afterwards with both fields updated.
    /// </summary>
    internal static unsafe void RPMCONVOnCheck1181(CRPMCONV* self) {
        var checkState = IsDlgButtonChecked((CWnd*)self, 1181);
        *(int*)((nint)self + 176) = (int)checkState;

        if (*(int*)((nint)self + 188) == 1 && checkState == 0) {
            *(int*)((nint)self + 188) = 0;
        }

        if (*(int*)((nint)self + 188) == 0 && checkState != 0) {
            *(int*)((nint)self + 188) = 1;
        }

        RPMCONVRefresh(self);
    }

    /// <summary>
    /// The selected index of combo box 1190, read through SendDlgItemMessage with CB_GETCURSEL, replaces the mode
    /// at 188 outright. It can therefore be any list index, or -1 when nothing is selected. RPMCONVRefresh
    /// then runs.
    /// </summary>
    internal static unsafe void RPMCONVOnSelchange1190(CRPMCONV* self) {
        *(int*)((nint)self + 188) = SendDlgItemMessage((CWnd*)self, 1190, 0x147, 0, 0);
        RPMCONVRefresh(self);
    }

    /// <summary>
    /// Same as RPMCONVOnSelchange1190 for combo box 1191. Both handlers write the field at 188, so whichever box
    /// changed last sets it.
    /// </summary>
    internal static unsafe void RPMCONVOnSelchange1191(CRPMCONV* self) {
        *(int*)((nint)self + 188) = SendDlgItemMessage((CWnd*)self, 1191, 0x147, 0, 0);
        RPMCONVRefresh(self);
    }

    /// <summary>
    /// Passes the dialog to DialogDestructor and does nothing else.
    /// </summary>
    internal static unsafe void RPMProgressDestructor(CRPMProgress* self) {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void RPMProgressDoDataExchange(CRPMProgress* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* RPMProgressGetMessageMap(CRPMProgress* self) {
        return RPMProgressGetThisMessageMap();
    }

    internal static unsafe void RPMSensingDestructor(CRPMSensing* self) {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void RPMSensingDoDataExchange(CRPMSensing* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* RPMSensingGetMessageMap(CRPMSensing* self) {
        return RPMSensingGetThisMessageMap();
    }

    /// <summary>
    /// Passes the int at offset 168 to RPMCONVSetModified.
    /// </summary>
    internal static unsafe void RPMSensingOnCheck1263(CRPMSensing* self) {
        RPMCONVSetModified(*(int*)((nint)self + 168));
    }

    /// <summary>
    /// The selected index of combo box 1264 is kept as a single byte at offset 162, so -1 (no
    /// selection) becomes 255. RPMCONVSetModified runs with the int at 168 before RPMSensingCopyToOwner.
    /// </summary>
    internal static unsafe void RPMSensingOnSelchange1264(CRPMSensing* self) {
        *((byte*)self + 162) = (byte)SendDlgItemMessage((CWnd*)self, 1264, 0x147, 0, 0);
        RPMCONVSetModified(*(int*)((nint)self + 168));
        RPMSensingCopyToOwner(self);
    }

    /// <summary>
    /// Same factory scheme with 392 bytes and SC1CommonBoostConstructor.
    /// </summary>
    internal static unsafe CObject* SC1CommonBoostCreateObject() {
        var memory = (SC1CommonBoost*)@new(392);

        var constructed = false;
        SC1CommonBoost* result;
        try {
            if (memory != null) {
                result = SC1CommonBoostConstructor(memory);
                constructed = true;
            } else {
                result = null;
                constructed = true;
            }
        } finally {
            if (!constructed) {
                ___CxxCallUnwindDelDtor(&DeleteInstance, memory);
            }
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* SC1CommonBoostGetBaseClass() {
        return GetPropertyPageClass();
    }

    internal static unsafe void SC1CommonBoostDoDataExchange(SC1CommonBoost* self, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* SC1CommonBoostGetMessageMap(SC1CommonBoost* self) {
        return SC1CommonBoostGetThisMessageMap();
    }

    /// <summary>
    /// Keeps control 1514 and the byte flag at offset 168 in step. State 0 always passes the window
    /// to EnableWindow with 0 and clears the flag. State 1 acts only when the flag is not already 1, so
    /// repeated edits skip the EnableWindow call. Any other value does nothing.
    /// </summary>
    internal static unsafe void SC1CommonBoostSetChanged(SC1CommonBoost* self, int changedState) {
        switch (changedState) {
            case 0:
                EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 0);
                *((byte*)self + 168) = 0;
                break;

            case 1 when 1 != *((byte*)self + 168):
                EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 1);
                *((byte*)self + 168) = 1;
                break;
        }
    }

    /// <summary>
    /// With the flag at 168 set, AfxMessageBox shows string resource 1249 with MB_YESNO (4), and
    /// only IDYES (6) leads to SC1CommonBoostSaveSettings. With the flag clear, no box appears. PropertyPageOnKillActive runs in every case,
    /// and its result is returned.
    /// </summary>
    internal static unsafe int SC1CommonBoostOnKillActive(SC1CommonBoost* self) {
        if (0 != *((byte*)self + 168) && AfxMessageBox(1249, 4, unchecked((uint)-1)) == 6) {
            SC1CommonBoostSaveSettings(self);
        }

        return PropertyPageOnKillActive((CPropertyPage*)self);
    }

    /// <summary>
    /// SC1CommonBoostSetChanged(self, 1) runs first, so the change is recorded before the checkbox is read. Checkbox 1401
    /// is then stored as a byte at offset 345 (323 + 22), which is 1 only when BM_GETCHECK returns
    /// 1. SC1CommonBoostUpdateControls runs last, with that byte already updated.
    /// </summary>
    internal static unsafe void SC1CommonBoostOnCheck1401(SC1CommonBoost* self) {
        SC1CommonBoostSetChanged(self, 1);

        if (SendMessageA((CWndGetDlgItem((CWnd*)self, 1401))->m_hWnd, BM_GETCHECK, 0, 0) == 1) {
            *((byte*)self + 323 + 22) = 1;
        } else {
            *((byte*)self + 323 + 22) = 0;
        }

        SC1CommonBoostUpdateControls(self);
    }

    /// <summary>
    /// A device-setting page's template, its unit command and its controls: check boxes (1401
    /// on), then combos. Each control is one byte of the page's record (a check's state, a
    /// combo's selection); each control's change handler comes in this order in the page's map.
    /// </summary>
    static readonly System.Collections.Generic.Dictionary<string, (uint Idd, int Cmd, int[] Checks, int[] Combos)> deviceKinds =
        new System.Collections.Generic.Dictionary<string, (uint, int, int[], int[])>
        {
            ["mtsDeviceSetPage"] = (360, 0, new int[0], new int[0]), ["MTSLinkSetPage"] = (361, 0, new int[0], new int[0]),
            ["CMTXAB"] = (362, 82, new[] { 1401 }, new int[0]), ["CMTXAE"] = (363, 83, new[] { 1401 }, new int[0]),
            ["CMTXAP"] = (364, 84, new[] { 1401 }, new int[0]), ["CMTXAT"] = (365, 85, new[] { 1401 }, new int[0]),
            ["CMTXBBoost"] = (366, 86, new[] { 1401 }, new int[0]),
            ["CMTXBDisp"] = (367, 87, new[] { 1401, 1402, 1403, 1404, 1405, 1406, 1407, 1408, 1410, 1426 }, new[] { 1425 }),
            ["CMTXBRPM"] = (368, 88, new[] { 1401, 1402 }, new int[0]), ["CMTXE_EGT"] = (369, 89, new[] { 1401, 1402, 1403, 1404, 1405 }, new int[0]),
            ["CMTXFTemp"] = (370, 90, new[] { 1401 }, new int[0]), ["CMTXFVolts"] = (371, 91, new[] { 1401, 1402, 1403, 1404, 1405 }, new int[0]),
            ["CMTXLDisplPage"] = (372, 92, new[] { 1401, 1402, 1403, 1404, 1405, 1406 }, new int[0]),
            ["CMTXODispPage"] = (373, 93, new[] { 1401, 1402, 1403, 1404, 1405, 1406 }, new int[0]),
            ["CMTXPPressureDisp"] = (374, 94, new[] { 1401 }, new int[0]), ["CMTXPTempDisp"] = (375, 95, new[] { 1401, 1402, 1403, 1404, 1405 }, new int[0]),
        };

    /// <summary>A device page's map: its controls' handlers in the kind's order, and Apply (1375).</summary>
    static unsafe AFX_MSGMAP* DeviceMap(string name, params nint[] handlers)
    {
        var kind = deviceKinds[name];
        var entries = new AFX_MSGMAP_ENTRY[handlers.Length + 1];
        for (int i = 0; i < handlers.Length; i++)
            entries[i] = i < kind.Checks.Length ? CommandEntry((uint)kind.Checks[i], (void*)handlers[i])
                : CommandEntry((uint)kind.Combos[i - kind.Checks.Length], (void*)handlers[i], 1);
        entries[handlers.Length] = CommandEntry(1375, (delegate*<CWnd*, void>)&DevicePageOnApplyNow);
        return ClassMap(name, entries);
    }

    /// <summary>A device page: its template, vtable and map, the unit's record shown as it opens; Apply saves it.</summary>
    static unsafe T* DevicePageConstructor<T>(T* self, string name, void* getMessageMap, void* doDataExchange, void* onApply) where T : unmanaged
    {
        PropertyPageConstructor((CPropertyPage*)self, deviceKinds[name].Idd, 0, 0);
        AfxVtbl* vt = ClassVtbl(name, self, getMessageMap, doDataExchange);
        vt->OnInitDialog = (delegate*<CWnd*, int>)&DevicePageOnInitDialog;
        vt->OnApply = onApply != null ? onApply : (delegate*<CWnd*, int>)&DevicePageOnApply;
        *(int*)((byte*)self + 168) = 0;
        return self;
    }

    internal static unsafe int DevicePageOnInitDialog(CWnd* page)
    {
        DialogOnInitDialog((CDialog*)page);
        DevicePageTransfer(page, 0);
        EnableWindow(CWndGetDlgItem(page, 1375), 0);
        return 1;
    }

    /// <summary>
    /// save 0: the unit's record into the page's controls (when the unit answers); save 1: the
    /// controls into the record, sent to the unit.
    /// </summary>
    internal static unsafe void DevicePageTransfer(CWnd* page, int save)
    {
        var kind = deviceKinds[AnsiString(Vtbl(page)->ClassName)];
        int checks = kind.Checks.Length, count = checks + kind.Combos.Length;
        if (count == 0) return;
        var record = (byte*)malloc((uint)count);
        if (save != 0 || UnitLoad(kind.Cmd, record, count) != 0)
            for (int i = 0; i < count; i++)
            {
                int id = i < checks ? kind.Checks[i] : kind.Combos[i - checks];
                if (save != 0) record[i] = (byte)(i < checks ? IsDlgButtonChecked(page, id) : (uint)SendDlgItemMessage(page, id, 327u, 0u, 0));
                else if (i < checks) CheckDlgButton(page, id, record[i]);
                else SendDlgItemMessage(page, id, 334u, record[i], 0);
            }
        if (save != 0) UnitSave(kind.Cmd, record, count);
        free(record);
    }

    /// <summary>Apply of a device page whose class has no saver of its own: the record to the unit, 1375 off, the page clean.</summary>
    internal static unsafe int DevicePageOnApply(CWnd* page)
    {
        DevicePageTransfer(page, 1);
        EnableWindow(CWndGetDlgItem(page, 1375), 0);
        *(int*)((byte*)page + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)page);
    }

    /// <summary>A page's Apply-now button (1375 on the device pages, 1000 on the LM DAC page, 1514 on the SC1 pages): the page's own Apply.</summary>
    internal static unsafe void DevicePageOnApplyNow(CWnd* page) => ((delegate*<CWnd*, int>)Vtbl(page)->OnApply)(page);

    internal static unsafe mtsDeviceSetPage* MtsDeviceSetPageConstructor(mtsDeviceSetPage* self) =>
        DevicePageConstructor(self, "mtsDeviceSetPage", (delegate*<mtsDeviceSetPage*, AFX_MSGMAP*>)&MtsDeviceSetPageGetMessageMap, (delegate*<mtsDeviceSetPage*, CDataExchange*, void>)&MtsDeviceSetPageDoDataExchange, null);

    /// <summary>The link page shows the unit's link (+172) in 1629; leaving it dirty asks 1249.</summary>
    internal static unsafe MTSLinkSetPage* MTSLinkSetPageConstructor(MTSLinkSetPage* self)
    {
        DevicePageConstructor(self, "MTSLinkSetPage", (delegate*<MTSLinkSetPage*, AFX_MSGMAP*>)&MTSLinkSetPageGetMessageMap, (delegate*<MTSLinkSetPage*, CDataExchange*, void>)&MTSLinkSetPageDoDataExchange, (delegate*<CPropertyPage*, int>)&PropertyPageOnApply);
        AfxVtbl* vt = Vtbl(self);
        vt->OnInitDialog = (delegate*<MTSLinkSetPage*, int>)&MTSLinkSetPageOnInitDialog;
        vt->OnKillActive = (delegate*<MTSLinkSetPage*, int>)&MTSLinkSetPageOnKillActive;
        return self;
    }

    internal static unsafe int MTSLinkSetPageOnInitDialog(MTSLinkSetPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        UnitLoad((int)MTSLinkSetPage.CMD, (byte*)self + 172, 1);
        SendDlgItemMessage((CWnd*)self, 1629, 334u, *((byte*)self + 172), 0);
        return 1;
    }

    internal static unsafe CMTXAB* CMTXABConstructor(CMTXAB* self) =>
        DevicePageConstructor(self, "CMTXAB", (delegate*<CMTXAB*, AFX_MSGMAP*>)&CMTXABGetMessageMap, (delegate*<CMTXAB*, CDataExchange*, void>)&CMTXABDoDataExchange, null);
    internal static unsafe CMTXAE* CMTXAEConstructor(CMTXAE* self) =>
        DevicePageConstructor(self, "CMTXAE", (delegate*<CMTXAE*, AFX_MSGMAP*>)&CMTXAEGetMessageMap, (delegate*<CMTXAE*, CDataExchange*, void>)&CMTXAEDoDataExchange, (delegate*<CMTXAE*, int>)&CMTXAEOnApply);
    internal static unsafe CMTXAP* CMTXAPConstructor(CMTXAP* self) =>
        DevicePageConstructor(self, "CMTXAP", (delegate*<CMTXAP*, AFX_MSGMAP*>)&CMTXAPGetMessageMap, (delegate*<CMTXAP*, CDataExchange*, void>)&CMTXAPDoDataExchange, (delegate*<CMTXAP*, int>)&CMTXAPOnApply);
    internal static unsafe CMTXAT* CMTXATConstructor(CMTXAT* self) =>
        DevicePageConstructor(self, "CMTXAT", (delegate*<CMTXAT*, AFX_MSGMAP*>)&CMTXATGetMessageMap, (delegate*<CMTXAT*, CDataExchange*, void>)&CMTXATDoDataExchange, (delegate*<CMTXAT*, int>)&CMTXATOnApply);
    internal static unsafe CMTXBBoost* CMTXBBoostConstructor(CMTXBBoost* self) =>
        DevicePageConstructor(self, "CMTXBBoost", (delegate*<CMTXBBoost*, AFX_MSGMAP*>)&CMTXBBoostGetMessageMap, (delegate*<CMTXBBoost*, CDataExchange*, void>)&CMTXBBoostDoDataExchange, null);

    /// <summary>The display page also sets the enable states that its combo 1425 calls for, and starts clean.</summary>
    internal static unsafe CMTXBDisp* CMTXBDispConstructor(CMTXBDisp* self)
    {
        DevicePageConstructor(self, "CMTXBDisp", (delegate*<CMTXBDisp*, AFX_MSGMAP*>)&CMTXBDispGetMessageMap, (delegate*<CMTXBDisp*, CDataExchange*, void>)&CMTXBDispDoDataExchange, (delegate*<CMTXBDisp*, int>)&CMTXBDispOnApply);
        Vtbl(self)->OnInitDialog = (delegate*<CMTXBDisp*, int>)&CMTXBDispOnInitDialog;
        return self;
    }

    internal static unsafe int CMTXBDispOnInitDialog(CMTXBDisp* self)
    {
        DevicePageOnInitDialog((CWnd*)self);
        CMTXBDispOnSelChange1425(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *((byte*)self + 168) = 0;
        return 1;
    }

    internal static unsafe CMTXBRPM* CMTXBRPMConstructor(CMTXBRPM* self) =>
        DevicePageConstructor(self, "CMTXBRPM", (delegate*<CMTXBRPM*, AFX_MSGMAP*>)&CMTXBRPMGetMessageMap, (delegate*<CMTXBRPM*, CDataExchange*, void>)&CMTXBRPMDoDataExchange, (delegate*<CMTXBRPM*, int>)&CMTXBRPMOnApply);
    internal static unsafe CMTXE_EGT* CMTXE_EGTConstructor(CMTXE_EGT* self) =>
        DevicePageConstructor(self, "CMTXE_EGT", (delegate*<CMTXE_EGT*, AFX_MSGMAP*>)&CMTXE_EGTGetMessageMap, (delegate*<CMTXE_EGT*, CDataExchange*, void>)&CMTXE_EGTDoDataExchange, (delegate*<CMTXE_EGT*, int>)&CMTXE_EGTOnApply);
    internal static unsafe CMTXFTemp* CMTXFTempConstructor(CMTXFTemp* self) =>
        DevicePageConstructor(self, "CMTXFTemp", (delegate*<CMTXFTemp*, AFX_MSGMAP*>)&CMTXFTempGetMessageMap, (delegate*<CMTXFTemp*, CDataExchange*, void>)&CMTXFTempDoDataExchange, (delegate*<CMTXFTemp*, int>)&CMTXFTempOnApply);
    internal static unsafe CMTXFVolts* CMTXFVoltsConstructor(CMTXFVolts* self) =>
        DevicePageConstructor(self, "CMTXFVolts", (delegate*<CMTXFVolts*, AFX_MSGMAP*>)&CMTXFVoltsGetMessageMap, (delegate*<CMTXFVolts*, CDataExchange*, void>)&CMTXFVoltsDoDataExchange, (delegate*<CMTXFVolts*, int>)&CMTXFVoltsOnApply);
    internal static unsafe CMTXLDisplPage* CMTXLDisplPageConstructor(CMTXLDisplPage* self) =>
        DevicePageConstructor(self, "CMTXLDisplPage", (delegate*<CMTXLDisplPage*, AFX_MSGMAP*>)&CMTXLDisplPageGetMessageMap, (delegate*<CMTXLDisplPage*, CDataExchange*, void>)&CMTXLDisplPageDoDataExchange, null);
    internal static unsafe CMTXODispPage* CMTXODispPageConstructor(CMTXODispPage* self) =>
        DevicePageConstructor(self, "CMTXODispPage", (delegate*<CMTXODispPage*, AFX_MSGMAP*>)&CMTXODispPageGetMessageMap, (delegate*<CMTXODispPage*, CDataExchange*, void>)&CMTXODispPageDoDataExchange, null);
    internal static unsafe CMTXPPressureDisp* CMTXPPressureDispConstructor(CMTXPPressureDisp* self) =>
        DevicePageConstructor(self, "CMTXPPressureDisp", (delegate*<CMTXPPressureDisp*, AFX_MSGMAP*>)&CMTXPPressureDispGetMessageMap, (delegate*<CMTXPPressureDisp*, CDataExchange*, void>)&CMTXPPressureDispDoDataExchange, (delegate*<CMTXPPressureDisp*, int>)&CMTXPPressureDispOnApply);
    internal static unsafe CMTXPTempDisp* CMTXPTempDispConstructor(CMTXPTempDisp* self) =>
        DevicePageConstructor(self, "CMTXPTempDisp", (delegate*<CMTXPTempDisp*, AFX_MSGMAP*>)&CMTXPTempDispGetMessageMap, (delegate*<CMTXPTempDisp*, CDataExchange*, void>)&CMTXPTempDispDoDataExchange, null);

    internal static unsafe AFX_MSGMAP* CMTXBRPMGetThisMessageMap() => DeviceMap("CMTXBRPM", (nint)(delegate*<CMTXBRPM*, void>)&CMTXBRPMOnCheck1401, (nint)(delegate*<CMTXBRPM*, void>)&CMTXBRPMOnCheck1402);
    internal static unsafe void CMTXBRPMSaveSettings(CMTXBRPM* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe AFX_MSGMAP* CMTXE_EGTGetThisMessageMap() => DeviceMap("CMTXE_EGT", (nint)(delegate*<CMTXE_EGT*, void>)&CMTXE_EGTOnCheck1401, (nint)(delegate*<CMTXE_EGT*, void>)&CMTXE_EGTOnCheck1402,
        (nint)(delegate*<CMTXE_EGT*, void>)&CMTXE_EGTOnCheck1403, (nint)(delegate*<CMTXE_EGT*, void>)&CMTXE_EGTOnCheck1404, (nint)(delegate*<CMTXE_EGT*, void>)&CMTXE_EGTOnCheck1405);
    internal static unsafe void CMTXE_EGTSaveSettings(CMTXE_EGT* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe AFX_MSGMAP* CMTXFTempGetThisMessageMap() => DeviceMap("CMTXFTemp", (nint)(delegate*<CMTXFTemp*, void>)&CMTXFTempOnCheck1401);
    internal static unsafe void CMTXFTempSaveSettings(CMTXFTemp* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe AFX_MSGMAP* CMTXFVoltsGetThisMessageMap() => DeviceMap("CMTXFVolts", (nint)(delegate*<CMTXFVolts*, void>)&CMTXFVoltsOnCheck1401, (nint)(delegate*<CMTXFVolts*, void>)&CMTXFVoltsOnCheck1402,
        (nint)(delegate*<CMTXFVolts*, void>)&CMTXFVoltsOnCheck1403, (nint)(delegate*<CMTXFVolts*, void>)&CMTXFVoltsOnCheck1404, (nint)(delegate*<CMTXFVolts*, void>)&CMTXFVoltsOnCheck1405);
    internal static unsafe void CMTXFVoltsSaveSettings(CMTXFVolts* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe AFX_MSGMAP* CMTXLDisplPageGetThisMessageMap() => DeviceMap("CMTXLDisplPage", (nint)(delegate*<CMTXLDisplPage*, void>)&CMTXLDisplPageOnCheck1401, (nint)(delegate*<CMTXLDisplPage*, void>)&CMTXLDisplPageOnCheck1402,
        (nint)(delegate*<CMTXLDisplPage*, void>)&CMTXLDisplPageOnCheck1403, (nint)(delegate*<CMTXLDisplPage*, void>)&CMTXLDisplPageOnCheck1404, (nint)(delegate*<CMTXLDisplPage*, void>)&CMTXLDisplPageOnCheck1405, (nint)(delegate*<CMTXLDisplPage*, void>)&CMTXLDisplPageOnCheck1406);
    internal static unsafe AFX_MSGMAP* CMTXODispPageGetThisMessageMap() => DeviceMap("CMTXODispPage", (nint)(delegate*<CMTXODispPage*, void>)&CMTXODispPageOnCheck1401, (nint)(delegate*<CMTXODispPage*, void>)&CMTXODispPageOnCheck1402,
        (nint)(delegate*<CMTXODispPage*, void>)&CMTXODispPageOnCheck1403, (nint)(delegate*<CMTXODispPage*, void>)&CMTXODispPageOnCheck1404, (nint)(delegate*<CMTXODispPage*, void>)&CMTXODispPageOnCheck1405, (nint)(delegate*<CMTXODispPage*, void>)&CMTXODispPageOnCheck1406);
    internal static unsafe AFX_MSGMAP* CMTXPPressureDispGetThisMessageMap() => DeviceMap("CMTXPPressureDisp", (nint)(delegate*<CMTXPPressureDisp*, void>)&CMTXPPressureDispOnCheck1401);
    internal static unsafe void CMTXPPressureDispSaveSettings(CMTXPPressureDisp* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe AFX_MSGMAP* CMTXPTempDispGetThisMessageMap() => DeviceMap("CMTXPTempDisp", (nint)(delegate*<CMTXPTempDisp*, void>)&CMTXPTempDispOnCheck1401, (nint)(delegate*<CMTXPTempDisp*, void>)&CMTXPTempDispOnCheck1402,
        (nint)(delegate*<CMTXPTempDisp*, void>)&CMTXPTempDispOnCheck1403, (nint)(delegate*<CMTXPTempDisp*, void>)&CMTXPTempDispOnCheck1404, (nint)(delegate*<CMTXPTempDisp*, void>)&CMTXPTempDispOnCheck1405);

    /// <summary>The old-style aux descriptions (from malloc), released by deloldauxdescr.</summary>
    internal static unsafe void* auxdescr;

    internal static unsafe COT1DTCPage* COT1DTCPageConstructor(COT1DTCPage* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, COT1DTCPage.IDD, 0, 0);
        ClassVtbl("COT1DTCPage", self, (delegate*<COT1DTCPage*, AFX_MSGMAP*>)&COT1DTCPageGetMessageMap, (delegate*<COT1DTCPage*, CDataExchange*, void>)&COT1DTCPageDoDataExchange)->OnKillActive =
            (delegate*<COT1DTCPage*, int>)&COT1DTCPageOnKillActive;
        return self;
    }

    internal static unsafe AFX_MSGMAP* COT1DTCPageGetThisMessageMap() => ClassMap("COT1DTCPage");

    internal static unsafe COT1EcuPage* COT1EcuPageConstructor(COT1EcuPage* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, COT1EcuPage.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("COT1EcuPage", self, (delegate*<COT1EcuPage*, AFX_MSGMAP*>)&COT1EcuPageGetMessageMap, (delegate*<COT1EcuPage*, CDataExchange*, void>)&COT1EcuPageDoDataExchange);
        vt->OnInitDialog = (delegate*<COT1EcuPage*, int>)&COT1EcuPageOnInitDialog;
        vt->OnApply = (delegate*<COT1EcuPage*, int>)&COT1EcuPageOnApply;
        return self;
    }

    internal static unsafe AFX_MSGMAP* COT1EcuPageGetThisMessageMap() => ClassMap("COT1EcuPage",
        CommandEntry(1377, (delegate*<COT1EcuPage*, void>)&COT1EcuPageOnSelchangeEcu, 1), CommandEntry(1375, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

    /// <summary>The page shows the unit's ECU (+425) in 1377.</summary>
    internal static unsafe int COT1EcuPageOnInitDialog(COT1EcuPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        UnitLoad((int)COT1EcuPage.CMD, (byte*)self + 425, 1);
        SendDlgItemMessage((CWnd*)self, 1377, 334u, *((byte*)self + 425), 0);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        return 1;
    }

    internal static unsafe int COT1EcuPageOnApply(COT1EcuPage* self)
    {
        UnitSave((int)COT1EcuPage.CMD, (byte*)self + 425, 1);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe COT1InputsPage* COT1InputsPageConstructor(COT1InputsPage* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, COT1InputsPage.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("COT1InputsPage", self, (delegate*<COT1InputsPage*, AFX_MSGMAP*>)&COT1InputsPageGetMessageMap, (delegate*<COT1InputsPage*, CDataExchange*, void>)&COT1InputsPageDoDataExchange);
        vt->OnInitDialog = (delegate*<COT1InputsPage*, int>)&COT1InputsPageOnInitDialog;
        vt->OnApply = (delegate*<COT1InputsPage*, int>)&COT1InputsPageOnApply;
        return self;
    }

    internal static unsafe AFX_MSGMAP* COT1InputsPageGetThisMessageMap() => ClassMap("COT1InputsPage",
        CommandEntry(1381, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel0, 1), CommandEntry(1382, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel1, 1),
        CommandEntry(1383, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel2, 1), CommandEntry(1384, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel3, 1),
        CommandEntry(1385, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel4, 1), CommandEntry(1386, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel5, 1),
        CommandEntry(1387, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel6, 1), CommandEntry(1388, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel7, 1),
        CommandEntry(1389, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel8, 1), CommandEntry(1390, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel9, 1),
        CommandEntry(1391, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel10, 1), CommandEntry(1392, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel11, 1),
        CommandEntry(1393, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel12, 1), CommandEntry(1394, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel13, 1),
        CommandEntry(1395, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel14, 1), CommandEntry(1396, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnSelchangeChannel15, 1),
        CommandEntry(1397, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1397), CommandEntry(1398, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1398),
        CommandEntry(1399, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1399), CommandEntry(1400, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1400),
        CommandEntry(1401, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1401), CommandEntry(1402, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1402),
        CommandEntry(1403, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1403), CommandEntry(1404, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1404),
        CommandEntry(1405, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1405), CommandEntry(1406, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1406),
        CommandEntry(1407, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1407), CommandEntry(1408, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1408),
        CommandEntry(1409, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1409), CommandEntry(1410, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1410),
        CommandEntry(1411, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1411), CommandEntry(1412, (delegate*<COT1InputsPage*, void>)&COT1InputsPageOnCheck1412),
        CommandEntry(1375, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

    /// <summary>The unit's record (+425): the PIDs it supports offered in the channels' combos, the options in the checks.</summary>
    internal static unsafe int COT1InputsPageOnInitDialog(COT1InputsPage* self)
    {
        DialogOnInitDialog((CDialog*)self);
        UnitLoad((int)COT1InputsPage.CMD, (byte*)self + 425, COT1InputsPage.LENGTH);
        ObdChannelsShow((CWnd*)self, (delegate*<COT1InputsPage*, int, int>)&COT1InputsPageIsPidSupported, (short*)((byte*)self + 459), *(int*)((byte*)self + 491));
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        return 1;
    }

    internal static unsafe int COT1InputsPageOnApply(COT1InputsPage* self)
    {
        UnitSave((int)COT1InputsPage.CMD, (byte*)self + 425, COT1InputsPage.LENGTH);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    /// <summary>
    /// Combos 1381 to 1396 offer "none" (0) and each PID that the page's supported test passes,
    /// as "PID n" with the PID as item data, each showing its channel's PID; checks 1397 to 1412
    /// show the bits of the options mask.
    /// </summary>
    static unsafe void ObdChannelsShow(CWnd* page, void* supported, short* pids, int mask)
    {
        for (int k = 0; k < 16; k++)
        {
            for (int pid = 0; pid <= 256; pid++)
            {
                if (pid != 0 && ((delegate*<CWnd*, int, int>)supported)(page, pid) == 0) continue;
                sbyte* text = ArenaString(pid == 0 ? "none" : "PID " + pid);
                int item = SendDlgItemMessage(page, 1381 + k, 323u, 0u, (int)text);
                free(text);
                SendDlgItemMessage(page, 1381 + k, 337u, (uint)item, pid);
                if (pid == (ushort)pids[k]) SendDlgItemMessage(page, 1381 + k, 334u, (uint)item, 0);
            }
            CheckDlgButton(page, 1397 + k, (uint)(mask >> k & 1));
        }
    }

    /// <summary>The programming indicator, shown from the RPM page (1197).</summary>
    internal static unsafe CProgrammingIndic* ProgrammingIndicConstructor(CProgrammingIndic* self)
    {
        DialogConstructor((CDialog*)self, CProgrammingIndic.IDD, null);
        ClassVtbl("CProgrammingIndic", self, (delegate*<CProgrammingIndic*, AFX_MSGMAP*>)&ProgrammingIndicGetMessageMap, (delegate*<CProgrammingIndic*, CDataExchange*, void>)&ProgrammingIndicDoDataExchange);
        return self;
    }

    internal static unsafe AFX_MSGMAP* ProgrammingIndicGetThisMessageMap() => ClassMap("CProgrammingIndic");

    /// <summary>The RPM page (nIDCaption its caption): the unit's record from +176 shows as it opens, Apply programs it.</summary>
    internal static unsafe CRPMCONV* RPMCONVConstructor(CRPMCONV* self, int nIDCaption)
    {
        PropertyPageConstructor((CPropertyPage*)self, CRPMCONV.IDD, (uint)nIDCaption, 0);
        AfxVtbl* vt = ClassVtbl("CRPMCONV", self, (delegate*<CRPMCONV*, AFX_MSGMAP*>)&RPMCONVGetMessageMap, (delegate*<CRPMCONV*, CDataExchange*, void>)&RPMCONVDoDataExchange);
        vt->OnInitDialog = (delegate*<CRPMCONV*, int>)&RPMCONVOnInitDialog;
        vt->OnApply = (delegate*<CRPMCONV*, int>)&RPMCONVOnApply;
        return self;
    }

    internal static unsafe AFX_MSGMAP* RPMCONVGetThisMessageMap() => ClassMap("CRPMCONV",
        CommandEntry(1181, (delegate*<CRPMCONV*, void>)&RPMCONVOnCheck1181), CommandEntry(1190, (delegate*<CRPMCONV*, void>)&RPMCONVOnSelchange1190, 1),
        CommandEntry(1191, (delegate*<CRPMCONV*, void>)&RPMCONVOnSelchange1191, 1), RangeEntry(1195, 1197, (delegate*<CRPMCONV*, uint, void>)&RPMCONVOnOpen));

    internal static unsafe int RPMCONVOnInitDialog(CRPMCONV* self)
    {
        DialogOnInitDialog((CDialog*)self);
        UnitLoad((int)CRPMCONV.CMD, (byte*)self + 176, CRPMCONV.LENGTH);
        CheckDlgButton((CWnd*)self, 1181, (uint)*(int*)((byte*)self + 176));
        SendDlgItemMessage((CWnd*)self, 1190, 334u, (uint)*(int*)((byte*)self + 188), 0);
        SendDlgItemMessage((CWnd*)self, 1191, 334u, (uint)*(int*)((byte*)self + 188), 0);
        return 1;
    }

    /// <summary>The record goes to the unit when the RPM test passes.</summary>
    internal static unsafe int RPMCONVOnApply(CRPMCONV* self)
    {
        if (TestRPM() == 0) return 0;
        UnitSave((int)CRPMCONV.CMD, (byte*)self + 176, CRPMCONV.LENGTH);
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    /// <summary>Buttons 1195 to 1197 open the sensing dialog (owned by this page), the RPM progress and the programming indicator.</summary>
    internal static unsafe void RPMCONVOnOpen(CRPMCONV* self, uint id)
    {
        CDialog* dialog;
        void* destructor;
        switch (id)
        {
            case 1195: dialog = (CDialog*)RPMSensingConstructor(NewDialog<CRPMSensing>(), (int)self); destructor = (delegate*<CRPMSensing*, void>)&RPMSensingDestructor; break;
            case 1196: dialog = (CDialog*)RPMProgressConstructor(NewDialog<CRPMProgress>()); destructor = (delegate*<CRPMProgress*, void>)&RPMProgressDestructor; break;
            default: dialog = (CDialog*)ProgrammingIndicConstructor(NewDialog<CProgrammingIndic>()); destructor = (delegate*<CProgrammingIndic*, void>)&ProgrammingIndicDestructor; break;
        }
        RunModalDialog(dialog, destructor);
    }

    /// <summary>Check 1181 and combos 1190 and 1191 show the mode (+188); the page is modified.</summary>
    internal static unsafe void RPMCONVRefresh(CRPMCONV* self)
    {
        CheckDlgButton((CWnd*)self, 1181, *(int*)((byte*)self + 176) != 0 ? 1u : 0u);
        SendDlgItemMessage((CWnd*)self, 1190, 334u, (uint)*(int*)((byte*)self + 188), 0);
        SendDlgItemMessage((CWnd*)self, 1191, 334u, (uint)*(int*)((byte*)self + 188), 0);
        RPMCONVSetModified((int)self);
    }

    internal static unsafe CRPMProgress* RPMProgressConstructor(CRPMProgress* self)
    {
        DialogConstructor((CDialog*)self, CRPMProgress.IDD, null);
        ClassVtbl("CRPMProgress", self, (delegate*<CRPMProgress*, AFX_MSGMAP*>)&RPMProgressGetMessageMap, (delegate*<CRPMProgress*, CDataExchange*, void>)&RPMProgressDoDataExchange);
        return self;
    }

    internal static unsafe AFX_MSGMAP* RPMProgressGetThisMessageMap() => ClassMap("CRPMProgress");

    internal static unsafe CRPMSensing* RPMSensingConstructor(CRPMSensing* self, int owner)
    {
        DialogConstructor((CDialog*)self, CRPMSensing.IDD, null);
        ClassVtbl("CRPMSensing", self, (delegate*<CRPMSensing*, AFX_MSGMAP*>)&RPMSensingGetMessageMap, (delegate*<CRPMSensing*, CDataExchange*, void>)&RPMSensingDoDataExchange)->OnInitDialog =
            (delegate*<CRPMSensing*, int>)&RPMSensingOnInitDialog;
        *(int*)((byte*)self + 168) = owner;
        *((byte*)self + 162) = *((byte*)owner + 180);
        return self;
    }

    internal static unsafe AFX_MSGMAP* RPMSensingGetThisMessageMap() => ClassMap("CRPMSensing",
        CommandEntry(1263, (delegate*<CRPMSensing*, void>)&RPMSensingOnCheck1263), CommandEntry(1264, (delegate*<CRPMSensing*, void>)&RPMSensingOnSelchange1264, 1));

    internal static unsafe int RPMSensingOnInitDialog(CRPMSensing* self)
    {
        DialogOnInitDialog((CDialog*)self);
        SendDlgItemMessage((CWnd*)self, 1264, 334u, *((byte*)self + 162), 0);
        return 1;
    }

    /// <summary>The sensing (+162) becomes the owning RPM page's (+180).</summary>
    internal static unsafe void RPMSensingCopyToOwner(CRPMSensing* self)
    {
        *((byte*)*(int*)((byte*)self + 168) + 180) = *((byte*)self + 162);
    }

    /// <summary>The owning page (a pointer kept as int) is modified: the sheet's Apply is enabled.</summary>
    internal static unsafe void RPMCONVSetModified(int owner) => SetModified((CPropertyPage*)owner, 1);

    internal static unsafe SC1CommonBoost* SC1CommonBoostConstructor(SC1CommonBoost* self)
    {
        PropertyPageConstructor((CPropertyPage*)self, SC1CommonBoost.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("SC1CommonBoost", self, (delegate*<SC1CommonBoost*, AFX_MSGMAP*>)&SC1CommonBoostGetMessageMap, (delegate*<SC1CommonBoost*, CDataExchange*, void>)&SC1CommonBoostDoDataExchange);
        vt->OnInitDialog = (delegate*<SC1CommonBoost*, int>)&SC1CommonBoostOnInitDialog;
        vt->OnKillActive = (delegate*<SC1CommonBoost*, int>)&SC1CommonBoostOnKillActive;
        *((byte*)self + 168) = 0;
        return self;
    }

    internal static unsafe AFX_MSGMAP* SC1CommonBoostGetThisMessageMap() => ClassMap("SC1CommonBoost",
        CommandEntry(1401, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnCheck1401), CommandEntry(1402, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnCheck1402),
        CommandEntry(1408, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnSelchangeBoostType, 1), CommandEntry(1491, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnSelchange1491, 1),
        CommandEntry(1492, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1492, 0x300), CommandEntry(1493, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1493, 0x300),
        CommandEntry(1494, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1494, 0x300), CommandEntry(1495, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1495, 0x300),
        CommandEntry(1496, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1496, 0x300), CommandEntry(1497, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1497, 0x300),
        CommandEntry(1498, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1498, 0x300), CommandEntry(1499, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1499, 0x300),
        CommandEntry(1500, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1500, 0x300), CommandEntry(1501, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostOnEnChange1501, 0x300),
        CommandEntry(1514, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostSaveSettings), CommandEntry(1437, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostTables));

    /// <summary>The unit's record (+169) in the controls; the page starts clean.</summary>
    internal static unsafe int SC1CommonBoostOnInitDialog(SC1CommonBoost* self)
    {
        DialogOnInitDialog((CDialog*)self);
        UnitLoad((int)SC1CommonBoost.CMD, (byte*)self + 169, SC1CommonBoost.LENGTH);
        for (int k = 0; k < 10; k++) DlgItemSetText((CWnd*)self, 1492 + k, (*(ushort*)((byte*)self + 325 + 2 * k)).ToString());
        SC1CommonBoostUpdateControls(self);
        SC1CommonBoostSetChanged(self, 0);
        return 1;
    }

    /// <summary>
    /// Checks 1401 (+345) and 1402 (+224 inverted) and combos 1408 (+323) and 1491 (+324) show
    /// the fields; 1001 and 1437 are enabled while boost is on (1402) and 1401 is set.
    /// </summary>
    internal static unsafe void SC1CommonBoostUpdateControls(SC1CommonBoost* self)
    {
        CheckDlgButton((CWnd*)self, 1401, *((byte*)self + 345) != 0 ? 1u : 0u);
        CheckDlgButton((CWnd*)self, 1402, *((byte*)self + 224) == 0 ? 1u : 0u);
        SendDlgItemMessage((CWnd*)self, 1408, 334u, *((byte*)self + 323), 0);
        SendDlgItemMessage((CWnd*)self, 1491, 334u, *((byte*)self + 324), 0);
        int enable = *((byte*)self + 224) == 0 && *((byte*)self + 345) != 0 ? 1 : 0;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1001), enable);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1437), enable);
    }

    /// <summary>
    /// Button 1437: the table editor of the boost type that combo 1408 chose (+323, SC1CommonBoostOnSelchangeBoostType), on the
    /// unit's tables of that type (TABLES_CMD + type) in a block that the editor edits and programs.
    /// </summary>
    internal static unsafe void SC1CommonBoostTables(SC1CommonBoost* self)
    {
        var type = (boost_type_e)(*((byte*)self + 323));
        int size = type == boost_type_e.BOOST_BY_PID ? sizeof(boost_pid_rpm_s) : sizeof(boost_gears_rpm_s);
        void* block = calloc(1u, (uint)size);
        UnitLoad(SC1CommonBoost.TABLES_CMD + (int)type, block, size);
        System.Windows.Forms.Form form = type switch
        {
            boost_type_e.BOOST_TYPE_SC1 => new TelreTix.SC1DutyRpm((boost_gears_rpm_s*)block),
            boost_type_e.BOOSTTYPE_DUTY => new TelreTix.SC1DutyTps((boost_gears_tps_s*)block),
            boost_type_e.C_SC1_BOOST_BY_GEARS_RPM => new TelreTix.SC1GearsRpm((boost_gears_rpm_s*)block),
            boost_type_e.BOOST_GEARS_TPS => new TelreTix.SC1GearsTps((boost_gears_tps_s*)block),
            _ => new TelreTix.SC1pidGearsRpm((boost_pid_rpm_s*)block),
        };
        RunForm(form);
        free(block);
    }

    /// <summary>The values of edits 1492 to 1501 (+325) and the record to the unit; the page is clean.</summary>
    internal static unsafe void SC1CommonBoostSaveSettings(SC1CommonBoost* self)
    {
        for (int k = 0; k < 10; k++) *(ushort*)((byte*)self + 325 + 2 * k) = (ushort)DlgItemNumber((CWnd*)self, 1492 + k);
        UnitSave((int)SC1CommonBoost.CMD, (byte*)self + 169, SC1CommonBoost.LENGTH);
        SC1CommonBoostSetChanged(self, 0);
    }

    /// <summary>The number an edit control shows (0 when none).</summary>
    static unsafe int DlgItemNumber(CWnd* page, int id)
    {
        var text = (sbyte*)malloc(16u);
        GetDlgItemText(page, id, text, 16);
        int value = (int)textToFloat(text);
        free(text);
        return value;
    }

    /// <summary>A control's text set from a managed string.</summary>
    static unsafe void DlgItemSetText(CWnd* page, int id, string value)
    {
        sbyte* text = ArenaString(value);
        SetDlgItemText(page, id, text);
        free(text);
    }
}
