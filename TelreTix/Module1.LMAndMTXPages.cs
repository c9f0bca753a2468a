/*
 * Handles events and data conversion for several dialog and property pages. Voltage text is parsed
 * by textToFloat and scaled by LMDacsetPageSetLevelFromText to a 0..4095 count. LMDacsetPageUpdateModified then compares the page's working
 * settings with a saved copy and sets the modified flag at offset 436. LMDacsetPageDacOldToNew and LMDacsetPageDacNewToOld translate
 * between two setting layouts in opposite directions, and NewInputToOld fills an old-style input
 * record, including a 1024-entry lookup table. CompareLC orders log-chain entries, while LogChainResetEntry and
 * LogChainRenameEntry reset or rename an entry together with its description records. The remaining page handlers
 * share one pattern: edits set a flag at offset 168 and pass 1 to EnableWindow for control 1375, and the
 * apply routines save, pass 0 and clear the flag.
 */
using System;

unsafe partial class Module1
{
    /// <summary>
    /// Answers a tooltip text request. When bit 1 of the flags at offset 100 is set, the id at
    /// offset 4 is treated as a window handle and turned into a control ID by GetDlgCtrlID. It
    /// answers only while the index at offset 168 is 0 or 1. For a known control it writes the text
    /// id, cut to 16 bits, at offset 12, stores the value at offset 12 of AfxGetModuleState at
    /// offset 96, and returns 1. Anything else returns 0 and writes nothing.
    /// </summary>
    internal static unsafe int LMDacsetPageOnToolTipNotify(CLMDacsetPage* self, uint id, tagNMHDR* pNMHDR, int* pResult)
    {
        int textId;
        uint ctrlId = unchecked((uint)(*(int*)((int)pNMHDR + 4)));
        if (((*(int*)((int)pNMHDR + 100)) & 1) != 0 && ((*(int*)((int)self + 168)) == 0 || (*(int*)((int)self + 168)) == 1) && (((ctrlId = (uint)GetDlgCtrlID(((IntPtr)(int)ctrlId))) != 0u)))
        {
            // The subtraction is unsigned, so IDs below 1000 wrap to large values and fall to the
            // default. For example, control 1148 gives case 148 and text 1123.
            switch (ctrlId - 1000)
            {
                case 0u:
                {
                    textId = 1109;
                    break;
                }
                case 1u:
                {
                    textId = 1106;
                    // When the flag at offset 432 is zero, controls 1001, 1003, 1005 and 1006 use
                    // a second set of text ids.
                    if ((*(int*)((int)self + 432)) == 0)
                    {
                        textId = 1008;
                    }
                    break;
                }
                case 3u:
                {
                    textId = 1108;
                    if ((*(int*)((int)self + 432)) == 0)
                    {
                        textId = 1126;
                    }
                    break;
                }
                case 5u:
                {
                    textId = 1105;
                    if ((*(int*)((int)self + 432)) == 0)
                    {
                        textId = 1007;
                    }
                    break;
                }
                case 6u:
                {
                    textId = 1107;
                    if ((*(int*)((int)self + 432)) == 0)
                    {
                        textId = 1125;
                    }
                    break;
                }
                case 148u:
                {
                    textId = 1123;
                    break;
                }
                case 149u:
                {
                    textId = 1124;
                    break;
                }
                case 157u:
                {
                    textId = 1128;
                    break;
                }
                case 160u:
                {
                    textId = 1127;
                    break;
                }
                default:
                {
                    return 0;
                }
            }
            *(int*)((int)pNMHDR + 12) = (ushort)textId;
            *(int*)((int)pNMHDR + 96) = *(int*)((int)AfxGetModuleState() + 12);
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Marks the page modified unconditionally and passes 1 to EnableWindow for control 1000, the same two
    /// steps LMDacsetPageUpdateModified performs with a computed flag.
    /// </summary>
    internal static unsafe void LMDacsetPageSetModified(CLMDacsetPage* self)
    {
        *(int*)((int)self + 436) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1000), 1);
    }

    /// <summary>
    /// Parses a zero-terminated string by hand. ASCII digits before the floatchar character build
    /// the whole part, and digits after it add digit/10, digit/100 and so on. Every other
    /// character, including a minus sign, is skipped, so the result is never negative, and an empty
    /// string gives 0. A second floatchar restarts the divider at 10. With floatchar '.', "12.34"
    /// gives 12, then 12.3, then 12.34.
    /// </summary>
    internal static unsafe float textToFloat(sbyte* thestr)
    {
        float result = 0f;
        sbyte c = *thestr;
        if (c != 0)
        {
            float divider = 0;
            int afterPoint = 0;
            do
            {
                if (c <= 57 && c >= 48)
                {
                    float digit = (float)(c - 48);
                    if (afterPoint != 0)
                    {
                        digit = digit / divider;
                        divider = divider * 10f;
                        result = digit + result;
                    }
                    else
                    {
                        result = (float)(result * 10.0 + digit);
                    }
                }
                if (c == floatchar)
                {
                    divider = 10f;
                    afterPoint = 1;
                }
                thestr = (sbyte*)((int)thestr + 1);
                c = *thestr;
            }
            while (c != 0);
        }
        return result;
    }

    /// <summary>
    /// Recomputes the modified flag by comparing the working settings selected by the index at
    /// offset 168 with a saved copy 126 bytes further on. Records are 14 bytes apart, so index 1
    /// shifts every compared field by 14. Any mismatch among the seven fields stores 1 at offset
    /// 436 and full equality stores 0; the same value is then passed to EnableWindow for control 1000.
    /// </summary>
    internal static unsafe void LMDacsetPageUpdateModified(CLMDacsetPage* self)
    {
        int index = *(int*)((int)self + 168);
        CLMDacsetPage* current = (CLMDacsetPage*)((int)self + index * 14);
        int changed;
        if ((*(short*)((int)current + 178) == *(short*)((int)current + 304)) && (*(short*)((int)current + 180) == *(short*)((int)current + 306)) && (*(short*)((int)current + 174) == *(short*)((int)current + 300)) && (*(short*)((int)current + 176) == *(short*)((int)current + 302)) && (*(ushort*)((int)self + (index + 13) * 14) == *(ushort*)((int)self + (index + 22) * 14)) && (*(ushort*)((int)current + 184) == *(ushort*)((int)current + 310)) && (*(sbyte*)((int)current + 172) == *(sbyte*)((int)current + 298)))
        {
            changed = 0;
        }
        else
        {
            changed = 1;
        }
        *(int*)((int)self + 436) = changed;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1000), changed);
    }

    /// <summary>
    /// Converts voltage text to a 12-bit count. Values outside 0..5 return 0 and change nothing.
    /// Otherwise the count is volts*4095/5, rounded by adding 0.5 before truncation: "2.5" gives
    /// 2047.5 + 0.5 = 2048, and "5" gives 4095. The count is stored only when changedat is not
    /// null, but LMDacsetPageUpdateModified and LMDacsetPageUpdateDisplay run either way and 1 is returned.
    /// </summary>
    internal static unsafe int LMDacsetPageSetLevelFromText(CLMDacsetPage* self, sbyte* thestr, ushort* changedat)
    {
        float textnum = textToFloat(thestr);
        if ((textnum < 0f) || (textnum > 5f))
        {
            return 0;
        }
        else
        {
            float counts = (float)(textnum * 4095.0) / 5f;
            counts = counts + 0.5f;
            if (changedat != null)
            {
                *(short*)changedat = unchecked((short)((int)counts));
            }
            LMDacsetPageUpdateModified(self);
            LMDacsetPageUpdateDisplay(self);
            return 1;
        }
    }

    /// <summary>
    /// Copies settings from the old pair of structures into the new one. A null newdac does
    /// nothing, and each old structure is read only when it is not null. The old words at offsets 0
    /// and 2 go unchanged to offsets 2 and 4. The old words at offsets 4 and 6 are multiplied by 4
    /// into offsets 6 and 8.
    /// </summary>
    internal static unsafe void LMDacsetPageDacOldToNew(CLMDacsetPage* self, DACSETSTRUCT* olddac, DACADVSETTING* olddadv, DACSETSTRUCT2* newdac)
    {
        if ((newdac) != null)
        {
            if ((olddac) != null)
            {
                *(short*)((int)newdac + 4) = unchecked((short)(*(ushort*)((int)olddac + 2)));
                *(short*)((int)newdac + 2) = unchecked((short)(*(ushort*)olddac));
                *(short*)((int)newdac + 8) = unchecked((short)((int)(uint)(*(ushort*)((int)olddac + 6)) << 2));
                *(short*)((int)newdac + 6) = unchecked((short)((int)(uint)(*(ushort*)((int)olddac + 4)) << 2));
            }
            if ((olddadv) != null)
            {
                *(sbyte*)newdac = *(sbyte*)olddadv;
                // Only the low 10 bits are kept and shifted up two places, so 1023 becomes 4092.
                // Bit 15 of the old word at offset 6 is then carried into bit 15 of this value.
                ushort raw = unchecked((ushort)((int)(uint)(*(ushort*)((int)olddadv + 2)) & 1023));
                ushort lowValue = (ushort)((int)raw << 2);
                *(ushort*)((int)newdac + 10) = lowValue;
                if ((*(ushort*)((int)olddadv + 6) & 32768) != 0)
                {
                    *(short*)((int)newdac + 10) = unchecked((short)((int)(uint)lowValue | 32768));
                }
                raw = unchecked((ushort)((int)(uint)(*(ushort*)((int)olddadv + 4)) & 1023));
                ushort highValue = (ushort)((int)raw << 2);
                *(ushort*)((int)newdac + 12) = highValue;
                // Bit 14 of the same old word becomes bit 15 of the second value, so each new
                // value carries its own flag bit.
                if ((*(ushort*)((int)olddadv + 6) & 16384) != 0)
                {
                    *(short*)((int)newdac + 12) = unchecked((short)((int)(uint)highValue | 32768));
                }
            }
        }
    }

    /// <summary>
    /// Translates the new layout back to the old one, with the same null rules as LMDacsetPageDacOldToNew. The two
    /// copied words are clamped to 500..1523, so 1600 gives 1523 and 400 gives 500. The words at
    /// offsets 6 and 8 are divided by 4 with signed division, which reverses LMDacsetPageDacOldToNew's multiply by 4.
    /// </summary>
    internal static unsafe void LMDacsetPageDacNewToOld(CLMDacsetPage* self, DACSETSTRUCT2* newdac, DACSETSTRUCT* olddac, DACADVSETTING* olddadv)
    {
        if ((newdac) != null)
        {
            if ((olddac) != null)
            {
                ushort value = unchecked((ushort)(*(short*)((int)newdac + 4)));
                *(ushort*)((int)olddac + 2) = value;
                if (value > 1523)
                {
                    *(short*)((int)olddac + 2) = unchecked((short)1523);
                }
                if (*(ushort*)((int)olddac + 2) < 500)
                {
                    *(short*)((int)olddac + 2) = unchecked((short)500);
                }
                value = unchecked((ushort)(*(short*)((int)newdac + 2)));
                *(ushort*)olddac = value;
                if (value > 1523)
                {
                    *(short*)olddac = unchecked((short)1523);
                }
                else if (value < 500)
                {
                    *(short*)olddac = unchecked((short)500);
                }
                *(short*)((int)olddac + 6) = unchecked((short)(*(short*)((int)newdac + 8) / 4));
                *(short*)((int)olddac + 4) = unchecked((short)(*(short*)((int)newdac + 6) / 4));
            }
            // Mask 4092 keeps bits 2 to 11, and the shift gives back a 0..1023 value, so 4092
            // returns 1023. The flag word at offset 6 is rebuilt from zero. Only bit 15, from the
            // first value, and bit 14, from the second, can end up set, matching the bits LMDacsetPageDacOldToNew
            // reads.
            if ((olddadv) != null)
            {
                *(ushort*)olddadv = unchecked((ushort)(*(sbyte*)newdac));
                *(short*)((int)olddadv + 2) = unchecked((short)((int)(uint)((*(ushort*)((int)newdac + 10) & 4092)) >> 2));
                *(short*)((int)olddadv + 4) = unchecked((short)((int)(uint)((*(ushort*)((int)newdac + 12) & 4092)) >> 2));
                *(short*)((int)olddadv + 6) = 0;
                if ((*(ushort*)((int)newdac + 10) & 32768) != 0)
                {
                    *(short*)((int)olddadv + 6) = unchecked((short)32768);
                }
                if ((*(ushort*)((int)newdac + 12) & 32768) != 0)
                {
                    *(short*)((int)olddadv + 6) = unchecked((short)((int)(uint)(*(ushort*)((int)olddadv + 6)) | 16384));
                }
            }
        }
    }

    /// <summary>
    /// Sets the modified flag at offset 436 and passes 1 to EnableWindow for control 1000.
    /// </summary>
    internal static unsafe void LMDacsetPageMarkModified(CLMDacsetPage* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1000), 1);
        *(int*)((int)self + 436) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1000), 1);
    }

    internal static unsafe void LMDacsetPageOnUnused(CLMDacsetPage* self)
    {
    }

    internal static unsafe void LMInfoDestructor(CLMInfo* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void LMInfoDoDataExchange(CLMInfo* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LMInfoGetMessageMap(CLMInfo* self)
    {
        return LMInfoGetThisMessageMap();
    }

    /// <summary>
    /// Reads one byte into offset 148 through SendSerial1, with 103 as the first argument. The byte
    /// is preset to 3; when it still holds 3 afterwards, combo box 1081 keeps its current
    /// selection. Any other value v sends message 334 with index v - 1, so a 1 selects the first
    /// entry.
    /// </summary>
    internal static unsafe void LMInfoShowSensorRange(CLMInfo* self)
    {
        CComboBox* rangeCombo = (CComboBox*)CWndGetDlgItem((CWnd*)self, 1081);
        sbyte* range = (sbyte*)((int)self + 148);
        *range = 3;

        sbyte sensorrange;

        SendSerial1(103, 0, 0, (byte*)range, 1);

        sensorrange = *range;
        if (sensorrange != 3)
        {
            SendMessageA(*(int*)((int)rangeCombo + 32), CB_SETCURSEL, unchecked((uint)(sensorrange - 1)), 0);
        }
    }

    internal static unsafe void SensorWarningDestructor(CSensorWarning* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void LMInfoOnUnusedA(CLMInfo* self)
    {
    }

    internal static unsafe void LMInfoOnUnusedB(CLMInfo* self)
    {
    }

    internal static unsafe void LMInfoOnUnusedC(CLMInfo* self)
    {
    }

    internal static unsafe void LMInfoOnCancel(CLMInfo* self)
    {
        DialogOnCancel((CDialog*)self);
    }

    /// <summary>
    /// Allocates 184 bytes and builds a CLMMainpage in place with LMMainpageConstructor; a null allocation returns
    /// null. If LMMainpageConstructor throws, constructed stays false, and the finally block passes the block and DeleteInstance
    /// to ___CxxCallUnwindDelDtor.
    /// </summary>
    internal static unsafe CObject* LMMainpageCreateObject()
    {
        CLMMainpage* page = (CLMMainpage*)@new(184u);
        bool constructed = false;
        CLMMainpage* result;
        try
        {
            if (page != null)
            {
                result = LMMainpageConstructor(page, 0);
            }
            else
                result = null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor(&DeleteInstance, page);
            }
        }
        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* LMMainpageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void LMMainpageDoDataExchange(CLMMainpage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LMMainpageGetMessageMap(CLMMainpage* self)
    {
        return LMMainpageGetThisMessageMap();
    }

    internal static unsafe void LMMainpageOnUnused(CLMMainpage* self)
    {
    }

    /// <summary>
    /// Forwards to BitBlt using the handle stored at offset 4 of each device context object. A null
    /// source object passes a null source handle instead of being read.
    /// </summary>
    internal static unsafe int CDCBitBlt(CDC* self, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, uint dwRop)
    {
        HDC__* sourceDc;
        if (pSrcDC == null)
        {
            sourceDc = null;
        }
        else
        {
            sourceDc = (HDC__*)(*(int*)((int)pSrcDC + 4));
        }
        return BitBlt(*(int*)((int)self + 4), x, y, nWidth, nHeight, sourceDc, xSrc, ySrc, dwRop);
    }

    /// <summary>
    /// Fills an old-style input record from a newer description. It copies an 8-byte name, two
    /// terminated strings, scale values and a type code, then builds a 1024-point lookup table.
    /// </summary>
    internal static unsafe void NewInputToOld(INDESCR* pi, MTS_INPUT_DESCRIPTION* mtsinput)
    {
        *(int*)((int)pi + 132) = 1;
        strncpy((sbyte*)((int)pi + 120), (sbyte*)((int)mtsinput + 124), 8u);
        sbyte* source = (sbyte*)((int)mtsinput + 12);
        sbyte* target = (sbyte*)((int)pi + 8);
        sbyte c;
        // Copies byte by byte up to and including the terminator with no length limit, so the
        // target must be large enough for the whole source string.
        do
        {
            c = *source;
            *target = c;
            source++;
            target++;
        }
        while (c != 0);
        source = (sbyte*)((int)mtsinput + 76);
        target = (sbyte*)((int)pi + 72);
        do
        {
            c = *source;
            *target = c;
            source++;
            target++;
        }
        while (c != 0);

        *(byte*)((int)pi + 145) = unchecked((byte)(*(byte*)((int)mtsinput + 148)));
        *(sbyte*)((int)pi + 144) = *(sbyte*)((int)mtsinput + 140);
        *(int*)((int)pi + 140) = *(int*)((int)mtsinput + 136);
        *(float*)((int)pi + 152) = *(float*)((int)mtsinput + 160);
        *(float*)((int)pi + 148) = *(float*)((int)mtsinput + 156);
        *(float*)((int)pi + 8364) = *(float*)((int)mtsinput + 176);
        *(float*)((int)pi + 8360) = *(float*)((int)mtsinput + 172);
        // Type codes 1, 2, 7 and 10 map to 2, 3, 9 and 10; every other code becomes 0.
        switch (*(sbyte*)((int)mtsinput + 133))
        {
            case 1:
            {
                *(sbyte*)((int)pi + 129) = 2;
            }
            break;
            case 2:
            {
                *(sbyte*)((int)pi + 129) = 3;
            }
            break;
            case 7:
            {
                *(sbyte*)((int)pi + 129) = 9;
            }
            break;
            case 10:
            {
                *(sbyte*)((int)pi + 129) = 10;
            }
            break;
            default:
            {
                *(sbyte*)((int)pi + 129) = 0;
            }
            break;
        }
        // Unless the value copied to offset 140 is 2, the byte copied to offset 145 is replaced by
        // the low 8 bits of ais times 10. For example, an ais of 1.5 gives 15.
        if (*(int*)((int)pi + 140) != 2)
        {
            *(sbyte*)((int)pi + 145) = unchecked((sbyte)((int)(uint)(ais * 10.0) & 255));
        }
        // A zero at offset 168 builds a linear table here. Entry i gets index i and the value low
        // + (high - low) * i / 1023, so entry 0 is low and entry 1023 is high. With low 0 and high
        // 10, entry 512 is about 5.005. Values start at offset 156, and the indices start 4096
        // bytes (1024 floats) later. Any other value hands the table to InitInpTabLin.
        if ((*(int*)((int)mtsinput + 168)) == 0)
        {
            float low = *(float*)((int)mtsinput + 156);
            float high = *(float*)((int)mtsinput + 160);
            float* values = (float*)((int)pi + 156);
            int* indices = (int*)((int)pi + 156 + 4096);
            for (int index = 0; index < 1024; index++)
            {
                indices[index] = index;
                float scaled = (float)(((double)high - (double)low) * (float)index);
                values[index] = (float)((double)(float)(scaled / 1023.0) + (double)low);
            }
        }
        else
        {
            InitInpTabLin(pi, mtsinput);
        }
    }

    /// <summary>
    /// Compares two log entries. Entries with a nonzero int at offset 20 come before entries with
    /// zero there. Between two such entries, the one whose value at offset 24 is not larger gets -1
    /// and otherwise 1, so that group never returns 0. Between two zero entries, the int at offset
    /// 0 decides first, then a case-insensitive compare of the name at offset 4.
    /// </summary>
    internal static unsafe int CompareLC(void* left, void* right)
    {
        if ((*(int*)((int)left + 20)) != 0)
        {
            if ((*(int*)((int)right + 20)) == 0)
            {
                return -1;
            }
            else
            {
                int result = 1;
                if ((*(int*)((int)left + 24)) <= (*(int*)((int)right + 24)))
                {
                    result = -result;
                }
                return result;
            }
        }
        else if ((*(int*)((int)right + 20)) != 0)
        {
            return 1;
        }
        else
        {
            int first = *(int*)left;
            int second = *(int*)right;
            if (first > second)
            {
                return 1;
            }
            else if (first < second)
            {
                return -1;
            }
            else
            {
                return stricmp((sbyte*)((int)left + 4), (sbyte*)((int)right + 4));
            }
        }
    }

    /// <summary>
    /// Clears an entry. After LogChainSetCurrentEntry receives it, the ints at offsets 0 and 24 become 255 and the one
    /// at 20 becomes 0, which puts the entry in CompareLC's second group. Its descriptions are
    /// released with FreeIndescr only when both the count at offset 36 and the pointer at offset 32
    /// are nonzero. LogChainSetCurrentEntry is then called with null.
    /// </summary>
    internal static unsafe void LogChainResetEntry(LogChain* self, LOGENTRY* entry)
    {
        LogChainSetCurrentEntry(self, entry);
        *(int*)entry = 255;
        *(int*)((int)entry + 20) = 0;
        *(int*)((int)entry + 24) = 255;
        int count = *(int*)((int)entry + 36);
        if ((count) != 0)
        {
            uint descriptions = unchecked((uint)(*(int*)((int)entry + 32)));
            if ((descriptions) != 0u)
            {
                FreeIndescr(descriptions, count);
            }
        }
        LogChainSetCurrentEntry(self, (LOGENTRY*)null);
    }

    /// <summary>
    /// Looks an entry up by channel. The pointer stored at offset 524 + channel * 4, plus 120, is
    /// passed to the name-based LogChainFindEntry overload; offset 120 is where NewInputToOld and LogChainRenameEntry keep an
    /// input record's 8-byte name. Channel 2 reads the pointer at offset 532.
    /// </summary>
    internal static unsafe LOGENTRY* LogChainFindEntry(LogChain* self, int channel)
    {
        return LogChainFindEntry(self, (sbyte*)(*(int*)((int)self + channel * 4 + 524) + 120));
    }

    /// <summary>
    /// Renames the entry found under oldname. At most 8 bytes of newname are copied into the
    /// entry's name at offset 4 and into offset 120 of each description record. Records are 8628
    /// bytes apart, and the count at offset 36 is reread on each pass. Nothing changes when no
    /// entry matches or when the count or pointer is zero.
    /// </summary>
    internal static unsafe void LogChainRenameEntry(LogChain* self, sbyte* newname, sbyte* oldname)
    {
        LOGENTRY* entry = LogChainFindEntry(self, oldname);
        if ((entry) != null)
        {
            strncpy((sbyte*)((int)entry + 4), newname, 8u);
            int count = *(int*)((int)entry + 36);
            if ((count) != 0)
            {
                uint address = unchecked((uint)(*(int*)((int)entry + 32)));
                if ((address) != 0u)
                {
                    INDESCR* descriptions = (INDESCR*)(address);
                    if (0 < count)
                    {
                        int index = 0;
                        INDESCR* name = (INDESCR*)((int)descriptions + 120);
                        do
                        {
                            strncpy((sbyte*)name, newname, 8u);
                            index++;
                            name = (INDESCR*)((int)name + 8628);
                        }
                        while (index < *(int*)((int)entry + 36));
                    }
                }
            }
        }
    }

    internal static unsafe CRuntimeClass* MtsDeviceSetPageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void MtsDeviceSetPageDoDataExchange(mtsDeviceSetPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* MtsDeviceSetPageGetMessageMap(mtsDeviceSetPage* self)
    {
        return MtsDeviceSetPageGetThisMessageMap();
    }

    internal static unsafe CRuntimeClass* MTSLinkSetPageGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void MTSLinkSetPageDoDataExchange(MTSLinkSetPage* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* MTSLinkSetPageGetMessageMap(MTSLinkSetPage* self)
    {
        return MTSLinkSetPageGetThisMessageMap();
    }

    /// <summary>
    /// When the flag at offset 168 is set, shows message 1249 and runs MTSLinkSetPageSaveLink only if AfxMessageBox
    /// returns 6. In every case the return value comes from PropertyPageOnKillActive.
    /// </summary>
    internal static unsafe int MTSLinkSetPageOnKillActive(MTSLinkSetPage* self)
    {
        if ((*(int*)((int)self + 168)) != 0 && AfxMessageBox(1249u, 4u, uint.MaxValue) == 6)
        {
            MTSLinkSetPageSaveLink(self);
        }
        return PropertyPageOnKillActive((CPropertyPage*)self);
    }

    /// <summary>
    /// Sends message 334 with the byte at offset 172 to control 1629's window, whose handle is at
    /// offset 32, then runs MTSLinkSetPageSetModified.
    /// </summary>
    internal static unsafe void MTSLinkSetPageShowLink(MTSLinkSetPage* self)
    {
        SendMessageA(*(int*)((int)CWndGetDlgItem((CWnd*)self, 1629) + 32), CB_SETCURSEL, *(byte*)((int)self + 172), 0);
        MTSLinkSetPageSetModified(self);
    }

    /// <summary>
    /// Stores the result of message 327 on control 1629 at offset 172 before calling MTSLinkSetPageShowLink. MTSLinkSetPageShowLink reads
    /// that byte and sends it back, so the store must come first.
    /// </summary>
    internal static unsafe void MTSLinkSetPageOnSelChangeLink(MTSLinkSetPage* self)
    {
        *(sbyte*)((int)self + 172) = (sbyte)SendDlgItemMessage((CWnd*)self, 1629, 327u, 0u, 0);
        MTSLinkSetPageShowLink(self);
    }

    internal static unsafe CRuntimeClass* CMTXABGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXABDoDataExchange(CMTXAB* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CMTXABGetMessageMap(CMTXAB* self)
    {
        return CMTXABGetThisMessageMap();
    }

    /// <summary>
    /// Change handler: sets the byte flag at offset 168 and passes 1 to EnableWindow for control 1375. The
    /// page's apply handler resets both.
    /// </summary>
    internal static unsafe void CMTXABOnCheck1401(CMTXAB* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXAEGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXAEDoDataExchange(CMTXAE* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CMTXAEGetMessageMap(CMTXAE* self)
    {
        return CMTXAEGetThisMessageMap();
    }

    internal static unsafe void CMTXAEOnCheck1401(CMTXAE* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    /// <summary>
    /// Runs CMTXAESaveSettings first, then passes 0 to EnableWindow for control 1375, clears the flag and returns PropertyPageOnApply's
    /// result. CMTXAPOnApply, CMTXATOnApply and CMTXBDispOnApply follow the same order.
    /// </summary>
    internal static unsafe int CMTXAEOnApply(CMTXAE* self)
    {
        CMTXAESaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(sbyte*)((int)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe CRuntimeClass* CMTXAPGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXAPDoDataExchange(CMTXAP* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CMTXAPGetMessageMap(CMTXAP* self)
    {
        return CMTXAPGetThisMessageMap();
    }

    internal static unsafe void CMTXAPOnCheck1401(CMTXAP* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    /// <summary>
    /// Follows the same sequence as CMTXAEOnApply, with CMTXAPSaveSettings doing the first step.
    /// </summary>
    internal static unsafe int CMTXAPOnApply(CMTXAP* self)
    {
        CMTXAPSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(sbyte*)((int)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe CRuntimeClass* CMTXATGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXATDoDataExchange(CMTXAT* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CMTXATGetMessageMap(CMTXAT* self)
    {
        return CMTXATGetThisMessageMap();
    }

    internal static unsafe void CMTXATOnCheck1401(CMTXAT* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    /// <summary>
    /// Follows the same sequence as CMTXAEOnApply, with CMTXATSaveSettings doing the first step.
    /// </summary>
    internal static unsafe int CMTXATOnApply(CMTXAT* self)
    {
        CMTXATSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(sbyte*)((int)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe CRuntimeClass* CMTXBBoostGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXBBoostDoDataExchange(CMTXBBoost* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* CMTXBBoostGetMessageMap(CMTXBBoost* self)
    {
        return CMTXBBoostGetThisMessageMap();
    }

    /// <summary>
    /// Unlike the other pages, this handler writes the flag at offset 168 as a full int.
    /// </summary>
    internal static unsafe void CMTXBBoostOnCheck1401(CMTXBBoost* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(int*)((int)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXBDispGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXBDispDoDataExchange(CMTXBDisp* self, CDataExchange* pDX)
    {

    }

    /// <summary>
    /// Runs CMTXBDispSaveSettings, then passes 0 to EnableWindow for control 1375 and clears the flag at offset 168 before
    /// returning PropertyPageOnApply's result.
    /// </summary>
    internal static unsafe int CMTXBDispOnApply(CMTXBDisp* self)
    {
        CMTXBDispSaveSettings(self);
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 0);
        *(sbyte*)((int)self + 168) = 0;
        return PropertyPageOnApply((CPropertyPage*)self);
    }

    internal static unsafe AFX_MSGMAP* CMTXBDispGetMessageMap(CMTXBDisp* self)
    {
        return CMTXBDispGetThisMessageMap();
    }

    /// <summary>
    /// One of several handlers on this page with identical bodies: each sets the flag at offset 168
    /// and passes 1 to EnableWindow for control 1375.
    /// </summary>
    internal static unsafe void CMTXBDispOnCheck1401(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1402(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1403(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1404(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1405(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1406(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1407(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1408(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    /// <summary>
    /// Reads message 327 on control 1425 as a 16-bit value. A zero result passes 1 to EnableWindow for
    /// controls 1401, 1402, 1405 and 1406, and 0 for 1403, 1404, 1407, 1408, 1410 and 1426. Any
    /// nonzero result swaps every one of those values. The modified flag is then set as in the
    /// other handlers.
    /// </summary>
    internal static unsafe void CMTXBDispOnSelChange1425(CMTXBDisp* self)
    {
        if (unchecked((ushort)SendDlgItemMessage((CWnd*)self, 1425, 327u, 0u, 0)) == 0)
        {
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1426), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1410), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1401), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1405), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1406), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1402), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1403), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1407), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1408), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1404), 0);
        }
        else
        {
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1426), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1410), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1401), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1405), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1406), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1402), 0);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1403), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1407), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1408), 1);
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1404), 1);
        }
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    /// <summary>
    /// Uses the same change handling as CMTXBDispOnCheck1401.
    /// </summary>
    internal static unsafe void CMTXBDispOnCheck1410(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe void CMTXBDispOnCheck1426(CMTXBDisp* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1375), 1);
        *(sbyte*)((int)self + 168) = 1;
    }

    internal static unsafe CRuntimeClass* CMTXBRPMGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void CMTXBRPMDoDataExchange(CMTXBRPM* self, CDataExchange* pDX)
    {
    }

    /// <summary>The decimal separator textToFloat reads.</summary>
    internal static sbyte floatchar = (sbyte)'.';

    /// <summary>The stoichiometric air-fuel ratio that an input's AFR byte keeps ten times (NewInputToOld).</summary>
    internal static double ais = 14.7;

    /// <summary>The selected output's levels (+6 and +8 of its record) in volts in 1001 and 1003, the output in 1148.</summary>
    internal static unsafe void LMDacsetPageUpdateDisplay(CLMDacsetPage* self)
    {
        var record = (byte*)self + 172 + 14 * *(int*)((int)self + 168);
        SendDlgItemMessage((CWnd*)self, 1148, 334u, (uint)*(int*)((int)self + 168), 0);
        DlgItemVolts((CWnd*)self, 1001, *(ushort*)(record + 6) & 4095);
        DlgItemVolts((CWnd*)self, 1003, *(ushort*)(record + 8) & 4095);
    }

    /// <summary>Sends a command with its data (sendbuff, slen) to the unit and reads rlen reply bytes: 1 when they came.</summary>
    internal static unsafe int SendSerial1(int cmd, int sendbuff, int slen, byte* rxbuff, int rlen)
    {
        PurgeSerialRx();
        return SendSerial((sbyte)cmd, (byte*)sendbuff, slen, rxbuff, rlen);
    }

    /// <summary>A record saved on the unit: sent under cmd, the unit's echo read back into it; 1 when it came.</summary>
    internal static unsafe int UnitSave(int cmd, void* record, int length) => SendSerial1(cmd, (int)record, length, (byte*)record, length);

    /// <summary>A record loaded from the unit: cmd sent with no data, the reply read into the record; 1 when it came.</summary>
    internal static unsafe int UnitLoad(int cmd, void* record, int length) => SendSerial1(cmd, 0, 0, (byte*)record, length);

    internal static unsafe CLMInfo* LMInfoConstructor(CLMInfo* self)
    {
        DialogConstructor((CDialog*)self, CLMInfo.IDD, null);
        AfxVtbl* vt = ClassVtbl("CLMInfo", self, (delegate*<CLMInfo*, AFX_MSGMAP*>)&LMInfoGetMessageMap, (delegate*<CLMInfo*, CDataExchange*, void>)&LMInfoDoDataExchange);
        vt->OnInitDialog = (delegate*<CLMInfo*, int>)&LMInfoOnInitDialog;
        vt->OnCancel = (delegate*<CLMInfo*, void>)&LMInfoOnCancel;
        return self;
    }

    /// <summary>The dialog shows the sensor range that the unit reports.</summary>
    internal static unsafe int LMInfoOnInitDialog(CLMInfo* self)
    {
        DialogOnInitDialog((CDialog*)self);
        LMInfoShowSensorRange(self);
        return 1;
    }

    internal static unsafe AFX_MSGMAP* LMInfoGetThisMessageMap() => ClassMap("CLMInfo");

    internal static unsafe CSensorWarning* SensorWarningConstructor(CSensorWarning* self)
    {
        DialogConstructor((CDialog*)self, CSensorWarning.IDD, null);
        ClassVtbl("CSensorWarning", self, null, null);
        return self;
    }

    internal static unsafe CLMMainpage* LMMainpageConstructor(CLMMainpage* self, int nIDCaption)
    {
        PropertyPageConstructor((CPropertyPage*)self, CLMMainpage.IDD, (uint)nIDCaption, 0);
        ClassVtbl("CLMMainpage", self, (delegate*<CLMMainpage*, AFX_MSGMAP*>)&LMMainpageGetMessageMap, (delegate*<CLMMainpage*, CDataExchange*, void>)&LMMainpageDoDataExchange);
        return self;
    }

    internal static unsafe AFX_MSGMAP* LMMainpageGetThisMessageMap() => ClassMap("CLMMainpage",
        RangeEntry(1430, 1433, (delegate*<CLMMainpage*, uint, void>)&LMMainpageOnOpen));

    /// <summary>Buttons 1430 to 1433 open sensor info, the first diode's LED colour (from the unit's LED record when it is that diode's), AFR and the sensor warning.</summary>
    internal static unsafe void LMMainpageOnOpen(CLMMainpage* self, uint id)
    {
        if (ledColors == null) ledColors = (ushort*)calloc(4u, 2u);
        CDialog* dialog;
        void* destructor;
        switch (id)
        {
            case 1430: dialog = (CDialog*)LMInfoConstructor(NewDialog<CLMInfo>()); destructor = (delegate*<CLMInfo*, void>)&LMInfoDestructor; break;
            case 1431:
                var led = (byte*)malloc(3u);
                if (UnitLoad((int)CLEDColorset.CMD, led, 3) != 0 && led[0] == 0) ledColors[0] = (ushort)(led[1] | led[2] << 8);
                free(led);
                dialog = (CDialog*)LEDColorsetConstructor(NewDialog<CLEDColorset>(), 0, ledColors, 4); destructor = (delegate*<CLEDColorset*, void>)&LEDColorsetDestructor; break;
            case 1432: dialog = (CDialog*)LMAfrConstructor(NewDialog<LMAfr>()); destructor = (delegate*<LMAfr*, void>)&LMAfrDestructor; break;
            default: dialog = (CDialog*)SensorWarningConstructor(NewDialog<CSensorWarning>()); destructor = (delegate*<CSensorWarning*, void>)&SensorWarningDestructor; break;
        }
        RunModalDialog(dialog, destructor);
    }

    /// <summary>Any other kind of input gets the linear table over its raw range (+8360 to +8364).</summary>
    internal static unsafe void InitInpTabLin(INDESCR* pi, MTS_INPUT_DESCRIPTION* mtsinput)
    {
        float low = *(float*)((int)pi + 8360), high = *(float*)((int)pi + 8364);
        for (int index = 0; index < 1024; index++)
        {
            ((int*)((int)pi + 4252))[index] = index;
            ((float*)((int)pi + 156))[index] = low + (high - low) * index / 1023f;
        }
    }

    /// <summary>The chain's current entry (+520): the entry being changed, or none.</summary>
    internal static unsafe void LogChainSetCurrentEntry(LogChain* self, LOGENTRY* entry)
    {
        *(int*)((int)self + 520) = (int)entry;
    }

    /// <summary>The chain's entry (of 13 from +0) whose name at +4 is name, up to 8 characters; null when none.</summary>
    internal static unsafe LOGENTRY* LogChainFindEntry(LogChain* self, sbyte* name)
    {
        for (int index = 0; index < 13; index++)
            if (strncmp((sbyte*)((int)self + index * 40 + 4), name, 8u) == 0) return (LOGENTRY*)((int)self + index * 40);
        return null;
    }

    internal static unsafe AFX_MSGMAP* MtsDeviceSetPageGetThisMessageMap() => ClassMap("mtsDeviceSetPage");
    internal static unsafe AFX_MSGMAP* MTSLinkSetPageGetThisMessageMap() => ClassMap("MTSLinkSetPage", CommandEntry(1629, (delegate*<MTSLinkSetPage*, void>)&MTSLinkSetPageOnSelChangeLink, 1));
    internal static unsafe AFX_MSGMAP* CMTXABGetThisMessageMap() => DeviceMap("CMTXAB", (nint)(delegate*<CMTXAB*, void>)&CMTXABOnCheck1401);
    internal static unsafe AFX_MSGMAP* CMTXAEGetThisMessageMap() => DeviceMap("CMTXAE", (nint)(delegate*<CMTXAE*, void>)&CMTXAEOnCheck1401);
    internal static unsafe AFX_MSGMAP* CMTXAPGetThisMessageMap() => DeviceMap("CMTXAP", (nint)(delegate*<CMTXAP*, void>)&CMTXAPOnCheck1401);
    internal static unsafe AFX_MSGMAP* CMTXATGetThisMessageMap() => DeviceMap("CMTXAT", (nint)(delegate*<CMTXAT*, void>)&CMTXATOnCheck1401);
    internal static unsafe AFX_MSGMAP* CMTXBBoostGetThisMessageMap() => DeviceMap("CMTXBBoost", (nint)(delegate*<CMTXBBoost*, void>)&CMTXBBoostOnCheck1401);
    internal static unsafe AFX_MSGMAP* CMTXBDispGetThisMessageMap() => DeviceMap("CMTXBDisp", (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1401, (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1402,
        (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1403, (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1404, (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1405, (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1406,
        (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1407, (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1408, (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1410, (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnCheck1426,
        (nint)(delegate*<CMTXBDisp*, void>)&CMTXBDispOnSelChange1425);
    internal static unsafe void CMTXAESaveSettings(CMTXAE* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe void CMTXAPSaveSettings(CMTXAP* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe void CMTXATSaveSettings(CMTXAT* self) => DevicePageTransfer((CWnd*)self, 1);
    internal static unsafe void CMTXBDispSaveSettings(CMTXBDisp* self) => DevicePageTransfer((CWnd*)self, 1);

    /// <summary>The link (+172) to the unit; the page is clean again.</summary>
    internal static unsafe void MTSLinkSetPageSaveLink(MTSLinkSetPage* self)
    {
        UnitSave((int)MTSLinkSetPage.CMD, (byte*)self + 172, 1);
        *(int*)((int)self + 168) = 0;
    }

    /// <summary>A new link marks the page modified.</summary>
    internal static unsafe void MTSLinkSetPageSetModified(MTSLinkSetPage* self)
    {
        *(int*)((int)self + 168) = 1;
    }
}
