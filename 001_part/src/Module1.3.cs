internal unsafe partial class Module1
{
    internal static void kgz(CLogClass* log, float afmult)
    {
        MTS_INP_TYPE inputType;
        if (afmult == 1f)
        {
            inputType = MTS_INP_TYPE.Lambda;
        }
        else
        {
            *(float*)((byte*)log + 1956) = afmult;
            inputType = MTS_INP_TYPE.AFR;
        }
        int* channels = (int*)((byte*)log + 4);
        for (int k = 0; k < 64; k++)
        {
            uint channel = (uint)channels[k];
            if (channel != 0u && jbs(channel) != 0)
            {
                jcg(channels[k], inputType, *(float*)((byte*)log + 1956));
            }
        }
    }

    internal static void kha(CLogClass* log, OLDCHARTAXIS* axis, CChannelclass* chartchan, CHARTWDESCR* pwd)
    {
        int* channels = (int*)((byte*)log + 4);
        sbyte* chanName = (sbyte*)chartchan + 12;

        if ((*(int*)((byte*)axis + 4) & 2) != 0)
        {
            int index = -1;
            for (int k = 0; k < 64; k++)
            {
                uint channel = (uint)channels[k];
                if (channel != 0u && _strcmpi(channel + 12u, chanName) == 0)
                {
                    index = k;
                    break;
                }
            }
            *(int*)((byte*)pwd + 52) = index;
            if (index != -1)
            {
                CopyChanName((sbyte*)pwd + 56, chanName, 140 - 56);
                int points = AxisPointCount(axis, (660 - 148) / sizeof(float));
                *(int*)((byte*)pwd + 144) = points;
                *(int*)((byte*)pwd + 140) = jce(channels[*(int*)((byte*)pwd + 52)]);
                float* values = (float*)((byte*)pwd + 148);
                for (int k = 0; k < points; k++)
                {
                    values[k] = (float)((float)k * (double)*(float*)((byte*)axis + 8) + *(float*)((byte*)axis + 12));
                }
            }
        }

        if ((*(int*)((byte*)axis + 4) & 4) != 0)
        {
            int index = -1;
            for (int k = 0; k < 64; k++)
            {
                uint channel = (uint)channels[k];
                if (channel != 0u && _strcmpi(channel + 12u, chanName) == 0)
                {
                    index = k;
                    break;
                }
            }
            *(int*)((byte*)pwd + 660) = index;
            if (index != -1)
            {
                CopyChanName((sbyte*)pwd + 664, chanName, 748 - 664);
                int points = AxisPointCount(axis, (1268 - 756) / sizeof(float));
                *(int*)((byte*)pwd + 752) = points;
                *(int*)((byte*)pwd + 748) = jce(channels[*(int*)((byte*)pwd + 660)]);
                float* values = (float*)((byte*)pwd + 756);
                for (int k = 0; k < points; k++)
                {
                    values[k] = (float)((float)k * (double)*(float*)((byte*)axis + 8) + *(float*)((byte*)axis + 12));
                }
            }
        }

        if ((*(int*)((byte*)axis + 4) & 1) != 0)
        {
            int index = -1;
            for (int k = 0; k < 64; k++)
            {
                uint channel = (uint)channels[k];
                if (channel != 0u && _strcmpi(channel + 12u, chanName) == 0)
                {
                    index = k;
                    break;
                }
            }
            *(int*)((byte*)pwd + 1336) = index;
            if (index != -1)
            {
                *(int*)((byte*)pwd + 1332) = jce(channels[index]);
                CopyChanName((sbyte*)pwd + 1268, chanName, 1332 - 1268);
            }
        }

        SetDefaultCamera((CAMERASETTNG*)((byte*)pwd + 1352));
    }

    private static void CopyChanName(sbyte* dst, sbyte* src, int size)
    {
        int k = 0;
        while (k < size - 1 && src[k] != 0)
        {
            dst[k] = src[k];
            k++;
        }
        dst[k] = 0;
    }

    private static int AxisPointCount(OLDCHARTAXIS* axis, int capacity)
    {
        int points = *(int*)((byte*)axis + 28);
        return points > capacity ? capacity : points;
    }

    internal static int khi(CLogClass* log)
    {
        int count = 0;
        int* channels = (int*)((byte*)log + 4);
        for (int k = 0; k < 96; k++)
        {
            uint channel = (uint)channels[k];
            if (channel != 0u && jcf(channel) != 0)
            {
                count = count + 1;
            }
        }
        return count;
    }

    internal static void khq(CTabCtrl* tabs, CToolTipCtrl* pWndTip)
    {
        int tipWindow = pWndTip == null ? 0 : *(int*)((byte*)pWndTip + 32);
        SendMessageA(*(int*)((byte*)tabs + 32), 4910u, tipWindow, 0);
    }

    internal static int isInRect(tagRECT* rect, int x, int y)
    {
        int* bounds = (int*)rect;
        if (x > bounds[0] && x < bounds[2] && y > bounds[1] && y < bounds[3])
        {
            return 1;
        }
        return 0;
    }

    internal static void khv(ClogDialg* dlg, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* khw(ClogDialg* dlg)
    {
        return khx();
    }

    internal static int kia(ClogDialg* dlg)
    {
        int width = *(int*)((byte*)dlg + 196);
        if (width == 0)
        {
            return 50;
        }
        return width;
    }

    internal static void kid(ClogDialg* dlg, int width)
    {
        *(int*)((byte*)dlg + 308) = width;
        kic(dlg);
    }

    internal static void kie(ClogDialg* dlg, int height)
    {
        *(int*)((byte*)dlg + 316) = height;
        kic(dlg);
    }

    internal static void kif(ClogDialg* dlg, int width)
    {
        *(int*)((byte*)dlg + 196) = width;
        if (*(int*)((byte*)dlg + 296) != 0)
        {
            int available = *(int*)((byte*)dlg + 312) - *(int*)((byte*)dlg + 308);
            if (available - width < 55)
            {
                *(int*)((byte*)dlg + 196) = available - 55;
            }
        }
        if (*(int*)((byte*)dlg + 196) < 5)
        {
            *(int*)((byte*)dlg + 196) = 5;
        }
        kic(dlg);
    }

    internal static int kiq(ClogDialg* dlg, uint wParam, int lParam)
    {
        if (kli(dlg, wParam, lParam) != 0)
        {
            return 1;
        }
        return uqo((CWnd*)dlg, wParam, lParam);
    }

    internal static void kit(ClogDialg* dlg, uint nID, int lParam)
    {
        urw((CWnd*)dlg);
        if (nID == 61472u)
        {
            uint first = (uint)*(int*)((byte*)dlg + 256);
            if (first != 0u)
            {
                kbo(first);
            }
            uint second = (uint)*(int*)((byte*)dlg + 260);
            if (second != 0u)
            {
                mgj(second);
            }
            uint third = (uint)*(int*)((byte*)dlg + 264);
            if (third != 0u)
            {
                jha(third);
            }
            uint fourth = (uint)*(int*)((byte*)dlg + 320);
            if (fourth != 0u)
            {
                lil(fourth);
            }
        }
        else if (nID == 61728u)
        {
            uint first = (uint)*(int*)((byte*)dlg + 256);
            if (first != 0u)
            {
                kbp(first);
            }
            uint second = (uint)*(int*)((byte*)dlg + 260);
            if (second != 0u)
            {
                mgk(second);
            }
            uint third = (uint)*(int*)((byte*)dlg + 264);
            if (third != 0u)
            {
                jhb(third);
            }
            uint fourth = (uint)*(int*)((byte*)dlg + 320);
            if (fourth != 0u)
            {
                lim(fourth);
            }
        }
    }

    internal static void kiw(ClogDialg* dlg)
    {
        uint view = (uint)*(int*)((byte*)dlg + 264);
        if (view != 0u)
        {
            jgk(view, *(int*)((byte*)dlg + 204), -1, 0);
        }
    }

    internal static sbyte kix(ClogDialg* dlg, int id, int select)
    {
        sbyte state = 0;
        int playing = *(int*)((byte*)dlg + 272);
        switch (id)
        {
            case 1049:
                if (isrecording == 0)
                {
                    if (playing == 0)
                    {
                        state = 3;
                    }
                }
                else if (*(sbyte*)((byte*)dlg + 236) == 0)
                {
                    state = 1;
                }
                if (playing != 0)
                {
                    state = 1;
                }
                if ((state & 1) != 0 && select != 0)
                {
                    state |= 2;
                }
                break;
            case 1050:
                if (playing != 0 || isrecording != 0 && *(sbyte*)((byte*)dlg + 236) == 0)
                {
                    state = 1;
                }
                if ((state & 1) != 0)
                {
                    if ((playing != 0 || isrecording != 0) && recordingpaused != 0 || select != 0)
                    {
                        state |= 2;
                    }
                }
                break;
            case 1060:
                if (playing != 0 || isrecording != 0)
                {
                    if (*(sbyte*)((byte*)dlg + 236) == 0)
                    {
                        state = 1;
                    }
                }
                if ((state & 1) != 0)
                {
                    if (isrecording != 0 || select != 0)
                    {
                        state |= 2;
                    }
                }
                break;
            case 1062:
                if (playing != 0 || isrecording == 0)
                {
                    state = 1;
                }
                if ((state & 1) != 0)
                {
                    if (playing != 0 || select != 0)
                    {
                        state |= 2;
                    }
                }
                break;
        }
        return state;
    }

    internal static int kiy(ClogDialg* dlg, tagMSG* pMsg)
    {
        int message = *(int*)((byte*)pMsg + 4);
        int key = *(int*)((byte*)pMsg + 8);
        if (message == 256 && key == 17)
        {
            jyf(*(int*)((byte*)dlg + 280), 1);
        }
        if (message == 257 && key == 17)
        {
            jyf(*(int*)((byte*)dlg + 280), 0);
        }
        if (TranslateAcceleratorA(*(int*)((byte*)dlg + 32), hAccelTable, pMsg) != 0)
        {
            return 1;
        }
        return usl((CDialog*)dlg, pMsg);
    }

    internal static int kiz(ClogDialg* dlg, uint wParam, int lParam)
    {
        kle(dlg, (int)wParam);
        return 0;
    }

    internal static void kjb(ClogDialg* dlg)
    {
        sbyte state = kix(dlg, 1049, 0);
        if ((state & 1) != 0 && (state & 2) == 0)
        {
            PostMessageA(*(int*)((byte*)dlg + 32), 273u, 32836u, 0);
        }
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1049u, 1);
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1060u, 0);
    }

    internal static void kjc(ClogDialg* dlg)
    {
        sbyte busy = *(sbyte*)((byte*)dlg + 236);
        if (busy == 0 && *(int*)((byte*)dlg + 272) == 0 && isrecording == 0)
        {
            PostMessageA(*(int*)((byte*)dlg + 32), 273u, 35965u, 0);
        }
        else if (busy == 0 && *(int*)((byte*)dlg + 272) == 0 && isrecording != 0)
        {
            SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1060u, 1);
        }
        else
        {
            SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1060u, 0);
        }
    }

    internal static void kjl(ClogDialg* dlg, uint fwSide, tagRECT* pRect)
    {
        int* bounds = (int*)pRect;
        if (bounds[2] - bounds[0] < 360)
        {
            bounds[2] = bounds[0] + 360;
        }
        if (bounds[3] - bounds[1] < 300)
        {
            bounds[3] = bounds[1] + 300;
        }
        urw((CWnd*)dlg);
    }

    internal static void kjm(ClogDialg* dlg, tagMINMAXINFO* lpMMI)
    {
        urw((CWnd*)dlg);
    }

    internal static void kjn(ClogDialg* dlg, uint nState, CWnd* pWndOther, int bMinimized)
    {
        urw((CWnd*)dlg);
    }

    internal static void kjo(ClogDialg* dlg)
    {
        jzg(*(int*)((byte*)dlg + 280), 0u, 0u, 0);
    }

    internal static void kjp(ClogDialg* dlg)
    {
        jzg(*(int*)((byte*)dlg + 280), 1u, 0u, 0);
    }

    internal static void kjq(ClogDialg* dlg)
    {
        jzg(*(int*)((byte*)dlg + 280), 3u, 0u, 0);
    }

    internal static void kjr(ClogDialg* dlg)
    {
        jzg(*(int*)((byte*)dlg + 280), 2u, 0u, 0);
    }

    internal static void kjs(ClogDialg* dlg)
    {
        jzg(*(int*)((byte*)dlg + 280), 6u, 0u, 0);
    }

    internal static void kjt(ClogDialg* dlg)
    {
        jzg(*(int*)((byte*)dlg + 280), 7u, 0u, 0);
    }

    internal static void kkb(ClogDialg* dlg)
    {
        showtimesecs = showtimesecs == 0 ? 1 : 0;
        InvalidateRect(*(int*)((byte*)dlg + 32), 0, 1);
    }

    internal static void kkf(ClogDialg* dlg)
    {
        for (int k = 0; k < 96; k++)
        {
            kgx(*(int*)((byte*)dlg + 200), k, (void*)dlg);
        }
    }

    internal static void kkh(ClogDialg* dlg)
    {
    }

    internal static void kki(ClogDialg* dlg)
    {
    }

    internal static void kkj(ClogDialg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        int selected = SendMessageA(*(int*)((byte*)uqj((CWnd*)dlg, 1364) + 32), 4875u, 0u, 0);
        kkw(dlg, selected);
        *pResult = 0;
    }

    internal static void kks(ClogDialg* dlg)
    {
        PostMessageA(*(int*)((byte*)thedlg + 32), 273u, 36996u, 0);
    }

    internal static void klg(ClogDialg* dlg)
    {
        kna(dlg, 0u, 0);
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1051u, 1);
        kjd(dlg);
    }

    internal static void kln(ClogDialg* dlg)
    {
        klm(dlg, 0);
    }

    internal static void klo(ClogDialg* dlg)
    {
        klm(dlg, 1);
    }

    internal static void klp(ClogDialg* dlg)
    {
        PostMessageA(*(int*)((byte*)dlg + 32), 16u, 0u, 0);
    }

    internal static void klv(ClogDialg* dlg)
    {
        if (issess_singleselect(copysession) > 1)
        {
            AfxMessageBox(32930u, 16u, uint.MaxValue);
            return;
        }
        SESSIONREC* session = SesscopySelect(*(int*)((byte*)dlg + 204), copysession);
        if (session == null)
        {
            AfxMessageBox(1136u, 16u, uint.MaxValue);
        }
        else if (klu(dlg, session) == 0)
        {
            DeleteSession(session);
        }
        else
        {
            CMenu* menu = uqq(GetSubMenu(*(int*)((byte*)dlg + 152), 2));
            kgs(*(int*)((byte*)dlg + 200), menu, 34000, 0);
            int number = EnumSession(session);
            kkw(dlg, number);
        }
    }

    internal static void klw(ClogDialg* dlg)
    {
        klx(dlg, 1);
    }

    internal static void kly(ClogDialg* dlg)
    {
        klz(dlg, 0);
    }

    internal static void kml(ClogDialg* dlg)
    {
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1054u, 1);
        kje(dlg);
    }

    internal static void kmm(ClogDialg* dlg)
    {
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1055u, 1);
        kjf(dlg);
    }

    internal static void kmy(ClogDialg* dlg)
    {
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1051u, 1);
        kjd(dlg);
    }

    internal static void kmz(ClogDialg* dlg)
    {
        uint first = (uint)*(int*)((byte*)dlg + 256);
        if (first != 0u)
        {
            kbr(first);
        }
        uint second = (uint)*(int*)((byte*)dlg + 260);
        if (second != 0u)
        {
            mgm(second);
        }
    }

    internal static int kok(CLogReader* reader, int offs)
    {
        int length = 0;
        int file = *(int*)((byte*)reader + 8);
        fseek(file, offs, 0);
        if (getc(file) != 0)
        {
            while (feof(file) == 0)
            {
                length = length + 1;
                if (getc(file) == 0)
                {
                    break;
                }
            }
        }
        fseek(file, offs, 0);
        return length + 1;
    }

    internal static SESSIONREC* LW2toLW3(LW2SESSIONREC* src, SESSIONREC* dst, uint* bitch)
    {
        if (src == null)
        {
            return null;
        }
        if (dst == null)
        {
            dst = (SESSIONREC*)calloc(1u, 464u);
            if (dst == null)
            {
                return null;
            }
        }
        byte* from = (byte*)src;
        byte* to = (byte*)dst;
        *(uint**)(to + 456) = bitch;
        if (bitch == null)
        {
            *(void**)(to + 456) = malloc((uint)(*(int*)(from + 24) << 2));
        }
        for (int k = 0; k < 32; k++)
        {
            *(int*)(to + 116 + k * 4) = *(int*)(from + 72 + k * 4);
            to[52 + k] = from[40 + k];
        }
        *(int*)(to + 20) = *(int*)(from + 20);
        *(int*)(to + 24) = *(int*)(from + 24);
        *(int*)(to + 28) = *(int*)(from + 28);
        *(int*)(to + 44) = *(int*)(from + 32);
        *(int*)(to + 48) = *(int*)(from + 36);
        *(int*)(to + 372) = *(int*)(from + 200);
        sbyte* nameSrc = (sbyte*)(from + 204);
        sbyte* nameDst = (sbyte*)(to + 376);
        while ((*nameDst++ = *nameSrc++) != 0)
        {
        }
        *(int*)(to + 440) = *(int*)(from + 268);
        *(int*)(to + 444) = *(int*)(from + 272);
        *(int*)(to + 448) = 464;
        *(int*)(to + 452) = 0;
        return dst;
    }

    internal static double secsfromLMSampleLen(int samp)
    {
        return samp * 0.08192;
    }

    internal static int LMSampleLenfromsecs(double sec)
    {
        return (int)(sec * 12.20703125 + 1e-07);
    }

    internal static int GetFChanLen(int idx, FILESESSIONREC* fsess)
    {
        byte* chan = (byte*)fsess + idx * 48;
        int bytelen;
        switch (*(int*)(chan + 192))
        {
            case 0: return 0;
            case 1: bytelen = 1; break;
            case 2: bytelen = 2; break;
            case 3: case 4: bytelen = 4; break;
            case 5: bytelen = 8; break;
            case 6: bytelen = *(int*)(chan + 196); break;
            case 7: return *(int*)(chan + 200) * *(int*)(chan + 196);
            default: return 0;
        }
        return (int)(*(double*)((byte*)fsess + 40) * 1e6 / *(int*)(chan + 200) * bytelen);
    }

    internal static int kpd(LogWriter* writer, NOTEREC** pn)
    {
        if (pn == null) return 0;
        NOTEREC* n = *pn;
        int len = 0;
        switch (*(int*)n)
        {
        case 0: case 1:
            {
                sbyte* str = (sbyte*)((byte*)n + 124);
                sbyte* p = str;
                while (*p != 0) p++;
                len = (int)(p - str + 129);
            }
            break;
        case 2:
            {
                int c = khd(*(int*)((byte*)writer + 12), *(int*)((byte*)n + 120));
                if (c == 0)
                {
                    *pn = null;
                    return 0;
                }
                len = c + 128;
            }
            break;
        case 3:
            len = 128;
            break;
        }
        return len;
    }

    internal static int kph(LogWriter* writer, uint sect, ATL.bj* s)
    {
        if (uqg((ATL.bk*)s))
            return 0;
        koy(writer, sect);
        int len = url((ATL.bk*)s) + 1;
        int res = (int)fwrite((void*)uqf((ATL.bk*)s), 1u, (uint)len, *(int*)((byte*)writer + 4)) == len ? 0 : 1;
        return res;
    }

    internal static void kpq(CLostConnection* conn)
    {
        upz((CDialog*)conn);
    }

    internal static void kpr(CLostConnection* conn, CDataExchange* pDX)
    {
    }

    internal static int kpt(CLostConnection* conn)
    {
        uqd((CDialog*)conn);
        SetTimer(*(int*)((byte*)conn + 32), 2u, 1000u, 0);
        return 1;
    }

    internal static void kpv(CLostConnection* conn)
    {
        KillTimer(*(int*)((byte*)conn + 32), 2u);
        uts((CDialog*)conn);
    }

    internal static void kpz(CMathAsk* ask, CDataExchange* pDX)
    {
    }

    internal static void kqb(CMathAsk* ask)
    {
        uts((CDialog*)ask);
    }

    internal static void kqm(CMathCollect* collect, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* kqn(CMathCollect* collect)
    {
        return kqo();
    }

    internal static void kqx(CMathCollect* collect, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
    }

    internal static void kqy(CMathCollect* collect)
    {
        urw((CWnd*)collect);
    }

    internal static void krb(CMathCollect* collect)
    {
        uqm(uqj((CWnd*)collect, 1297), 1);
        *((sbyte*)collect + 152) |= 4;
    }

    internal static void krg(CMathCollect* collect)
    {
        uqm(uqj((CWnd*)collect, 1297), 1);
        *((sbyte*)collect + 152) |= 1;
    }

    internal static void krh(CMathCollect* collect)
    {
        uqm(uqj((CWnd*)collect, 1297), 1);
        *((sbyte*)collect + 152) |= 2;
    }

    internal static MTCompilerStateI* krj(MTFunctionI* function)
    {
        return null;
    }

    internal static void krk(MTFunctionI* function, MTCompilerI* pCompiler, MTRegistrarI* pRegistrar)
    {
    }

    internal static bool krl(MTFunctionI* function)
    {
        return true;
    }

    internal static int krr(areasimple* area)
    {
        return 1;
    }

    internal static MTFunctionI* krs(areasimple* area)
    {
        areasimple* created = (areasimple*)@new(2320u);
        bool constructed = false;
        areasimple* result;
        try
        {
            result = created != null ? ksi(created, *(int*)((byte*)area + 8)) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)created);
            }
        }
        return (MTFunctionI*)result;
    }

    internal static int krw(areabound* area)
    {
        return 3;
    }

    internal static int ksb(fft* transform)
    {
        return 1;
    }

    internal static int ksg(slopeft* slope)
    {
        return 1;
    }

    internal static double ksl(areasimple* area, uint nbArgs, double* pArg)
    {
        if (g_lastvar == null)
        {
            return 0d;
        }
        byte* self = (byte*)area;
        for (int k = 0; k < *(int*)(self + 4); k++)
        {
            if (_stricmp((sbyte*)(self + 16 + k * 72), g_lastvar) == 0)
            {
                double* total = (double*)(self + k * 72 + 80);
                *total = *total + *pArg;
                return *total * 81920d / 1e+06;
            }
        }
        int count = *(int*)(self + 4);
        if (count < 32)
        {
            sbyte* src = g_lastvar;
            sbyte* dst = (sbyte*)(self + count * 72 + 16);
            while ((*dst++ = *src++) != 0)
            {
            }
            *(double*)(self + count * 72 + 80) = 0d;
            *(int*)(self + 4) = count + 1;
        }
        return 0d;
    }

    internal static void kst(fft* transform, double* data, int nn, int isign)
    {
        int n = nn << 1;
        int j = 1;
        for (int i = 1; i < n; i += 2)
        {
            if (j > i)
            {
                double tmpr = data[j]; // swap data[j] data[i]
                data[j] = data[i];
                data[i] = tmpr;
                double tmpi = data[j+1]; // swap data[j+1] data[i+1]
                data[j + 1] = data[i + 1];
                data[i + 1] = tmpi;
            }
            int m = n >> 1;
            while (m >= 2 && j > m)
            {
                j -= m;
                m >>= 1;
            }
            j += m;
        }
        for (int mmax = 2; n > mmax;)
        {
            int istep = mmax << 1;
            double theta = 6.283185307179586 / (mmax * isign);
            double s0 = System.Math.Sin(theta * 0.5);
            double wr = s0 * -2.0 * s0;
            double si = System.Math.Sin(theta);
            double wi = 0.0;
            double wtemp = 1.0;
            for (int m = 1; m < mmax; m += 2)
            {
                for (int i = m; i <= n; i += istep)
                {
                    int k = i + mmax;
                    float tmpr = (float)(data[k] * wtemp - data[k + 1] * wi);
                    float tmpi = (float)(data[k] * wi + data[k + 1] * wtemp);
                    data[k] = data[i] - tmpr;
                    data[k + 1] = data[i + 1] - tmpi;
                    data[i] = tmpr + data[i];
                    data[i + 1] = tmpi + data[i + 1];
                }
                s0 = wtemp;
                wtemp = wtemp * wr - wi * si + wtemp;
                wi = wi * wr + si * s0 + wi;
            }
            mmax = istep;
        }
    }
}
