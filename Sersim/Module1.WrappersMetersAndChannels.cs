/*
 * Wrappers and routines behind the sensor-log dialogs, meters, charts and channels. The thin
 * wrappers read the Win32 handle stored inside an MFC window (offset 32), GDI object, menu or
 * device context (offset 4) and pass it to the API, turning a null wrapper into a null handle. The
 * chart routines share one layout: two sorted axis arrays, each a count followed by up to 128
 * floats, and a row-major table of 20-byte cells holding min, max, a squared-deviation sum, a
 * value sum and a count. Axis edits insert or shift values and record the touched index at offset
 * 67368. They then either call changechart/delspline when the flag at offset 66844 is set, or
 * rebuild with MakeRuled. Channel routines read the two range bounds at offsets 156 and 160, which
 * may be stored in either order, and derive extent, precision, edit limits and colour from them.
 */
using System;

internal partial class Module1 {
    /// <summary>
    /// Never returns normally. One HRESULT value becomes an MFC memory exception and every other
    /// value, success codes included, becomes an OLE exception carrying it, so call this only after
    /// a failure has been detected.
    /// </summary>
    internal static void CheckError(int hr) {
        if (hr == -2147024882) {
            AfxThrowMemoryException();
        }
        AfxThrowOleException(hr);
    }
    internal static unsafe void SerializeObject(CObject* pOb, CArchive* ar) {}
    internal static unsafe void AssertValidObject(CObject* pOb) {}
    internal static unsafe void DumpObject(CObject* pOb, CDumpContext* dc) {}
    /// <summary>
    /// Puts OnProcessExit on the atexit list so it runs during process shutdown.
    /// </summary>
    internal static unsafe void RegisterExitHandler() {
        _atexit_m(&OnProcessExit);
    }
    internal static unsafe void DoDataExchange(CWnd* pThis, CDataExchange* pDX) {}
    /// <summary>
    /// Passes the HWND stored at offset 32 straight to Win32 EnableWindow; the matching overload
    /// below differs only in passing 1 instead of 0.
    /// </summary>
    internal static unsafe void DisableWindow(CWnd* pThis) {
        EnableWindow(*(HWND__**)((nint)pThis + 32), 0);
    }
    internal static unsafe void EnableWindow(CWnd* pThis) {
        EnableWindow(*(HWND__**)((nint)pThis + 32), 1);
    }
    /// <summary>
    /// The template ID is narrowed to 16 bits before the resource overload is called, so any higher
    /// bits are dropped.
    /// </summary>
    internal static unsafe int Create(CDialog* pThis, uint nIDTemplate, CWnd* pParentWnd) {
        return Create(pThis, (sbyte*)(nint)(ushort)nIDTemplate, pParentWnd);
    }
    internal static unsafe void OnCancel(CApplysmooth* pThis) {
        DialogOnCancel((CDialog*)pThis);
    }
    internal static unsafe void DoDataExchange(CApplysmooth* pThis, CDataExchange* pDX) {}
    /// <summary>
    /// Makes control ID 1212 the dialog's default button, the one pressed by Enter.
    /// </summary>
    internal static unsafe void SetDefaultButton(CApplysmooth* pThis) {
        SetDefID((CDialog*)pThis, 1212);
    }
    internal static unsafe void OnCancel(Catmpressdlg* pThis) {
        DialogOnCancel((CDialog*)pThis);
    }
    internal static unsafe void DoDataExchange(Catmpressdlg* pThis, CDataExchange* pDX) {}
    /// <summary>
    /// Always goes through the ANSI entry point SendMessageA.
    /// </summary>
    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam) {
        return SendMessageA(hWnd, Msg, wParam, lParam);
    }
    /// <summary>
    /// The menu handle sits at offset 4; MenuFromHandle wraps the sub-menu handle it gets back in a
    /// CMenu object.
    /// </summary>
    internal static unsafe CMenu* GetSubMenu(CMenu* pThis, int nPos) {
        return MenuFromHandle(GetSubMenu(*(HMENU__**)((nint)pThis + 4), nPos));
    }
    /// <summary>
    /// Both words are zeroed first so that AssignIterator starts from an unattached iterator rather
    /// than from leftover memory.
    /// </summary>
    internal static unsafe std._Iterator_base12* CopyIterator(std._Iterator_base12* pThis, std._Iterator_base12* _Right) {
        *(int*)pThis = 0;
        *(int*)((nint)pThis + 4) = 0;
        AssignIterator(pThis, _Right);
        return pThis;
    }
    /// <summary>
    /// The object holds a BSTR pointer at offset 0 and a byte length at offset 4; zero in both
    /// means empty.
    /// </summary>
    internal static unsafe MTGlobalString* InitGlobalString(MTGlobalString* pThis) {
        *(int*)pThis = 0;
        *(int*)((nint)pThis + 4) = 0;
        return pThis;
    }
    /// <summary>
    /// Any previous BSTR is freed first, so reassigning does not leak. The length comes from
    /// lstrlenA, in bytes and without the terminator, and SysAllocStringByteLen copies that many
    /// bytes. For example, "abc" stores length 3.
    /// </summary>
    internal static unsafe MTGlobalString* AssignGlobalString(MTGlobalString* pThis, sbyte* str) {
        int length;
        uint current = (uint)(*(int*)pThis);
        if (current != 0u) {
            SysFreeString((char*)current);
            *(int*)pThis = 0;
            *(int*)((nint)pThis + 4) = 0;
        }
        length = lstrlenA(str);
        *(int*)((nint)pThis + 4) = length;
        *(int*)pThis = (int)SysAllocStringByteLen(str, (uint)length);
        return pThis;
    }
    /// <summary>
    /// Leaves the object in the same state as InitGlobalString, so it may be assigned or freed
    /// again.
    /// </summary>
    internal static unsafe void FreeGlobalString(MTGlobalString* pThis) {
        uint current = (uint)(*(int*)pThis);
        if (current != 0u) {
            SysFreeString((char*)current);
            *(int*)pThis = 0;
            *(int*)((nint)pThis + 4) = 0;
        }
    }
    internal static unsafe void DoDataExchange(CAutoselect* pThis, CDataExchange* pDX) {}
    internal static unsafe AFX_MSGMAP* GetMessageMap(CAutoselect* pThis) {
        return GetThisMessageMap();
    }
    /// <summary>
    /// Next and previous share OnClickedStep and differ only in the control ID they pass, 1167 or
    /// 1168.
    /// </summary>
    internal static unsafe void OnClickednext(CAutoselect* pThis) {
        OnClickedStep(pThis, 1167);
    }
    internal static unsafe void OnClickedprev(CAutoselect* pThis) {
        OnClickedStep(pThis, 1168);
    }
    /// <summary>
    /// Shows the CString held at offset 3268 in control 1000 and then makes control 1300 the
    /// default button.
    /// </summary>
    internal static unsafe void ShowSelection(CAutoselect* pThis) {
        SetDlgItemText((CWnd*)pThis, 1000, (ATL.CString*)((nint)pThis + 3268));
        SetDefID((CDialog*)pThis, 1300);
    }
    /// <summary>
    /// Enables control 1300 only when the flag at offset 3264 is non-zero; this routine never
    /// disables it.
    /// </summary>
    internal static unsafe void EnableSecondField(CAutoselect* pThis) {
        if (*(int*)((nint)pThis + 3264) != 0) {
            EnableWindow(GetDlgItem((CWnd*)pThis, 1300), 1);
        }
    }
    /// <summary>
    /// The capacity is at offset 20 and the size at offset 16. A capacity of 8 or more means the
    /// text lives on the heap behind the pointer at offset 0, which is freed. Resetting the
    /// capacity to 7, the size to 0 and the first character to 0 returns the string to its empty
    /// inline state.
    /// </summary>
    internal static unsafe void TidyWideString(std.WideString* pThis) {
        if (8u <= (uint)(*(int*)((nint)pThis + 20))) {
            delete((void*)(*(int*)pThis));
        }
        *(int*)((nint)pThis + 20) = 7;
        *(int*)((nint)pThis + 16) = 0;
        *(short*)pThis = 0;
    }
    internal static unsafe void DoDataExchange(CCalcProgress* pThis, CDataExchange* pDX) {}
    /// <summary>
    /// Null-safe: a null wrapper yields a null handle, otherwise the handle stored at offset 4 is
    /// returned.
    /// </summary>
    internal static unsafe void* GetSafeHandle(CGdiObject* pThis) {
        return pThis == null ? null : *(void**)((nint)pThis + 4);
    }
    internal static unsafe HBRUSH__* GetSafeHandle(CBrush* pThis) {
        return pThis == null ? null : *(HBRUSH__**)((nint)pThis + 4);
    }
    /// <summary>
    /// The result is AttachObject's, so it reports whether the new font handle was attached to the
    /// wrapper.
    /// </summary>
    internal static unsafe int CreateFontIndirect(CFont* pThis, tagLOGFONTA* lpLogFont) {
        void* hObject = (void*)CreateFontIndirectA(lpLogFont);
        return AttachObject((CGdiObject*)pThis, hObject);
    }
    internal static unsafe int GetObject(CFont* pThis, tagLOGFONTA* pLogFont) {
        // 60 is the byte size of the ANSI LOGFONT structure that GetObjectA fills.
        return GetObjectA(*(void**)((nint)pThis + 4), 60, (void*)pLogFont);
    }
    /// <summary>
    /// Unlike CreateCompatibleDC below, pDC must not be null here, because its HDC at offset 4 is
    /// read directly.
    /// </summary>
    internal static unsafe int CreateCompatibleBitmap(CBitmap* pThis, CDC* pDC, int nWidth, int nHeight) {
        void* hBitmap = (void*)CreateCompatibleBitmap(*(HDC__**)((nint)pDC + 4), nWidth, nHeight);
        return AttachObject((CGdiObject*)pThis, hBitmap);
    }
    internal static unsafe HDC__* GetSafeHdc(CDC* pThis) {
        return pThis == null ? null : *(HDC__**)((nint)pThis + 4);
    }
    /// <summary>
    /// A null pDC passes a null HDC, which makes Win32 create a memory DC compatible with the
    /// screen.
    /// </summary>
    internal static unsafe int CreateCompatibleDC(CDC* pThis, CDC* pDC) {
        HDC__* hDC;
        if (pDC == null) {
            hDC = null;
        } else {
            hDC = *(HDC__**)((nint)pDC + 4);
        }
        return AttachDC(pThis, CreateCompatibleDC(hDC));
    }
    /// <summary>
    /// A null bitmap selects a null handle; whatever SelectGdiObject returns is cast to CBitmap*.
    /// </summary>
    internal static unsafe CBitmap* SelectObject(CDC* pThis, CBitmap* pBitmap) {
        void* handle;
        if (pBitmap == null) {
            handle = null;
        } else {
            handle = *(void**)((nint)pBitmap + 4);
        }
        return (CBitmap*)SelectGdiObject(*(HDC__**)((nint)pThis + 4), handle);
    }
    internal static unsafe int Arc(CDC* pThis, int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4) {
        return Arc(*(HDC__**)((nint)pThis + 4), x1, y1, x2, y2, x3, y3, x4, y4);
    }
    /// <summary>
    /// A null source DC passes a null HDC, which only suits raster operations that do not read a
    /// source.
    /// </summary>
    internal static unsafe int BitBlt(CDC* pThis, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop) {
        HDC__* hDC;
        if (pSrcDC == null) {
            hDC = null;
        } else {
            hDC = *(HDC__**)((nint)pSrcDC + 4);
        }
        return BitBlt(*(HDC__**)((nint)pThis + 4), x, y, nWidth, nHeight, hDC, xSrc, ySrc, dwRop);
    }
    internal static unsafe void plotarrow(Cmeter* pThis, CChannelclass* chan, int where) {}
    internal static unsafe int procvalue(Cmeter* pThis, CChannelclass* chan) {
        return 0;
    }
    internal static unsafe int GetSegCount(CDigMeter* pThis) {
        // The segment count is fixed and does not depend on the meter's size.
        return 77;
    }
    internal static unsafe int GetWidthDiv(CDigMeter* pThis) {
        // Integer division of the width stored at offset 120, so 205 gives 20.
        return *(int*)((nint)pThis + 120) / 10;
    }
    internal static unsafe sbyte* MoveBytes(sbyte* _First1, sbyte* _First2, uint _Count) {
        // memmove allows the two ranges to overlap and returns the destination.
        return (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);
    }
    internal static unsafe void PlotMeter(CDigMeter* pThis) {
        plotScale((Cmeter*)pThis);
    }
    /// <summary>
    /// The mode is stored at offset 116. A non-zero mode removes the window region, giving a plain
    /// rectangular window, while zero builds the region through genDKRgn. The base meter then
    /// receives the same mode.
    /// </summary>
    internal static unsafe void SetDKMode(CDigMeter* pThis, int sel) {
        *(int*)((nint)pThis + 116) = sel;
        if (sel != 0) {
            SetWindowRgn(*(HWND__**)((nint)pThis + 32), null, 0);
        } else {
            genDKRgn(pThis);
        }
        SetMeterMode((Cmeter*)pThis, sel);
    }
    /// <summary>
    /// Returns 0 for a null rect, or when the width equals the stored one; a change in height alone
    /// is ignored. Otherwise the cached DC and bitmap are deleted if the flag at offset 1800 is
    /// set, the flag is cleared, and the rect is stored at the origin. For example, (10,20,210,120)
    /// is stored as width 200 and rect (0,0,200,100).
    /// </summary>
    internal static unsafe int SetMeterRect(CDigMeter* pThis, tagRECT* mtrect) {
        if (mtrect == null) {
            return 0;
        }
        int mtwidth = *(int*)((nint)mtrect + 8) - *(int*)mtrect;
        int mtheight = *(int*)((nint)mtrect + 12) - *(int*)((nint)mtrect + 4);
        if (*(int*)((nint)pThis + 1744) - *(int*)((nint)pThis + 1736) == mtwidth) {
            return 0;
        }
        if (*(int*)((nint)pThis + 1800) != 0) {
            DeleteDC((CDC*)((nint)pThis + 1808));
            DeleteObject((CGdiObject*)((nint)pThis + 1828));
        }
        *(int*)((nint)pThis + 120) = mtwidth;
        *(int*)((nint)pThis + 1800) = 0;
        *(int*)((nint)pThis + 1736) = 0;
        *(int*)((nint)pThis + 1744) = mtwidth;
        *(int*)((nint)pThis + 1740) = 0;
        *(int*)((nint)pThis + 1748) = mtheight;
        return 1;
    }
    internal static unsafe void TidyString(std.NarrowString* pThis) {
        // This is the narrow counterpart of TidyWideString: 16 or more means heap storage, and 15
        // is the inline capacity.
        if (16u <= (uint)(*(int*)((nint)pThis + 20))) {
            delete((void*)(*(int*)pThis));
        }
        *(int*)((nint)pThis + 20) = 15;
        *(int*)((nint)pThis + 16) = 0;
        *(sbyte*)pThis = 0;
    }
    /// <summary>
    /// The target is first made an empty inline string so AssignString never frees leftover memory.
    /// Offset 0 with count uint.MaxValue copies all of _Right.
    /// </summary>
    internal static unsafe std.NarrowString* CopyString(std.NarrowString* pThis, std.NarrowString* _Right) {
        *(int*)((nint)pThis + 20) = 15;
        *(int*)((nint)pThis + 16) = 0;
        *(sbyte*)pThis = 0;
        AssignString(pThis, _Right, 0u, uint.MaxValue);
        return pThis;
    }
    internal static float sqrtf(float _X) {
        return (float)Math.Sqrt(_X);
    }
    internal static double pow(double _X, int _Y) {
        // An integer exponent is routed to PowInt's repeated squaring rather than to a
        // floating-point power.
        return PowInt(_X, _Y);
    }
    internal static float log10(float _X) {
        return (float)Math.Log10(_X);
    }
    internal static float sqrt(float _X) {
        return sqrtf(_X);
    }
    /// <summary>
    /// The two bounds may be stored in either order, so getMin and getMax compare them and return
    /// the smaller and the larger.
    /// </summary>
    internal static unsafe float getMin(CChannelclass* pThis) {
        float minv = *(float*)((nint)pThis + 156);
        float maxv = *(float*)((nint)pThis + 160);
        return (minv > maxv) ? maxv : minv;
    }
    internal static unsafe float getMax(CChannelclass* pThis) {
        float minv = *(float*)((nint)pThis + 156);
        float maxv = *(float*)((nint)pThis + 160);
        return (minv > maxv) ? minv : maxv;
    }
    /// <summary>
    /// Fills the axis with evenly spaced tick values covering the channel's range.
    /// </summary>
    internal static unsafe void gen_axis(ChanChart* pThis, CChannelclass* pchan, CHARTAXIS* ca) {
        double minstep;
        float extent = getExtent(pchan);
        double numstp;
        double tick;
        double lower;
        double upper;
        int d = 0;
        // The decade of the extent decides the scaling. Extents of 100 or more are divided down
        // into [100,1000), and extents below 1 are scaled by the truncated logarithm. For example,
        // 5000 has log 3.7, so d is 1 and the extent becomes 500; 0.05 has log -1.3, so d is -1
        // and the extent becomes 0.5.
        numstp = log10(extent);
        if (numstp >= 2) {
            int v10 = (int)numstp - 2;
            extent = (float)(extent / (double)(float)pow(1e+1, v10));
            d = v10;
        }
        if (numstp < 0) {
            d = (int)numstp;
            extent = (float)(extent / (double)(float)pow(1e+1, d));
        }
        // The scaled extent picks a base step of 1, 2, 2.5, 5 or 10. For example, an extent of 50
        // takes step 5, and a scaled 500 takes 10.
        if (extent <= 1.5e+1) {
            minstep = 1;
        } else if (extent <= 2.4e+1f) {
            minstep = 2;
        } else if (extent <= 3.75e+1f) {
            minstep = 2.5e+0;
        } else if (extent < 7e+1f) {
            minstep = 5;
        } else {
            minstep = 1e+1;
        }
        // Undoes the scaling: 5000 ends with step 10×10=100, and 0.05 ends with step 1×0.1=0.1.
        minstep = pow(1e+1, d) * minstep;
        float minv = *(float*)((nint)pchan + 156);
        float maxv = *(float*)((nint)pchan + 160);
        if (minv > maxv) {
            numstp = maxv / minstep;
            upper = minv;
            lower = maxv;
        } else {
            numstp = minv / minstep;
            upper = maxv;
            lower = minv;
        }
        // The first tick is the lower bound divided by the step and truncated toward zero. For
        // bounds 3..53 with step 5 the start is 0; 0 is skipped because it is below 3, and
        // 5,10,…,50 are stored, giving 10 ticks. The upper bound itself is never stored, because
        // the loop condition is strict.
        tick = (int)numstp * minstep;
        *(int*)((nint)ca + 92) = 0;
        while (tick < upper) {
            if (tick >= lower) {
                *(float*)(*(int*)((nint)ca + 92) * 4 + (nint)ca + 96) = (float)tick;
                *(int*)((nint)ca + 92) += 1;
            }
            tick += minstep;
            // Stops at 128 ticks, the capacity of the axis array.
            if (*(int*)((nint)ca + 92) >= 128) {
                break;
            }
        }
    }
    /// <summary>
    /// Copies the chart name from offset 66852, including its terminator, into the descriptor. It
    /// then writes one 8-byte record (column, row, float at cell offset 12) for each cell with a
    /// non-zero count, walking column by column. It stops adding at the capacity stored at
    /// descriptor offset 64, then stores there the number of records written, which AddMeasure
    /// reads back.
    /// </summary>
    internal static unsafe void GetMeasureValue(ChanChart* pThis, OVLDESCR* povl) {
        int n = 0;
        sbyte ch;
        sbyte* src = (sbyte*)((nint)pThis + 66852);
        sbyte* dst = (sbyte*)povl;
        do {
            ch = *src;
            *dst = ch;
            src++;
            dst++;
        } while (ch != 0);
        COVLYENTRY* pov = (COVLYENTRY*)((nint)povl + 68);
        for (int col = 0; col < *(int*)((nint)pThis + 96); col++) {
            for (int row = 0; row < *(int*)((nint)pThis + 704); row++) {
                // The cell index is row×columns+col at 20 bytes each. With 10 columns, row 2 and
                // col 3 give cell 23, which is byte 460 of the table.
                CHARTENTRY* ce = (CHARTENTRY*)((row * *(int*)((nint)pThis + 96) + col) * 20 + *(int*)((nint)pThis + 1292));
                if (*(int*)((nint)ce + 16) != 0 && n < *(int*)((nint)povl + 64)) {
                    *(float*)((nint)pov + 4) = *(float*)((nint)ce + 12);
                    *(short*)pov = (short)(col & 32767);
                    *(short*)((nint)pov + 2) = (short)(row & 32767);
                    pov = (COVLYENTRY*)((nint)pov + 8);
                    n += 1;
                }
            }
        }
        *(int*)((nint)povl + 64) = n;
    }
    /// <summary>
    /// Returns 0 for an empty cell unless COUNT is asked for; otherwise it returns 1 and, if value
    /// is non-null, writes the statistic. MEAN divides the sum by the count, so 30 over 4 gives
    /// 7.5. STDDEV gives sqrt(squared sum/(n−1)), so 18 with n 3 gives 3; for n≤1 it returns the
    /// 1e9 sentinel.
    /// </summary>
    internal static unsafe int GetValue(ChanChart* pThis, int x, int y, double* value, GRAPHTYPE graphType) {
        CHARTENTRY* ce = (CHARTENTRY*)((*(int*)((nint)pThis + 96) * y + x) * 20 + *(int*)((nint)pThis + 1292));
        int n = *(int*)((nint)ce + 16);
        if (n == 0 && graphType != GRAPHTYPE.COUNT) {
            return 0;
        }
        if (value != null) {
            switch (graphType) {
            case GRAPHTYPE.MEAN:
                *value = (double)(*(float*)((nint)ce + 12)) / (double)(float)n;
                break;
            case GRAPHTYPE.STDDEV:
                if (n <= 1) {
                    *value = 1e+09;
                } else {
                    *value = sqrtf((float)(*(float*)((nint)ce + 8) / (double)(float)(n - 1)));
                }
                break;
            case GRAPHTYPE.COUNT:
                *value = n;
                break;
            case GRAPHTYPE.MIN:
                *value = *(float*)ce;
                break;
            case GRAPHTYPE.MAX:
                *value = *(float*)((nint)ce + 4);
                break;
            }
        }
        return 1;
    }
    /// <summary>
    /// The inverse of GetValue. An empty cell is first given count 1 so the scaling below has a
    /// count. MEAN stores value×count, so 7.5 with count 4 stores 30. STDDEV stores (n−1)×value²,
    /// so 3 with n 3 stores 18, and n≤1 stores the 1e18 sentinel. COUNT overwrites the count
    /// without rescaling the stored sums.
    /// </summary>
    internal static unsafe void SetValue(ChanChart* pThis, int x, int y, double value, GRAPHTYPE graphType) {
        CHARTENTRY* ce = (CHARTENTRY*)((*(int*)((nint)pThis + 96) * y + x) * 20 + *(int*)((nint)pThis + 1292));
        if (*(int*)((nint)ce + 16) == 0) {
            *(int*)((nint)ce + 16) = 1;
        }
        switch (graphType) {
        case GRAPHTYPE.MEAN:
            *(float*)((nint)ce + 12) = (float)(*(int*)((nint)ce + 16) * value);
            break;
        case GRAPHTYPE.STDDEV:
            int n = *(int*)((nint)ce + 16);
            if (n <= 1) {
                *(float*)((nint)ce + 8) = 1e+18f;
            } else {
                *(float*)((nint)ce + 8) = (float)((n - 1) * (value * value));
            }
            break;
        case GRAPHTYPE.COUNT:
            *(int*)((nint)ce + 16) = (int)value;
            break;
        case GRAPHTYPE.MIN:
            *(float*)ce = (float)value;
            break;
        case GRAPHTYPE.MAX:
            *(float*)((nint)ce + 4) = (float)value;
            break;
        }
    }
    /// <summary>
    /// Inserts val at index where and records that index at offset 67368. Entries where…count−1 are
    /// moved up one place starting from the top, so none is overwritten before it is copied. For
    /// example, with count 4 and where 1, the entries at 3, 2 and 1 move to 4, 3 and 2, val goes to
    /// 1, and the count becomes 5.
    /// </summary>
    internal static unsafe void VectorRearrange(ChanChart* pThis, int where, float val, CHARTAXIS* ca) {
        int count = *(int*)((nint)ca + 92);
        if (where == count) {
            *(float*)(count * 4 + (nint)ca + 96) = val;
            *(int*)((nint)pThis + 67368) = *(int*)((nint)ca + 92);
        } else {
            int last = count - 1;
            if (last >= where) {
                float* op = (float*)(last * 4 + (nint)ca + 100);
                int n = last - where + 1;
                do {
                    *op = *(op - 1);
                    op -= 1;
                    n -= 1;
                } while (n > 0);
            }
            *(float*)(where * 4 + (nint)ca + 96) = val;
            *(int*)((nint)pThis + 67368) = where;
        }
        *(int*)((nint)ca + 92) += 1;
        if (*(int*)((nint)pThis + 66844) != 0) {
            changechart(pThis, where, ca);
        } else {
            MakeRuled(pThis);
        }
    }
    /// <summary>
    /// isy selects the y axis at offset 612, otherwise the x axis at offset 4. Nothing happens once
    /// the axis holds 128 values.
    /// </summary>
    internal static unsafe void AddValue(ChanChart* pThis, float val, int isy) {
        CHARTAXIS* ca;
        if (isy != 0) {
            ca = (CHARTAXIS*)((nint)pThis + 612);
        } else {
            ca = (CHARTAXIS*)((nint)pThis + 4);
        }
        int pos;
        int count = *(int*)((nint)ca + 92);
        if (count < 128) {
            // A value greater than the current last one is appended directly. Otherwise a linear
            // search finds the first value strictly greater, so an equal value lands after its
            // twin. For example, with 0,10,20, the value 15 goes to index 2 after 20 is shifted to
            // 3, and 25 is appended at 3.
            if (val > *(float*)(count * 4 + (nint)ca + 92)) {
                pos = count;
                *(float*)(pos * 4 + (nint)ca + 96) = val;
            } else {
                pos = 0;
                if (0 < count) {
                    float* op = (float*)((nint)ca + 96);
                    while (!(val < *op)) {
                        pos += 1;
                        op += 1;
                        if (pos >= *(int*)((nint)ca + 92)) {
                            break;
                        }
                    }
                }
                int last = count - 1;
                if (last >= pos) {
                    float* op = (float*)(last * 4 + (nint)ca + 100);
                    int n = last - pos + 1;
                    do {
                        *op = *(op - 1);
                        op -= 1;
                        n -= 1;
                    } while (n > 0);
                }
                *(float*)(pos * 4 + (nint)ca + 96) = val;
            }
            *(int*)((nint)pThis + 67368) = pos;
            *(int*)((nint)ca + 92) += 1;
            // Unlike VectorRearrange, nothing is rebuilt here when the spline flag is clear.
            if (*(int*)((nint)pThis + 66844) != 0) {
                changechart(pThis, pos, ca);
            }
        }
    }
    /// <summary>
    /// Removes the value at index column from the axis counted at offset 96 by shifting the later
    /// values down. Indices out of range are ignored, and the axis never drops below two values.
    /// For example, with count 5 and column 1, values 2–4 move to 1–3 and the count becomes 4. The
    /// spline path calls delspline with flag 1; otherwise MakeRuled rebuilds.
    /// </summary>
    internal static unsafe void DelRow(ChanChart* pThis, int column) {
        if (column >= 0) {
            int count = *(int*)((nint)pThis + 96);
            if (column < count && count > 2) {
                int i = column;
                if (column < count - 1) {
                    float* op = (float*)(column * 4 + (nint)pThis + 100);
                    do {
                        *op = *(op + 1);
                        i += 1;
                        op += 1;
                    } while (i < *(int*)((nint)pThis + 96) - 1);
                }
                *(int*)((nint)pThis + 96) += -1;
                if (*(int*)((nint)pThis + 66844) != 0) {
                    delspline(pThis, column, 1);
                } else {
                    MakeRuled(pThis);
                }
            }
        }
    }
    /// <summary>
    /// The same removal on the axis counted at offset 704, with delspline flag 0.
    /// </summary>
    internal static unsafe void DelColumn(ChanChart* pThis, int row) {
        if (row >= 0) {
            int count = *(int*)((nint)pThis + 704);
            if (row < count && count > 2) {
                int i = row;
                if (row < count - 1) {
                    float* op = (float*)(row * 4 + (nint)pThis + 708);
                    do {
                        *op = *(op + 1);
                        i += 1;
                        op += 1;
                    } while (i < *(int*)((nint)pThis + 704) - 1);
                }
                *(int*)((nint)pThis + 704) += -1;
                if (*(int*)((nint)pThis + 66844) != 0) {
                    delspline(pThis, row, 0);
                } else {
                    MakeRuled(pThis);
                }
            }
        }
    }
    /// <summary>
    /// Moves the y-axis value equal to srcstep, by exact float comparison, to dststep. If srcstep
    /// is absent the scan ends with srcIndex equal to count and nothing changes.
    /// </summary>
    internal static unsafe void MoveCol(ChanChart* pThis, float srcstep, float dststep) {
        int srcIndex = 0;
        int count = *(int*)((nint)pThis + 704);
        if (0 < count) {
            float* sp = (float*)((nint)pThis + 708);
            while (*sp != srcstep) {
                srcIndex += 1;
                sp += 1;
                if (srcIndex >= *(int*)((nint)pThis + 704)) {
                    break;
                }
            }
        }
        if (srcIndex != count) {
            int i = 0;
            int last = count - 1;
            if (0 < last) {
                float* op = (float*)((nint)pThis + 708);
                do {
                    // Returns early, leaving the axis untouched, when dststep equals one of the
                    // values before the last.
                    if (*op == dststep) {
                        return;
                    }
                    if (dststep > *op && dststep < *(op + 1)) {
                        break;
                    }
                    i += 1;
                    op += 1;
                } while (i < *(int*)((nint)pThis + 704) - 1);
            }
            // With the spline flag set, removal goes through DelColumn so the spline is told.
            // Otherwise the values are shifted in place without a redraw, and AddValue then
            // reinserts dststep in sorted position.
            if (*(int*)((nint)pThis + 66844) != 0) {
                DelColumn(pThis, srcIndex);
            } else {
                int k = srcIndex;
                if (srcIndex < last) {
                    float* op = (float*)(srcIndex * 4 + (nint)pThis + 708);
                    do {
                        *op = *(op + 1);
                        k += 1;
                        op += 1;
                    } while (k < *(int*)((nint)pThis + 704) - 1);
                }
                *(int*)((nint)pThis + 704) += -1;
            }
            AddValue(pThis, dststep, 1);
        }
    }
    /// <summary>
    /// The mirror of MoveCol, acting on the x axis counted at offset 96 and going through DelRow
    /// and AddValue with isy 0.
    /// </summary>
    internal static unsafe void MoveRow(ChanChart* pThis, float srcstep, float dststep) {
        int srcIndex = 0;
        int count = *(int*)((nint)pThis + 96);
        if (0 < count) {
            float* sp = (float*)((nint)pThis + 100);
            while (*sp != srcstep) {
                srcIndex += 1;
                sp += 1;
                if (srcIndex >= *(int*)((nint)pThis + 96)) {
                    break;
                }
            }
        }
        if (srcIndex != count) {
            int i = 0;
            int last = count - 1;
            if (0 < last) {
                float* colp = (float*)((nint)pThis + 100);
                do {
                    if (*colp == dststep) {
                        return;
                    }
                    if (dststep > *colp && dststep < *(colp + 1)) {
                        break;
                    }
                    i += 1;
                    colp += 1;
                } while (i < *(int*)((nint)pThis + 96) - 1);
            }
            if (*(int*)((nint)pThis + 66844) != 0) {
                DelRow(pThis, srcIndex);
            } else {
                int k = srcIndex;
                if (srcIndex < last) {
                    float* colp = (float*)(srcIndex * 4 + (nint)pThis + 100);
                    do {
                        *colp = *(colp + 1);
                        k += 1;
                        colp += 1;
                    } while (k < *(int*)((nint)pThis + 96) - 1);
                }
                *(int*)((nint)pThis + 96) += -1;
            }
            AddValue(pThis, dststep, 0);
        }
    }
    /// <summary>
    /// Works only while the spline flag is set. It replaces the cell table with a zeroed block of
    /// columns×rows×20 bytes; for example, 10×8 gives 1600 bytes. If allocation fails it shows
    /// message 1136 and returns 0, leaving the table pointer null.
    /// </summary>
    internal static unsafe int AddMeasure(ChanChart* pThis, OVLDESCR* povl) {
        if (*(int*)((nint)pThis + 66844) == 0) {
            return 0;
        }
        uint entries = (uint)(*(int*)((nint)pThis + 1292));
        if (entries != 0u) {
            free((void*)entries);
            *(int*)((nint)pThis + 1292) = 0;
        }
        void* table = calloc((uint)(*(int*)((nint)pThis + 96) * *(int*)((nint)pThis + 704) * 20), 1u);
        *(int*)((nint)pThis + 1292) = (int)table;
        if (table == null) {
            AfxMessageBox(1136u, 0u, uint.MaxValue);
            return 0;
        }
        sbyte ch;
        sbyte* src = (sbyte*)povl;
        // The descriptor's name is copied, with its terminator, to both offset 66852 and offset
        // 1220.
        sbyte* dst = (sbyte*)((nint)pThis + 66852);
        do {
            ch = *src;
            *dst = ch;
            src++;
            dst++;
        } while (ch != 0);
        src = (sbyte*)povl;
        dst = (sbyte*)((nint)pThis + 1220);
        do {
            ch = *src;
            *dst = ch;
            src++;
            dst++;
        } while (ch != 0);
        COVLYENTRY* pov = (COVLYENTRY*)((nint)povl + 68);
        for (int k = 0; k < *(int*)((nint)povl + 64); k++) {
            int col = *(short*)pov;
            int row = *(short*)((nint)pov + 2);
            int columns = *(int*)((nint)pThis + 96);
            CHARTENTRY* ce = (CHARTENTRY*)((columns * row + col) * 20 + *(int*)((nint)pThis + 1292));
            // Records whose column or row lies beyond the current axes are skipped. The others
            // mark their cell with count 1 and the stored value, which GetValue then reports as
            // the mean.
            if (col < columns && row < *(int*)((nint)pThis + 704)) {
                *(int*)((nint)ce + 16) = 1;
                *(float*)((nint)ce + 12) = *(float*)((nint)pov + 4);
            }
            pov = (COVLYENTRY*)((nint)pov + 8);
        }
        return 1;
    }
    /// <summary>
    /// Repeated squaring on the absolute exponent, with the reciprocal taken for negative
    /// exponents. For x=2, y=5 (binary 101): bit 1 gives z=2, x becomes 4; bit 0 skips, x becomes
    /// 16; bit 1 gives z=32. y=−2 gives 1/4, and y=0 gives 1.
    /// </summary>
    internal static double PowInt(double _X, int _Y) {
        uint n;
        if (_Y >= 0) {
            n = (uint)_Y;
        } else {
            n = (uint)(-_Y);
        }
        double z = 1d;
        for (; ; ) {
            if ((n & 1u) != 0u) {
                z *= _X;
            }
            n >>= 1;
            if (n == 0u) {
                break;
            }
            _X *= _X;
        }
        if (_Y < 0) {
            return 1d / z;
        }
        return z;
    }
    internal static float fabs(float _X) {
        return (float)Math.Abs(_X);
    }
    /// <summary>
    /// The edit limits at offsets 560 and 564 are the quarter and three-quarter points between the
    /// bounds, converted by ValueToPosition. Bounds 0 and 100 give the positions for 25 and 75.
    /// </summary>
    internal static unsafe void seteditrange(CChannelclass* pThis) {
        float minv = *(float*)((nint)pThis + 156);
        float maxv = *(float*)((nint)pThis + 160);
        *(int*)((nint)pThis + 560) = ValueToPosition(pThis, (float)((minv * 3d + maxv) * 0.25));
        *(int*)((nint)pThis + 564) = ValueToPosition(pThis, (float)((maxv * 3d + minv) * 0.25));
    }
    internal static unsafe void SetRange(CChannelclass* pThis) {
        SetRange(pThis, *(float*)((nint)pThis + 156), *(float*)((nint)pThis + 160));
    }
    /// <summary>
    /// True only for the type codes 0 and 1 held at offset 136.
    /// </summary>
    internal static unsafe int hasStatus(CChannelclass* pThis) {
        int stchannel = *(int*)((nint)pThis + 136);
        if (stchannel == 0 || stchannel == 1) {
            return 1;
        }
        return 0;
    }
    internal static unsafe float* getData(CChannelclass* pThis) {
        return (float*)(nint)(*(int*)((nint)pThis + 232));
    }
    internal static unsafe int getDatalen(CChannelclass* pThis) {
        return *(int*)((nint)pThis + 164);
    }
    /// <summary>
    /// When the flag at offset 168 is zero, only the range is reapplied. Otherwise the length is
    /// set to 1024 and both buffers, at offsets 232 and 236, are replaced by fresh 32768-byte
    /// blocks, the old ones freed first so repeated calls do not leak, before resetData runs.
    /// </summary>
    internal static unsafe void initData(CChannelclass* pThis) {
        if (*(int*)((nint)pThis + 168) == 0) {
            SetRange(pThis, *(float*)((nint)pThis + 156), *(float*)((nint)pThis + 160));
        } else {
            *(int*)((nint)pThis + 164) = 1024;
            uint data = (uint)(*(int*)((nint)pThis + 232));
            if (data != 0u) {
                free((void*)data);
            }
            uint second = (uint)(*(int*)((nint)pThis + 236));
            if (second != 0u) {
                free((void*)second);
            }
            *(int*)((nint)pThis + 236) = (int)malloc(32768u);
            *(int*)((nint)pThis + 232) = (int)malloc(32768u);
            resetData(pThis);
        }
        // The edit range is computed only once, guarded by the flag at offset 588, so later calls
        // keep whatever limits are already stored.
        if (*(int*)((nint)pThis + 588) == 0) {
            seteditrange(pThis);
            *(int*)((nint)pThis + 588) = 1;
        }
    }
    internal static unsafe float getExtent(CChannelclass* pThis) {
        // The absolute difference, so reversed bounds still give a positive extent.
        return fabs(*(float*)((nint)pThis + 160) - *(float*)((nint)pThis + 156));
    }
    internal static unsafe uint getColor(CChannelclass* pThis) {
        // Packs byte 150 into the low byte, 151 into the next and 152 into bits 16–23 with the top
        // byte zero, the Win32 COLORREF layout; setColor splits the value the same way and drops
        // the top byte.
        return ((uint)(*(byte*)((nint)pThis + 152)) << 8 | *(byte*)((nint)pThis + 151)) << 8 | *(byte*)((nint)pThis + 150);
    }
    internal static unsafe void setColor(CChannelclass* pThis, uint col) {
        *(byte*)((nint)pThis + 150) = (byte)col;
        *(byte*)((nint)pThis + 151) = (byte)(col >> 8);
        *(byte*)((nint)pThis + 152) = (byte)(col >> 16);
    }
    /// <summary>
    /// Copies selected fields from ch: the view position at offset 8, the null-terminated strings
    /// at offsets 12 and 124, the byte at 133, the type code at 136 and the int at 228. Assign
    /// handles the rest, and the two edit limits are copied last. It always returns 0.
    /// </summary>
    internal static unsafe int CopyFrom(CChannelclass* pThis, CChannelclass* ch) {
        *(int*)((nint)pThis + 8) = *(int*)((nint)ch + 8);
        sbyte c;
        sbyte* src = (sbyte*)((nint)ch + 12);
        sbyte* dst = (sbyte*)((nint)pThis + 12);
        do {
            c = *src;
            *dst = c;
            src++;
            dst++;
        } while (c != 0);
        src = (sbyte*)((nint)ch + 124);
        dst = (sbyte*)((nint)pThis + 124);
        do {
            c = *src;
            *dst = c;
            src++;
            dst++;
        } while (c != 0);
        *(sbyte*)((nint)pThis + 133) = *(sbyte*)((nint)ch + 133);
        *(int*)((nint)pThis + 136) = *(int*)((nint)ch + 136);
        *(int*)((nint)pThis + 228) = *(int*)((nint)ch + 228);
        Assign(pThis, ch);
        *(int*)((nint)pThis + 560) = *(int*)((nint)ch + 560);
        *(int*)((nint)pThis + 564) = *(int*)((nint)ch + 564);
        return 0;
    }
    internal static unsafe int IsDifferent(CChannelclass* pThis, CChannelclass* ch) {
        // Turns IsEqual's result into 1 when the channels differ and 0 when they match.
        return IsEqual(pThis, ch) == 0 ? 1 : 0;
    }
    /// <summary>
    /// Counts how many times the extent must be multiplied by 10 to reach 500. Extent 2 goes to 20,
    /// 200, 2000 and gives 3; an extent of 500 or more gives 0.
    /// </summary>
    internal static unsafe int getPrecision(CChannelclass* pThis) {
        float range = getExtent(pThis);
        int iter = 0;
        while (range < 500d) {
            iter += 1;
            range *= 10f;
        }
        return iter;
    }
    /// <summary>
    /// Type codes 253 and 254 always have a colour table, while 252 has one only when the float at
    /// offset 144 is non-zero.
    /// </summary>
    internal static unsafe int hasColtable(CChannelclass* pThis) {
        int stchannel = *(int*)((nint)pThis + 136);
        if (stchannel == 253 || stchannel == 254) {
            return 1;
        }
        if (stchannel == 252 && *(float*)((nint)pThis + 144) != 0f) {
            return 1;
        }
        return 0;
    }
    internal static unsafe void alternateview(CChannelclass* pThis, int pos) {
        *(int*)((nint)pThis + 8) = pos;
        alternateview(pThis);
    }
    internal static unsafe void OperatorDelete(void* p) {
        delete(p);
    }
    internal static unsafe void* OperatorNew(uint nSize) {
        return @new(nSize);
    }
    internal static unsafe CRuntimeClass* GetBaseClass() {
        return GetDialogClass();
    }
    /// <summary>
    /// Releases each non-null channel slot from offset 208 onward, for the count stored at offset
    /// 472. The slots and the count keep their values afterwards.
    /// </summary>
    internal static unsafe void ReleaseChannels(CChanwizard* pThis) {
        int i = 0;
        if (0 < *(int*)((nint)pThis + 472)) {
            int* entry = (int*)((nint)pThis + 208);
            do {
                uint channel = (uint)(*entry);
                if (channel != 0u) {
                    ReleaseChannel(channel);
                }
                i += 1;
                entry += 1;
            } while (i < *(int*)((nint)pThis + 472));
        }
    }
    /// <summary>
    /// A null brush passes a null handle to Win32 FillRect.
    /// </summary>
    internal static unsafe void FillRect(CDC* pThis, tagRECT* lpRect, CBrush* pBrush) {
        HBRUSH__* handle;
        if (pBrush == null) {
            handle = null;
        } else {
            handle = *(HBRUSH__**)((nint)pBrush + 4);
        }
        FillRect(*(HDC__**)((nint)pThis + 4), lpRect, handle);
    }
    internal static unsafe void Invalidate(CWnd* pThis, int bErase) {
        // A null rectangle invalidates the whole client area; bErase decides whether the
        // background is erased.
        InvalidateRect(*(HWND__**)((nint)pThis + 32), null, bErase);
    }
    /// <summary>
    /// A null region passes a null HRGN, so only lpRectUpdate, or the whole window when that is
    /// also null, is redrawn.
    /// </summary>
    internal static unsafe int RedrawWindow(CWnd* pThis, tagRECT* lpRectUpdate, CRgn* prgnUpdate, uint flags) {
        HRGN__* hrgn;
        if (prgnUpdate == null) {
            hrgn = null;
        } else {
            hrgn = *(HRGN__**)((nint)prgnUpdate + 4);
        }
        return RedrawWindow(*(HWND__**)((nint)pThis + 32), lpRectUpdate, hrgn, flags);
    }
    static unsafe AfxVtbl* autoselectVtbl, applysmoothVtbl, atmpressVtbl, calcProgressVtbl, chanwizardVtbl;
    static unsafe AFX_MSGMAP* autoselectMessageMap;
    /// <summary>The program's global string, made before WinMain and freed at exit.</summary>
    internal static unsafe MTGlobalString* globalString;

    /// <summary>
    /// The global string's dynamic initializer, run from the C runtime's table: it constructs the
    /// string and registers its destructor for exit.
    /// </summary>
    internal static unsafe void InitGlobalStringObject() {
        globalString = InitGlobalString((MTGlobalString*)@new((uint)sizeof(MTGlobalString)));
        RegisterExitHandler();
    }
    /// <summary>
    /// The global string's destructor, run at exit.
    /// </summary>
    internal static unsafe void OnProcessExit() {
        FreeGlobalString(globalString);
    }
    /// <summary>
    /// The base meter's mode at offset 116.
    /// </summary>
    internal static unsafe void SetMeterMode(Cmeter* pThis, int sel) {
        *(int*)((nint)pThis + 116) = sel;
    }
    /// <summary>
    /// Shapes the window as the meter rect with rounded ends, corners of half its height. The
    /// system owns the region once it is set; 0 asks for no redraw.
    /// </summary>
    internal static unsafe void genDKRgn(CDigMeter* pThis) {
        int width = *(int*)((nint)pThis + 1744) - *(int*)((nint)pThis + 1736);
        int height = *(int*)((nint)pThis + 1748) - *(int*)((nint)pThis + 1740);
        HRGN__* region = CreateRoundRectRgn(0, 0, width + 1, height + 1, height / 2, height / 2);
        SetWindowRgn(*(HWND__**)((nint)pThis + 32), region, 0);
    }
    /// <summary>
    /// Draws the scale on the meter's window: a black face, then a white tick every 10 pixels of
    /// the width at offset 120 along the bottom edge, every fifth one twice as long.
    /// </summary>
    internal static unsafe void plotScale(Cmeter* pThis) {
        HWND__* hWnd = *(HWND__**)((nint)pThis + 32);
        tagRECT client;
        GetClientRect(hWnd, &client);
        HDC__* hDC = GetDC(hWnd);
        HBRUSH__* face = CreateSolidBrush(0u);
        HBRUSH__* tick = CreateSolidBrush(16777215u);
        FillRect(hDC, &client, face);
        for (int i = 0; i <= *(int*)((nint)pThis + 120) / 10; i++) {
            tagRECT mark;
            mark.left = i * 10;
            mark.right = mark.left + 1;
            mark.bottom = client.bottom;
            mark.top = client.bottom - (i % 5 == 0 ? 10 : 5);
            FillRect(hDC, &mark, tick);
        }
        DeleteObject((void*)face);
        DeleteObject((void*)tick);
        ReleaseDC(hWnd, hDC);
    }
    /// <summary>
    /// Moves the cell table to the current axis sizes. isX picks the columns (the x axis at offset
    /// 96), else the rows (offset 704); shift 1 means index at was inserted there, so the old cells
    /// from at onward move one place up, and shift -1 means it was removed, so its cells are
    /// dropped and the later ones move down. Shows message 1136 and returns 0 if no table can be
    /// allocated.
    /// </summary>
    static unsafe int RelayCells(ChanChart* pThis, int isX, int at, int shift) {
        int columns = *(int*)((nint)pThis + 96);
        int rows = *(int*)((nint)pThis + 704);
        int oldColumns = isX != 0 ? columns - shift : columns;
        int oldRows = isX != 0 ? rows : rows - shift;
        byte* table = (byte*)calloc((uint)(columns * rows * 20), 1u);
        if (table == null) {
            AfxMessageBox(1136u, 0u, uint.MaxValue);
            return 0;
        }
        byte* old = (byte*)(nint)(*(int*)((nint)pThis + 1292));
        for (int row = 0; old != null && row < oldRows; row++) {
            for (int col = 0; col < oldColumns; col++) {
                int newCol = col;
                int newRow = row;
                ref int moved = ref (isX != 0 ? ref newCol : ref newRow);
                if (moved == at && shift < 0) {
                    continue;
                }
                if (moved >= at) {
                    moved += shift;
                }
                Buffer.MemoryCopy(old + (row * oldColumns + col) * 20, table + (newRow * columns + newCol) * 20, 20, 20);
            }
        }
        free(old);
        *(int*)((nint)pThis + 1292) = (int)table;
        return 1;
    }
    /// <summary>
    /// Spline mode: after a value was inserted at where on the axis ca, its cells open an empty
    /// column or row there and keep their values.
    /// </summary>
    internal static unsafe void changechart(ChanChart* pThis, int where, CHARTAXIS* ca) {
        RelayCells(pThis, ca == (CHARTAXIS*)((nint)pThis + 4) ? 1 : 0, where, 1);
    }
    /// <summary>
    /// Spline mode: after the value at index was removed from the x axis (isX 1) or the y axis,
    /// its column or row of cells goes and the others keep their values.
    /// </summary>
    internal static unsafe void delspline(ChanChart* pThis, int index, int isX) {
        RelayCells(pThis, isX, index, -1);
    }
    /// <summary>
    /// Ruled mode: the cells gathered for the old axes no longer apply, so the table starts over
    /// empty at the current axis sizes.
    /// </summary>
    internal static unsafe void MakeRuled(ChanChart* pThis) {
        free((void*)(nint)(*(int*)((nint)pThis + 1292)));
        *(int*)((nint)pThis + 1292) = 0;
        RelayCells(pThis, 1, 0, 0);
    }
    /// <summary>
    /// A value as a whole-number position from the lower bound, in steps of the channel's
    /// precision: bounds 0 and 100 have precision 1, so 25 is position 250.
    /// </summary>
    internal static unsafe int ValueToPosition(CChannelclass* pThis, float value) {
        return (int)Math.Round((value - getMin(pThis)) * PowInt(10d, getPrecision(pThis)));
    }
    internal static unsafe void SetRange(CChannelclass* pThis, float minv, float maxv) {
        *(float*)((nint)pThis + 156) = minv;
        *(float*)((nint)pThis + 160) = maxv;
    }
    /// <summary>
    /// Clears both 32768-byte sample buffers.
    /// </summary>
    internal static unsafe void resetData(CChannelclass* pThis) {
        float* data = (float*)(nint)(*(int*)((nint)pThis + 232));
        float* second = (float*)(nint)(*(int*)((nint)pThis + 236));
        for (int i = 0; i < 8192; i++) {
            data[i] = 0f;
            second[i] = 0f;
        }
    }
    /// <summary>
    /// Copies what CopyFrom leaves: bytes 140 to 163 (the type value, the colour and the range)
    /// and 172 to 227 (the display settings), not the data length, flag and buffers.
    /// </summary>
    internal static unsafe void Assign(CChannelclass* pThis, CChannelclass* ch) {
        Buffer.MemoryCopy((byte*)ch + 140, (byte*)pThis + 140, 24, 24);
        Buffer.MemoryCopy((byte*)ch + 172, (byte*)pThis + 172, 56, 56);
    }
    /// <summary>
    /// 1 when everything CopyFrom copies is the same in both channels, the two names compared up
    /// to their terminators.
    /// </summary>
    internal static unsafe int IsEqual(CChannelclass* pThis, CChannelclass* ch) {
        int[] offsets = { 12, 124 };
        foreach (int offset in offsets) {
            sbyte* thisName = (sbyte*)((nint)pThis + offset);
            sbyte* otherName = (sbyte*)((nint)ch + offset);
            while (*thisName == *otherName && *thisName != 0) {
                thisName++;
                otherName++;
            }
            if (*thisName != *otherName) {
                return 0;
            }
        }
        int[,] ranges = { { 8, 12 }, { 133, 164 }, { 172, 232 }, { 560, 568 } };
        for (int rangeIndex = 0; rangeIndex < 4; rangeIndex++) {
            for (int i = ranges[rangeIndex, 0]; i < ranges[rangeIndex, 1]; i++) {
                if (*((byte*)pThis + i) != *((byte*)ch + i)) {
                    return 0;
                }
            }
        }
        return 1;
    }
    /// <summary>
    /// Applies the view position at offset 8: a non-zero position shows the channel upside down,
    /// with the larger bound stored first; zero stores the smaller first.
    /// </summary>
    internal static unsafe void alternateview(CChannelclass* pThis) {
        float minv = getMin(pThis);
        float maxv = getMax(pThis);
        if (*(int*)((nint)pThis + 8) != 0) {
            SetRange(pThis, maxv, minv);
        } else {
            SetRange(pThis, minv, maxv);
        }
    }
    /// <summary>
    /// Frees a wizard channel with its two sample buffers.
    /// </summary>
    internal static unsafe void ReleaseChannel(uint channel) {
        free((void*)(nint)(*(int*)((nint)channel + 232)));
        free((void*)(nint)(*(int*)((nint)channel + 236)));
        delete((void*)channel);
    }
    /// <summary>
    /// Next (1167) and previous (1168) step through the candidates, wrapping at either end; the
    /// candidate becomes the selection text, shown in 1000, and enables 1300.
    /// </summary>
    internal static unsafe void OnClickedStep(CAutoselect* pThis, int ctlId) {
        int count = *(int*)((nint)pThis + 116);
        if (count <= 0) {
            return;
        }
        int current = *(int*)((nint)pThis + 120) + (ctlId == 1167 ? 1 : -1);
        current = current < 0 ? count - 1 : current % count;
        *(int*)((nint)pThis + 120) = current;
        CStringConstructor((ATL.CString*)((nint)pThis + 3268), (sbyte*)((nint)pThis + 124 + current * 96));
        *(int*)((nint)pThis + 3264) = 1;
        ShowSelection(pThis);
        EnableSecondField(pThis);
    }
    /// <summary>
    /// CAutoselect's message map: the next and previous buttons.
    /// </summary>
    internal static unsafe AFX_MSGMAP* GetThisMessageMap() {
        if (autoselectMessageMap == null) {
            autoselectMessageMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(1167, (delegate*<CAutoselect*, void>)&OnClickednext),
                CommandEntry(1168, (delegate*<CAutoselect*, void>)&OnClickedprev));
        }
        return autoselectMessageMap;
    }
    /// <summary>
    /// No candidate is shown until next or previous is pressed.
    /// </summary>
    internal static unsafe CAutoselect* AutoselectConstructor(CAutoselect* pThis, CWnd* pParent) {
        ToolDialog(pThis, ref autoselectVtbl, "CAutoselect", CAutoselect.IDD, (delegate*<CAutoselect*, AFX_MSGMAP*>)&GetMessageMap, (delegate*<CAutoselect*, CDataExchange*, void>)&DoDataExchange, null, pParent);
        *(int*)((nint)pThis + 120) = -1;
        CStringConstructor((ATL.CString*)((nint)pThis + 3268));
        return pThis;
    }
    /// <summary>
    /// CApplysmooth::OnInitDialog: the controls are filled, then 1212 becomes the default button.
    /// </summary>
    internal static unsafe int OnInitDialog(CApplysmooth* pThis) {
        DialogOnInitDialog((CDialog*)pThis);
        SetDefaultButton(pThis);
        return 1;
    }
    internal static unsafe CApplysmooth* ApplysmoothConstructor(CApplysmooth* pThis, CWnd* pParent) {
        ToolDialog(pThis, ref applysmoothVtbl, "CApplysmooth", CApplysmooth.IDD, null, (delegate*<CApplysmooth*, CDataExchange*, void>)&DoDataExchange, (delegate*<CApplysmooth*, int>)&OnInitDialog, pParent);
        applysmoothVtbl->OnCancel = (delegate*<CApplysmooth*, void>)&OnCancel;
        return pThis;
    }
    internal static unsafe Catmpressdlg* AtmpressConstructor(Catmpressdlg* pThis, CWnd* pParent) {
        ToolDialog(pThis, ref atmpressVtbl, "Catmpressdlg", Catmpressdlg.IDD, null, (delegate*<Catmpressdlg*, CDataExchange*, void>)&DoDataExchange, null, pParent);
        atmpressVtbl->OnCancel = (delegate*<Catmpressdlg*, void>)&OnCancel;
        return pThis;
    }
    internal static unsafe CCalcProgress* CalcProgressConstructor(CCalcProgress* pThis, CWnd* pParent) {
        ToolDialog(pThis, ref calcProgressVtbl, "CCalcProgress", CCalcProgress.IDD, null, (delegate*<CCalcProgress*, CDataExchange*, void>)&DoDataExchange, null, pParent);
        return pThis;
    }
    /// <summary>
    /// The wizard starts with no channels.
    /// </summary>
    internal static unsafe CChanwizard* ChanwizardConstructor(CChanwizard* pThis, CWnd* pParent) {
        ToolDialog(pThis, ref chanwizardVtbl, "CChanwizard", CChanwizard.IDD, null, null, (delegate*<CChanwizard*, int>)&ChanwizardOnInitDialog, pParent);
        *(int*)((nint)pThis + 472) = 0;
        return pThis;
    }
    /// <summary>
    /// The wizard's pages, each made by its DYNCREATE factory or constructor: the MTS page, the
    /// input page on the log's first channel (a new one when there is none) and the sensor page;
    /// they switch as a property sheet's do, the MTS page showing first.
    /// </summary>
    internal static unsafe int ChanwizardOnInitDialog(CChanwizard* pThis) {
        DialogOnInitDialog((CDialog*)pThis);
        int channel = rtlog != null ? *(int*)((nint)rtlog + 4) : 0;
        if (channel == 0) {
            channel = (int)@new((uint)sizeof(CChannelclass));
        }
        var sheet = sheets[(int)pThis] = new PropertySheet { Active = -1, Window = FindWnd(((CWnd*)pThis)->m_hWnd) };
        sheet.Pages.Add((nint)MTSWizardCreateObject());
        sheet.Pages.Add((nint)InConfigureConstructor((InConfigure*)@new(0x2fc), channel, 1, 0));
        sheet.Pages.Add((nint)LM1WizardCreateObject());
        SetActivePage(sheet, 0);
        return 1;
    }
}
