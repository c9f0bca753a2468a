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
        eiz((CPropertyPage*)self, deviceKinds[name].Idd, 0, 0);
        AfxVtbl* vt = ClassVtbl(name, self, getMessageMap, doDataExchange);
        vt->OnInitDialog = (delegate*<CWnd*, int>)&DevicePageOnInitDialog;
        vt->OnApply = onApply != null ? onApply : (delegate*<CWnd*, int>)&DevicePageOnApply;
        *(int*)((byte*)self + 168) = 0;
        return self;
    }

    internal static unsafe int DevicePageOnInitDialog(CWnd* page)
    {
        eim((CDialog*)page);
        DevicePageTransfer(page, 0);
        eit(eis(page, 1375), 0);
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
                if (save != 0) record[i] = (byte)(i < checks ? eiq(page, id) : (uint)eiw(page, id, 327u, 0u, 0));
                else if (i < checks) eig(page, id, record[i]);
                else eiw(page, id, 334u, record[i], 0);
            }
        if (save != 0) UnitSave(kind.Cmd, record, count);
        free(record);
    }

    /// <summary>Apply of a device page whose class has no saver of its own: the record to the unit, 1375 off, the page clean.</summary>
    internal static unsafe int DevicePageOnApply(CWnd* page)
    {
        DevicePageTransfer(page, 1);
        eit(eis(page, 1375), 0);
        *(int*)((byte*)page + 168) = 0;
        return eiu((CPropertyPage*)page);
    }

    /// <summary>A page's Apply-now button (1375 on the device pages, 1000 on the LM DAC page, 1514 on the SC1 pages): the page's own Apply.</summary>
    internal static unsafe void DevicePageOnApplyNow(CWnd* page) => ((delegate*<CWnd*, int>)Vtbl(page)->OnApply)(page);

    internal static unsafe mtsDeviceSetPage* MtsDeviceSetPageConstructor(mtsDeviceSetPage* e) =>
        DevicePageConstructor(e, "mtsDeviceSetPage", (delegate*<mtsDeviceSetPage*, AFX_MSGMAP*>)&cud, (delegate*<mtsDeviceSetPage*, CDataExchange*, void>)&cuc, null);

    /// <summary>The link page shows the unit's link (+172) in 1629; leaving it dirty asks 1249.</summary>
    internal static unsafe MTSLinkSetPage* MTSLinkSetPageConstructor(MTSLinkSetPage* e)
    {
        DevicePageConstructor(e, "MTSLinkSetPage", (delegate*<MTSLinkSetPage*, AFX_MSGMAP*>)&cul, (delegate*<MTSLinkSetPage*, CDataExchange*, void>)&cuk, (delegate*<CPropertyPage*, int>)&eiu);
        AfxVtbl* vt = Vtbl(e);
        vt->OnInitDialog = (delegate*<MTSLinkSetPage*, int>)&MTSLinkSetPageOnInitDialog;
        vt->OnKillActive = (delegate*<MTSLinkSetPage*, int>)&cun;
        return e;
    }

    internal static unsafe int MTSLinkSetPageOnInitDialog(MTSLinkSetPage* e)
    {
        eim((CDialog*)e);
        UnitLoad((int)MTSLinkSetPage.CMD, (byte*)e + 172, 1);
        eiw((CWnd*)e, 1629, 334u, *((byte*)e + 172), 0);
        return 1;
    }

    internal static unsafe CMTXAB* CMTXABConstructor(CMTXAB* e) =>
        DevicePageConstructor(e, "CMTXAB", (delegate*<CMTXAB*, AFX_MSGMAP*>)&cva, (delegate*<CMTXAB*, CDataExchange*, void>)&cuz, null);
    internal static unsafe CMTXAE* CMTXAEConstructor(CMTXAE* e) =>
        DevicePageConstructor(e, "CMTXAE", (delegate*<CMTXAE*, AFX_MSGMAP*>)&cvt, (delegate*<CMTXAE*, CDataExchange*, void>)&cvs, (delegate*<CMTXAE*, int>)&cwa);
    internal static unsafe CMTXAP* CMTXAPConstructor(CMTXAP* e) =>
        DevicePageConstructor(e, "CMTXAP", (delegate*<CMTXAP*, AFX_MSGMAP*>)&cwj, (delegate*<CMTXAP*, CDataExchange*, void>)&cwi, (delegate*<CMTXAP*, int>)&cws);
    internal static unsafe CMTXAT* CMTXATConstructor(CMTXAT* e) =>
        DevicePageConstructor(e, "CMTXAT", (delegate*<CMTXAT*, AFX_MSGMAP*>)&cwz, (delegate*<CMTXAT*, CDataExchange*, void>)&cwy, (delegate*<CMTXAT*, int>)&cxf);
    internal static unsafe CMTXBBoost* CMTXBBoostConstructor(CMTXBBoost* e) =>
        DevicePageConstructor(e, "CMTXBBoost", (delegate*<CMTXBBoost*, AFX_MSGMAP*>)&cxv, (delegate*<CMTXBBoost*, CDataExchange*, void>)&cxo, null);

    /// <summary>The display page also sets the enable states that its combo 1425 calls for, and starts clean.</summary>
    internal static unsafe CMTXBDisp* CMTXBDispConstructor(CMTXBDisp* e)
    {
        DevicePageConstructor(e, "CMTXBDisp", (delegate*<CMTXBDisp*, AFX_MSGMAP*>)&cys, (delegate*<CMTXBDisp*, CDataExchange*, void>)&cyj, (delegate*<CMTXBDisp*, int>)&cyk);
        Vtbl(e)->OnInitDialog = (delegate*<CMTXBDisp*, int>)&CMTXBDispOnInitDialog;
        return e;
    }

    internal static unsafe int CMTXBDispOnInitDialog(CMTXBDisp* e)
    {
        DevicePageOnInitDialog((CWnd*)e);
        cze(e);
        eit(eis((CWnd*)e, 1375), 0);
        *((byte*)e + 168) = 0;
        return 1;
    }

    internal static unsafe CMTXBRPM* CMTXBRPMConstructor(CMTXBRPM* e) =>
        DevicePageConstructor(e, "CMTXBRPM", (delegate*<CMTXBRPM*, AFX_MSGMAP*>)&czr, (delegate*<CMTXBRPM*, CDataExchange*, void>)&czm, (delegate*<CMTXBRPM*, int>)&czn);
    internal static unsafe CMTXE_EGT* CMTXE_EGTConstructor(CMTXE_EGT* e) =>
        DevicePageConstructor(e, "CMTXE_EGT", (delegate*<CMTXE_EGT*, AFX_MSGMAP*>)&dah, (delegate*<CMTXE_EGT*, CDataExchange*, void>)&dac, (delegate*<CMTXE_EGT*, int>)&dad);
    internal static unsafe CMTXFTemp* CMTXFTempConstructor(CMTXFTemp* e) =>
        DevicePageConstructor(e, "CMTXFTemp", (delegate*<CMTXFTemp*, AFX_MSGMAP*>)&dbd, (delegate*<CMTXFTemp*, CDataExchange*, void>)&dbc, (delegate*<CMTXFTemp*, int>)&dbf);
    internal static unsafe CMTXFVolts* CMTXFVoltsConstructor(CMTXFVolts* e) =>
        DevicePageConstructor(e, "CMTXFVolts", (delegate*<CMTXFVolts*, AFX_MSGMAP*>)&dbz, (delegate*<CMTXFVolts*, CDataExchange*, void>)&dbu, (delegate*<CMTXFVolts*, int>)&dbv);
    internal static unsafe CMTXLDisplPage* dcm(CMTXLDisplPage* e) =>
        DevicePageConstructor(e, "CMTXLDisplPage", (delegate*<CMTXLDisplPage*, AFX_MSGMAP*>)&dcq, (delegate*<CMTXLDisplPage*, CDataExchange*, void>)&dcp, null);
    internal static unsafe CMTXODispPage* CMTXODispPageConstructor(CMTXODispPage* e) =>
        DevicePageConstructor(e, "CMTXODispPage", (delegate*<CMTXODispPage*, AFX_MSGMAP*>)&ddr, (delegate*<CMTXODispPage*, CDataExchange*, void>)&ddq, null);
    internal static unsafe CMTXPPressureDisp* CMTXPPressureDispConstructor(CMTXPPressureDisp* e) =>
        DevicePageConstructor(e, "CMTXPPressureDisp", (delegate*<CMTXPPressureDisp*, AFX_MSGMAP*>)&del, (delegate*<CMTXPPressureDisp*, CDataExchange*, void>)&dek, (delegate*<CMTXPPressureDisp*, int>)&den);
    internal static unsafe CMTXPTempDisp* CMTXPTempDispConstructor(CMTXPTempDisp* e) =>
        DevicePageConstructor(e, "CMTXPTempDisp", (delegate*<CMTXPTempDisp*, AFX_MSGMAP*>)&dfh, (delegate*<CMTXPTempDisp*, CDataExchange*, void>)&dfc, null);

    internal static unsafe AFX_MSGMAP* czs() => DeviceMap("CMTXBRPM", (nint)(delegate*<CMTXBRPM*, void>)&czv, (nint)(delegate*<CMTXBRPM*, void>)&czw);
    internal static unsafe void czo(CMTXBRPM* e) => DevicePageTransfer((CWnd*)e, 1);
    internal static unsafe AFX_MSGMAP* dai() => DeviceMap("CMTXE_EGT", (nint)(delegate*<CMTXE_EGT*, void>)&das, (nint)(delegate*<CMTXE_EGT*, void>)&dat,
        (nint)(delegate*<CMTXE_EGT*, void>)&dau, (nint)(delegate*<CMTXE_EGT*, void>)&dav, (nint)(delegate*<CMTXE_EGT*, void>)&daw);
    internal static unsafe void dae(CMTXE_EGT* e) => DevicePageTransfer((CWnd*)e, 1);
    internal static unsafe AFX_MSGMAP* dbe() => DeviceMap("CMTXFTemp", (nint)(delegate*<CMTXFTemp*, void>)&dbo);
    internal static unsafe void dbh(CMTXFTemp* e) => DevicePageTransfer((CWnd*)e, 1);
    internal static unsafe AFX_MSGMAP* dca() => DeviceMap("CMTXFVolts", (nint)(delegate*<CMTXFVolts*, void>)&dce, (nint)(delegate*<CMTXFVolts*, void>)&dcf,
        (nint)(delegate*<CMTXFVolts*, void>)&dcg, (nint)(delegate*<CMTXFVolts*, void>)&dch, (nint)(delegate*<CMTXFVolts*, void>)&dci);
    internal static unsafe void dbw(CMTXFVolts* e) => DevicePageTransfer((CWnd*)e, 1);
    internal static unsafe AFX_MSGMAP* dcr() => DeviceMap("CMTXLDisplPage", (nint)(delegate*<CMTXLDisplPage*, void>)&dcz, (nint)(delegate*<CMTXLDisplPage*, void>)&dda,
        (nint)(delegate*<CMTXLDisplPage*, void>)&ddb, (nint)(delegate*<CMTXLDisplPage*, void>)&ddc, (nint)(delegate*<CMTXLDisplPage*, void>)&ddd, (nint)(delegate*<CMTXLDisplPage*, void>)&dde);
    internal static unsafe AFX_MSGMAP* dds() => DeviceMap("CMTXODispPage", (nint)(delegate*<CMTXODispPage*, void>)&ddz, (nint)(delegate*<CMTXODispPage*, void>)&dea,
        (nint)(delegate*<CMTXODispPage*, void>)&deb, (nint)(delegate*<CMTXODispPage*, void>)&dec, (nint)(delegate*<CMTXODispPage*, void>)&ded, (nint)(delegate*<CMTXODispPage*, void>)&dee);
    internal static unsafe AFX_MSGMAP* dem() => DeviceMap("CMTXPPressureDisp", (nint)(delegate*<CMTXPPressureDisp*, void>)&dew);
    internal static unsafe void dep(CMTXPPressureDisp* e) => DevicePageTransfer((CWnd*)e, 1);
    internal static unsafe AFX_MSGMAP* dfi() => DeviceMap("CMTXPTempDisp", (nint)(delegate*<CMTXPTempDisp*, void>)&dfq, (nint)(delegate*<CMTXPTempDisp*, void>)&dfr,
        (nint)(delegate*<CMTXPTempDisp*, void>)&dfs, (nint)(delegate*<CMTXPTempDisp*, void>)&dft, (nint)(delegate*<CMTXPTempDisp*, void>)&dfu);

    /// <summary>The old-style aux descriptions (from malloc), released by deloldauxdescr.</summary>
    internal static unsafe void* auxdescr;

    internal static unsafe COT1DTCPage* dfy(COT1DTCPage* e)
    {
        eiz((CPropertyPage*)e, COT1DTCPage.IDD, 0, 0);
        ClassVtbl("COT1DTCPage", e, (delegate*<COT1DTCPage*, AFX_MSGMAP*>)&dgc, (delegate*<COT1DTCPage*, CDataExchange*, void>)&dgb)->OnKillActive =
            (delegate*<COT1DTCPage*, int>)&dge;
        return e;
    }

    internal static unsafe AFX_MSGMAP* dgd() => ClassMap("COT1DTCPage");

    internal static unsafe COT1EcuPage* dgm(COT1EcuPage* e)
    {
        eiz((CPropertyPage*)e, COT1EcuPage.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("COT1EcuPage", e, (delegate*<COT1EcuPage*, AFX_MSGMAP*>)&dgq, (delegate*<COT1EcuPage*, CDataExchange*, void>)&dgp);
        vt->OnInitDialog = (delegate*<COT1EcuPage*, int>)&COT1EcuPageOnInitDialog;
        vt->OnApply = (delegate*<COT1EcuPage*, int>)&COT1EcuPageOnApply;
        return e;
    }

    internal static unsafe AFX_MSGMAP* dgr() => ClassMap("COT1EcuPage",
        CommandEntry(1377, (delegate*<COT1EcuPage*, void>)&dgw, 1), CommandEntry(1375, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

    /// <summary>The page shows the unit's ECU (+425) in 1377.</summary>
    internal static unsafe int COT1EcuPageOnInitDialog(COT1EcuPage* e)
    {
        eim((CDialog*)e);
        UnitLoad((int)COT1EcuPage.CMD, (byte*)e + 425, 1);
        eiw((CWnd*)e, 1377, 334u, *((byte*)e + 425), 0);
        eit(eis((CWnd*)e, 1375), 0);
        return 1;
    }

    internal static unsafe int COT1EcuPageOnApply(COT1EcuPage* e)
    {
        UnitSave((int)COT1EcuPage.CMD, (byte*)e + 425, 1);
        eit(eis((CWnd*)e, 1375), 0);
        return eiu((CPropertyPage*)e);
    }

    internal static unsafe COT1InputsPage* dhc(COT1InputsPage* e)
    {
        eiz((CPropertyPage*)e, COT1InputsPage.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("COT1InputsPage", e, (delegate*<COT1InputsPage*, AFX_MSGMAP*>)&dhg, (delegate*<COT1InputsPage*, CDataExchange*, void>)&dhf);
        vt->OnInitDialog = (delegate*<COT1InputsPage*, int>)&COT1InputsPageOnInitDialog;
        vt->OnApply = (delegate*<COT1InputsPage*, int>)&COT1InputsPageOnApply;
        return e;
    }

    internal static unsafe AFX_MSGMAP* dhh() => ClassMap("COT1InputsPage",
        CommandEntry(1381, (delegate*<COT1InputsPage*, void>)&dhn, 1), CommandEntry(1382, (delegate*<COT1InputsPage*, void>)&dho, 1),
        CommandEntry(1383, (delegate*<COT1InputsPage*, void>)&dhp, 1), CommandEntry(1384, (delegate*<COT1InputsPage*, void>)&dhq, 1),
        CommandEntry(1385, (delegate*<COT1InputsPage*, void>)&dhr, 1), CommandEntry(1386, (delegate*<COT1InputsPage*, void>)&dhs, 1),
        CommandEntry(1387, (delegate*<COT1InputsPage*, void>)&dht, 1), CommandEntry(1388, (delegate*<COT1InputsPage*, void>)&dhu, 1),
        CommandEntry(1389, (delegate*<COT1InputsPage*, void>)&dhv, 1), CommandEntry(1390, (delegate*<COT1InputsPage*, void>)&dhw, 1),
        CommandEntry(1391, (delegate*<COT1InputsPage*, void>)&dhx, 1), CommandEntry(1392, (delegate*<COT1InputsPage*, void>)&dhy, 1),
        CommandEntry(1393, (delegate*<COT1InputsPage*, void>)&dhz, 1), CommandEntry(1394, (delegate*<COT1InputsPage*, void>)&dia, 1),
        CommandEntry(1395, (delegate*<COT1InputsPage*, void>)&dib, 1), CommandEntry(1396, (delegate*<COT1InputsPage*, void>)&dic, 1),
        CommandEntry(1397, (delegate*<COT1InputsPage*, void>)&did), CommandEntry(1398, (delegate*<COT1InputsPage*, void>)&die),
        CommandEntry(1399, (delegate*<COT1InputsPage*, void>)&dif), CommandEntry(1400, (delegate*<COT1InputsPage*, void>)&dig),
        CommandEntry(1401, (delegate*<COT1InputsPage*, void>)&dih), CommandEntry(1402, (delegate*<COT1InputsPage*, void>)&dii),
        CommandEntry(1403, (delegate*<COT1InputsPage*, void>)&dij), CommandEntry(1404, (delegate*<COT1InputsPage*, void>)&dik),
        CommandEntry(1405, (delegate*<COT1InputsPage*, void>)&dil), CommandEntry(1406, (delegate*<COT1InputsPage*, void>)&dim),
        CommandEntry(1407, (delegate*<COT1InputsPage*, void>)&din), CommandEntry(1408, (delegate*<COT1InputsPage*, void>)&dio),
        CommandEntry(1409, (delegate*<COT1InputsPage*, void>)&dip), CommandEntry(1410, (delegate*<COT1InputsPage*, void>)&diq),
        CommandEntry(1411, (delegate*<COT1InputsPage*, void>)&dis), CommandEntry(1412, (delegate*<COT1InputsPage*, void>)&dit),
        CommandEntry(1375, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

    /// <summary>The unit's record (+425): the PIDs it supports offered in the channels' combos, the options in the checks.</summary>
    internal static unsafe int COT1InputsPageOnInitDialog(COT1InputsPage* e)
    {
        eim((CDialog*)e);
        UnitLoad((int)COT1InputsPage.CMD, (byte*)e + 425, COT1InputsPage.LENGTH);
        ObdChannelsShow((CWnd*)e, (delegate*<COT1InputsPage*, int, int>)&dhm, (short*)((byte*)e + 459), *(int*)((byte*)e + 491));
        eit(eis((CWnd*)e, 1375), 0);
        return 1;
    }

    internal static unsafe int COT1InputsPageOnApply(COT1InputsPage* e)
    {
        UnitSave((int)COT1InputsPage.CMD, (byte*)e + 425, COT1InputsPage.LENGTH);
        eit(eis((CWnd*)e, 1375), 0);
        return eiu((CPropertyPage*)e);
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
                int item = eiw(page, 1381 + k, 323u, 0u, (int)text);
                free(text);
                eiw(page, 1381 + k, 337u, (uint)item, pid);
                if (pid == (ushort)pids[k]) eiw(page, 1381 + k, 334u, (uint)item, 0);
            }
            eig(page, 1397 + k, (uint)(mask >> k & 1));
        }
    }

    /// <summary>The programming indicator, shown from the RPM page (1197).</summary>
    internal static unsafe CProgrammingIndic* ProgrammingIndicConstructor(CProgrammingIndic* e)
    {
        eip((CDialog*)e, CProgrammingIndic.IDD, null);
        ClassVtbl("CProgrammingIndic", e, (delegate*<CProgrammingIndic*, AFX_MSGMAP*>)&diy, (delegate*<CProgrammingIndic*, CDataExchange*, void>)&dix);
        return e;
    }

    internal static unsafe AFX_MSGMAP* diz() => ClassMap("CProgrammingIndic");

    /// <summary>The RPM page (nIDCaption its caption): the unit's record from +176 shows as it opens, Apply programs it.</summary>
    internal static unsafe CRPMCONV* djd(CRPMCONV* e, int nIDCaption)
    {
        eiz((CPropertyPage*)e, CRPMCONV.IDD, (uint)nIDCaption, 0);
        AfxVtbl* vt = ClassVtbl("CRPMCONV", e, (delegate*<CRPMCONV*, AFX_MSGMAP*>)&djh, (delegate*<CRPMCONV*, CDataExchange*, void>)&djg);
        vt->OnInitDialog = (delegate*<CRPMCONV*, int>)&RPMCONVOnInitDialog;
        vt->OnApply = (delegate*<CRPMCONV*, int>)&RPMCONVOnApply;
        return e;
    }

    internal static unsafe AFX_MSGMAP* dji() => ClassMap("CRPMCONV",
        CommandEntry(1181, (delegate*<CRPMCONV*, void>)&djt), CommandEntry(1190, (delegate*<CRPMCONV*, void>)&dju, 1),
        CommandEntry(1191, (delegate*<CRPMCONV*, void>)&djv, 1), RangeEntry(1195, 1197, (delegate*<CRPMCONV*, uint, void>)&RPMCONVOnOpen));

    internal static unsafe int RPMCONVOnInitDialog(CRPMCONV* e)
    {
        eim((CDialog*)e);
        UnitLoad((int)CRPMCONV.CMD, (byte*)e + 176, CRPMCONV.LENGTH);
        eig((CWnd*)e, 1181, (uint)*(int*)((byte*)e + 176));
        eiw((CWnd*)e, 1190, 334u, (uint)*(int*)((byte*)e + 188), 0);
        eiw((CWnd*)e, 1191, 334u, (uint)*(int*)((byte*)e + 188), 0);
        return 1;
    }

    /// <summary>The record goes to the unit when the RPM test passes.</summary>
    internal static unsafe int RPMCONVOnApply(CRPMCONV* e)
    {
        if (TestRPM() == 0) return 0;
        UnitSave((int)CRPMCONV.CMD, (byte*)e + 176, CRPMCONV.LENGTH);
        return eiu((CPropertyPage*)e);
    }

    /// <summary>Buttons 1195 to 1197 open the sensing dialog (owned by this page), the RPM progress and the programming indicator.</summary>
    internal static unsafe void RPMCONVOnOpen(CRPMCONV* e, uint id)
    {
        CDialog* dialog;
        void* destructor;
        switch (id)
        {
            case 1195: dialog = (CDialog*)RPMSensingConstructor(NewDialog<CRPMSensing>(), (int)e); destructor = (delegate*<CRPMSensing*, void>)&dkg; break;
            case 1196: dialog = (CDialog*)RPMProgressConstructor(NewDialog<CRPMProgress>()); destructor = (delegate*<CRPMProgress*, void>)&dka; break;
            default: dialog = (CDialog*)ProgrammingIndicConstructor(NewDialog<CProgrammingIndic>()); destructor = (delegate*<CProgrammingIndic*, void>)&diw; break;
        }
        RunModalDialog(dialog, destructor);
    }

    /// <summary>Check 1181 and combos 1190 and 1191 show the mode (+188); the page is modified.</summary>
    internal static unsafe void djj(CRPMCONV* e)
    {
        eig((CWnd*)e, 1181, *(int*)((byte*)e + 176) != 0 ? 1u : 0u);
        eiw((CWnd*)e, 1190, 334u, (uint)*(int*)((byte*)e + 188), 0);
        eiw((CWnd*)e, 1191, 334u, (uint)*(int*)((byte*)e + 188), 0);
        cen((int)e);
    }

    internal static unsafe CRPMProgress* RPMProgressConstructor(CRPMProgress* e)
    {
        eip((CDialog*)e, CRPMProgress.IDD, null);
        ClassVtbl("CRPMProgress", e, (delegate*<CRPMProgress*, AFX_MSGMAP*>)&dkc, (delegate*<CRPMProgress*, CDataExchange*, void>)&dkb);
        return e;
    }

    internal static unsafe AFX_MSGMAP* dkd() => ClassMap("CRPMProgress");

    internal static unsafe CRPMSensing* RPMSensingConstructor(CRPMSensing* e, int owner)
    {
        eip((CDialog*)e, CRPMSensing.IDD, null);
        ClassVtbl("CRPMSensing", e, (delegate*<CRPMSensing*, AFX_MSGMAP*>)&dki, (delegate*<CRPMSensing*, CDataExchange*, void>)&dkh)->OnInitDialog =
            (delegate*<CRPMSensing*, int>)&RPMSensingOnInitDialog;
        *(int*)((byte*)e + 168) = owner;
        *((byte*)e + 162) = *((byte*)owner + 180);
        return e;
    }

    internal static unsafe AFX_MSGMAP* dkj() => ClassMap("CRPMSensing",
        CommandEntry(1263, (delegate*<CRPMSensing*, void>)&dkk), CommandEntry(1264, (delegate*<CRPMSensing*, void>)&dkp, 1));

    internal static unsafe int RPMSensingOnInitDialog(CRPMSensing* e)
    {
        eim((CDialog*)e);
        eiw((CWnd*)e, 1264, 334u, *((byte*)e + 162), 0);
        return 1;
    }

    /// <summary>The sensing (+162) becomes the owning RPM page's (+180).</summary>
    internal static unsafe void dkl(CRPMSensing* e)
    {
        *((byte*)*(int*)((byte*)e + 168) + 180) = *((byte*)e + 162);
    }

    /// <summary>The owning page (a pointer kept as int) is modified: the sheet's Apply is enabled.</summary>
    internal static unsafe void cen(int owner) => SetModified((CPropertyPage*)owner, 1);

    internal static unsafe SC1CommonBoost* dku(SC1CommonBoost* e)
    {
        eiz((CPropertyPage*)e, SC1CommonBoost.IDD, 0, 0);
        AfxVtbl* vt = ClassVtbl("SC1CommonBoost", e, (delegate*<SC1CommonBoost*, AFX_MSGMAP*>)&dky, (delegate*<SC1CommonBoost*, CDataExchange*, void>)&dkx);
        vt->OnInitDialog = (delegate*<SC1CommonBoost*, int>)&SC1CommonBoostOnInitDialog;
        vt->OnKillActive = (delegate*<SC1CommonBoost*, int>)&dle;
        *((byte*)e + 168) = 0;
        return e;
    }

    internal static unsafe AFX_MSGMAP* dkz() => ClassMap("SC1CommonBoost",
        CommandEntry(1401, (delegate*<SC1CommonBoost*, void>)&dlg), CommandEntry(1402, (delegate*<SC1CommonBoost*, void>)&dlh),
        CommandEntry(1408, (delegate*<SC1CommonBoost*, void>)&dli, 1), CommandEntry(1491, (delegate*<SC1CommonBoost*, void>)&dlj, 1),
        CommandEntry(1492, (delegate*<SC1CommonBoost*, void>)&dlk, 0x300), CommandEntry(1493, (delegate*<SC1CommonBoost*, void>)&dlm, 0x300),
        CommandEntry(1494, (delegate*<SC1CommonBoost*, void>)&dlo, 0x300), CommandEntry(1495, (delegate*<SC1CommonBoost*, void>)&dlq, 0x300),
        CommandEntry(1496, (delegate*<SC1CommonBoost*, void>)&dls, 0x300), CommandEntry(1497, (delegate*<SC1CommonBoost*, void>)&dlu, 0x300),
        CommandEntry(1498, (delegate*<SC1CommonBoost*, void>)&dlw, 0x300), CommandEntry(1499, (delegate*<SC1CommonBoost*, void>)&dly, 0x300),
        CommandEntry(1500, (delegate*<SC1CommonBoost*, void>)&dma, 0x300), CommandEntry(1501, (delegate*<SC1CommonBoost*, void>)&dmc, 0x300),
        CommandEntry(1514, (delegate*<SC1CommonBoost*, void>)&dml), CommandEntry(1437, (delegate*<SC1CommonBoost*, void>)&SC1CommonBoostTables));

    /// <summary>The unit's record (+169) in the controls; the page starts clean.</summary>
    internal static unsafe int SC1CommonBoostOnInitDialog(SC1CommonBoost* e)
    {
        eim((CDialog*)e);
        UnitLoad((int)SC1CommonBoost.CMD, (byte*)e + 169, SC1CommonBoost.LENGTH);
        for (int k = 0; k < 10; k++) DlgItemSetText((CWnd*)e, 1492 + k, (*(ushort*)((byte*)e + 325 + 2 * k)).ToString());
        dlb(e);
        dla(e, 0);
        return 1;
    }

    /// <summary>
    /// Checks 1401 (+345) and 1402 (+224 inverted) and combos 1408 (+323) and 1491 (+324) show
    /// the fields; 1001 and 1437 are enabled while boost is on (1402) and 1401 is set.
    /// </summary>
    internal static unsafe void dlb(SC1CommonBoost* e)
    {
        eig((CWnd*)e, 1401, *((byte*)e + 345) != 0 ? 1u : 0u);
        eig((CWnd*)e, 1402, *((byte*)e + 224) == 0 ? 1u : 0u);
        eiw((CWnd*)e, 1408, 334u, *((byte*)e + 323), 0);
        eiw((CWnd*)e, 1491, 334u, *((byte*)e + 324), 0);
        int enable = *((byte*)e + 224) == 0 && *((byte*)e + 345) != 0 ? 1 : 0;
        eit(eis((CWnd*)e, 1001), enable);
        eit(eis((CWnd*)e, 1437), enable);
    }

    /// <summary>
    /// Button 1437: the table editor of the boost type that combo 1408 chose (+323, dli), on the
    /// unit's tables of that type (TABLES_CMD + type) in a block that the editor edits and programs.
    /// </summary>
    internal static unsafe void SC1CommonBoostTables(SC1CommonBoost* e)
    {
        var type = (boost_type_e)(*((byte*)e + 323));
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
    internal static unsafe void dml(SC1CommonBoost* e)
    {
        for (int k = 0; k < 10; k++) *(ushort*)((byte*)e + 325 + 2 * k) = (ushort)DlgItemNumber((CWnd*)e, 1492 + k);
        UnitSave((int)SC1CommonBoost.CMD, (byte*)e + 169, SC1CommonBoost.LENGTH);
        dla(e, 0);
    }

    /// <summary>The number an edit control shows (0 when none).</summary>
    static unsafe int DlgItemNumber(CWnd* page, int id)
    {
        var text = (sbyte*)malloc(16u);
        eir(page, id, text, 16);
        int value = (int)textToFloat(text);
        free(text);
        return value;
    }

    /// <summary>A control's text set from a managed string.</summary>
    static unsafe void DlgItemSetText(CWnd* page, int id, string value)
    {
        sbyte* text = ArenaString(value);
        eii(page, id, text);
        free(text);
    }
}
