internal unsafe partial class Module1
{
    /// <summary>
    /// Sets how each lambda channel reads its input. A multiplier of exactly 1 selects lambda. Any
    /// other value is stored at +1956 and selects AFR. The loop then gives every lambda channel
    /// that type together with the value at +1956, so with 1 the channels receive the multiplier
    /// stored earlier.
    /// </summary>
    internal static void LogClassSetAfrMultiplier(CLogClass* log, float afmult)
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
        // The log's channel table starts at +4 and is scanned here as 64 slots; a slot holding 0
        // is empty and is skipped.
        int* channels = (int*)((byte*)log + 4);
        for (int k = 0; k < 64; k++)
        {
            uint channel = (uint)channels[k];
            if (channel != 0u && ChannelIsLambda(channel) != 0)
            {
                ChannelSetLambdaType(channels[k], inputType, *(float*)((byte*)log + 1956));
            }
        }
    }

    /// <summary>
    /// Binds up to three chart axes of pwd to the log channel whose name matches chartchan's (name
    /// at +12). Axis flag bit 2 fills the block at pwd+52, bit 4 the block at +660, and bit 1 the
    /// block at +1336. The default camera at +1352 is set whatever the flags are.
    /// </summary>
    internal static void LogClassBindChartAxis(CLogClass* log, OLDCHARTAXIS* axis, CChannelclass* chartchan, CHARTWDESCR* pwd)
    {
        int* channels = (int*)((byte*)log + 4);
        sbyte* chanName = (sbyte*)chartchan + 12;

        if ((*(int*)((byte*)axis + 4) & 2) != 0)
        {
            int index = -1;
            // Names compare case-insensitively and the first matching slot wins; the index is
            // stored even when it stays -1, so the block records that no channel was bound.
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
                // The name field ends where the precision at +140 begins, so 84 bytes are
                // available: 83 characters and the terminator.
                CopyChanName((sbyte*)pwd + 56, chanName, 140 - 56);
                // The 512 bytes of float room from +148 to +660 hold 128 points, which caps the
                // axis's own count at +28.
                int points = AxisPointCount(axis, (660 - 148) / sizeof(float));
                *(int*)((byte*)pwd + 144) = points;
                *(int*)((byte*)pwd + 140) = getPrecision(channels[*(int*)((byte*)pwd + 52)]);
                float* values = (float*)((byte*)pwd + 148);
                for (int k = 0; k < points; k++)
                {
                    // Each point is the origin (+12) plus index times step (+8): with step 0.5 and
                    // origin 10, points 0, 1 and 2 become 10, 10.5 and 11.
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
                // The second block mirrors the first 608 bytes further on: name from +664 (84
                // bytes), precision at +748, count at +752, and up to 128 values from +756.
                int points = AxisPointCount(axis, (1268 - 756) / sizeof(float));
                *(int*)((byte*)pwd + 752) = points;
                *(int*)((byte*)pwd + 748) = getPrecision(channels[*(int*)((byte*)pwd + 660)]);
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
                *(int*)((byte*)pwd + 1332) = getPrecision(channels[index]);
                CopyChanName((sbyte*)pwd + 1268, chanName, 1332 - 1268);
            }
        }

        SetDefaultCamera((CAMERASETTNG*)((byte*)pwd + 1352));
    }

    /// <summary>
    /// Copies at most size-1 characters and always writes a terminator, so a longer source is cut:
    /// with size 84, a 100-character name keeps its first 83.
    /// </summary>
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

    /// <summary>
    /// A count above capacity is clamped to it; a zero or negative count passes through unchanged,
    /// and the callers' fill loops then write no values.
    /// </summary>
    private static int AxisPointCount(OLDCHARTAXIS* axis, int capacity)
    {
        int points = *(int*)((byte*)axis + 28);
        return points > capacity ? capacity : points;
    }

    /// <summary>
    /// Counts the slots among the 96 from +4 that are non-zero and that ChannelIsUsed reports as
    /// used.
    /// </summary>
    internal static int LogClassCountActiveChannels(CLogClass* log)
    {
        int count = 0;
        int* channels = (int*)((byte*)log + 4);
        for (int k = 0; k < 96; k++)
        {
            uint channel = (uint)channels[k];
            if (channel != 0u && ChannelIsUsed(channel) != 0)
            {
                count = count + 1;
            }
        }
        return count;
    }

    internal static void SetToolTips(CTabCtrl* tabs, CToolTipCtrl* pWndTip)
    {
        // A null tooltip control passes 0, which detaches any tooltip from the tab. Otherwise the
        // control's window handle at +32 is passed, the same offset the dialog's own handle is
        // read from.
        int tipWindow = pWndTip == null ? 0 : *(int*)((byte*)pWndTip + 32);
        SendMessageA(*(int*)((byte*)tabs + 32), 4910u, tipWindow, 0);
    }

    /// <summary>
    /// Compares strictly against left, top, right and bottom, so points on an edge count as
    /// outside: for (0,0,10,10), (5,5) gives 1 while (0,5) and (10,5) give 0.
    /// </summary>
    internal static int isInRect(tagRECT* rect, int x, int y)
    {
        int* bounds = (int*)rect;
        if (x > bounds[0] && x < bounds[2] && y > bounds[1] && y < bounds[3])
        {
            return 1;
        }
        return 0;
    }

    internal static void LogDialgDoDataExchange(ClogDialg* dlg, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* LogDialgGetMessageMap(ClogDialg* dlg)
    {
        return LogDialgGetThisMessageMap();
    }

    /// <summary>
    /// A stored width of 0 means unset and reads as 50 pixels, the width OnInitDialog also sets.
    /// </summary>
    internal static int LogDialgGetScalePaneWidth(ClogDialg* dlg)
    {
        int width = *(int*)((byte*)dlg + 196);
        if (width == 0)
        {
            return 50;
        }
        return width;
    }

    /// <summary>
    /// Stores the width reserved at the window's right edge, which LogDialgRecalcLayout takes off
    /// the graph.
    /// </summary>
    internal static void LogDialgSetMeasurePaneWidth(ClogDialg* dlg, int width)
    {
        *(int*)((byte*)dlg + 308) = width;
        LogDialgRecalcLayout(dlg);
    }

    internal static void LogDialgSetTabHeight(ClogDialg* dlg, int height)
    {
        *(int*)((byte*)dlg + 316) = height;
        LogDialgRecalcLayout(dlg);
    }

    /// <summary>
    /// Clamps only once +296 is set. OnInitDialog sets it after LogDialgRecalcLayout has stored the
    /// client width at +312. At least 55 pixels must then remain beside the measure reserve, and
    /// the result is never below 5. With client width 400 and reserve 100, 300 is available; a
    /// request of 260 leaves only 40, so 245 is stored.
    /// </summary>
    internal static void LogDialgSetScalePaneWidth(ClogDialg* dlg, int width)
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
        LogDialgRecalcLayout(dlg);
    }

    /// <summary>
    /// The window's own commands (LogDialgHandleCommand) are tried first; only the ones it does not
    /// claim reach the dialog's base command routing.
    /// </summary>
    internal static int LogDialgOnCommand(ClogDialg* dlg, uint wParam, int lParam)
    {
        if (LogDialgHandleCommand(dlg, wParam, lParam) != 0)
        {
            return 1;
        }
        return OnCommand((CWnd*)dlg, wParam, lParam);
    }

    /// <summary>
    /// Default runs first, so the dialog itself minimises or restores. SC_MINIMIZE (61472) then
    /// hides, and SC_RESTORE (61728) shows, the histogram (+256), XY plot (+260), chart (+264) and
    /// player (+320) windows. A zero pointer means that window is not open and it is skipped.
    /// </summary>
    internal static void LogDialgOnSysCommand(ClogDialg* dlg, uint nID, int lParam)
    {
        Default((CWnd*)dlg);
        if (nID == 61472u)
        {
            uint first = (uint)*(int*)((byte*)dlg + 256);
            if (first != 0u)
            {
                HistogramHide(first);
            }
            uint second = (uint)*(int*)((byte*)dlg + 260);
            if (second != 0u)
            {
                XYPlotHideWindow(second);
            }
            uint third = (uint)*(int*)((byte*)dlg + 264);
            if (third != 0u)
            {
                ChartDialgHideWithLog(third);
            }
            uint fourth = (uint)*(int*)((byte*)dlg + 320);
            if (fourth != 0u)
            {
                PlayerHide(fourth);
            }
        }
        else if (nID == 61728u)
        {
            uint first = (uint)*(int*)((byte*)dlg + 256);
            if (first != 0u)
            {
                HistogramShow(first);
            }
            uint second = (uint)*(int*)((byte*)dlg + 260);
            if (second != 0u)
            {
                XYPlotShowWindow(second);
            }
            uint third = (uint)*(int*)((byte*)dlg + 264);
            if (third != 0u)
            {
                ChartDialgShowWithLog(third);
            }
            uint fourth = (uint)*(int*)((byte*)dlg + 320);
            if (fourth != 0u)
            {
                PlayerShow(fourth);
            }
        }
    }

    /// <summary>
    /// Points the open chart window at this window's session list (+204); nothing happens while no
    /// chart window exists.
    /// </summary>
    internal static void LogDialgOnChart(ClogDialg* dlg)
    {
        uint view = (uint)*(int*)((byte*)dlg + 264);
        if (view != 0u)
        {
            ChartDialgSetSession(view, *(int*)((byte*)dlg + 204), -1, 0);
        }
    }

    /// <summary>
    /// Returns bit 1 for enabled and bit 2 for pressed, which LogDialgUpdateRecordButtons applies
    /// to the toolbar. +272 is the playing flag and +236 a flag tested beside the recording state.
    /// Ids other than the four cases give 0.
    /// </summary>
    internal static sbyte LogDialgGetRecordButtonState(ClogDialg* dlg, int id, int select)
    {
        sbyte state = 0;
        int playing = *(int*)((byte*)dlg + 272);
        switch (id)
        {
            case 1049:
                // Idle (not recording, not playing) gives 3, enabled and pressed. Recording with
                // +236 clear gives 1. Playback always ends at 1, replacing the idle value. Select
                // then adds the pressed bit to an enabled button.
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
                // Enabled during playback, or while recording with +236 clear; && binds tighter
                // than ||.
                if (playing != 0 || isrecording != 0 && *(sbyte*)((byte*)dlg + 236) == 0)
                {
                    state = 1;
                }
                if ((state & 1) != 0)
                {
                    // Pressed when playback or recording is paused (recordingpaused), or whenever
                    // select is set; the condition reads ((playing or recording) and paused) or
                    // select.
                    if ((playing != 0 || isrecording != 0) && recordingpaused != 0 || select != 0)
                    {
                        state |= 2;
                    }
                }
                break;
            case 1060:
                // Enabled only while playing or recording with +236 clear; pressed whenever
                // recording, or when select is set.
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
                // Enabled during playback or whenever nothing is recording; pressed only during
                // playback or with select.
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

    internal static int LogDialgPreTranslateMessage(ClogDialg* dlg, tagMSG* pMsg)
    {
        // The message sits at +4 and wParam at +8 of the 32-bit MSG. WM_KEYDOWN (256) or WM_KEYUP
        // (257) with VK_CONTROL (17) tells the graph Ctrl went down or up. This happens before
        // accelerator translation, so the graph is told whether or not an accelerator then
        // consumes the message.
        int message = *(int*)((byte*)pMsg + 4);
        int key = *(int*)((byte*)pMsg + 8);
        if (message == 256 && key == 17)
        {
            GraphOnCtrlKey(*(int*)((byte*)dlg + 280), 1);
        }
        if (message == 257 && key == 17)
        {
            GraphOnCtrlKey(*(int*)((byte*)dlg + 280), 0);
        }
        // Accelerators from the global hAccelTable, loaded in OnInitDialog, are translated for
        // this window; a translated message returns 1 and skips the dialog's own pretranslation.
        if (TranslateAcceleratorA(*(int*)((byte*)dlg + 32), hAccelTable, pMsg) != 0)
        {
            return 1;
        }
        return DialogPreTranslateMessage((CDialog*)dlg, pMsg);
    }

    internal static int LogDialgOnSessionsChanged(ClogDialg* dlg, uint wParam, int lParam)
    {
        // The user message 0x401 rebuilds the window's session display, passing wParam as the
        // code; 0 is the message result.
        LogDialgRefreshSessions(dlg, (int)wParam);
        return 0;
    }

    internal static void LogDialgOnStop(ClogDialg* dlg)
    {
        // Reads the stop button's state with select 0. When it is enabled but not pressed,
        // WM_COMMAND 32836 is posted to this window; this is state 1, for example while recording
        // with +236 clear. Idle gives 3, so nothing is posted. Either way stop (1049) is then
        // shown pressed and record (1060) released.
        sbyte state = LogDialgGetRecordButtonState(dlg, 1049, 0);
        if ((state & 1) != 0 && (state & 2) == 0)
        {
            PostMessageA(*(int*)((byte*)dlg + 32), WM_COMMAND, 32836u, 0);
        }
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1049u, 1);
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1060u, 0);
    }

    internal static void LogDialgOnRecord(ClogDialg* dlg)
    {
        // Idle (+236 clear, not playing, not recording) posts WM_COMMAND 35965 to this window.
        // Already recording keeps the record button pressed. Every other case releases it.
        sbyte busy = *(sbyte*)((byte*)dlg + 236);
        if (busy == 0 && *(int*)((byte*)dlg + 272) == 0 && isrecording == 0)
        {
            PostMessageA(*(int*)((byte*)dlg + 32), WM_COMMAND, 35965u, 0);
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

    internal static void LogDialgOnSizing(ClogDialg* dlg, uint fwSide, tagRECT* pRect)
    {
        // Enforces a minimum of 360 by 300 on the proposed rectangle (left, top, right, bottom).
        // It always moves the right or bottom edge, whichever edge is being dragged, before
        // default processing.
        int* bounds = (int*)pRect;
        if (bounds[2] - bounds[0] < 360)
        {
            bounds[2] = bounds[0] + 360;
        }
        if (bounds[3] - bounds[1] < 300)
        {
            bounds[3] = bounds[1] + 300;
        }
        Default((CWnd*)dlg);
    }

    internal static void LogDialgOnGetMinMaxInfo(ClogDialg* dlg, tagMINMAXINFO* lpMMI)
    {
        Default((CWnd*)dlg);
    }

    internal static void LogDialgOnActivate(ClogDialg* dlg, uint nState, CWnd* pWndOther, int bMinimized)
    {
        Default((CWnd*)dlg);
    }

    internal static void LogDialgOnCursorMode0(ClogDialg* dlg)
    {
        // Commands 37340 to 37345 select graph tool modes 0, 1, 3, 2, 6 and 7 in that order, as
        // the message map pairs them.
        GraphSetToolMode(*(int*)((byte*)dlg + 280), 0u, 0u, 0);
    }

    internal static void LogDialgOnCursorMode1(ClogDialg* dlg)
    {
        GraphSetToolMode(*(int*)((byte*)dlg + 280), 1u, 0u, 0);
    }

    internal static void LogDialgOnCursorMode3(ClogDialg* dlg)
    {
        GraphSetToolMode(*(int*)((byte*)dlg + 280), 3u, 0u, 0);
    }

    internal static void LogDialgOnCursorMode2(ClogDialg* dlg)
    {
        GraphSetToolMode(*(int*)((byte*)dlg + 280), 2u, 0u, 0);
    }

    internal static void LogDialgOnCursorMode6(ClogDialg* dlg)
    {
        GraphSetToolMode(*(int*)((byte*)dlg + 280), 6u, 0u, 0);
    }

    internal static void LogDialgOnCursorMode7(ClogDialg* dlg)
    {
        GraphSetToolMode(*(int*)((byte*)dlg + 280), 7u, 0u, 0);
    }

    internal static void LogDialgOnTimeInSeconds(ClogDialg* dlg)
    {
        // Toggles the global time display between 0 and 1, then repaints the whole window with its
        // background erased.
        showtimesecs = showtimesecs == 0 ? 1 : 0;
        InvalidateRect(*(int*)((byte*)dlg + 32), 0, 1);
    }

    internal static void LogDialgOnResetChannels(ClogDialg* dlg)
    {
        // Walks all 96 channel indices; LogClassResetChannelScale ignores those at or beyond
        // CGraphDraw.Channels.
        for (int k = 0; k < 96; k++)
        {
            LogClassResetChannelScale(*(int*)((byte*)dlg + 200), k, (void*)dlg);
        }
    }

    internal static void kkh(ClogDialg* dlg)
    {
    }

    internal static void kki(ClogDialg* dlg)
    {
    }

    internal static void LogDialgOnTabSelChange(ClogDialg* dlg, tagNMHDR* pNMHDR, int* pResult)
    {
        // The index the tab control returns for its current selection is taken as the session
        // number to show; the notification result is then set to 0.
        int selected = SendMessageA(*(int*)((byte*)CWndGetDlgItem((CWnd*)dlg, 1364) + 32), 4875u, 0u, 0);
        LogDialgShowSession(dlg, selected);
        *pResult = 0;
    }

    internal static void LogDialgOnDestroy(ClogDialg* dlg)
    {
        // Posts command 36996 to the window held in thedlg, not to this one, so it is handled
        // after this destroy handler returns.
        PostMessageA(*(int*)((byte*)thedlg + 32), WM_COMMAND, 36996u, 0);
    }

    internal static void LogDialgOnPlay(ClogDialg* dlg)
    {
        // Button states are refreshed with select 0 first; then view (1051) is pressed, and
        // LogDialgSetViewMode releases measure and zoom.
        LogDialgUpdateRecordButtons(dlg, 0u, 0);
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1051u, 1);
        LogDialgSetViewMode(dlg);
    }

    internal static void LogDialgOnPreviousSession(ClogDialg* dlg)
    {
        LogDialgStepSession(dlg, 0);
    }

    internal static void LogDialgOnNextSession(ClogDialg* dlg)
    {
        LogDialgStepSession(dlg, 1);
    }

    internal static void LogDialgOnFileClose(ClogDialg* dlg)
    {
        // Closes through a posted WM_CLOSE, so the close runs after the current command returns.
        PostMessageA(*(int*)((byte*)dlg + 32), WM_CLOSE, 0u, 0);
    }

    internal static void LogDialgOnPasteSession(ClogDialg* dlg)
    {
        // The clipboard chain (copysession) must hold exactly one session. More than one shows
        // message 32930. None makes SesscopySelect return null, which shows message 1136. A good
        // copy is appended to this window's list, the channels menu is rebuilt from id 34000, and
        // the pasted session is shown under the number EnumSession gives.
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
        else if (LogDialgAddSession(dlg, session) == 0)
        {
            // A session the list did not take is freed here together with its sample buffers.
            DeleteSession(session);
        }
        else
        {
            CMenu* menu = MenuFromHandle(GetSubMenu(*(int*)((byte*)dlg + 152), 2));
            LogClassFillChannelMenuLZero(*(int*)((byte*)dlg + 200), menu, 34000, 0);
            int number = EnumSession(session);
            LogDialgShowSession(dlg, number);
        }
    }

    internal static void LogDialgOnCopySession(ClogDialg* dlg)
    {
        LogDialgCopySession(dlg, 1);
    }

    internal static void LogDialgOnZoomIn(ClogDialg* dlg)
    {
        LogDialgZoomTimeAxis(dlg, 0);
    }

    internal static void LogDialgOnMeasureMode(ClogDialg* dlg)
    {
        // Each mode command presses its own button first, because LogToolMode only releases the
        // other two.
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1054u, 1);
        LogDialgSetMeasureMode(dlg);
    }

    internal static void LogDialgOnZoomMode(ClogDialg* dlg)
    {
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1055u, 1);
        LogDialgSetZoomMode(dlg);
    }

    internal static void LogDialgOnViewMode(ClogDialg* dlg)
    {
        SendMessageA(*(int*)((byte*)dlg + 2520), 1026u, 1051u, 1);
        LogDialgSetViewMode(dlg);
    }

    internal static void LogDialgOnRefresh(ClogDialg* dlg)
    {
        // Redraws the histogram and XY plot when they are open; the chart and player windows are
        // not touched here.
        uint first = (uint)*(int*)((byte*)dlg + 256);
        if (first != 0u)
        {
            HistogramRefresh(first);
        }
        uint second = (uint)*(int*)((byte*)dlg + 260);
        if (second != 0u)
        {
            XYPlotRedrawGraph(second);
        }
    }

    internal static int LogReaderGetStringLength(CLogReader* reader, int offs)
    {
        // Measures the zero-terminated string at offs, counting its terminator, then seeks back to
        // offs so the caller can read it next. "ab" followed by 0 gives 3, and an immediate 0
        // gives 1. A string cut off by end of file gives its bytes read plus 1.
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
        // Converts an older session record (276 bytes, as LogFileSave writes it) into a 464-byte
        // SESSIONREC. dst is filled when given; otherwise a zeroed one is allocated. A null src or
        // a failed allocation returns null. The +456 buffer is bitch when non-null, otherwise a
        // new block of 4 bytes per sample, the sample count coming from src+24.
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
        // The 32 pointer slots from +72 go to the first 32 channel slots from +116, and 32 bytes
        // from +40 go to +52; channel slots 32 to 63 keep what dst held, which is zero in a fresh
        // record.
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
        // The name is copied byte by byte up to and including its terminator.
        while ((*nameDst++ = *nameSrc++) != 0)
        {
        }
        *(int*)(to + 440) = *(int*)(from + 268);
        *(int*)(to + 444) = *(int*)(from + 272);
        *(int*)(to + 448) = 464;
        *(int*)(to + 452) = 0;
        // +448 now holds the record size 464 and +452 is cleared.
        return dst;
    }

    internal static double secsfromLMSampleLen(int samp)
    {
        // One sample spans 0.08192 s, so 100 samples give 8.192 s.
        return samp * 0.08192;
    }

    internal static int LMSampleLenfromsecs(double sec)
    {
        // The inverse of secsfromLMSampleLen at 12.20703125 samples a second (1 / 0.08192). The
        // 1e-07 added before truncation lifts a product lying just below a whole number, so 8.192
        // s gives 100; 2 s gives 24.
        return (int)(sec * 12.20703125 + 1e-07);
    }

    internal static int GetFChanLen(int idx, FILESESSIONREC* fsess)
    {
        // Byte length of channel idx in the file record, whose 48-byte entries start at +192.
        // Types 1, 2, 3 or 4, and 5 give widths 1, 2, 4 and 8, and 6 takes the width from +196.
        // The length is the duration (+40, seconds) in microseconds, divided by the interval at
        // +200, times the width. Type 7 is +200 times +196 with no duration, and type 0 or any
        // other type gives 0. Example: 8.192 s, interval 81920 and width 2 give about 200 bytes.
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

    internal static int LogWriterGetNoteSize(LogWriter* writer, NOTEREC** pn)
    {
        // Size of a note by its type at +0. A null pn gives 0. Types 0 and 1 are a string record,
        // type 3 is 128 bytes, and other types give 0. Type 2 is 128 plus the data size of the
        // session numbered at +120; a session with no data clears *pn and gives 0.
        if (pn == null) return 0;
        NOTEREC* note = *pn;
        int len = 0;
        switch (*(int*)note)
        {
        case 0: case 1:
            {
                sbyte* str = (sbyte*)((byte*)note + 124);
                sbyte* end = str;
                while (*end != 0) end++;
                // end - str is the string length; adding 129 covers the 124 bytes before it, its
                // terminator and 4 more, so "Session 1" gives 138. LogFileOpen skips the same span
                // as length + 128, its length already counting the terminator.
                len = (int)(end - str + 129);
            }
            break;
        case 2:
            {
                int dataSize = LogClassGetSessionDataSize(*(int*)((byte*)writer + 12), *(int*)((byte*)note + 120));
                if (dataSize == 0)
                {
                    *pn = null;
                    return 0;
                }
                len = dataSize + 128;
            }
            break;
        case 3:
            len = 128;
            break;
        }
        return len;
    }

    internal static int LogWriterWriteStringSection(LogWriter* writer, uint sect, ATL.CString* s)
    {
        // An empty string writes nothing and reports 0. Otherwise the section id is written, then
        // the characters with their terminator, and the result is 0 only when every byte was
        // written, 1 when fwrite wrote fewer.
        if (IsEmpty((ATL.CSimpleString*)s))
            return 0;
        LogWriterWriteSectionId(writer, sect);
        int len = GetLength((ATL.CSimpleString*)s) + 1;
        return (int)fwrite((void*)GetString((ATL.CSimpleString*)s), 1u, (uint)len, *(int*)((byte*)writer + 4)) == len ? 0 : 1;
    }

    internal static void LostConnectionDestructor(CLostConnection* conn)
    {
        DialogDestructor((CDialog*)conn);
    }

    internal static void LostConnectionDoDataExchange(CLostConnection* conn, CDataExchange* pDX)
    {
    }

    internal static int LostConnectionOnInitDialog(CLostConnection* conn)
    {
        // Starts timer 2 at 1000 ms after the base initialisation; LostConnectionOnTimer then ends
        // the dialog, so the notice shows for about a second.
        DialogOnInitDialog((CDialog*)conn);
        SetTimer(*(int*)((byte*)conn + 32), 2u, 1000u, 0);
        return 1;
    }

    internal static void LostConnectionOnTimer(CLostConnection* conn)
    {
        // The timer is killed before the dialog ends so it does not fire again; the WM_TIMER map
        // entry reacts to any timer id.
        KillTimer(*(int*)((byte*)conn + 32), 2u);
        DialogOnCancel((CDialog*)conn);
    }

    internal static void MathAskDoDataExchange(CMathAsk* ask, CDataExchange* pDX)
    {
    }

    internal static void MathAskOnOkButton(CMathAsk* ask)
    {
        // Button 1298 ends the dialog through the base cancel handler.
        DialogOnCancel((CDialog*)ask);
    }

    internal static void MathCollectDoDataExchange(CMathCollect* collect, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* MathCollectGetMessageMap(CMathCollect* collect)
    {
        return MathCollectGetThisMessageMap();
    }

    internal static void kqx(CMathCollect* collect, tagNMHDR* pNMHDR, int* pResult)
    {
        *pResult = 0;
    }

    internal static void kqy(CMathCollect* collect)
    {
        Default((CWnd*)collect);
    }

    internal static void MathCollectOnChoice3(CMathCollect* collect)
    {
        // Each choice handler enables button 1297 and ORs its own bit (1, 2 or 4) into the byte at
        // +152, so several choices accumulate until MathCollectOnInitDialog resets the byte to 0.
        EnableWindow(CWndGetDlgItem((CWnd*)collect, 1297), 1);
        *((sbyte*)collect + 152) |= 4;
    }

    internal static void MathCollectOnChoice1(CMathCollect* collect)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)collect, 1297), 1);
        *((sbyte*)collect + 152) |= 1;
    }

    internal static void MathCollectOnChoice2(CMathCollect* collect)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)collect, 1297), 1);
        *((sbyte*)collect + 152) |= 2;
    }

    internal static MTCompilerStateI* MTFunctionGetCompilerState(MTFunctionI* function)
    {
        return null;
    }

    internal static void MTFunctionCompile(MTFunctionI* function, MTCompilerI* pCompiler, MTRegistrarI* pRegistrar)
    {
    }

    internal static bool MTFunctionIsUsable(MTFunctionI* function)
    {
        return true;
    }

    internal static int AreasimpleGetNbArgs(areasimple* area)
    {
        return 1;
    }

    internal static MTFunctionI* AreasimpleSpawn(areasimple* area)
    {
        // Allocates 2320 bytes: a 16-byte head plus the 32 variable slots of 72 bytes that
        // AreasimpleEvaluate uses. The new object is constructed with this instance's argument at
        // +8. If the constructor throws, the finally block deletes the raw block; a failed
        // allocation gives null.
        areasimple* created = (areasimple*)@new(2320u);
        bool constructed = false;
        areasimple* result;
        try
        {
            result = created != null ? AreasimpleConstructor(created, *(int*)((byte*)area + 8)) : null;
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

    internal static int AreaboundGetNbArgs(areabound* area)
    {
        return 3;
    }

    internal static int FftGetNbArgs(fft* transform)
    {
        return 1;
    }

    internal static int SlopeftGetNbArgs(slopeft* slope)
    {
        return 1;
    }

    internal static double AreasimpleEvaluate(areasimple* area, uint nbArgs, double* pArg)
    {
        // Keeps a running total per variable. The name in g_lastvar is looked up
        // case-insensitively among the slots (name at +16, total at +80 of each 72-byte slot). A
        // match adds *pArg and returns total × 0.08192, so arguments 10 then 5 return 0.8192 then
        // 1.2288. A new name takes the next slot while fewer than 32 are used. With no current
        // variable, or all slots taken, it returns 0.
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
            *(double*)(self + count * 72 + 80) = *pArg;
            *(int*)(self + 4) = count + 1;
            return *pArg * 81920d / 1e+06;
        }
        return 0d;
    }

    internal static void FftFour1(fft* transform, double* data, int nn, int isign)
    {
        // An in-place complex FFT over nn points stored as interleaved real and imaginary pairs in
        // data[1] to data[2*nn]; index 0 is not touched. The bit reversal needs nn to be a power
        // of two, and the sign of isign picks the direction; no scaling is applied. The first loop
        // reorders the pairs, and the second combines them in passes of doubling span.
        int n = nn << 1;
        int j = 1;
        for (int i = 1; i < n; i += 2)
        {
            // Swapping only when j > i exchanges each pair of bit-reversed positions once.
            if (j > i)
            {
                double tmpr = data[j]; // swap data[j] data[i]
                data[j] = data[i];
                data[i] = tmpr;
                double tmpi = data[j+1]; // swap data[j+1] data[i+1]
                data[j + 1] = data[i + 1];
                data[i + 1] = tmpi;
            }
            // Adds one to j in reversed bit order: m starts at half of n and halves while j is
            // above it. With nn 4 (n 8), j runs 1, 5, 3, 7 as i runs 1, 3, 5, 7, so only positions
            // 3 and 5 swap.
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
            // theta is 2π over the span, signed by isign. wr holds -2·sin²(theta/2), which equals
            // cos(theta) − 1, and si holds sin(theta). Each step therefore rotates the twiddle
            // (wtemp, wi), starting at (1, 0), by theta without calling Sin again.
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
                    // Butterfly: the element mmax further on, times the twiddle, is subtracted to
                    // form the upper result and added to form the lower one.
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

    /// <summary>The session on the clipboard (a copied session), the log window's time axis in seconds, its accelerators, the formula's last variable.</summary>
    internal static SESSIONREC* copysession;
    internal static int showtimesecs;
    internal static HACCEL__* hAccelTable;
    internal static sbyte* g_lastvar;
    /// <summary>
    /// Both maps are built on the first request and reused for every later window.
    /// </summary>
    static AFX_MSGMAP* logDialgMap, mathCollectMap;
    /// <summary>
    /// Built by the first AreasimpleConstructor call and shared by every areasimple instance.
    /// </summary>
    static MTFunctionVtbl* areaVtbl;

    /// <summary>Fills a menu with the log's channels (its +4 on), item idbase + slot, as LogClassFillChannelMenu does.</summary>
    internal static void LogClassFillChannelMenuLZero(int log, CMenu* menu, int idbase, int unused) => LogClassFillChannelMenu(log, menu, idbase, LGETMODE.LZERO);

    /// <summary>A channel of the log window's log: its graph band is shown again at zoom 1 and offset 0.</summary>
    internal static void LogClassResetChannelScale(int log, int k, void* dlg)
    {
        // +280 holds the graph window. A missing graph or scale block, or an index at or beyond
        // CGraphDraw.Channels, returns at once, so the 96-index reset and the 100-id menu range
        // never reach past the blocks.
        var graph = ((CGraphWnd*)*(int*)((byte*)dlg + 280));
        if (graph == null || graph->_cgscale == null || k >= CGraphDraw.Channels)
        {
            return;
        }
        var block = (CGraphDraw*)((byte*)graph->_cgscale + k * CGraphDraw.ChannelStride);
        block->minorscalevalue = 1.0f;
        block->minoroffsetvalue = 0.0f;
        InvalidateRect(graph->m_hWnd, 0, 1);
    }

    /// <summary>The byte size of a log's item (a session, by its number): its samples' bytes; 0 when there is none.</summary>
    internal static int LogClassGetSessionDataSize(int log, int id)
    {
        // A zero log, or a list whose first-session link at +4 is 0, gives 0 without calling
        // GetSession; otherwise the size is 2 bytes per sample (+24), so 100 samples give 200.
        SESSIONREC* session = log == 0 || *(int*)(log + 4) == 0 ? null : GetSession(id, (SESSIONREC*)log);
        return session == null ? 0 : *(int*)((byte*)session + 24) * 2;
    }

    /// <summary>
    /// ClogDialg's message map: the size limit, the minimise and restore of its children, the
    /// tab change, its user message (0x401), the toolbar's and menu's commands, and its closing.
    /// </summary>
    internal static AFX_MSGMAP* LogDialgGetThisMessageMap() => logDialgMap != null ? logDialgMap : (logDialgMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = 0x214, nSig = (nint)AfxSig.AfxSig_vwSIZING, pfn = (delegate*<ClogDialg*, uint, tagRECT*, void>)&LogDialgOnSizing },
        new AFX_MSGMAP_ENTRY { nMessage = 0x112, nSig = (nint)AfxSig.AfxSig_vwl, pfn = (delegate*<ClogDialg*, uint, int, void>)&LogDialgOnSysCommand },
        new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<ClogDialg*, uint, int, int, void>)&LogDialgOnSize },
        new AFX_MSGMAP_ENTRY { nMessage = WM_NOTIFY, nCode = unchecked((uint)-551), nID = 1364, nLastID = 1364, nSig = (nint)AfxSig.AfxSig_vNMHDR, pfn = (delegate*<ClogDialg*, tagNMHDR*, int*, void>)&LogDialgOnTabSelChange },
        new AFX_MSGMAP_ENTRY { nMessage = 0x401, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<ClogDialg*, uint, int, int>)&LogDialgOnSessionsChanged },
        new AFX_MSGMAP_ENTRY { nMessage = WM_DESTROY, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<ClogDialg*, void>)&LogDialgOnDestroy },
        CommandEntry(1365, (delegate*<ClogDialg*, void>)&LogDialgOnPathChange, 0x300),
        CommandEntry(1049, (delegate*<ClogDialg*, void>)&LogDialgOnStop), CommandEntry(1060, (delegate*<ClogDialg*, void>)&LogDialgOnRecord), CommandEntry(1062, (delegate*<ClogDialg*, void>)&LogDialgOnPlay),
        CommandEntry(1051, (delegate*<ClogDialg*, void>)&LogDialgOnViewMode), CommandEntry(1054, (delegate*<ClogDialg*, void>)&LogDialgOnMeasureMode), CommandEntry(1055, (delegate*<ClogDialg*, void>)&LogDialgOnZoomMode),
        CommandEntry(37340, (delegate*<ClogDialg*, void>)&LogDialgOnCursorMode0), CommandEntry(37341, (delegate*<ClogDialg*, void>)&LogDialgOnCursorMode1), CommandEntry(37342, (delegate*<ClogDialg*, void>)&LogDialgOnCursorMode3),
        CommandEntry(37343, (delegate*<ClogDialg*, void>)&LogDialgOnCursorMode2), CommandEntry(37344, (delegate*<ClogDialg*, void>)&LogDialgOnCursorMode6), CommandEntry(37345, (delegate*<ClogDialg*, void>)&LogDialgOnCursorMode7),
        CommandEntry(37346, (delegate*<ClogDialg*, void>)&LogDialgOnTimeInSeconds), CommandEntry(37347, (delegate*<ClogDialg*, void>)&LogDialgOnResetChannels), CommandEntry(37348, (delegate*<ClogDialg*, void>)&LogDialgOnPreviousSession),
        CommandEntry(37349, (delegate*<ClogDialg*, void>)&LogDialgOnNextSession), CommandEntry(37350, (delegate*<ClogDialg*, void>)&LogDialgOnFileClose), CommandEntry(37351, (delegate*<ClogDialg*, void>)&LogDialgOnPasteSession),
        CommandEntry(37352, (delegate*<ClogDialg*, void>)&LogDialgOnCopySession), CommandEntry(37353, (delegate*<ClogDialg*, void>)&LogDialgOnZoomIn), CommandEntry(37354, (delegate*<ClogDialg*, void>)&LogDialgOnRefresh),
        CommandEntry(37355, (delegate*<ClogDialg*, void>)&LogDialgOnChart)));

    /// <summary>
    /// Every WM_SIZE lays the panes out again.
    /// </summary>
    internal static void LogDialgOnSize(ClogDialg* dlg, uint nType, int cx, int cy) => LogDialgRecalcLayout(dlg);

    /// <summary>
    /// The log window on a log and its sessions (a list's first session, whose +4 is the list):
    /// its template, vtable and message map; its graph window (+280) and scale pane (+284)
    /// with what they draw.
    /// </summary>
    internal static ClogDialg* LogDialgConstructor(ClogDialg* dlg, CLogClass* log, SESSIONREC* sessions)
    {
        // ToolDialog sets up the dialog with template 198 and the shared vtable; the command and
        // pretranslation slots are then pointed at this window's handlers.
        ToolDialog(dlg, ref logDialgVtbl, "ClogDialg", 198u, (delegate*<ClogDialg*, AFX_MSGMAP*>)&LogDialgGetMessageMap, (delegate*<ClogDialg*, CDataExchange*, void>)&LogDialgDoDataExchange, (delegate*<ClogDialg*, int>)&LogDialgOnInitDialog);
        logDialgVtbl->OnCommand = (delegate*<ClogDialg*, uint, int, int>)&LogDialgOnCommand;
        logDialgVtbl->PreTranslateMessage = (delegate*<ClogDialg*, tagMSG*, int>)&LogDialgPreTranslateMessage;
        *(int*)((byte*)dlg + 200) = (int)log;
        *(int*)((byte*)dlg + 204) = (int)sessions;
        var graph = (CGraphWnd*)@new((uint)sizeof(CGraphWnd));
        *(int*)graph = (int)GraphVtbl(ref graphWndVtbl, "CGraphWnd", (delegate*<CGraphWnd*, AFX_MSGMAP*>)&GraphGetMessageMap);
        // The zeroed scale block has a 24-byte head and one stride per channel. Time zoom
        // (hscaleval) and each channel's zoom start at 1, the same values LogDialgZoomTimeAxis and
        // LogClassResetChannelScale restore.
        graph->_cgscale = (CGraphDraw*)calloc(1u, (uint)(24 + CGraphDraw.Channels * CGraphDraw.ChannelStride));
        graph->_cgscale->hscaleval = 1.0f;
        for (int k = 0; k < CGraphDraw.Channels; k++)
        {
            ((CGraphDraw*)((byte*)graph->_cgscale + k * CGraphDraw.ChannelStride))->minorscalevalue = 1.0f;
        }
        *(int*)((byte*)graph + 124) = (int)log;
        // Graph and scale pane are linked both ways (scale +108 to graph, graph +112 to scale) and
        // stored at +280 and +284. Their windows are only created in LogDialgOnInitDialog, which
        // reads these pointers, so construction must come first.
        var scale = (CGraphScale*)@new((uint)sizeof(CGraphScale));
        *(int*)scale = (int)GraphVtbl(ref graphScaleVtbl, "CGraphScale", (delegate*<CGraphScale*, AFX_MSGMAP*>)&ScaleGetMessageMap);
        *(int*)((byte*)scale + 108) = (int)graph;
        *(int*)((byte*)graph + 112) = (int)scale;
        *(int*)((byte*)dlg + 280) = (int)graph;
        *(int*)((byte*)dlg + 284) = (int)scale;
        return dlg;
    }

    /// <summary>
    /// Each is created on first use and then shared by every window of its class.
    /// </summary>
    static AfxVtbl* logDialgVtbl, graphWndVtbl, graphScaleVtbl;

    /// <summary>The vtable of a graph pane class, made on first use: its message map.</summary>
    static AfxVtbl* GraphVtbl(ref AfxVtbl* vtbl, string name, void* map)
    {
        if (vtbl == null)
        {
            vtbl = AfxNewVtbl(name, null);
            vtbl->GetMessageMap = map;
        }
        return vtbl;
    }

    /// <summary>
    /// ClogDialg::OnInitDialog: its menu (resource 132, the sessions in its third popup), the
    /// record and cursor toolbar (+2520), the graph and scale panes, the tab's tooltips, the
    /// sessions; the first session shows.
    /// </summary>
    internal static int LogDialgOnInitDialog(ClogDialg* dlg)
    {
        DialogOnInitDialog((CDialog*)dlg);
        logdialog = (CDialog*)dlg;
        var hWnd = *(HWND__**)((byte*)dlg + 32);
        *(int*)((byte*)dlg + 152) = (int)LoadMenuA(null, (sbyte*)132);
        SetMenu((int)hWnd, *(HMENU__**)((byte*)dlg + 152));
        // The accelerator table is global; LogDialgPreTranslateMessage translates with it.
        hAccelTable = LoadAcceleratorsA(null, (sbyte*)129);
        *(int*)((byte*)dlg + 2520) = (int)CreateToolBar(hWnd, 360, 1049, 1050, 1060, 1062, 1051, 1054, 1055);
        // The panes are created with an empty rectangle under ids 1500 and 1501;
        // LogDialgRecalcLayout gives them their real size.
        tagRECT rect = default;
        CWndCreate(((CWnd*)*(int*)((byte*)dlg + 280)), null, &rect, (CWnd*)dlg, 1500u);
        CWndCreate(((CWnd*)*(int*)((byte*)dlg + 284)), null, &rect, (CWnd*)dlg, 1501u);
        var tip = (CToolTipCtrl*)@new((uint)sizeof(CToolTipCtrl));
        // The tooltip window's handle goes to the graph (helpcat) and, through SetToolTips, to the
        // tab control 1364.
        tip->m_hWnd = CreateWindowExA(0u, null, null, 0u, 0, 0, 0, 0, hWnd, 1502);
        ((CGraphWnd*)*(int*)((byte*)dlg + 280))->helpcat = tip->m_hWnd;
        SetToolTips((CTabCtrl*)CWndGetDlgItem((CWnd*)dlg, 1364), tip);
        *(int*)((byte*)dlg + 296) = 1;
        // Layout must run before the scale width is set: it stores the client width at +312, which
        // the clamp reads once +296 is set just above.
        LogDialgRecalcLayout(dlg);
        LogDialgSetScalePaneWidth(dlg, 50);
        // View mode presses button 1051 and sets graph mode 0; the session tabs are then built and
        // session 0 shown.
        LogDialgOnViewMode(dlg);
        LogDialgRefreshSessions(dlg, 0);
        LogDialgShowSession(dlg, 0);
        return 1;
    }

    /// <summary>
    /// Lays the window out: the toolbar (28) and tab row (+316, 24 when unset) on top, the scale
    /// pane (LogDialgGetScalePaneWidth wide) on the left, the measure reserve (+308) on the right, the graph between.
    /// </summary>
    internal static void LogDialgRecalcLayout(ClogDialg* dlg)
    {
        // Example: client 800×600 with no tab height, scale width 50 and no reserve gives top 28 +
        // 24 = 52 and height 548. The tab then sits at y 28 with height 24, the scale pane at x 0
        // and 50 wide, and the graph at x 50 and 750 wide. Panes without a window yet are skipped,
        // and the graph's width and both heights never drop below 1.
        var hWnd = *(HWND__**)((byte*)dlg + 32);
        tagRECT client;
        GetClientRect(hWnd, &client);
        *(int*)((byte*)dlg + 312) = client.right;
        int top = 28 + (*(int*)((byte*)dlg + 316) == 0 ? 24 : *(int*)((byte*)dlg + 316));
        int scale = LogDialgGetScalePaneWidth(dlg);
        int height = System.Math.Max(1, client.bottom - top);
        MoveWindow(GetDlgItem((CWnd*)dlg, 1364), 0, 28, client.right, top - 28, 1);
        var scalePane = ((CWnd*)*(int*)((byte*)dlg + 284));
        var graph = ((CWnd*)*(int*)((byte*)dlg + 280));
        if (scalePane != null && scalePane->m_hWnd != null)
        {
            MoveWindow(scalePane->m_hWnd, 0, top, scale, height, 1);
        }
        if (graph != null && graph->m_hWnd != null)
        {
            MoveWindow(graph->m_hWnd, scale, top, System.Math.Max(1, client.right - scale - *(int*)((byte*)dlg + 308)), height, 1);
        }
    }

    /// <summary>The view, measure and zoom modes of toolbar buttons 1051, 1054 and 1055: one of the three is down.</summary>
    internal static void LogDialgSetViewMode(ClogDialg* dlg) => LogToolMode(dlg, 1051u, 0);

    internal static void LogDialgSetMeasureMode(ClogDialg* dlg) => LogToolMode(dlg, 1054u, 1);

    internal static void LogDialgSetZoomMode(ClogDialg* dlg) => LogToolMode(dlg, 1055u, 4);

    static void LogToolMode(ClogDialg* dlg, uint button, uint mode)
    {
        // Releases the two other mode buttons but does not press the given one; every caller
        // presses it first, so one stays down. Modes 0, 1 and 4 go to the graph.
        int toolbar = *(int*)((byte*)dlg + 2520);
        foreach (uint other in new[] { 1051u, 1054u, 1055u })
        {
            if (other != button)
            {
                SendMessageA(toolbar, 1026u, other, 0);
            }
        }
        GraphSetToolMode(*(int*)((byte*)dlg + 280), mode, 0u, 1);
    }

    /// <summary>The log window's user message: the sessions changed; the channels menu, the tab (a session each, the shown one selected), toolbar and panes follow.</summary>
    internal static void LogDialgRefreshSessions(ClogDialg* dlg, int code)
    {
        // The channels menu (third popup) is rebuilt with ids from 34000, the range
        // LogDialgHandleCommand answers.
        CMenu* menu = MenuFromHandle(GetSubMenu(*(int*)((byte*)dlg + 152), 2));
        LogClassFillChannelMenuLZero(*(int*)((byte*)dlg + 200), menu, 34000, 0);
        int tab = *(int*)((byte*)CWndGetDlgItem((CWnd*)dlg, 1364) + 32);
        // Clears all tabs, then inserts one per session, labelled "Session 1" upward; each label
        // buffer is freed right after its insert.
        SendMessageA(tab, 0x1309u, 0u, 0);
        // The 28-byte tab item is zeroed, its first field is set to 1, and its fourth field points
        // at the current label.
        var item = (int*)calloc(1u, 28u);
        item[0] = 1;
        for (int k = 0; k < GetNumSessions((SESSIONREC*)*(int*)((byte*)dlg + 204)); k++)
        {
            item[3] = (int)malloc(64u);
            CopyAnsi("Session " + (k + 1), (sbyte*)item[3], 64);
            SendMessageA(tab, 0x1307u, (uint)k, (int)item);
            free((void*)item[3]);
        }
        free(item);
        // Buttons, open plots and the shown session (+212) are brought up to date, so the tab
        // selection matches the graph again.
        LogDialgUpdateRecordButtons(dlg, 0u, 0);
        LogDialgOnRefresh(dlg);
        LogDialgShowSession(dlg, *(int*)((byte*)dlg + 212));
        // The graph's handle is read at +32 of its object; with no graph, 0 is passed.
        InvalidateRect(*(int*)((byte*)dlg + 280) == 0 ? 0 : *(int*)(*(int*)((byte*)dlg + 280) + 32), 0, 1);
    }

    /// <summary>
    /// The log window's own commands: a channel of the channels menu (34000 on, its band reset as
    /// LogDialgOnResetChannels does), the log file (36997 save, 36998 open); 1 when handled.
    /// </summary>
    internal static int LogDialgHandleCommand(ClogDialg* dlg, uint wParam, int lParam)
    {
        // The low word is the command id. A high word above 1 marks a control notification, not a
        // menu (0) or accelerator (1) command, and is left to the base routing.
        uint id = wParam & 0xFFFFu;
        if (wParam >> 16 > 1u)
        {
            return 0;
        }
        // Ids 34000 to 34099 are channel menu items whose offset is the channel index: 34005
        // resets channel 5.
        if (id >= 34000u && id < 34100u)
        {
            LogClassResetChannelScale(*(int*)((byte*)dlg + 200), (int)(id - 34000u), dlg);
            return 1;
        }
        if (id == 36997u || id == 36998u)
        {
            var log = (CLogClass*)*(int*)((byte*)dlg + 200);
            // The log's file path lives at +0x498. An empty path shows message 37356, and a failed
            // save or open shows 37357; both still count as handled.
            var path = (sbyte*)((byte*)log + 0x498);
            if (*path == 0)
            {
                AfxMessageBox(37356u, 16u, uint.MaxValue);
            }
            else if ((id == 36997u ? LogFileSave(dlg, path) : LogFileOpen(dlg, path)) == 0)
            {
                AfxMessageBox(37357u, 16u, uint.MaxValue);
            }
            return 1;
        }
        return 0;
    }

    /// <summary>The session before (0) or after (1) the one shown.</summary>
    internal static void LogDialgStepSession(ClogDialg* dlg, int forward)
    {
        // At either end of the list the step does nothing.
        int shown = *(int*)((byte*)dlg + 212);
        int count = GetNumSessions((SESSIONREC*)*(int*)((byte*)dlg + 204));
        int next = forward != 0 ? shown + 1 : shown - 1;
        if (next >= 0 && next < count)
        {
            LogDialgShowSession(dlg, next);
        }
    }

    /// <summary>Copies the session shown to the clipboard session (copysession).</summary>
    internal static void LogDialgCopySession(ClogDialg* dlg, int whole)
    {
        int list = *(int*)((byte*)dlg + 204);
        // No list or an empty one leaves the clipboard untouched. Otherwise the previous clipboard
        // session and its buffers are freed before the shown one is copied with a zero list link.
        if (list == 0 || *(int*)(list + 4) == 0)
        {
            return;
        }
        SESSIONREC* shown = GetSession(*(int*)((byte*)dlg + 212), (SESSIONREC*)list);
        if (copysession != null)
        {
            DeleteSession(copysession);
        }
        copysession = SesscopySelect(0, shown);
    }

    /// <summary>Zooms the graph's time axis in (0, up to 16 with GraphDrawZoomIn) or back to 1; the scale pane follows (ScaleRefresh).</summary>
    internal static void LogDialgZoomTimeAxis(ClogDialg* dlg, int reset)
    {
        var graph = (CGraphWnd*)*(int*)((byte*)dlg + 280);
        // A reset restores time zoom 1; otherwise a zoom that GraphDrawZoomIn refuses (returns 0)
        // beeps. In both cases the block is recalculated, the graph repainted and the scale pane
        // refreshed.
        if (reset != 0)
        {
            graph->_cgscale->hscaleval = 1.0f;
        }
        else if (GraphDrawZoomIn(graph->_cgscale) == 0)
        {
            MessageBeep(0u);
        }
        GraphDrawRequestRecalc(graph->_cgscale);
        InvalidateRect(graph->m_hWnd, 0, 1);
        ScaleRefresh((CGraphScale*)*(int*)((byte*)dlg + 284), 0);
    }

    /// <summary>Each record button's state (LogDialgGetRecordButtonState): enabled and pressed.</summary>
    internal static void LogDialgUpdateRecordButtons(ClogDialg* dlg, uint unused, int select)
    {
        int toolbar = *(int*)((byte*)dlg + 2520);
        // For stop, 1050, record and play, bit 1 of the state goes to the enable message (1025)
        // and bit 2, shifted down, to the press message (1026).
        foreach (int id in new[] { 1049, 1050, 1060, 1062 })
        {
            sbyte state = LogDialgGetRecordButtonState(dlg, id, select);
            SendMessageA(toolbar, 1025u, (uint)id, state & 1);
            SendMessageA(toolbar, 1026u, (uint)id, (state & 2) >> 1);
        }
    }

    /// <summary>Adds a session at the end of the log window's list (an empty window's list, and sessionlist when it has none, starts with it); the window follows (LogDialgRefreshSessions).</summary>
    internal static int LogDialgAddSession(ClogDialg* dlg, SESSIONREC* session)
    {
        // The list head (+204) is a session whose +4 links to the first session. The new session
        // is cut from any chain (+0 = 0) and hung after the last. With no list yet, the new
        // session becomes the head and its own first session, and sessionlist takes it while still
        // null.
        int list = *(int*)((byte*)dlg + 204);
        SESSIONREC* last = list == 0 ? null : LastSession((SESSIONREC*)*(int*)(list + 4));
        *(int*)session = 0;
        if (list == 0)
        {
            list = *(int*)((byte*)dlg + 204) = *(int*)((byte*)session + 4) = (int)session;
            sessionlist = sessionlist == null ? session : sessionlist;
        }
        *(int*)((byte*)session + 4) = *(int*)(list + 4);
        if (last != null)
        {
            *(int*)last = (int)session;
        }
        LogDialgRefreshSessions(dlg, 0);
        return 1;
    }

    /// <summary>Shows session n: the tab, the graph's session (+116) and its record length (GraphDrawSetRecordLength).</summary>
    internal static void LogDialgShowSession(ClogDialg* dlg, int n)
    {
        // A number that GetSession cannot resolve changes nothing. Otherwise +212 records n, the
        // tab is selected, the graph's session at +116 is set, and its record length is taken from
        // the session.
        int list = *(int*)((byte*)dlg + 204);
        if (list == 0 || *(int*)(list + 4) == 0)
        {
            return;
        }
        SESSIONREC* session = GetSession(n, (SESSIONREC*)list);
        if (session == null)
        {
            return;
        }
        *(int*)((byte*)dlg + 212) = n;
        SendMessageA(*(int*)((byte*)CWndGetDlgItem((CWnd*)dlg, 1364) + 32), 4876u, (uint)n, 0);
        var graph = (CGraphWnd*)*(int*)((byte*)dlg + 280);
        *(int*)((byte*)graph + 116) = (int)session;
        GraphDrawSetRecordLength(graph->_cgscale, session);
        InvalidateRect(graph->m_hWnd, 0, 1);
    }

    /// <summary>
    /// A copy of the clipboard session for the list (its +4 the list's first session): the
    /// record and each buffer of its samples.
    /// </summary>
    internal static SESSIONREC* SesscopySelect(int list, SESSIONREC* copy)
    {
        // Makes a deep copy: the 464-byte record is duplicated, unlinked (+0 = 0) and tied to
        // list's first session, or 0 without a list. Each non-null buffer gets its own copy, 4
        // bytes per sample at +372 and +456 and 2 bytes elsewhere. Freeing either session thus
        // never frees the other's samples.
        if (copy == null)
        {
            return null;
        }
        var session = (SESSIONREC*)malloc(464u);
        System.Buffer.MemoryCopy(copy, session, 464, 464);
        *(int*)session = 0;
        *(int*)((byte*)session + 4) = list == 0 ? 0 : *(int*)(list + 4);
        int samples = *(int*)((byte*)copy + 24);
        foreach (int offset in SessionBuffers())
        {
            int from = *(int*)((byte*)copy + offset);
            if (from != 0)
            {
                uint bytes = (uint)(samples * (offset == 372 || offset == 456 ? 4 : 2));
                var to = malloc(bytes);
                System.Buffer.MemoryCopy((void*)from, to, bytes, bytes);
                *(int*)((byte*)session + offset) = (int)to;
            }
        }
        return session;
    }

    static System.Collections.Generic.IEnumerable<int> SessionBuffers()
    {
        // The offsets of every buffer a session owns: +48, the 64 channel slots from +116, +372
        // and +456; copying and freeing both walk this list.
        yield return 48;
        for (int k = 0; k < 64; k++) yield return 116 + k * 4;
        yield return 372;
        yield return 456;
    }

    /// <summary>How many sessions the clipboard holds: the session and those linked after it.</summary>
    internal static int issess_singleselect(SESSIONREC* copy)
    {
        int count = 0;
        // Follows the +0 links, so null gives 0 and a single unlinked session gives 1.
        for (; copy != null; copy = (SESSIONREC*)*(int*)copy) count++;
        return count;
    }

    /// <summary>Frees a session and its sample buffers.</summary>
    internal static void DeleteSession(SESSIONREC* session)
    {
        // Each non-null buffer is freed before the record itself.
        foreach (int offset in SessionBuffers())
        {
            if (*(int*)((byte*)session + offset) != 0)
            {
                free((void*)*(int*)((byte*)session + offset));
            }
        }
        free(session);
    }

    /// <summary>The log file's section header: its id and the bytes that follow are written by the caller.</summary>
    internal static void LogWriterWriteSectionId(LogWriter* writer, uint sect)
    {
        // Writes the 4-byte id as raw bytes.
        fwrite(&sect, 4u, 1u, *(int*)((byte*)writer + 4));
    }

    /// <summary>CMathCollect's message map: its three choices (1294 to 1296) each set a bit at +152 and enable 1297, which ends it with IDOK.</summary>
    internal static AFX_MSGMAP* MathCollectGetThisMessageMap() => mathCollectMap != null ? mathCollectMap : (mathCollectMap = AfxMessageMap(&AfxDialogMessageMap,
        CommandEntry(1294, (delegate*<CMathCollect*, void>)&MathCollectOnChoice1), CommandEntry(1295, (delegate*<CMathCollect*, void>)&MathCollectOnChoice2), CommandEntry(1296, (delegate*<CMathCollect*, void>)&MathCollectOnChoice3),
        CommandEntry(1297, (delegate*<CDialog*, void>)&DialogOnOK)));

    static AfxVtbl* lostConnectionVtbl, mathAskVtbl, mathCollectVtbl;
    static AFX_MSGMAP* lostConnectionMap, mathAskMap;

    /// <summary>The lost-connection notice: its 1 s timer (id 2) closes it.</summary>
    internal static CLostConnection* LostConnectionConstructor(CLostConnection* conn) =>
        (CLostConnection*)ToolDialog(conn, ref lostConnectionVtbl, "CLostConnection", CLostConnection.IDD, (delegate*<AFX_MSGMAP*>)&LostConnectionMap, (delegate*<CLostConnection*, CDataExchange*, void>)&LostConnectionDoDataExchange, (delegate*<CLostConnection*, int>)&LostConnectionOnInitDialog);

    /// <summary>
    /// The WM_TIMER entry is the map's only entry.
    /// </summary>
    internal static AFX_MSGMAP* LostConnectionMap() => lostConnectionMap != null ? lostConnectionMap : (lostConnectionMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = WM_TIMER, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CLostConnection*, void>)&LostConnectionOnTimer }));

    /// <summary>The math ask dialog: its button 1298 closes it (MathAskOnOkButton).</summary>
    internal static CMathAsk* MathAskConstructor(CMathAsk* ask) =>
        (CMathAsk*)ToolDialog(ask, ref mathAskVtbl, "CMathAsk", CMathAsk.IDD, (delegate*<AFX_MSGMAP*>)&MathAskMap, (delegate*<CMathAsk*, CDataExchange*, void>)&MathAskDoDataExchange, null);

    internal static AFX_MSGMAP* MathAskMap() => mathAskMap != null ? mathAskMap : (mathAskMap = AfxMessageMap(&AfxDialogMessageMap,
        CommandEntry(1298, (delegate*<CMathAsk*, void>)&MathAskOnOkButton)));

    /// <summary>The math collect dialog: no choice yet, so 1297 waits disabled.</summary>
    internal static CMathCollect* MathCollectConstructor(CMathCollect* collect) =>
        (CMathCollect*)ToolDialog(collect, ref mathCollectVtbl, "CMathCollect", CMathCollect.IDD, (delegate*<CMathCollect*, AFX_MSGMAP*>)&MathCollectGetMessageMap, (delegate*<CMathCollect*, CDataExchange*, void>)&MathCollectDoDataExchange, (delegate*<CMathCollect*, int>)&MathCollectOnInitDialog);

    internal static int MathCollectOnInitDialog(CMathCollect* collect)
    {
        // Clears the choice bits and disables 1297 until a choice handler enables it.
        DialogOnInitDialog((CDialog*)collect);
        *((sbyte*)collect + 152) = 0;
        EnableWindow(CWndGetDlgItem((CWnd*)collect, 1297), 0);
        return 1;
    }

    /// <summary>The area function of a variable count (the spawn argument at +8), with no variables seen yet; its vtable holds MTFunctionGetCompilerState to AreasimpleEvaluate.</summary>
    internal static areasimple* AreasimpleConstructor(areasimple* area, int arg)
    {
        // The shared vtable is built on the first construction; each instance starts with 0
        // variables at +4 and the spawn argument at +8.
        if (areaVtbl == null)
        {
            areaVtbl = (MTFunctionVtbl*)calloc(1u, (uint)sizeof(MTFunctionVtbl));
            areaVtbl->CompilerState = (delegate*<MTFunctionI*, MTCompilerStateI*>)&MTFunctionGetCompilerState;
            areaVtbl->Compile = (delegate*<MTFunctionI*, MTCompilerI*, MTRegistrarI*, void>)&MTFunctionCompile;
            areaVtbl->Usable = (delegate*<MTFunctionI*, bool>)&MTFunctionIsUsable;
            areaVtbl->NbArgs = (delegate*<areasimple*, int>)&AreasimpleGetNbArgs;
            areaVtbl->Spawn = (delegate*<areasimple*, MTFunctionI*>)&AreasimpleSpawn;
            areaVtbl->Evaluate = (delegate*<areasimple*, uint, double*, double>)&AreasimpleEvaluate;
        }
        *(int*)area = (int)areaVtbl;
        *(int*)((byte*)area + 4) = 0;
        *(int*)((byte*)area + 8) = arg;
        return area;
    }

    /// <summary>The log path edit (1365) names the log's file: LogClassSetFilePath splits it.</summary>
    internal static void LogDialgOnPathChange(ClogDialg* dlg)
    {
        // The edit's text is read into a 260-byte buffer that is freed once LogClassSetFilePath
        // returns.
        var path = (sbyte*)malloc(260u);
        GetWindowTextA(GetDlgItem((CWnd*)dlg, 1365), path, 260);
        LogClassSetFilePath((CLogClass*)*(int*)((byte*)dlg + 200), path);
        free(path);
    }

    /// <summary>
    /// Writes the log window's sessions to the log file: its title (section 1, LogWriterWriteStringSection), then for
    /// each session its record in the older form (section 2, 276 bytes), its file record
    /// (FILESESSIONREC: seconds, a 2-byte channel entry for each buffer, 81920 us a sample) and
    /// each channel's samples, then its name note (section 3, LogWriterGetNoteSize bytes). 1 when written.
    /// </summary>
    internal static int LogFileSave(ClogDialg* dlg, sbyte* path)
    {
        // The mode string is released right after fopen; a file that cannot be opened gives 0
        // before anything else is allocated.
        var mode = ArenaString("wb");
        var file = fopen(path, mode);
        ArenaFree(mode);
        if (file == null)
        {
            return 0;
        }
        // The writer holds the file at +4 and the session list at +12, the offsets
        // LogWriterWriteSectionId and LogWriterGetNoteSize read.
        var writer = (LogWriter*)calloc(1u, 16u);
        *(int*)((byte*)writer + 4) = (int)file;
        *(int*)((byte*)writer + 12) = *(int*)((byte*)dlg + 204);
        var title = (ATL.CString*)calloc(1u, 4u);
        title->m_pszData = (int)malloc(32u);
        CopyAnsi("Sersim log", (sbyte*)title->m_pszData, 32);
        // failed holds only the title section's result, and that alone decides the return value.
        int failed = LogWriterWriteStringSection(writer, 1u, title);
        // The three records are allocated once and refilled for each session.
        var old = (byte*)calloc(1u, 276u);
        var record = (byte*)calloc(1u, (uint)sizeof(FILESESSIONREC));
        var note = (NOTEREC*)calloc(1u, (uint)sizeof(NOTEREC));
        int list = *(int*)((byte*)dlg + 204);
        int n = 0;
        // Walks from the list head's first session along the +0 links; n counts sessions for the
        // note labels.
        for (var session = list == 0 ? null : (byte*)*(int*)(list + 4); session != null; session = (byte*)*(int*)session, n++)
        {
            // These fields mirror LW2toLW3 in reverse. +20, +24 and +28 stay in place, and +44
            // goes to +32. The 32 bytes at +52 go to +40, the name at +376 to +204 (64 bytes), and
            // +440 and +444 to +268 and +272.
            int samples = *(int*)(session + 24);
            *(int*)(old + 20) = *(int*)(session + 20);
            *(int*)(old + 24) = samples;
            *(int*)(old + 28) = *(int*)(session + 28);
            *(int*)(old + 32) = *(int*)(session + 44);
            for (int k = 0; k < 32; k++) old[40 + k] = session[52 + k];
            CopyAnsi(AnsiString((sbyte*)(session + 376)), (sbyte*)(old + 204), 64);
            *(int*)(old + 268) = *(int*)(session + 440);
            *(int*)(old + 272) = *(int*)(session + 444);
            *(double*)(record + 40) = secsfromLMSampleLen(samples);
            // Each of the 64 entries gets width 2 and interval 81920 µs, one sample period. A
            // channel with a buffer gets type 2 (2-byte samples); one without gets type 0, so
            // GetFChanLen gives 0 and no bytes are written for it.
            for (int k = 0; k < 64; k++)
            {
                bool has = *(int*)(session + 116 + k * 4) != 0;
                *(int*)(record + 192 + k * 48) = has ? 2 : 0;
                *(int*)(record + 196 + k * 48) = 2;
                *(int*)(record + 200 + k * 48) = 81920;
            }
            LogWriterWriteSectionId(writer, 2u);
            fwrite(old, 276u, 1u, (int)file);
            fwrite(record, (uint)sizeof(FILESESSIONREC), 1u, (int)file);
            for (int k = 0; k < 64; k++)
            {
                // For a buffer of 100 samples: 8.192 s × 1e6 / 81920 × 2 is about 200 bytes, the 2
                // bytes per sample the buffer holds.
                int bytes = GetFChanLen(k, (FILESESSIONREC*)record);
                if (bytes > 0)
                {
                    fwrite((void*)*(int*)(session + 116 + k * 4), 1u, (uint)bytes, (int)file);
                }
            }
            // The note's type field stays 0 from calloc, so LogWriterGetNoteSize takes the string
            // case: "Session 1" gives 138 bytes.
            CopyAnsi("Session " + (n + 1), (sbyte*)((byte*)note + 124), 64);
            int noteLength = LogWriterGetNoteSize(writer, &note);
            LogWriterWriteSectionId(writer, 3u);
            fwrite(note, 1u, (uint)noteLength, (int)file);
        }
        free(note);
        free(record);
        free(old);
        free((void*)title->m_pszData);
        free(title);
        free(writer);
        fclose(file);
        return failed == 0 ? 1 : 0;
    }

    /// <summary>
    /// Reads a log file that LogFileSave wrote into the log window's sessions: the title's
    /// length (LogReaderGetStringLength), each session's older record through LW2toLW3 with its channels' samples
    /// (GetFChanLen bytes each), each note. 1 when it read a title and whole sessions.
    /// </summary>
    internal static int LogFileOpen(ClogDialg* dlg, sbyte* path)
    {
        // The mode string is released right after fopen; a missing file gives 0 before anything
        // else is allocated.
        var mode = ArenaString("rb");
        var file = fopen(path, mode);
        ArenaFree(mode);
        if (file == null)
        {
            return 0;
        }
        // The reader holds the file at +8, the offset LogReaderGetStringLength reads.
        var reader = (CLogReader*)calloc(1u, 12u);
        *(int*)((byte*)reader + 8) = (int)file;
        var old = (LW2SESSIONREC*)calloc(1u, 276u);
        var record = (FILESESSIONREC*)calloc(1u, (uint)sizeof(FILESESSIONREC));
        var text = (sbyte*)malloc(512u);
        // offset tracks the file position by hand. ok becomes 1 once a title section is read, and
        // 0 on an unknown or cut-off section.
        int offset = 0, ok = 0;
        uint sect;
        // Reading stops at the first section id that cannot be read whole, normally at end of
        // file.
        while (fread(&sect, 4u, 1u, file) == 1u)
        {
            offset += 4;
            if (sect == 1u || sect == 3u)
            {
                // Title (1) and note (3) strings are measured and read, up to 512 bytes, into
                // text. A note's string lies 124 bytes into its record, which spans the string's
                // length plus 128, matching LogWriterGetNoteSize. The seek to offset then skips
                // past it.
                int length = LogReaderGetStringLength(reader, sect == 3u ? offset + 124 : offset);
                fseek((int)file, sect == 3u ? offset + 124 : offset, 0);
                fread(text, 1u, (uint)System.Math.Min(length, 512), file);
                offset += sect == 3u ? length + 128 : length;
                fseek((int)file, offset, 0);
                ok |= sect == 1u ? 1 : 0;
                continue;
            }
            // Any other id, or a session whose two records cannot be read whole, ends reading with
            // ok 0; sessions already added stay in the window.
            if (sect != 2u || fread(old, 276u, 1u, file) != 1u || fread(record, (uint)sizeof(FILESESSIONREC), 1u, file) != 1u)
            {
                ok = 0;
                break;
            }
            offset += 276 + sizeof(FILESESSIONREC);
            // The copied pointer fields are zeroed before LW2toLW3 maps them: +72 feeds the
            // channel slots from +116, +36 the buffer at +48, and +200 the one at +372. None
            // therefore holds a stale address, and LW2toLW3 allocates the +456 buffer itself.
            for (int k = 0; k < 32; k++) *(int*)((byte*)old + 72 + k * 4) = 0;
            *(int*)((byte*)old + 36) = 0;
            *(int*)((byte*)old + 200) = 0;
            SESSIONREC* session = LW2toLW3(old, null, null);
            for (int k = 0; k < 64; k++)
            {
                // Channels are read back in the order and lengths the saved record gives, each
                // into its own block at its channel slot.
                int bytes = GetFChanLen(k, record);
                if (bytes > 0)
                {
                    var data = malloc((uint)bytes);
                    fread(data, 1u, (uint)bytes, file);
                    *(int*)((byte*)session + 116 + k * 4) = (int)data;
                    offset += bytes;
                }
            }
            if (LogDialgAddSession(dlg, session) == 0)
            {
                DeleteSession(session);
            }
        }
        free(text);
        free(record);
        free(old);
        free(reader);
        fclose(file);
        return ok;
    }
}
