internal partial class Module1 {
    internal static unsafe int czn(CMTXBRPM* e) {
        czo(e);
        eit(eis((CWnd*)e, 1375), 0);
        *(int*)((nint)e + 168) = 0;
        return eiu((CPropertyPage*)e);
    }

    internal static unsafe AFX_MSGMAP* czr(CMTXBRPM* e) {
        return czs();
    }

    /// <summary>
    /// Handler pattern shared by all the CMTX pages: eis looks up child window 1375 on this page,
    /// that window goes to eit with 1, and the int at offset 168 is set to 1. czn clears the same
    /// flag, so it stays 1 until that routine runs again.
    /// </summary>
    internal static unsafe void czv(CMTXBRPM* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    /// <summary>
    /// Identical body to czv, kept as a separate handler with the same effect.
    /// </summary>
    internal static unsafe void czw(CMTXBRPM* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    /// <summary>
    /// Every runtime-class accessor shown returns eja(), so all these page types hand back the same
    /// CRuntimeClass pointer.
    /// </summary>
    internal static unsafe CRuntimeClass* czx() {
        return eja();
    }

    /// <summary>
    /// The body is empty and pDX is never read, so nothing on this page is exchanged through it.
    /// </summary>
    internal static unsafe void dac(CMTXE_EGT* e, CDataExchange* pDX) {
        
    }

    /// <summary>
    /// Same order as czn: dae runs first, then window 1375 goes to eit with 0 and the flag at 168
    /// is cleared. The page's result is whatever eiu returns.
    /// </summary>
    internal static unsafe int dad(CMTXE_EGT* e) {
        dae(e);
        eit(eis((CWnd*)e, 1375), 0);
        *(int*)((nint)e + 168) = 0;
        return eiu((CPropertyPage*)e);
    }

    internal static unsafe AFX_MSGMAP* dah(CMTXE_EGT* e) {
        return dai();
    }

    /// <summary>
    /// This is the first of five CMTXE_EGT handlers, das to daw, with identical bodies. Any one of
    /// them sets the flag at 168 to 1 and passes window 1375 to eit with 1.
    /// </summary>
    internal static unsafe void das(CMTXE_EGT* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dat(CMTXE_EGT* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dau(CMTXE_EGT* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dav(CMTXE_EGT* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void daw(CMTXE_EGT* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe CRuntimeClass* dax() {
        return eja();
    }

    internal static unsafe void dbc(CMTXFTemp* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dbd(CMTXFTemp* e) {
        return dbe();
    }

    /// <summary>
    /// dbh runs before the flag at 168 is cleared and window 1375 goes to eit with 0, then eiu's
    /// result is returned.
    /// </summary>
    internal static unsafe int dbf(CMTXFTemp* e) {
        dbh(e);
        eit(eis((CWnd*)e, 1375), 0);
        *(int*)((nint)e + 168) = 0;
        return eiu((CPropertyPage*)e);
    }

    /// <summary>
    /// dbo is the only handler of this kind shown for CMTXFTemp.
    /// </summary>
    internal static unsafe void dbo(CMTXFTemp* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe CRuntimeClass* dbp() {
        return eja();
    }

    internal static unsafe void dbu(CMTXFVolts* e, CDataExchange* pDX) {
        
    }

    /// <summary>
    /// Same three-step sequence, with dbw as the page-specific first call.
    /// </summary>
    internal static unsafe int dbv(CMTXFVolts* e) {
        dbw(e);
        eit(eis((CWnd*)e, 1375), 0);
        *(int*)((nint)e + 168) = 0;
        return eiu((CPropertyPage*)e);
    }

    internal static unsafe AFX_MSGMAP* dbz(CMTXFVolts* e) {
        return dca();
    }

    /// <summary>
    /// dce to dci are five identical change handlers for CMTXFVolts.
    /// </summary>
    internal static unsafe void dce(CMTXFVolts* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dcf(CMTXFVolts* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dcg(CMTXFVolts* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dch(CMTXFVolts* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dci(CMTXFVolts* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe CObject* dcj() {
        var e = (CMTXLDisplPage*)@new(172);

        var i = false;
        CMTXLDisplPage* r;
        try {
            if (e != null) {
                r = dcm(e);
                i = true;
            } else {
                r = null;
                i = true;
            }
        } finally {
            if (!i) {
                ___CxxCallUnwindDelDtor(&cey, e);
            }
        }

        // The page comes back typed as CObject*; it is null when allocation returned null.
        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* dck() {
        return eja();
    }

    internal static unsafe void dcp(CMTXLDisplPage* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dcq(CMTXLDisplPage* e) {
        return dcr();
    }

    /// <summary>
    /// dcz to dde are six handlers with identical bodies for the display page.
    /// </summary>
    internal static unsafe void dcz(CMTXLDisplPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dda(CMTXLDisplPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void ddb(CMTXLDisplPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void ddc(CMTXLDisplPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void ddd(CMTXLDisplPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dde(CMTXLDisplPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe CRuntimeClass* ddh() {
        return eja();
    }

    internal static unsafe void ddq(CMTXODispPage* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* ddr(CMTXODispPage* e) {
        return dds();
    }

    /// <summary>
    /// ddz to dee are the same six-handler set for CMTXODispPage.
    /// </summary>
    internal static unsafe void ddz(CMTXODispPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dea(CMTXODispPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void deb(CMTXODispPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dec(CMTXODispPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void ded(CMTXODispPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dee(CMTXODispPage* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe CRuntimeClass* def() {
        return eja();
    }

    internal static unsafe void dek(CMTXPPressureDisp* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* del(CMTXPPressureDisp* e) {
        return dem();
    }

    /// <summary>
    /// dep runs first, before the flag is cleared and window 1375 goes to eit with 0.
    /// </summary>
    internal static unsafe int den(CMTXPPressureDisp* e) {
        dep(e);
        eit(eis((CWnd*)e, 1375), 0);
        *(int*)((nint)e + 168) = 0;
        return eiu((CPropertyPage*)e);
    }

    internal static unsafe void dew(CMTXPPressureDisp* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe CRuntimeClass* dex() {
        return eja();
    }

    internal static unsafe void dfc(CMTXPTempDisp* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dfh(CMTXPTempDisp* e) {
        return dfi();
    }

    /// <summary>
    /// dfq to dfu are five identical change handlers for CMTXPTempDisp.
    /// </summary>
    internal static unsafe void dfq(CMTXPTempDisp* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dfr(CMTXPTempDisp* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dfs(CMTXPTempDisp* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dft(CMTXPTempDisp* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
    }

    internal static unsafe void dfu(CMTXPTempDisp* e) {
        eit(eis((CWnd*)e, 1375), 1);
        *(int*)((nint)e + 168) = 1;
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
    /// Same factory scheme as dcj, here with 496 bytes and dfy as the initializing call.
    /// </summary>
    internal static unsafe CObject* dfv() {
        var e = (COT1DTCPage*)@new(496);

        var i = false;
        COT1DTCPage* r;
        try {
            if (e != null) {
                r = dfy(e);
                i = true;
            } else {
                r = null;
                i = true;
            }
        } finally {
            if (!i) {
                ___CxxCallUnwindDelDtor(&cey, e);
            }
        }

        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* dfw() {
        return eja();
    }

    internal static unsafe void dgb(COT1DTCPage* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dgc(COT1DTCPage* e) {
        return dgd();
    }

    /// <summary>
    /// Timer ID 0 on the page's own window is stopped first, so it is no longer running when eiv
    /// executes. eiv's result is returned.
    /// </summary>
    internal static unsafe int dge(COT1DTCPage* e) {
        KillTimer(((CWnd*)e)->m_hWnd, 0);
        return eiv((CPropertyPage*)e);
    }

    /// <summary>
    /// Same factory scheme with 464 bytes and dgm.
    /// </summary>
    internal static unsafe CObject* dgj() {
        var e = (COT1EcuPage*)@new(464);

        var i = false;
        COT1EcuPage* r;
        try {
            if (e != null) {
                r = dgm(e);
                i = true;
            } else {
                r = null;
                i = true;
            }
        } finally {
            if (!i) {
                ___CxxCallUnwindDelDtor(&cey, e);
            }
        }

        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* dgk() {
        return eja();
    }

    internal static unsafe void dgp(COT1EcuPage* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dgq(COT1EcuPage* e) {
        return dgr();
    }

    /// <summary>
    /// Combo box 1377 is read with CB_GETCURSEL (0x147), and only the low byte of the index is kept
    /// at offset 425, so "no selection" (-1) is stored as 255. Unlike the CMTX pages, this handler
    /// only passes window 1375 to eit with 1; no int at offset 168 is written.
    /// </summary>
    internal static unsafe void dgw(COT1EcuPage* e) {
        var h = (eis((CWnd*)e, 1377))->m_hWnd;
        *((byte*)e + 425) = (byte)SendMessageA(h, 0x147, 0, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// Same factory scheme with 496 bytes and dhc.
    /// </summary>
    internal static unsafe CObject* dgz() {
        var e = (COT1InputsPage*)@new(496);

        var i = false;
        COT1InputsPage* r;
        try {
            if (e != null) {
                r = dhc(e);
                i = true;
            } else {
                r = null;
                i = true;
            }
        } finally {
            if (!i) {
                ___CxxCallUnwindDelDtor(&cey, e);
            }
        }

        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* dha() {
        return eja();
    }

    internal static unsafe void dhf(COT1InputsPage* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dhg(COT1InputsPage* e) {
        return dhh();
    }

    /// <summary>
    /// This tests one bit in an array of 32-bit words starting at offset 425, and returns 1 if the
    /// bit is set, else 0. Numbering starts at 1: pid 1 maps to bit 31 of the first word, pid 32 to
    /// bit 0, and pid 33 to bit 31 of the word at offset 429. Because &gt;&gt;&gt; is an unsigned
    /// shift, the 0x80000000 mask moves right with no sign fill. For example, pid 4 gives index 3,
    /// mask 0x10000000, word 0.
    /// </summary>
    internal static unsafe int dhm(COT1InputsPage* e, int pid) {
        // Converts to a zero-based index before it is split into a word number (pid / 32) and a
        // bit number (pid % 32).
        pid--;
        return (unchecked((int)0x80000000) >>> (pid % 32) & *(int*)((pid / 32) * 4 + (nint)e + 425)) != 0 ? 1 : 0;
    }

    /// <summary>
    /// Two reads of combo box 1381. CB_GETCURSEL (0x147) gives the selected index n, then
    /// CB_GETITEMDATA (0x150) fetches the value attached to that item. That item value, not the
    /// index, is cut to 16 bits and stored at offset 459. With no selection, n is -1 and is sent as
    /// 0xFFFFFFFF. Window 1375 then goes to eit with 1.
    /// </summary>
    internal static unsafe void dhn(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1381))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1381))->m_hWnd;
        *(short*)((nint)e + 459) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// Same as dhn, for combo box 1382 into the short at offset 461. Each box owns a 2-byte slot.
    /// </summary>
    internal static unsafe void dho(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1382))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1382))->m_hWnd;
        *(short*)((nint)e + 461) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// Combo box 1383 maps to offset 463.
    /// </summary>
    internal static unsafe void dhp(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1383))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1383))->m_hWnd;
        *(short*)((nint)e + 463) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// The mapping for dhn to dic is box 1381+k to offset 459+2k. Here k=3, so box 1384 lands at
    /// 465.
    /// </summary>
    internal static unsafe void dhq(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1384))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1384))->m_hWnd;
        *(short*)((nint)e + 465) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dhr(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1385))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1385))->m_hWnd;
        *(short*)((nint)e + 467) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=5: box 1386 is stored at 469.
    /// </summary>
    internal static unsafe void dhs(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1386))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1386))->m_hWnd;
        *(short*)((nint)e + 469) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dht(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1387))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1387))->m_hWnd;
        *(short*)((nint)e + 471) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dhu(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1388))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1388))->m_hWnd;
        *(short*)((nint)e + 473) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=8: box 1389 is stored at 475.
    /// </summary>
    internal static unsafe void dhv(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1389))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1389))->m_hWnd;
        *(short*)((nint)e + 475) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=9: box 1390 is stored at 477.
    /// </summary>
    internal static unsafe void dhw(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1390))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1390))->m_hWnd;
        *(short*)((nint)e + 477) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dhx(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1391))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1391))->m_hWnd;
        *(short*)((nint)e + 479) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dhy(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1392))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1392))->m_hWnd;
        *(short*)((nint)e + 481) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=12: box 1393 is stored at 483.
    /// </summary>
    internal static unsafe void dhz(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1393))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1393))->m_hWnd;
        *(short*)((nint)e + 483) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dia(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1394))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1394))->m_hWnd;
        *(short*)((nint)e + 485) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=14: box 1395 is stored at 487.
    /// </summary>
    internal static unsafe void dib(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1395))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1395))->m_hWnd;
        *(short*)((nint)e + 487) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// The last slot, box 1396 at offset 489, ends at byte 490. The checkbox mask at offset 491
    /// follows directly after it.
    /// </summary>
    internal static unsafe void dic(COT1InputsPage* e) {
        var n = SendMessageA((eis((CWnd*)e, 1396))->m_hWnd, 0x147, 0, 0);
        var h = (eis((CWnd*)e, 1396))->m_hWnd;
        *(short*)((nint)e + 489) = (short)SendMessageA(h, 0x150, (uint)n, 0);
        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// Checkbox 1397 is mirrored into bit value 1 of the int at offset 491. BM_GETCHECK (0xF0)
    /// returning 1 (checked) sets the bit. Any other result, including the indeterminate state 2,
    /// clears it. Other bits are left as they are.
    /// </summary>
    internal static unsafe void did(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1397))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 1;
        } else {
            *(int*)((nint)e + 491) &= ~1;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// Box 1397+k controls bit 1&lt;&lt;k, so sixteen boxes fill the low 16 bits. Here k=1, giving
    /// 2; for example, box 1401 (k=4) gives 16.
    /// </summary>
    internal static unsafe void die(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1398))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 2;
        } else {
            *(int*)((nint)e + 491) &= ~2;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dif(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1399))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 4;
        } else {
            *(int*)((nint)e + 491) &= ~4;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dig(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1400))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 8;
        } else {
            *(int*)((nint)e + 491) &= ~8;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dih(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1401))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 16;
        } else {
            *(int*)((nint)e + 491) &= ~16;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dii(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1402))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 32;
        } else {
            *(int*)((nint)e + 491) &= ~32;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=6: box 1403 controls bit value 64.
    /// </summary>
    internal static unsafe void dij(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1403))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 64;
        } else {
            *(int*)((nint)e + 491) &= ~64;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dik(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1404))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 128;
        } else {
            *(int*)((nint)e + 491) &= ~128;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dil(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1405))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 256;
        } else {
            *(int*)((nint)e + 491) &= ~256;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dim(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1406))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 512;
        } else {
            *(int*)((nint)e + 491) &= ~512;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void din(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1407))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 1024;
        } else {
            *(int*)((nint)e + 491) &= ~1024;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=11: box 1408 controls bit value 2048.
    /// </summary>
    internal static unsafe void dio(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1408))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 2048;
        } else {
            *(int*)((nint)e + 491) &= ~2048;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dip(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1409))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 4096;
        } else {
            *(int*)((nint)e + 491) &= ~4096;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void diq(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1410))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 8192;
        } else {
            *(int*)((nint)e + 491) &= ~8192;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    internal static unsafe void dis(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1411))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 16384;
        } else {
            *(int*)((nint)e + 491) &= ~16384;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// k=15: box 1412 controls bit value 32768, the highest bit these handlers touch.
    /// </summary>
    internal static unsafe void dit(COT1InputsPage* e) {
        if (SendMessageA((eis((CWnd*)e, 1412))->m_hWnd, 0xF0, 0, 0) == 1) {
            *(int*)((nint)e + 491) |= 32768;
        } else {
            *(int*)((nint)e + 491) &= ~32768;
        }

        eit(eis((CWnd*)e, 1375), 1);
    }

    /// <summary>
    /// Passes the dialog to eio and does nothing else.
    /// </summary>
    internal static unsafe void diw(CProgrammingIndic* e) {
        eio((CDialog*)e);
    }

    internal static unsafe void dix(CProgrammingIndic* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* diy(CProgrammingIndic* e) {
        return diz();
    }

    internal static unsafe CObject* dja() {
        var e = (CRPMCONV*)@new(192);

        var i = false;
        CRPMCONV* r;
        try {
            if (e != null) {
                r = djd(e, 1194);
                i = true;
            } else {
                r = null;
                i = true;
            }
        } finally {
            if (!i) {
                ___CxxCallUnwindDelDtor(&cey, e);
            }
        }

        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* djb() {
        return eja();
    }

    internal static unsafe void djg(CRPMCONV* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* djh(CRPMCONV* e) {
        return dji();
    }

    /// <summary>
    /// Always returns 1; no argument or state is read.
    /// </summary>
    internal static int TestRPM() {
        return 1;
    }

    /// <summary>
    /// eiq reads control 1181, and the value is stored at offset 176. The mode at 188 is then kept
    /// in step with it: 1 becomes 0 when the value is 0, and 0 becomes 1 when it is nonzero. Any
    /// other mode value is left alone. The two checks cannot undo each other, because after the
    /// first sets 0, the second needs n != 0. Example: mode 1 with value 0 gives mode 0; mode 0
    /// with value 250 gives mode 1. djj runs afterwards with both fields updated.
    /// </summary>
    internal static unsafe void djt(CRPMCONV* e) {
        var n = eiq((CWnd*)e, 1181);
        *(int*)((nint)e + 176) = (int)n;

        if (*(int*)((nint)e + 188) == 1 && n == 0) {
            *(int*)((nint)e + 188) = 0;
        }

        if (*(int*)((nint)e + 188) == 0 && n != 0) {
            *(int*)((nint)e + 188) = 1;
        }

        djj(e);
    }

    /// <summary>
    /// The selected index of combo box 1190, read through eiw with CB_GETCURSEL, replaces the mode
    /// at 188 outright. It can therefore be any list index, or -1 when nothing is selected. djj
    /// then runs.
    /// </summary>
    internal static unsafe void dju(CRPMCONV* e) {
        *(int*)((nint)e + 188) = eiw((CWnd*)e, 1190, 0x147, 0, 0);
        djj(e);
    }

    /// <summary>
    /// Same as dju for combo box 1191. Both handlers write the field at 188, so whichever box
    /// changed last sets it.
    /// </summary>
    internal static unsafe void djv(CRPMCONV* e) {
        *(int*)((nint)e + 188) = eiw((CWnd*)e, 1191, 0x147, 0, 0);
        djj(e);
    }

    /// <summary>
    /// Passes the dialog to eio and does nothing else.
    /// </summary>
    internal static unsafe void dka(CRPMProgress* e) {
        eio((CDialog*)e);
    }

    internal static unsafe void dkb(CRPMProgress* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dkc(CRPMProgress* e) {
        return dkd();
    }

    internal static unsafe void dkg(CRPMSensing* e) {
        eio((CDialog*)e);
    }

    internal static unsafe void dkh(CRPMSensing* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dki(CRPMSensing* e) {
        return dkj();
    }

    /// <summary>
    /// Passes the int at offset 168 to cen.
    /// </summary>
    internal static unsafe void dkk(CRPMSensing* e) {
        cen(*(int*)((nint)e + 168));
    }

    /// <summary>
    /// The selected index of combo box 1264 is kept as a single byte at offset 162, so -1 (no
    /// selection) becomes 255. cen runs with the int at 168 before dkl.
    /// </summary>
    internal static unsafe void dkp(CRPMSensing* e) {
        *((byte*)e + 162) = (byte)eiw((CWnd*)e, 1264, 0x147, 0, 0);
        cen(*(int*)((nint)e + 168));
        dkl(e);
    }

    /// <summary>
    /// Same factory scheme with 392 bytes and dku.
    /// </summary>
    internal static unsafe CObject* dkr() {
        var e = (SC1CommonBoost*)@new(392);

        var i = false;
        SC1CommonBoost* r;
        try {
            if (e != null) {
                r = dku(e);
                i = true;
            } else {
                r = null;
                i = true;
            }
        } finally {
            if (!i) {
                ___CxxCallUnwindDelDtor(&cey, e);
            }
        }

        return (CObject*)r;
    }

    internal static unsafe CRuntimeClass* dks() {
        return eja();
    }

    internal static unsafe void dkx(SC1CommonBoost* e, CDataExchange* pDX) {
        
    }

    internal static unsafe AFX_MSGMAP* dky(SC1CommonBoost* e) {
        return dkz();
    }

    /// <summary>
    /// Keeps control 1514 and the byte flag at offset 168 in step. State 0 always passes the window
    /// to eit with 0 and clears the flag. State 1 acts only when the flag is not already 1, so
    /// repeated edits skip the eit call. Any other value does nothing.
    /// </summary>
    internal static unsafe void dla(SC1CommonBoost* e, int changedState) {
        switch (changedState) {
            case 0:
                eit(eis((CWnd*)e, 1514), 0);
                *((byte*)e + 168) = 0;
                break;

            case 1 when 1 != *((byte*)e + 168):
                eit(eis((CWnd*)e, 1514), 1);
                *((byte*)e + 168) = 1;
                break;
        }
    }

    /// <summary>
    /// With the flag at 168 set, AfxMessageBox shows string resource 1249 with MB_YESNO (4), and
    /// only IDYES (6) leads to dml. With the flag clear, no box appears. eiv runs in every case,
    /// and its result is returned.
    /// </summary>
    internal static unsafe int dle(SC1CommonBoost* e) {
        if (0 != *((byte*)e + 168) && AfxMessageBox(1249, 4, unchecked((uint)-1)) == 6) {
            dml(e);
        }

        return eiv((CPropertyPage*)e);
    }

    /// <summary>
    /// dla(e, 1) runs first, so the change is recorded before the checkbox is read. Checkbox 1401
    /// is then stored as a byte at offset 345 (323 + 22), which is 1 only when BM_GETCHECK returns
    /// 1. dlb runs last, with that byte already updated.
    /// </summary>
    internal static unsafe void dlg(SC1CommonBoost* e) {
        dla(e, 1);

        if (SendMessageA((eis((CWnd*)e, 1401))->m_hWnd, 0xF0, 0, 0) == 1) {
            *((byte*)e + 323 + 22) = 1;
        } else {
            *((byte*)e + 323 + 22) = 0;
        }

        dlb(e);
    }
}
