/*
 * Groups the logger's numeric and user-interface helpers: an in-place complex FFT, routines that
 * copy, trim, test and split formula text, string moves over the std::string layout, and
 * conversions between packed RGB colours and hue, saturation and value. The dialog handlers first
 * read controls into fields at fixed offsets of the dialog object and then act on those fields, so
 * the reads must come before the checks. The menu and toolbar routines share global state such as
 * rtdialog, filedialog, isrecording and endcomthread. Meters keep their own copies of channel
 * settings. The meter list is a fixed array of 200-byte records, and a record is removed by
 * zeroing its first field.
 */
using System;

internal partial class Module1
{
    // In-place complex FFT; data is addressed 1-based, data[1] .. data[2 * nn]
    internal static unsafe void SlopeFft_Four1(slopeft* fft, double* data, int nn, int isign)
    {
        // n is the number of doubles, two per complex point. nn must be a power of two, or the
        // bit-reversal and halving loops fall out of step.
        int n = nn << 1;
        int j = 1;
        // Bit-reversal pass: i walks the real parts in order while j holds the bit-reversed
        // position, and each complex pair is swapped once. For nn = 4 (n = 8) only positions 3 and
        // 5 are swapped, so complex order 0,1,2,3 becomes 0,2,1,3.
        for (int i = 1; i < n; i += 2)
        {
            if (j > i)
            {
                double swap = data[j];
                data[j] = data[i];
                data[i] = swap;
                swap = data[j + 1];
                data[j + 1] = data[i + 1];
                data[i + 1] = swap;
            }
            // Adds one to j in reversed binary: leading set bits are cleared from the top down,
            // then the first clear bit is set.
            int m = n >> 1;
            while (m >= 2 && j > m)
            {
                j -= m;
                m >>= 1;
            }
            j += m;
        }

        // Butterfly stages: each pass merges sub-transforms of mmax doubles into transforms of
        // istep doubles, until a single transform covers all n.
        int mmax = 2;
        while (n > mmax)
        {
            int istep = mmax << 1;
            // isign of +1 or -1 picks the direction. No 1/nn scaling is applied in either
            // direction.
            double theta = 6.283185307179586 / (mmax * isign);
            double wtemp = Math.Sin(theta * 0.5);
            // wpr equals cos(theta) - 1, written as -2 sin^2(theta/2). Together with wpi it drives
            // the recurrence below, which turns the twiddle factor w by theta per step without
            // calling the trig functions again.
            double wpr = wtemp * -2d * wtemp;
            double wpi = Math.Sin(theta);
            double wr = 1d;
            double wi = 0d;
            for (int m = 1; m < mmax; m += 2)
            {
                for (int i = m; i <= n; i += istep)
                {
                    // k is the partner element mmax doubles further on. The pair is replaced by
                    // the sum and the difference with the partner rotated by w.
                    int k = i + mmax;
                    double tempr = data[k] * wr - data[k + 1] * wi;
                    double tempi = data[k] * wi + data[k + 1] * wr;
                    data[k] = data[i] - tempr;
                    data[k + 1] = data[i + 1] - tempi;
                    data[i] = tempr + data[i];
                    data[i + 1] = tempi + data[i + 1];
                }
                wtemp = wr;
                wr = wr * wpr - wi * wpi + wr;
                wi = wi * wpr + wpi * wtemp + wi;
            }
            mmax = istep;
        }
    }

    /// <summary>
    /// Binds the CString fields at offsets 148, 152 and 156 to controls 1299, 1001 and 1208. MFC
    /// uses this both to fill the controls and to read them back.
    /// </summary>
    internal static unsafe void MathLibNewEntry_DoDataExchange(CMathLibNewEntry* dlg, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1299, (ATL.CString*)((nint)dlg + 148));
        DDX_Text(pDX, 1001, (ATL.CString*)((nint)dlg + 152));
        DDX_Text(pDX, 1208, (ATL.CString*)((nint)dlg + 156));
    }

    internal static unsafe void MathLibNewEntry_OnOK(CMathLibNewEntry* dlg)
    {
        // Control 1299 is read into field 164. Then CB_GETCURSEL is sent to the window handle at
        // offset 32 of the object that CWndGetDlgItem returns for 1299, and Empty is applied to that string
        // only when the selected index is 0.
        ATL.CString* selectionText = (ATL.CString*)((nint)dlg + 164);
        GetDlgItemText((CWnd*)dlg, 1299, selectionText);
        // CB_GETCURSEL
        if (SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)dlg, 1299) + 32), CB_GETCURSEL, 0u, 0) == 0)
        {
            Empty((ATL.CSimpleString*)selectionText);
        }
        ATL.CString* entryText = (ATL.CString*)((nint)dlg + 156);
        GetDlgItemText((CWnd*)dlg, 1208, entryText);
        GetDlgItemText((CWnd*)dlg, 1001, (ATL.CString*)((nint)dlg + 152));
        // Field 160 holds the library value. Zero skips the MathLibHasEntry lookup entirely.
        int library = *(int*)((nint)dlg + 160);
        // Three outcomes: IsEmpty true leads to DialogOnCancel; a nonzero MathLibHasEntry result shows message 36384 and
        // calls neither DialogOnCancel nor DialogOnOK; otherwise DialogOnOK runs.
        if (IsEmpty((ATL.CSimpleString*)entryText))
        {
            DialogOnCancel((CDialog*)dlg);
        }
        else if (library != 0 && MathLibHasEntry(library, GetString((ATL.CSimpleString*)entryText)) != 0)
        {
            AfxMessageBox(36384u, 0u, uint.MaxValue);
        }
        else
        {
            DialogOnOK((CDialog*)dlg);
        }
    }

    /// <summary>
    /// MathLibFillEntryDialog runs only when the library field is set, and it gets the text already held in field 148.
    /// Returning 1 tells MFC to set the default focus.
    /// </summary>
    internal static unsafe int MathLibNewEntry_OnInitDialog(CMathLibNewEntry* dlg)
    {
        DialogOnInitDialog((CDialog*)dlg);
        if (*(int*)((nint)dlg + 160) != 0)
        {
            MathLibFillEntryDialog(*(int*)((nint)dlg + 160), GetString((ATL.CSimpleString*)((nint)dlg + 148)), (CDialog*)dlg);
        }
        return 1;
    }

    /// <summary>
    /// Style 16 is MB_ICONHAND. uint.MaxValue is the default help-context value of AfxMessageBox.
    /// </summary>
    internal static void ParseErr(int errid)
    {
        AfxMessageBox((uint)errid, 16u, uint.MaxValue);
    }

    /// <summary>
    /// Returns a pointer to the first c in the string, or null. Because the scan stops at the
    /// terminator, searching for 0 returns null.
    /// </summary>
    internal static unsafe sbyte* pstrchr(sbyte* mystr, sbyte c)
    {
        while (*mystr != 0)
        {
            if (*mystr == c)
            {
                return mystr;
            }
            mystr++;
        }
        return null;
    }

    /// <summary>
    /// The parser owns one heap copy of the formula at offset 28860 and frees the previous copy
    /// before storing a new one.
    /// </summary>
    internal static unsafe void Mathpars_SetFormula(CMathpars* parser, sbyte* ps)
    {
        uint oldFormula = (uint)(*(int*)((nint)parser + 28860));
        if (oldFormula != 0u)
        {
            free(oldFormula);
        }
        sbyte* end = ps;
        while (*end != 0)
        {
            end++;
        }
        // The size includes the terminator: "ab" gives 3 bytes, and the do-while copies the 0 as
        // well.
        void* copy = malloc((uint)(int)((nint)end - (nint)ps + 1));
        *(int*)((nint)parser + 28860) = (int)(nint)copy;
        sbyte* source = ps;
        sbyte* target = (sbyte*)copy;
        sbyte ch;
        do
        {
            ch = *source;
            *target = ch;
            source++;
            target++;
        } while (ch != 0);
        *(int*)((nint)parser + 28864) = 0;
        // Field 28864 has just been reset to 0. The caller's original ps, not the heap copy, is
        // handed with the CString at 28988 to CStringAssign.
        CStringAssign((ATL.CString*)((nint)parser + 28988), ps);
    }

    /// <summary>
    /// Returns 1 when every character above space is a digit, 'e' or '.', and 0 for an empty
    /// string. Only the character set is tested, not the order: "1.5e3" passes and "-2" fails.
    /// </summary>
    internal static unsafe int checkifnumber(sbyte* @var)
    {
        sbyte* end = @var;
        while (*end != 0)
        {
            end++;
        }
        int length = (int)((nint)end - (nint)@var);
        if (length == 0)
        {
            return 0;
        }
        for (int i = 0; i < length; i++)
        {
            sbyte ch = @var[i];
            // Spaces and control characters are skipped, so " 12 " counts as a number.
            if (ch > ' ' && (ch < '0' || ch > '9') && ch != 'e' && ch != '.')
            {
                return 0;
            }
        }
        return 1;
    }

    /// <summary>
    /// Trims in place: trailing blanks are overwritten with 0, and the returned pointer points into
    /// buffer past the leading blanks. "  ab  " yields "ab".
    /// </summary>
    internal static unsafe sbyte* removeleadingtrailing(sbyte* buffer)
    {
        sbyte* start = buffer;
        while (*start != 0 && *start <= ' ')
        {
            start++;
        }
        sbyte* end = start;
        while (*end != 0)
        {
            end++;
        }
        // last is the index of the final character, or -1 when nothing is left. It stops above 0
        // because start[0] is already non-blank or the terminator.
        int last = (int)((nint)end - (nint)start - 1);
        while (last > 0 && start[last] <= ' ')
        {
            start[last] = 0;
            last--;
        }
        return start;
    }

    /// <summary>
    /// Splits "name(chart;qual)" in place by writing 0 over ')' and ';'. It returns 0 on success
    /// and 1 after showing an error. "R(Chart1 ; q )" gives chartname "Chart1" and qualvar "q".
    /// </summary>
    internal static unsafe int Mathpars_SplitResultForm(CMathpars* parser, sbyte* resultform, sbyte** chartname, sbyte** qualvar)
    {
        sbyte* arguments = pstrchr(resultform, 40); // '('
        if (arguments == null)
        {
            AfxMessageBox(36974u, 16u, uint.MaxValue);
            // On error, field 16 is set to field 12 plus the length of resultform.
            sbyte* end = resultform;
            while (*end != 0)
            {
                end++;
            }
            *(int*)((nint)parser + 16) = *(int*)((nint)parser + 12) + (int)((nint)end - (nint)resultform);
            return 1;
        }
        arguments++;
        // The ')' is searched only after the '(', so "a)b(" fails here.
        if (pstrchr(arguments, 41) == null) // ')'
        {
            AfxMessageBox(36976u, 16u, uint.MaxValue);
            sbyte* end = resultform;
            while (*end != 0)
            {
                end++;
            }
            *(int*)((nint)parser + 16) = *(int*)((nint)parser + 12) + (int)((nint)end - (nint)resultform);
            return 1;
        }
        *pstrchr(arguments, 41) = 0;
        // The ';' search runs only up to the ')' just cut, so a ';' after ')' is ignored.
        sbyte* qualifier = pstrchr(arguments, 59); // ';'
        // qualvar is cleared first, so without a ';' it stays null while chartname covers the
        // whole argument.
        if (qualvar != null)
        {
            *qualvar = null;
        }
        if (qualifier != null)
        {
            *qualifier = 0;
            if (qualvar != null)
            {
                *qualvar = removeleadingtrailing(qualifier + 1);
            }
        }
        if (chartname != null)
        {
            *chartname = removeleadingtrailing(arguments);
        }
        return 0;
    }

    /// <summary>
    /// Sets the empty small-string state first (capacity 15, size 0, first byte 0). MoveAssign then
    /// sees a capacity below 16 and frees no uninitialised pointer.
    /// </summary>
    internal static unsafe std.basic_string* String_MoveConstruct(std.basic_string* str, std.basic_string* _Right)
    {
        *(int*)((nint)str + 20) = 15;
        *(int*)((nint)str + 16) = 0;
        *(sbyte*)str = 0;
        String_MoveAssign(str, _Right);
        return str;
    }

    /// <summary>
    /// Uses the std::string layout: a 16-byte inline buffer or heap pointer at offset 0, the size
    /// at 16 and the capacity at 20. A capacity of 16 or more means the text is on the heap.
    /// </summary>
    internal static unsafe std.basic_string* String_MoveAssign(std.basic_string* str, std.basic_string* _Right)
    {
        // Self-move is a no-op; without this check the clear below would wipe the text before it
        // is copied.
        if ((nint)str != (nint)_Right)
        {
            if (16u <= (uint)(*(int*)((nint)str + 20)))
            {
                delete(*(int*)str);
            }
            *(int*)((nint)str + 20) = 15;
            *(int*)((nint)str + 16) = 0;
            *(sbyte*)str = 0;
            // A short source is copied, size plus terminator. A long source gives up its heap
            // pointer, which is zeroed in the source so it is owned once. Either way the source
            // ends empty.
            if ((uint)(*(int*)((nint)_Right + 20)) < 16u)
            {
                memmove((void*)str, (void*)_Right, (uint)(*(int*)((nint)_Right + 16) + 1));
            }
            else
            {
                *(int*)str = *(int*)_Right;
                *(int*)_Right = 0;
            }
            *(int*)((nint)str + 16) = *(int*)((nint)_Right + 16);
            *(int*)((nint)str + 20) = *(int*)((nint)_Right + 20);
            *(int*)((nint)_Right + 20) = 15;
            *(int*)((nint)_Right + 16) = 0;
            *(sbyte*)_Right = 0;
        }
        return str;
    }

    internal static unsafe std.basic_string* String_Assign(std.basic_string* str, std.basic_string* _Right)
    {
        // Passes start 0 and count uint.MaxValue to AssignString, the std::string convention for "to the
        // end".
        return AssignString(str, _Right, 0u, uint.MaxValue);
    }

    internal static unsafe int Buffer_Append(Buffers.CharBuffer2048* _Dest, sbyte* _Source)
    {
        // Returns the strcat_s error code, zero on success, with the 2048-byte capacity of the
        // buffer.
        return strcat_s((sbyte*)_Dest, 2048u, _Source);
    }

    internal static unsafe void MathTrace_DoDataExchange(CMathTrace* dlg, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* MathTrace_GetMessageMap(CMathTrace* dlg)
    {
        return MathTraceGetThisMessageMap();
    }

    internal static unsafe void MathTrace_OnConfirm(CMathTrace* dlg)
    {
        // Control 1000 is read into field 148 before EndDialog is called with 1300.
        GetDlgItemText((CWnd*)dlg, 1000, (ATL.CString*)((nint)dlg + 148));
        EndDialog((CDialog*)dlg, 1300);
    }

    internal static unsafe void MathTrace_UpdateControls(CMathTrace* dlg)
    {
        // EnableWindow is applied with 1 to control 1300 only when field 176 is nonzero.
        if (*(int*)((nint)dlg + 176) != 0)
        {
            EnableWindow(CWndGetDlgItem((CWnd*)dlg, 1300), 1);
        }
    }

    internal static unsafe void MDFDlg_Close(CMDFDlg* dlg)
    {
        DialogDestructor((CDialog*)dlg);
    }

    internal static unsafe void MDFWriter_Release(CMDFWriter* writer)
    {
    }

    internal static unsafe void MDFDlg_DoDataExchange(CMDFDlg* dlg, CDataExchange* pDX)
    {
    }

    internal static unsafe void SersimDlg_PostClose(CSersimDlg* dlg)
    {
        // WM_CLOSE
        PostMessageA(*(int*)((nint)dlg + 32), WM_CLOSE, 0u, 0);
    }

    internal static unsafe void SersimDlg_AddLogMenuItem(CSersimDlg* dlg, sbyte* menname, int logtype)
    {
        // Field 212 is a 32-bit mask of command ids in use. The lowest clear bit is taken, and
        // when all 32 are set the call returns without adding an item.
        int usedIds = *(int*)((nint)dlg + 212);
        int slot = 0;
        while (slot < 32 && (1 << slot & usedIds) != 0)
        {
            slot++;
        }
        if (slot >= 32)
        {
            return;
        }
        *(int*)((nint)dlg + 212) = 1 << slot | usedIds;
        // Ids run from 35801 to 35832. With a mask of 0b1011, slot 2 is taken, the id is 35803 and
        // the mask becomes 0b1111.
        uint commandId = (uint)(slot + 35801);
        // The menu at offset 156 is the main menu, and its submenu at position 4 holds the log
        // entries.
        int logMenu = *(int*)((nint)MenuFromHandle(GetSubMenu(*(int*)((nint)dlg + 156), 4)) + 4);
        int itemCount = GetMenuItemCount(logMenu);
        // 1024 is MF_BYPOSITION with MF_ENABLED. It enables top-level item 4 before the menu bar
        // is redrawn.
        EnableMenuItem(*(int*)((nint)dlg + 156), 4u, 1024u);
        DrawMenuBar(*(int*)((nint)dlg + 32));
        // logtype 2 appends at the end. logtype 0 inserts at the top when the menu already has
        // items.
        if (logtype == 2)
        {
            AppendMenuA(logMenu, 0u, commandId, menname);
        }
        else if (logtype == 0)
        {
            if (itemCount != 0)
            {
                InsertMenuA(logMenu, 0u, 1024u, commandId, menname);
            }
            else
            {
                AppendMenuA(logMenu, 0u, commandId, menname);
            }
        }
        else if (logtype == 1)
        {
            // logtype 1 inserts at position 1 when rtdialog exists, otherwise at 0. It does so
            // only if the menu has items and filedialog is set; otherwise it appends.
            if (itemCount != 0 && filedialog != null)
            {
                InsertMenuA(logMenu, rtdialog != null ? 1u : 0u, 1024u, commandId, menname);
            }
            else
            {
                AppendMenuA(logMenu, 0u, commandId, menname);
            }
        }
    }

    internal static unsafe void SersimDlg_UpdateRecordingState(CSersimDlg* dlg)
    {
        // Recording needs all three: rtdialog present, its field 208 nonzero and isrecording set.
        bool recording = rtdialog != null && *(int*)((nint)rtdialog + 208) != 0 && isrecording != 0;
        // 1025 is MF_BYPOSITION with MF_GRAYED, so top-level item 1 is greyed while recording.
        EnableMenuItem(*(int*)((nint)dlg + 156), 1u, recording ? 1025u : 1024u);
        int enable = recording ? 0 : 1;
        // Message 1025 (WM_USER+1) goes to the window at offset 888 with command ids 37012 and
        // 37191. The enable flag sits in the low word of lParam and is 0 while recording.
        SendMessageA(*(int*)((nint)dlg + 888), 1025u, 37012u, (ushort)enable);
        SendMessageA(*(int*)((nint)dlg + 888), 1025u, 37191u, (ushort)enable);
        DrawMenuBar(*(int*)((nint)dlg + 32));
    }

    internal static unsafe void SersimDlg_Refresh(CSersimDlg* dlg)
    {
        SersimDlgShowValues(dlg, 0);
    }

    internal static unsafe void SersimDlg_BuildChannelMenu(CSersimDlg* dlg)
    {
        // Takes submenu 2 of top-level item 1, then LogClassFillChannelMenu receives field 216, that submenu, 35200
        // and mode 2.
        CMenu* subMenu = MenuFromHandle(GetSubMenu(*(int*)((nint)MenuFromHandle(GetSubMenu(*(int*)((nint)dlg + 156), 1)) + 4), 2));
        LogClassFillChannelMenu(*(int*)((nint)dlg + 216), subMenu, 35200, (LGETMODE)2);
        CWndDrawMenuBar(dlg);
    }

    internal static unsafe void SersimDlg_ToggleConnection(CSersimDlg* dlg)
    {
        // endcomthread is read before the branch. Values other than 0 and 1 take neither branch
        // but still reach the button update.
        if (endcomthread == 1)
        {
            EndRTSerThread();
            wantdisconnect = 1;
            // After ending the thread, message 1025 with wParam 3 is posted to this dialog, so it
            // is handled later through the message queue.
            PostMessageA(*(int*)((nint)dlg + 32), 1025u, 3u, 0);
        }
        else if (endcomthread == 0)
        {
            wantdisconnect = 0;
            SersimDlgConnect(dlg);
        }
        // endcomthread is read again after the calls above, so the button shows whatever state
        // they left. Message 1026 (WM_USER+2) carries id 37009.
        int connected = endcomthread == 1 ? 1 : 0;
        SendMessageA(*(int*)((nint)dlg + 888), 1026u, 37009u, (ushort)connected);
    }

    internal static unsafe void SersimDlg_OnUnusedCommandA(CSersimDlg* dlg)
    {
    }

    internal static unsafe void SersimDlg_OnUnusedCommandB(CSersimDlg* dlg)
    {
    }

    internal static unsafe void SersimDlg_OnUnusedCommandC(CSersimDlg* dlg)
    {
    }

    internal static unsafe void SersimDlg_ToggleAutoAfr(CSersimDlg* dlg)
    {
        // Any nonzero value becomes 0, and 0 becomes 1.
        gautoAFR = gautoAFR == 0 ? 1 : 0;
    }

    internal static unsafe void SersimDlg_OnUnusedCommandD(CSersimDlg* dlg)
    {
    }

    internal static unsafe void SersimDlg_OnUnusedCommandE(CSersimDlg* dlg)
    {
    }

    internal static unsafe int Pen_CreatePen(CPen* pen, int nPenStyle, int nWidth, uint crColor)
    {
        // The new pen handle is attached through AttachObject, and AttachObject's result is returned.
        return AttachObject((CGdiObject*)pen, (void*)CreatePen(nPenStyle, nWidth, crColor));
    }

    internal static unsafe int Bitmap_GetBitmap(CBitmap* bitmap, tagBITMAP* pBitMap)
    {
        // 24 bytes is the 32-bit size of BITMAP. GetObjectA returns the bytes written, or 0 on
        // failure.
        return GetObjectA(*(int*)((nint)bitmap + 4), 24, (void*)pBitMap);
    }

    internal static unsafe int Meter_QueryStateA(Cmeter* meter)
    {
        return 0;
    }

    internal static unsafe int Meter_QueryStateB(Cmeter* meter)
    {
        return 0;
    }

    internal static unsafe AFX_MSGMAP* Meter_GetMessageMap(Cmeter* meter)
    {
        return Meter_GetThisMessageMap();
    }

    internal static unsafe void Meter_Invalidate(Cmeter* meter, int bErase)
    {
        // The bErase argument is not used: a null rectangle invalidates the whole client area, and
        // 0 means no erase.
        InvalidateRect(*(int*)((nint)meter + 32), 0, 0);
    }

    /// <summary>
    /// Field 680 gets CalcPrecision over the range at 656 and 660 in mode 0, which may also write
    /// to 676. Field 684 gets mode 1 with no output pointer.
    /// </summary>
    internal static unsafe void Meter_UpdatePrecision(Cmeter* meter)
    {
        *(int*)((nint)meter + 680) = CalcPrecision(*(float*)((nint)meter + 656), *(float*)((nint)meter + 660), 0, (float*)((nint)meter + 676));
        *(int*)((nint)meter + 684) = CalcPrecision(*(float*)((nint)meter + 656), *(float*)((nint)meter + 660), 1, null);
    }

    internal static unsafe void Meter_SetChannel(Cmeter* meter, CChannelclass* pdchan, METERLISTDESCR* pm)
    {
        *(METERLISTDESCR**)((nint)meter + 608) = pm;
        // With no descriptor, the meter points at its own embedded descriptor at 408, copies the
        // channel's fields 192 to 224 into it and zeroes field 524. With a descriptor, only its
        // field 116 is copied to 612.
        if (pm == null)
        {
            *(METERLISTDESCR**)((nint)meter + 608) = (METERLISTDESCR*)((nint)meter + 408);
            *(int*)((nint)meter + 412) = *(int*)((nint)pdchan + 192);
            *(int*)((nint)meter + 416) = *(int*)((nint)pdchan + 196);
            *(float*)((nint)meter + 420) = *(float*)((nint)pdchan + 200);
            *(float*)((nint)meter + 424) = *(float*)((nint)pdchan + 204);
            *(float*)((nint)meter + 428) = *(float*)((nint)pdchan + 208);
            *(float*)((nint)meter + 432) = *(float*)((nint)pdchan + 212);
            *(int*)((nint)meter + 436) = *(int*)((nint)pdchan + 216);
            *(float*)((nint)meter + 440) = *(float*)((nint)pdchan + 220);
            *(float*)((nint)meter + 444) = *(float*)((nint)pdchan + 224);
            *(int*)((nint)meter + 524) = 0;
        }
        else
        {
            *(int*)((nint)meter + 612) = *(int*)((nint)pm + 116);
        }
    }

    internal static unsafe void Meter_DrawBackground(Cmeter* meter, CDC* pdc, tagRECT* drawrect)
    {
    }

    internal static unsafe int Meter_CalcLayout(Cmeter* meter, tagRECT* mtrect)
    {
        return 0;
    }

    internal static unsafe void Meter_DrawLabel(Cmeter* meter, CDC* dc, sbyte* mystr)
    {
    }

    internal static unsafe int Meter_OnEraseBkgnd(Cmeter* meter, CDC* pDC)
    {
        // Returning nonzero tells Windows the background is handled, so the default fill is
        // skipped.
        return 1;
    }

    internal static unsafe int Meter_OnMouseActivate(Cmeter* meter, CWnd* pWnd, uint nHitTest, uint message)
    {
        // NotifyOwnerActivated runs only when field 140 is set, and it gets field 144. The return value always
        // comes from Default.
        uint owner = (uint)(*(int*)((nint)meter + 140));
        if (owner != 0u)
        {
            NotifyOwnerActivated(owner, (CWnd*)meter, (uint)(*(int*)((nint)meter + 144)));
        }
        return Default((CWnd*)meter);
    }

    internal static unsafe void Meter_OnMouseEvent(Cmeter* meter, uint nFlags, CPoint point)
    {
        Default((CWnd*)meter);
    }

    internal static unsafe CBitmap* DC_GetCurrentBitmap(CDC* dc)
    {
        // OBJ_BITMAP
        return (CBitmap*)GdiObjectFromHandle(GetCurrentObject(*(int*)((nint)dc + 8), 7u));
    }

    internal static unsafe void CellArray_InsertCellPoint(vtkCellArray* cells, int id)
    {
        // The counter at 28 is post-incremented, so vtkIdTypeArrayInsertValue receives the index before the increment.
        int index = *(int*)((nint)cells + 28);
        *(int*)((nint)cells + 28) = index + 1;
        vtkIdTypeArrayInsertValue(*(int*)((nint)cells + 36), index, id);
    }

    /// <summary>
    /// Red is the low byte of the packed colour and blue is bits 16 to 23. h is returned in [0,1),
    /// and s and v in [0,1].
    /// </summary>
    internal static unsafe void RGB2HSV(uint rgb, float* h, float* s, float* v)
    {
        float red = (float)((float)(byte)rgb / 255d);
        float green = (float)((float)(byte)(rgb >> 8) / 255d);
        float blue = (float)((float)(byte)(rgb >> 16) / 255d);

        // Ties favour red, then green, when picking the largest channel.
        int maxIndex;
        float max;
        if (red >= green)
        {
            if (red >= blue)
            {
                maxIndex = 0;
                max = red;
            }
            else
            {
                maxIndex = 2;
                max = blue;
            }
        }
        else if (green >= blue)
        {
            maxIndex = 1;
            max = green;
        }
        else
        {
            maxIndex = 2;
            max = blue;
        }
        float min = Math.Min(red, Math.Min(green, blue));

        *v = max;
        // Grey and black give s = 0 and h = 0. Pure blue (0xFF0000) gives h = 4/6, about 0.667.
        if (max != min && max != 0f)
        {
            float delta = (float)((double)max - (double)min);
            *s = (float)((double)delta / (double)max);
            if (maxIndex == 0)
            {
                *h = (float)(((double)green - (double)blue) / delta / 6d);
            }
            else if (maxIndex == 1)
            {
                *h = (float)((((double)blue - (double)red) / delta + 2d) / 6d);
            }
            else
            {
                *h = (float)((((double)red - (double)green) / delta + 4d) / 6d);
            }
            // Wraps negative hues: red 1, green 0, blue 0.5 gives -0.083, which becomes 0.917.
            if (*h < 0f)
            {
                *h = *h + 1f;
            }
        }
        else
        {
            *s = 0f;
            *h = 0f;
        }
    }

    /// <summary>
    /// Rebuilds a packed colour from six linear hue bands with edges near 0.17, 0.33, 0.5, 0.67 and
    /// 0.83, each channel lying between low and V.
    /// </summary>
    internal static uint HSV2RGB(float hue, float sat, float V)
    {
        float low = (float)((float)(1d - sat) * (double)V);
        float red, green, blue;
        // With hue 0.25 and sat and V both 1: green = 1, red = 0.5, blue = 0. That packs to
        // 0x00FF7F, since 0.5 * 255 truncates to 127.
        if (hue > 0.17 && hue <= 0.33)
        {
            green = V;
            red = (float)((2.0625 - hue * 6.25) * sat * V + low);
            blue = low;
        }
        else if (hue > 0.33 && hue <= 0.5f)
        {
            green = V;
            blue = (float)((hue * 5.8824 - 1.9412) * sat * V + low);
            red = low;
        }
        else if (hue > 0.5f && hue <= 0.67)
        {
            blue = V;
            green = (float)((3.94 - hue * 5.8824) * sat * V + low);
            red = low;
        }
        else if (hue > 0.67 && hue <= 0.83)
        {
            blue = V;
            red = (float)((hue * 6.25 - 4.1875) * sat * V + low);
            green = low;
        }
        else if (hue > 0.83 && hue <= 1f)
        {
            red = V;
            blue = (float)((5.8824 - hue * 5.8824) * sat * V + low);
            green = low;
        }
        else
        {
            // Hues up to 0.17, and any hue outside (0,1], land here: red at V, green rising with
            // hue.
            red = V;
            green = (float)(hue * 5.8824 * sat * V + low);
            blue = low;
        }
        // Each channel is clamped to [0,1] before scaling, because the band slopes and
        // out-of-range hues can overshoot.
        if (red > 1f)
        {
            red = 1f;
        }
        else if (red < 0f)
        {
            red = 0f;
        }
        if (green > 1f)
        {
            green = 1f;
        }
        else if (green < 0f)
        {
            green = 0f;
        }
        if (blue > 1f)
        {
            blue = 1f;
        }
        else if (blue < 0f)
        {
            blue = 0f;
        }
        // Packs red into the low byte and blue into bits 16 to 23. Products are truncated, not
        // rounded.
        return (((uint)(blue * 255d) & 255u) << 8 | (uint)(green * 255d) & 255u) << 8 | (uint)(red * 255d) & 255u;
    }

    /// <summary>
    /// Same decomposition as RGB2HSV, then the value is rescaled by bright and the colour is
    /// rebuilt with the HSV2RGB bands.
    /// </summary>
    internal static uint BlendBright(uint rgb, int bright)
    {
        float red = (float)((float)(byte)rgb / 255d);
        float green = (float)((float)(byte)(rgb >> 8) / 255d);
        float blue = (float)((float)(byte)(rgb >> 16) / 255d);

        int maxIndex;
        float max;
        if (red >= green)
        {
            if (red >= blue)
            {
                maxIndex = 0;
                max = red;
            }
            else
            {
                maxIndex = 2;
                max = blue;
            }
        }
        else if (green >= blue)
        {
            maxIndex = 1;
            max = green;
        }
        else
        {
            maxIndex = 2;
            max = blue;
        }
        float min = Math.Min(red, Math.Min(green, blue));

        float hue = 0f;
        float sat;
        if (max != min && max != 0f)
        {
            float delta = (float)((double)max - (double)min);
            sat = (float)((double)delta / (double)max);
            if (maxIndex == 0)
            {
                hue = (float)(((double)green - (double)blue) / delta / 6d);
            }
            else if (maxIndex == 1)
            {
                hue = (float)((((double)blue - (double)red) / delta + 2d) / 6d);
            }
            else
            {
                hue = (float)((((double)red - (double)green) / delta + 4d) / 6d);
            }
            if (hue < 0f)
            {
                hue = hue + 1f;
            }
        }
        else
        {
            sat = 0f;
            hue = 0f;
        }

        // bright / 128 scales the value: 128 keeps it, 64 halves it, and larger values brighten
        // until the clamp.
        float value = (float)((float)bright * (double)max) * 0.0078125f;
        // With bit 7 set, saturation shrinks by (255 - bright) / 128. bright 255 drops it to 0, so
        // pure red becomes 0xFFFFFF after clamping, while bright 64 turns red 0xFF into 0x7F.
        if ((bright & 128) != 0)
        {
            sat = (float)((float)(255 - bright) * (double)sat) * 0.0078125f;
        }
        float low = (float)((float)(1d - sat) * (double)value);

        float outRed, outGreen, outBlue;
        if (hue > 0.17 && hue <= 0.33)
        {
            outGreen = value;
            outRed = (float)((2.0625 - hue * 6.25) * sat * value + low);
            outBlue = low;
        }
        else if (hue > 0.33 && hue <= 0.5f)
        {
            outGreen = value;
            outBlue = (float)((hue * 5.8824 - 1.9412) * sat * value + low);
            outRed = low;
        }
        else if (hue > 0.5f && hue <= 0.67)
        {
            outBlue = value;
            outGreen = (float)((3.94 - hue * 5.8824) * sat * value + low);
            outRed = low;
        }
        else if (hue > 0.67 && hue <= 0.83)
        {
            outBlue = value;
            outRed = (float)((hue * 6.25 - 4.1875) * sat * value + low);
            outGreen = low;
        }
        else if (hue > 0.83 && hue <= 1f)
        {
            outRed = value;
            outBlue = (float)((5.8824 - hue * 5.8824) * sat * value + low);
            outGreen = low;
        }
        else
        {
            outRed = value;
            outGreen = (float)(hue * 5.8824 * sat * value + low);
            outBlue = low;
        }
        if (outRed > 1f)
        {
            outRed = 1f;
        }
        else if (outRed < 0f)
        {
            outRed = 0f;
        }
        if (outGreen > 1f)
        {
            outGreen = 1f;
        }
        else if (outGreen < 0f)
        {
            outGreen = 0f;
        }
        if (outBlue > 1f)
        {
            outBlue = 1f;
        }
        else if (outBlue < 0f)
        {
            outBlue = 0f;
        }
        return (((uint)(outBlue * 255d) & 255u) << 8 | (uint)(outGreen * 255d) & 255u) << 8 | (uint)(outRed * 255d) & 255u;
    }

    internal static unsafe int DC_Rectangle(CDC* dc, int x1, int y1, int x2, int y2)
    {
        return Rectangle(*(int*)((nint)dc + 4), x1, y1, x2, y2);
    }

    /// <summary>
    /// Record comparer. Records with a nonzero field 4 sort first. Among those, ones whose field
    /// 104 is 0 come before the rest and are ordered by field 8 ascending; two records with nonzero
    /// 104 compare equal.
    /// </summary>
    internal static unsafe int ordercomp(void* arg1, void* arg2)
    {
        int used1 = *(int*)((nint)arg1 + 4);
        int used2 = *(int*)((nint)arg2 + 4);
        if (used1 != 0 && used2 != 0)
        {
            if (*(int*)((nint)arg1 + 104) == 0)
            {
                if (*(int*)((nint)arg2 + 104) != 0)
                {
                    return -1;
                }
                int order1 = *(int*)((nint)arg1 + 8);
                int order2 = *(int*)((nint)arg2 + 8);
                if (order1 > order2)
                {
                    return 1;
                }
                return order1 < order2 ? -1 : 0;
            }
            return *(int*)((nint)arg2 + 104) == 0 ? 1 : 0;
        }
        if (used1 == used2)
        {
            return 0;
        }
        // An unused record sorts after a used one, and two unused records compare equal.
        return used1 == 0 ? 1 : -1;
    }

    /// <summary>The math library: its entries' count at +0, up to 32 entry addresses from +4; an entry is a name (64 bytes) and its text (192 bytes).</summary>
    internal static int mathlibrary;
    static unsafe AfxVtbl* mathLibNewEntryVtbl, mathTraceVtbl;
    static unsafe AFX_MSGMAP* mathTraceMap;

    /// <summary>1 when the library already has an entry of that name (case ignored), else 0.</summary>
    internal static unsafe int MathLibHasEntry(int library, sbyte* name)
    {
        for (int i = 0; i < *(int*)library; i++)
            if (_stricmp((sbyte*)*(int*)(library + 4 + i * 4), name) == 0)
                return 1;
        return 0;
    }

    /// <summary>
    /// Fills the dialog from the library: combo 1299 lists no entry (item 0) and then each entry;
    /// the named one is selected and its text shown in 1001.
    /// </summary>
    internal static unsafe void MathLibFillEntryDialog(int library, sbyte* name, CDialog* dlg)
    {
        int combo = *(int*)((nint)CWndGetDlgItem((CWnd*)dlg, 1299) + 32);
        SendMessageA(combo, CB_ADDSTRING, 0u, (int)ArenaString(""));
        int selected = 0;
        for (int i = 0; i < *(int*)library; i++)
        {
            var entry = (sbyte*)*(int*)(library + 4 + i * 4);
            SendMessageA(combo, CB_ADDSTRING, 0u, (int)entry);
            if (name != null && _stricmp(entry, name) == 0)
            {
                selected = i + 1;
                SetDlgItemText((CWnd*)dlg, 1001, entry + 64);
            }
        }
        SendMessageA(combo, CB_SETCURSEL, (uint)selected, 0);
    }

    /// <summary>Adds an entry, its name and text cut to their fields; at most 32.</summary>
    internal static unsafe void MathLibAddEntry(int library, sbyte* name, sbyte* text)
    {
        if (*(int*)library >= 32)
            return;
        var entry = (sbyte*)calloc(1u, 256u);
        CopyAnsi(AnsiString(name), entry, 64);
        CopyAnsi(AnsiString(text), entry + 64, 192);
        *(int*)(library + 4 + *(int*)library * 4) = (int)entry;
        *(int*)library += 1;
    }

    internal static unsafe CMathLibNewEntry* MathLibNewEntryConstructor(CMathLibNewEntry* dlg, CWnd* pParent, int library)
    {
        ToolDialog(dlg, ref mathLibNewEntryVtbl, "CMathLibNewEntry", CMathLibNewEntry.IDD, null, (delegate*<CMathLibNewEntry*, CDataExchange*, void>)&MathLibNewEntry_DoDataExchange, (delegate*<CMathLibNewEntry*, int>)&MathLibNewEntry_OnInitDialog, pParent);
        mathLibNewEntryVtbl->OnOK = (delegate*<CMathLibNewEntry*, void>)&MathLibNewEntry_OnOK;
        for (int offset = 148; offset <= 164; offset += offset == 156 ? 8 : 4)
            CStringConstructor((ATL.CString*)((nint)dlg + offset));
        *(int*)((nint)dlg + 160) = library;
        return dlg;
    }

    /// <summary>A new entry of the math library: accepted, it joins the library with its text (1001).</summary>
    internal static unsafe void MathLibNewEntryOpen(CWnd* parent)
    {
        if (mathlibrary == 0)
            mathlibrary = (int)calloc(1u, 132u);
        var dlg = MathLibNewEntryConstructor((CMathLibNewEntry*)@new((uint)sizeof(CMathLibNewEntry)), parent, mathlibrary);
        if (DoModal((CDialog*)dlg) == 1)
        {
            MathLibAddEntry(mathlibrary, GetString((ATL.CSimpleString*)((nint)dlg + 156)), GetString((ATL.CSimpleString*)((nint)dlg + 152)));
            MathLibEvaluate(GetString((ATL.CSimpleString*)((nint)dlg + 152)));
        }
        DialogDestructor((CDialog*)dlg);
        delete(dlg);
    }

    /// <summary>The values of the last formula evaluated over a channel, and their count (-1: the formula did not compile).</summary>
    internal static unsafe double* mathvalues;
    internal static int mathvaluecount;

    /// <summary>A new entry's formula over the last session's first channel, the log's first channel name standing for its value.</summary>
    static unsafe void MathLibEvaluate(sbyte* formula)
    {
        SESSIONREC* session = LastSession(sessionlist);
        int channel = rtlog == null ? 0 : *(int*)((nint)rtlog + 4);
        if (session == null || channel == 0)
            return;
        var parser = (CMathpars*)calloc(1u, (uint)sizeof(CMathpars));
        Mathpars_SetFormula(parser, formula);
        free(mathvalues);
        mathvalues = (double*)malloc((uint)(8 * *(int*)((nint)session + 24) + 8));
        mathvaluecount = Mathpars_Evaluate(parser, (sbyte*)(channel + 12), (short*)*(int*)((nint)session + 116), *(int*)((nint)session + 24), mathvalues);
        free((uint)*(int*)((nint)parser + 28860));
        free(parser);
    }

    /// <summary>
    /// Evaluates the parser's formula (+28860) at each of count samples, the variable name standing
    /// for the sample (and naming the area function's running sum, g_lastvar), with the program's
    /// formula function registered as area. The values go to results; their count, or -1 when the
    /// formula does not compile.
    /// </summary>
    internal static unsafe int Mathpars_Evaluate(CMathpars* parser, sbyte* name, short* data, int count, double* results)
    {
        var registrar = MTNewRegistrar();
        var area = AreasimpleConstructor((areasimple*)@new(2320u), 1);
        MTDefineFunc(registrar, ArenaString("area"), (MTFunctionI*)area);
        var value = (double*)malloc(8u);
        MTDefineVar(registrar, name, value);
        var compiled = MTCompile(registrar, (sbyte*)*(int*)((nint)parser + 28860));
        g_lastvar = name;
        int n = 0;
        for (; compiled != null && n < count; n++)
        {
            *value = data[n];
            results[n] = MTEvaluate(compiled);
        }
        g_lastvar = null;
        MTRelease(registrar);
        delete(area);
        free(value);
        return compiled == null ? -1 : n;
    }

    /// <summary>CMathTrace's message map: 1300 confirms.</summary>
    internal static unsafe AFX_MSGMAP* MathTraceGetThisMessageMap() => mathTraceMap != null ? mathTraceMap
        : (mathTraceMap = AfxMessageMap(&AfxDialogMessageMap, CommandEntry(1300, (delegate*<CMathTrace*, void>)&MathTrace_OnConfirm)));

    internal static unsafe CMathTrace* MathTraceConstructor(CMathTrace* dlg, CWnd* pParent, int enableConfirm)
    {
        ToolDialog(dlg, ref mathTraceVtbl, "CMathTrace", CMathTrace.IDD, (delegate*<CMathTrace*, AFX_MSGMAP*>)&MathTrace_GetMessageMap, (delegate*<CMathTrace*, CDataExchange*, void>)&MathTrace_DoDataExchange, (delegate*<CMathTrace*, int>)&MathTraceOnInitDialog, pParent);
        CStringConstructor((ATL.CString*)((nint)dlg + 148));
        *(int*)((nint)dlg + 176) = enableConfirm;
        return dlg;
    }

    internal static unsafe int MathTraceOnInitDialog(CMathTrace* dlg)
    {
        DialogOnInitDialog((CDialog*)dlg);
        MathTrace_UpdateControls(dlg);
        return 1;
    }
}
