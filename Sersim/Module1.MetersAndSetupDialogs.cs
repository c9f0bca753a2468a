/*
 * Maintains a table of meter entries inside a meter list and forwards window, dialog and drawing
 * events for several windows to helper routines, all by reading and writing raw byte offsets in
 * native objects. The meter table holds its count at offset 25740 and 200-byte entries starting at
 * offset 144. Each entry has a state word at +0, an order word at +4, a name at +36, a word at
 * +100 that is zero for main entries and nonzero otherwise, and a group word at +116 that links
 * non-main entries to a main one. Descriptor pointers handed out are the entry address minus 4, so
 * a descriptor's +4, +40 and +120 are the entry's +0, +36 and +116. Player, print and profile
 * handlers set fields before calling a shared refresh routine, so their order of steps matters.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Clears state 5 entries for a channel by name and returns 1 if at least one entry was
    /// cleared. A matching main entry takes priority and clears its whole group; only when no main
    /// entry matches are the matching non-main entries cleared.
    /// </summary>
    internal static unsafe int MeterlistRemoveKind5Meters(CMeterlist* meterList, sbyte* channame)
    {
        var result = 0;
        // Stays -1 when no main entry in state 5 has this name, which sends control to the
        // name-only pass at the end.
        int found = -1;
        for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
        {
            nint entry = (nint)meterList + 144 + index * 200;
            if (_stricmp(channame, (sbyte*)(entry + 36)) is 0 && *(int*)(entry + 100) is 0 && *(int*)entry is 5)
            {
                found = index;
                break;
            }
        }

        if (found >= 0)
        {
            // Offset 260 from the list is the found entry's +116 group word (144 + 116).
            int group = *(int*)((nint)meterList + found * 200 + 260);
            for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
            {
                nint entry = (nint)meterList + 144 + index * 200;
                // The main entry shares its own group value, so it is cleared here too. Example:
                // if main entry 3 has group 7, every state 5 entry with group 7, including entry
                // 3, is set to 0.
                if (*(int*)(entry + 116) == group && *(int*)entry is 5)
                {
                    *(int*)entry = 0;
                    result = 1;
                }
            }
            return result;
        }

        // Reached only with no main match: clears state 5 non-main entries whose name matches,
        // whatever their group.
        for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
        {
            nint entry = (nint)meterList + 144 + index * 200;
            if (_stricmp(channame, (sbyte*)(entry + 36)) is 0 && *(int*)(entry + 100) != 0 && *(int*)entry is 5)
            {
                result = 1;
                *(int*)entry = 0;
            }
        }
        return result;
    }

    /// <summary>
    /// Records start at offset 144, 200 bytes apart, with the count at 25740. Field 0 is the kind,
    /// 36 the name compared case-insensitively, 100 a flag and 116 the group. Zeroing field 0 frees
    /// a record. Returns 1 if anything was removed.
    /// </summary>
    internal static unsafe int Meterlist_RemoveChannelMeters(CMeterlist* list, sbyte* channame, int all)
    {
        int* meterCount = (int*)((nint)list + 25740);
        int removed = 0;
        // With all set, the first kind-6 record named channame with flag 0 is freed, along with
        // every kind-6 record in its group.
        if (all != 0)
        {
            for (int i = 0; i < *meterCount; i++)
            {
                nint entry = (nint)list + 144 + i * 200;
                if (_stricmp(channame, (sbyte*)(entry + 36)) == 0 && *(int*)entry == 6 && *(int*)(entry + 100) == 0)
                {
                    *(int*)entry = 0;
                    removed = 1;
                    int group = *(int*)(entry + 116);
                    for (int k = 0; k < *meterCount; k++)
                    {
                        nint other = (nint)list + 144 + k * 200;
                        if (*(int*)other == 6 && *(int*)(other + 116) == group)
                        {
                            *(int*)other = 0;
                        }
                    }
                    break;
                }
            }
            return removed;
        }

        // Otherwise the first kind-6 match with flag 0 is freed. Before that, the first kind-6
        // record in its group with a nonzero flag has its flag cleared.
        for (int i = 0; i < *meterCount; i++)
        {
            nint entry = (nint)list + 144 + i * 200;
            if (_stricmp(channame, (sbyte*)(entry + 36)) == 0 && *(int*)(entry + 100) == 0 && *(int*)entry == 6)
            {
                int count = *meterCount;
                for (int k = 0; k < count; k++)
                {
                    nint other = (nint)list + 144 + k * 200;
                    if (*(int*)(other + 100) != 0 && *(int*)(entry + 116) == *(int*)(other + 116) && *(int*)other == 6)
                    {
                        *(int*)(other + 100) = 0;
                        break;
                    }
                }
                *(int*)entry = 0;
                return 1;
            }
        }

        // When no flag-0 match exists, every kind-6 record named channame with a nonzero flag is
        // freed.
        for (int i = 0; i < *meterCount; i++)
        {
            nint entry = (nint)list + 144 + i * 200;
            if (_stricmp(channame, (sbyte*)(entry + 36)) == 0 && *(int*)(entry + 100) != 0 && *(int*)entry == 6)
            {
                removed = 1;
                *(int*)entry = 0;
            }
        }
        return removed;
    }

    /// <summary>
    /// Does nothing on an empty table. Meterlist_RemoveChannelMeters is called only when MeterlistRemoveKind5Meters cleared nothing, and the
    /// fallback loop runs only when both return 0.
    /// </summary>
    internal static unsafe void MeterlistRemoveChannel(CMeterlist* meterList, sbyte* channame, int all)
    {
        if (*(int*)((nint)meterList + 25740) is not 0)
        {
            if (MeterlistRemoveKind5Meters(meterList, channame) is 0 && Meterlist_RemoveChannelMeters(meterList, channame, all) is 0)
            {
                for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
                {
                    nint entry = (nint)meterList + 144 + index * 200;
                    // Fallback: zeroes the state of every entry with this name, main or not,
                    // whatever its current state.
                    if (_stricmp(channame, (sbyte*)(entry + 36)) is 0)
                        *(int*)entry = 0;
                }
            }

            // Runs on every call, even after MeterlistRemoveKind5Meters or Meterlist_RemoveChannelMeters succeeded, so no non-main entry with this
            // name keeps a nonzero state.
            for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
            {
                nint entry = (nint)meterList + 144 + index * 200;
                if (*(int*)entry is not 0 && _stricmp(channame, (sbyte*)(entry + 36)) is 0 && *(int*)(entry + 100) != 0)
                    *(int*)entry = 0;
            }
        }
    }

    /// <summary>
    /// Uses the name stored at offset 12 of the channel and passes 0 as the third argument.
    /// </summary>
    internal static unsafe void MeterlistRemoveChannel(CMeterlist* meterList, CChannelclass* pchan) =>
        MeterlistRemoveChannel(meterList, (sbyte*)((nint)pchan + 12), 0);

    /// <summary>
    /// Returns the descriptor of the first active main entry with this name, or, when a second name
    /// is given, the active non-main entry with that name in the same group. Returns null if either
    /// search fails.
    /// </summary>
    internal static unsafe METERLISTDESCR* MeterlistFindDescr(CMeterlist* meterList, sbyte* channame, sbyte* secondary)
    {
        int found = -1;
        for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
        {
            nint entry = (nint)meterList + 144 + index * 200;
            // Active means a nonzero state word; entries whose state was zeroed by MeterlistRemoveKind5Meters or MeterlistRemoveChannel are
            // skipped.
            if (*(int*)entry != 0 && *(int*)(entry + 100) is 0 &&
                _stricmp(channame, (sbyte*)(entry + 36)) is 0)
            {
                found = index;
                break;
            }
        }

        if (found is -1)
            return null;

        if (null == secondary)
            return (METERLISTDESCR*)((nint)meterList + found * 200 + 140);

        for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
        {
            nint entry = (nint)meterList + 144 + index * 200;
            // The group must equal the found main entry's +116 word, so a non-main entry with the
            // right name that belongs to another main entry is not returned.
            if (*(int*)entry != 0 && *(int*)(entry + 100) != 0 &&
                _stricmp(secondary, (sbyte*)(entry + 36)) is 0 &&
                *(int*)(entry + 116) == *(int*)((nint)meterList + found * 200 + 260))
                return (METERLISTDESCR*)((nint)meterList + index * 200 + 140);
        }

        return null;
    }

    /// <summary>
    /// Renumbers the order words of active main entries to 0, 1, 2 in table order. Example: active
    /// main entries at indexes 0, 2 and 5 get orders 0, 1 and 2, and all other entries keep their
    /// order. Nothing changes when the table has fewer than two entries or when neworder is 0.
    /// </summary>
    internal static unsafe void MeterlistRenumberOrders(CMeterlist* meterList, int neworder)
    {
        if (*(int*)((nint)meterList + 25740) >= 2)
        {
            int order = 0;
            if (neworder != 0)
            {
                for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
                {
                    nint entry = (nint)meterList + 144 + index * 200;
                    if (*(int*)entry != 0 && *(int*)(entry + 100) is 0)
                    {
                        *(int*)(entry + 4) = order;
                        ++order;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Finds the first entry with the same state word and group as the given descriptor but a
    /// different name, comparing without regard to case. With a nonzero mainonly, only main entries
    /// qualify; returns null when nothing matches.
    /// </summary>
    internal static unsafe METERLISTDESCR* MeterlistFindGroupPeer(CMeterlist* meterList, METERLISTDESCR* inpml, int mainonly)
    {
        for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
        {
            nint entry = (nint)meterList + 144 + index * 200;
            if (*(int*)entry == *(int*)((nint)inpml + 4) &&
                _stricmp((sbyte*)(entry + 36), (sbyte*)((nint)inpml + 40)) != 0 &&
                *(int*)(entry + 116) == *(int*)((nint)inpml + 120) &&
                (0 == mainonly || *(int*)(entry + 100) is 0))
                return (METERLISTDESCR*)((nint)meterList + index * 200 + 140);
        }

        return null;
    }

    /// <summary>
    /// MeterlistDestroyMeters runs before MeterlistCreateMeters on the same list with the caller's parent window, bounds and base id.
    /// </summary>
    internal static unsafe void MeterlistRebuildMeters(CMeterlist* meterList, CWnd* parent, tagRECT* bounds, int idbase, METERLISTDESCR* mdescr)
    {
        MeterlistDestroyMeters(meterList);
        MeterlistCreateMeters(meterList, parent, bounds, idbase);
    }

    /// <summary>
    /// Copies a meter's settings into the input description found by the name at its offset 12.
    /// When no active main entry matches, only the word at +192 is set to 0 and the other fields
    /// are left as they were.
    /// </summary>
    internal static unsafe void MeterlistCopySettingsToInput(CMeterlist* meterList, MTS_INPUT_DESCRIPTION* mtss)
    {
        METERLISTDESCR* descr = MeterlistFindDescr(meterList, (sbyte*)((nint)mtss + 12), null);
        if (null == descr)
            *(int*)((nint)mtss + 192) = 0;
        else
        {
            *(int*)((nint)mtss + 192) = *(int*)((nint)descr + 4);
            *(int*)((nint)mtss + 196) = *(int*)((nint)descr + 8);
            *(float*)((nint)mtss + 200) = *(float*)((nint)descr + 12);
            *(float*)((nint)mtss + 204) = *(float*)((nint)descr + 16);
            *(float*)((nint)mtss + 208) = *(float*)((nint)descr + 20);
            *(float*)((nint)mtss + 212) = *(float*)((nint)descr + 24);
            *(int*)((nint)mtss + 216) = *(int*)((nint)descr + 28);
            *(float*)((nint)mtss + 220) = *(float*)((nint)descr + 32);
            *(float*)((nint)mtss + 224) = *(float*)((nint)descr + 36);
            // The word at +192 takes the entry's state word, but any state above 3 is stored as 1.
            // Example: state 5 gives 1, and state 2 stays 2.
            if (*(int*)((nint)descr + 4) > 3)
                *(int*)((nint)mtss + 192) = 1;
        }
    }

    /// <summary>
    /// Walks the pointer array at offset 8, which holds the number of slots given at offset 136, in
    /// steps of 4 bytes, and passes each nonzero pointer with the rectangle to Meter_MoveToRect.
    /// </summary>
    internal static unsafe void MeterlistMoveMeters(CMeterlist* meterList, tagRECT* rct)
    {
        for (int index = 0; index < *(int*)((nint)meterList + 136); ++index)
        {
            uint meter = (uint)(*(int*)((nint)meterList + 8 + index * 4));
            if (meter != 0u)
                Meter_MoveToRect(meter, rct);
        }
    }

    /// <summary>
    /// Reports the lowest and highest order word among active main entries; either output pointer
    /// may be null, and nothing is written when both are null.
    /// </summary>
    internal static unsafe void MeterlistGetOrderRange(CMeterlist* meterList, int* plow, int* phigh)
    {
        if (null != plow || null != phigh)
        {
            int count = *(int*)((nint)meterList + 25740);
            if (count is 0)
            {
                // For an empty table it reports low 1 and high -1, a range where low is above
                // high.
                if (null != plow)
                    *plow = 1;
                if (null != phigh)
                    *phigh = -1;
            }
            else if (count is 1)
            {
                // With one entry, both bounds are that entry's order word (offset 148 is entry 0's
                // +4), whether or not the entry is active or main.
                if (null != plow)
                    *plow = *(int*)((nint)meterList + 148);
                if (null != phigh)
                    *phigh = *(int*)((nint)meterList + 148);
            }
            else
            {
                // Seeds for the scan: with no active main entry the results stay low 1000 and high
                // -1. Example: active main orders 2, 0 and 5 give low 0 and high 5.
                int high = -1;
                int low = 1000;
                for (int index = 0; index < count; ++index)
                {
                    nint entry = (nint)meterList + 144 + index * 200;
                    if (*(int*)entry != 0 && *(int*)(entry + 100) is 0)
                    {
                        int order = *(int*)(entry + 4);
                        if (order > high)
                            high = order;
                        if (order < low)
                            low = order;
                    }
                }

                if (null != plow)
                    *plow = low;
                if (null != phigh)
                    *phigh = high;
            }
        }
    }

    internal static unsafe void MetersetupDoDataExchange(CMetersetup* setup, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* MetersetupGetMessageMap(CMetersetup* setup) => MetersetupGetThisMessageMap();

    /// <summary>
    /// MetersetupOnType0, MetersetupOnType2 and MetersetupOnType1 differ only in the mode value they pass to MetersetupSetType: 0, 2 and 1.
    /// </summary>
    internal static unsafe void MetersetupOnType0(CMetersetup* setup)
    {
        MetersetupSetType(setup, 0);
    }

    internal static unsafe void MetersetupOnType2(CMetersetup* setup)
    {
        MetersetupSetType(setup, 2);
    }

    internal static unsafe void MetersetupOnType1(CMetersetup* setup) => MetersetupSetType(setup, 1);

    /// <summary>
    /// Counts the items of control 1255 whose state, returned by message 336, has bit 0 set. It
    /// then sets the check of control 1 to 1 when that count is above zero and returns the count.
    /// </summary>
    internal static unsafe int MetersetupUpdateOkButton(CMetersetup* setup)
    {
        CComboBox* item = (CComboBox*)CWndGetDlgItem((CWnd*)setup, 1255);
        int count = SendMessageA(*(int*)((nint)item + 32), CB_GETCOUNT, 0U, 0);
        var selected = 0;
        for (int index = 0; index < count; ++index)
        {
            if ((SendMessageA(*(int*)((nint)item + 32), CB_GETITEMDATA, (uint)index, 0) & 1) != 0)
                ++selected;
        }

        var nCheck = selected > 0 ? 1 : 0;
        EnableWindow(CWndGetDlgItem((CWnd*)setup, 1), nCheck);
        return selected;
    }

    /// <summary>
    /// For the type values 2, 4 and 6 stored at offset 352, looks up the channel named at offset
    /// 388. If that channel's two limits, at +156 and +160, have different signs, it passes 5 to
    /// ShowWindow for control 1361 and sets that control's check from the flag at offset 464. Every other
    /// path passes 0 instead.
    /// </summary>
    internal static unsafe void MetersetupShowAutoSetCheck(CMetersetup* setup)
    {
        var maintype = *(int*)((nint)setup + 352);
        if (maintype is 2 || maintype is 4 || maintype is 6)
        {
            CChannelclass* channel = LogFindChannel(*(int*)((nint)setup + 556), (sbyte*)((nint)setup + 388), LGETMODE.LGetMode_LGETCHANNELTOGET_);
            if (null != channel)
            {
                float maxInput = *(float*)((nint)channel + 156);
                float maxSize = (float)Math.Abs((double)maxInput);
                float minInput = *(float*)((nint)channel + 160);
                float minSize = (float)Math.Abs((double)minInput);
                // x divided by its absolute value gives +1 or -1. Example: limits 100 and -20 give
                // 1 and -1, so they differ. A zero limit gives 0/0, which is NaN, and NaN never
                // compares equal, so that case also counts as differing.
                if ((double)maxInput / (double)maxSize != (double)minInput / (double)minSize)
                {
                    ShowWindow(CWndGetDlgItem((CWnd*)setup, 1361), 5);
                    CheckDlgButton((CWnd*)setup, 1361, (uint)(*(int*)((nint)setup + 464)));
                    return;
                }
            }
        }

        ShowWindow(CWndGetDlgItem((CWnd*)setup, 1361), 0);
    }

    internal static unsafe void MetersetupOnStyle0(CMetersetup* setup)
    {
        MetersetupSetStyle(setup, 0);
    }

    internal static unsafe void MetersetupOnStyle1(CMetersetup* setup)
    {
        MetersetupSetStyle(setup, 1);
    }

    internal static unsafe void MetersetupOnStyle2(CMetersetup* setup)
    {
        MetersetupSetStyle(setup, 2);
    }

    /// <summary>
    /// Flips the flag at offset 464 between 0 and 1 (any nonzero value becomes 0) and shows the new
    /// value as the check of control 1361.
    /// </summary>
    internal static unsafe void MetersetupOnAutoSet(CMetersetup* setup)
    {
        var autosetflag = 0 == *(int*)((nint)setup + 464) ? 1 : 0;
        *(int*)((nint)setup + 464) = autosetflag;
        CheckDlgButton((CWnd*)setup, 1361, (uint)autosetflag);
    }

    internal static unsafe void MetersetupOnScale1(CMetersetup* setup)
    {
        MetersetupSetScale(setup, 1);
    }

    internal static unsafe void MetersetupOnScale2(CMetersetup* setup)
    {
        MetersetupSetScale(setup, 2);
    }

    internal static unsafe void MiniCalcDoDataExchange(CMiniCalc* calc, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* MiniCalcGetMessageMap(CMiniCalc* calc) => MiniCalcGetThisMessageMap();

    /// <summary>
    /// MiniCalcOnOn and MiniCalcOnOn2 store 1 in the word at offset 152, and MiniCalcOnOff and MiniCalcOnOff2 store 0 there.
    /// </summary>
    internal static unsafe void MiniCalcOnOn(CMiniCalc* calc)
    {
        *(int*)((nint)calc + 152) = 1;
    }

    internal static unsafe void MiniCalcOnOff(CMiniCalc* calc)
    {
        *(int*)((nint)calc + 152) = 0;
    }

    internal static unsafe void MiniCalcOnOn2(CMiniCalc* calc)
    {
        *(int*)((nint)calc + 152) = 1;
    }

    internal static unsafe void MiniCalcOnOff2(CMiniCalc* calc)
    {
        *(int*)((nint)calc + 152) = 0;
    }

    /// <summary>
    /// Stores new text in the buffer at offset 116 and calls MtrToolTipShow only when the text changed and the
    /// flag at offset 380 is set.
    /// </summary>
    internal static unsafe void MtrToolTipSetText(CMtrToolTip* toolTip, sbyte* txt)
    {
        sbyte* current = (sbyte*)((nint)toolTip + 116);
        sbyte* incoming = txt;
        // Walks both strings together; reaching a shared terminator means the texts are equal, so
        // nothing is copied or redrawn.
        while (*current == *incoming)
        {
            if (*current is 0)
                return;
            ++current;
            ++incoming;
        }

        var source = txt;
        var target = (sbyte*)((nint)toolTip + 116);
        sbyte ch;
        // Copies byte by byte, including the terminator.
        do
        {
            ch = *source;
            *target = ch;
            ++source;
            ++target;
        } while (0 != ch);

        if (0 != *(int*)((nint)toolTip + 380))
            MtrToolTipShow(toolTip);
    }

    /// <summary>
    /// Does nothing unless the word at offset 384 is nonzero. The message id sits at offset 4 of
    /// the MSG structure.
    /// </summary>
    internal static unsafe void les(CMtrToolTip* toolTip, tagMSG* pMsg)
    {
        if (0 != *(int*)((nint)toolTip + 384))
        {
            if (*(int*)((nint)pMsg + 4) is 673)
            {
                sbyte* text = (sbyte*)((nint)toolTip + 116);
                sbyte* end = text;
                while (*end is not 0)
                    end++;

                // Message 673 sets the flag at offset 380 and calls MtrToolTipShow only when the stored text
                // is not empty.
                if ((nint)end - (nint)text is not 0)
                {
                    *(int*)((nint)toolTip + 380) = 1;
                    MtrToolTipShow(toolTip);
                }
            }

            // Message 675 passes 0 to ShowWindow for the tooltip window and clears the flag at offset
            // 380, so a later MtrToolTipSetText call does not call MtrToolTipShow.
            if (*(int*)((nint)pMsg + 4) is 675)
            {
                ShowWindow((CWnd*)toolTip, 0);
                *(int*)((nint)toolTip + 380) = 0;
            }
        }
    }

    /// <summary>
    /// Allocates 1120 bytes and builds a wizard in them with MTSWizardConstructor. If MTSWizardConstructor throws, the finally block
    /// releases the memory through the unwind helper with OperatorDelete, because constructed is still false.
    /// A null allocation returns null without calling MTSWizardConstructor.
    /// </summary>
    internal static unsafe CObject* MTSWizardCreateObject()
    {
        var wizard = (CMTSWizard*)@new(1120U);
        var constructed = false;
        CMTSWizard* result;
        try
        {
            result = null != wizard ? MTSWizardConstructor(wizard, 0, 0) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&OperatorDelete), (void*)wizard);
        }

        return (CObject*)result;
    }

    internal static unsafe CRuntimeClass* MTSWizardGetBaseClass() => GetPropertyPageClass();

    internal static unsafe void MTSWizardDoDataExchange(CMTSWizard* wizard, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* MTSWizardGetMessageMap(CMTSWizard* wizard) => MTSWizardGetThisMessageMap();

    /// <summary>
    /// Finds the wizard's parent window from the handle at offset 32, maps it to a window object
    /// with CWndFromHandle, and passes the result of IsDlgButtonChecked for control 1375 to ChanwizardSetCheck on that parent.
    /// </summary>
    internal static unsafe void MTSWizardOnCheck(CMTSWizard* wizard)
    {
        var parent = GetParent(*(int*)((nint)wizard + 32));
        CWnd* parentWnd = CWndFromHandle(parent);
        ChanwizardSetCheck((CChanwizard*)parentWnd, (int)IsDlgButtonChecked((CWnd*)wizard, 1375));
    }

    internal static unsafe int MTSWizardOnKillActive(CMTSWizard* wizard) => PropertyPageOnKillActive((CPropertyPage*)wizard);

    internal static unsafe int MultVbarmeterGetSegCount(CMultVbarmeter* meter) => 26;

    /// <summary>
    /// Integer division drops the remainder. Example: 257 at offset 120 gives 25.
    /// </summary>
    internal static unsafe int MultVbarmeterGetWidthDiv(CMultVbarmeter* meter) => *(int*)((nint)meter + 120) / 10;

    internal static unsafe void MultVbarmeterDestructor(CMultVbarmeter* meter)
    {
        Meter_Destructor((Cmeter*)meter);
    }

    /// <summary>
    /// Maps a value to a point on the bar. The value is first clamped to the range from the float
    /// at offset 656 to the float at offset 660. x is always the word at offset 1752, and y moves
    /// up from the bottom edge at offset 1764 toward offset 1756 in proportion to the value.
    /// </summary>
    internal static unsafe tagPOINT* MultVbarmeterValueToPoint(CMultVbarmeter* meter, tagPOINT* point, float value)
    {
        if ((double)value < (double)(*(float*)((nint)meter + 656)))
            value = *(float*)((nint)meter + 656);

        if ((double)value > (double)(*(float*)((nint)meter + 660)))
            value = *(float*)((nint)meter + 660);

        *(int*)point = *(int*)((nint)meter + 1752);
        var bottom = *(int*)((nint)meter + 1764);
        float span = (float)(bottom - *(int*)((nint)meter + 1756));
        float scaled = (float)(span * ((double)value - (double)(*(float*)((nint)meter + 656))));
        float range = (float)((double)(*(float*)((nint)meter + 660)) - (double)(*(float*)((nint)meter + 656)));
        *(int*)((nint)point + 4) = (int)((double)(float)bottom - (double)(float)((double)scaled / (double)range));
        return point;
    }

    /// <summary>
    /// Returns 1 when the channel is not in the pointer array at offset 148 (count at offset 404),
    /// or when it equals the pointer at offset 136. Otherwise it returns 1 only if the names at +76
    /// of both objects are equal without regard to case.
    /// </summary>
    internal static unsafe int MultVbarmeterMatchesBlinkingChannel(CMultVbarmeter* meter, CChannelclass* chan)
    {
        var index = 0;
        var count = *(int*)((nint)meter + 404);
        while (index < count && *(int*)((nint)meter + 148 + index * 4) != (nint)chan)
            ++index;

        if (index == count)
            return 1;

        uint blinking = (uint)(*(int*)((nint)meter + 136));
        if ((nint)chan == (nint)(nuint)blinking)
            return 1;

        return _stricmp((sbyte*)(*(int*)((nint)meter + 148 + index * 4) + 76), (sbyte*)(blinking + 76u)) is 0 ? 1 : 0;
    }

    internal static unsafe void NogaugesDestructor(CNogauges* dialog)
    {
        DialogDestructor((CDialog*)dialog);
    }

    internal static unsafe void NogaugesDoDataExchange(CNogauges* dialog, CDataExchange* pDX)
    {
    }

    internal static unsafe void NogaugesOnOK(CNogauges* dialog)
    {
        // Sends message 327 to control 1208 and passes the value it returns, with the address of
        // the buffer at offset 156, in message 328. DialogOnOK is then called only when the word at
        // offset 148 is nonzero.
        CComboBox* item = (CComboBox*)CWndGetDlgItem((CWnd*)dialog, 1208);
        var selection = SendMessageA(*(int*)((nint)item + 32), CB_GETCURSEL, 0U, 0);
        SendMessageA(*(int*)((nint)item + 32), CB_GETLBTEXT, (uint)selection, (int)((nint)dialog + 156));
        if (0 != *(int*)((nint)dialog + 148))
            DialogOnOK((CDialog*)dialog);
    }

    internal static unsafe void NogaugesOnNone(CNogauges* dialog)
    {
        *(sbyte*)((nint)dialog + 156) = 0;
        DialogOnOK((CDialog*)dialog);
    }

    internal static unsafe void OverlaynameDoDataExchange(COverlayname* dialog, CDataExchange* pDX)
    {
        // Ties control 1313 to the string object at offset 148; the direction of the exchange
        // follows pDX.
        DDX_Text(pDX, 1313, (ATL.CString*)((nint)dialog + 148));
    }

    internal static unsafe void PlayerDoDataExchange(CPlayer* player, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* PlayerGetMessageMap(CPlayer* player) => PlayerGetThisMessageMap();

    internal static unsafe int PlayerOnEraseBkgnd(CPlayer* player, CDC* pDC) => Default((CWnd*)player);

    /// <summary>
    /// After Default, enforces a minimum size of 226 by 238 on the proposed rectangle by moving only
    /// its right and bottom edges. Example: left 100 and right 250 give width 150, so right becomes
    /// 326.
    /// </summary>
    internal static unsafe void PlayerOnSizing(CPlayer* player, uint fwSide, tagRECT* pRect)
    {
        Default((CWnd*)player);
        var left = *(int*)pRect;
        if (*(int*)((nint)pRect + 8) - left < 226)
            *(int*)((nint)pRect + 8) = left + 226;

        var top = *(int*)((nint)pRect + 4);
        if (*(int*)((nint)pRect + 12) - top < 238)
            *(int*)((nint)pRect + 12) = top + 238;
    }

    /// <summary>
    /// PlayerOnBack, PlayerOnStep and PlayerOnPlay share the same steps: clear offset 704, optionally call PlayerStepPosition, set 720 to 1
    /// and 724 to 0, then call PlayerUpdateButtons last so it sees these fields. PlayerOnBack passes -2 to PlayerStepPosition, PlayerOnStep passes
    /// 1, and PlayerOnPlay skips PlayerStepPosition.
    /// </summary>
    internal static unsafe void PlayerOnBack(CPlayer* player)
    {
        *(int*)((nint)player + 704) = 0;
        PlayerStepPosition(player, 1U, -2);
        *(int*)((nint)player + 720) = 1;
        *(int*)((nint)player + 724) = 0;
        PlayerUpdateButtons(player);
    }

    internal static unsafe void PlayerOnStep(CPlayer* player)
    {
        *(int*)((nint)player + 704) = 0;
        PlayerStepPosition(player, 1U, 1);
        *(int*)((nint)player + 720) = 1;
        *(int*)((nint)player + 724) = 0;
        PlayerUpdateButtons(player);
    }

    internal static unsafe void PlayerOnPlay(CPlayer* player)
    {
        *(int*)((nint)player + 704) = 0;
        *(int*)((nint)player + 720) = 1;
        *(int*)((nint)player + 724) = 0;
        PlayerUpdateButtons(player);
    }

    internal static unsafe void PlayerOnFast(CPlayer* player)
    {
        // Flips the word at offset 728 between 0 and 1 before PlayerUpdateButtons runs.
        int tickRate = *(int*)((nint)player + 728);
        *(int*)((nint)player + 728) = tickRate == 0 ? 1 : 0;
        PlayerUpdateButtons(player);
    }

    /// <summary>
    /// Stores the selection, then calls PlayerGoToSelection with offset 712 temporarily set to 0. Whatever PlayerGoToSelection
    /// leaves in 712 is saved at offset 1060, and the caller's original 712 value is put back.
    /// </summary>
    internal static unsafe void PlayerSelectSample(CPlayer* player, int select)
    {
        *(int*)((nint)player + 708) = select;
        var scopeForce = *(int*)((nint)player + 712);
        *(int*)((nint)player + 712) = 0;
        PlayerGoToSelection(player);
        *(int*)((nint)player + 1060) = *(int*)((nint)player + 712);
        *(int*)((nint)player + 712) = scopeForce;
    }

    /// <summary>
    /// PlayerOnLeft, PlayerOnUp, lit and PlayerOnDown each call PlayerMoveByArrow with a unit step along one of its two arguments: (-1,0),
    /// (0,-1), (1,0) and (0,1).
    /// </summary>
    internal static unsafe void PlayerOnLeft(CPlayer* player)
    {
        PlayerMoveByArrow(player, -1, 0);
    }

    internal static unsafe void PlayerOnUp(CPlayer* player)
    {
        PlayerMoveByArrow(player, 0, -1);
    }

    internal static unsafe void lit(CPlayer* player)
    {
        PlayerMoveByArrow(player, 1, 0);
    }

    internal static unsafe void PlayerOnDown(CPlayer* player)
    {
        PlayerMoveByArrow(player, 0, 1);
    }

    /// <summary>
    /// Passes every message to the tooltip at offset 1072 first, so its hover handling is never
    /// skipped. Returns 1 when the accelerator table takes the message, and otherwise returns what
    /// PreTranslateMessage returns.
    /// </summary>
    internal static unsafe int PlayerPreTranslateMessage(CPlayer* player, tagMSG* pMsg)
    {
        les((CMtrToolTip*)((nint)player + 1072), pMsg);
        if (0 != TranslateAcceleratorA(*(int*)((nint)player + 32), hAccelSim, pMsg))
            return 1;

        return PreTranslateMessage((CWnd*)player, pMsg);
    }

    internal static unsafe CRuntimeClass* GraphPrintGetBaseClass() => GetPrintDialogClass();

    /// <summary>
    /// After DialogOnInitDialog, calls CommonDialogOnOK only when the word at offset 3228 is nonzero, and always returns 1.
    /// </summary>
    internal static unsafe int GraphPrintOnInitDialog(CGraphPrint* printDialog)
    {
        DialogOnInitDialog((CDialog*)printDialog);
        if (*(int*)((nint)printDialog + 3228) != 0)
            CommonDialogOnOK((CCommonDialog*)printDialog);

        return 1;
    }

    internal static unsafe int GraphPrintOnCommand(CGraphPrint* printDialog, uint wParam, int lParam) => OnCommand((CWnd*)printDialog, wParam, lParam);

    /// <summary>
    /// Treats controls 1135 and 1134 as a pair: 1135 stores 1 at offset 2928 and 1134 stores 0. The
    /// two checks are then set to opposite values, and any other id leaves everything unchanged.
    /// </summary>
    internal static unsafe void GraphPrintOnToFileRadio(CGraphPrint* printDialog, int id)
    {
        int toFile;
        switch (id)
        {
            case 1135:
                toFile = 1;
                break;
            case 1134:
                toFile = 0;
                break;
            default:
                return;
        }

        *(int*)((nint)printDialog + 2928) = toFile;
        CheckDlgButton((CWnd*)printDialog, 1135, (uint)toFile);
        var nCheck = 0 != *(int*)((nint)printDialog + 2928) ? 0 : 1;
        CheckDlgButton((CWnd*)printDialog, 1134, (uint)nCheck);
    }

    /// <summary>
    /// Toggles the flag at offset 2936 and shows it on control 1120. Control 2009 is unchecked on
    /// every call, and the flag at offset 2944 is cleared only when 2936 becomes 1, so the two
    /// flags are never both set by this handler.
    /// </summary>
    internal static unsafe void GraphPrintOnATime(CGraphPrint* printDialog)
    {
        int atimeflag = *(int*)((nint)printDialog + 2936);
        var nNewBoolValue = atimeflag == 0 ? 1 : 0;
        *(int*)((nint)printDialog + 2936) = nNewBoolValue;
        CheckDlgButton((CWnd*)printDialog, 1120, (uint)nNewBoolValue);
        CheckDlgButton((CWnd*)printDialog, 2009, 0U);
        if (*(int*)((nint)printDialog + 2936) != 0)
            *(int*)((nint)printDialog + 2944) = 0;
    }

    /// <summary>
    /// Toggles the flag at offset 2944 and shows it on control 2009. Turning it on clears 2936, and
    /// control 1120 is then set from 2936, so the pair stays exclusive.
    /// </summary>
    internal static unsafe void GraphPrintOnFitHeight(CGraphPrint* printDialog)
    {
        int fitheight = *(int*)((nint)printDialog + 2944);
        var nNewBoolValue = fitheight == 0 ? 1 : 0;
        *(int*)((nint)printDialog + 2944) = nNewBoolValue;
        CheckDlgButton((CWnd*)printDialog, 2009, (uint)nNewBoolValue);
        if (*(int*)((nint)printDialog + 2944) != 0)
            *(int*)((nint)printDialog + 2936) = 0;

        CheckDlgButton((CWnd*)printDialog, 1120, (uint)(*(int*)((nint)printDialog + 2936)));
    }

    internal static unsafe void PrintProgressDestructor(PrintProgress* progress)
    {
        DialogDestructor((CDialog*)progress);
    }

    internal static unsafe void PrintProgressDoDataExchange(PrintProgress* progress, CDataExchange* pDX)
    {
    }

    internal static unsafe void PrintProgressOnCancel(PrintProgress* progress)
    {
        // The global stop flag is set before DialogOnCancel closes the dialog.
        printstopped = 1;
        DialogOnCancel((CDialog*)progress);
    }

    internal static unsafe void ProfManagerDoDataExchange(CProfManager* manager, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* ProfManagerGetMessageMap(CProfManager* manager) => ProfManagerGetThisMessageMap();

    /// <summary>
    /// Fills list 1071 with ProfManagerLoadProfileList and sends message 197 with 63 to control 1371. ProfManagerShowSelectedName runs before DialogOnInitDialog,
    /// and the method always returns 1.
    /// </summary>
    internal static unsafe int ProfManagerOnInitDialog(CProfManager* manager)
    {
        CListBox* pWnd = (CListBox*)CWndGetDlgItem((CWnd*)manager, 1071);
        ProfManagerLoadProfileList(manager, pWnd);
        SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)manager, 1371) + 32), EM_LIMITTEXT, 63U, 0);
        ProfManagerShowSelectedName(manager);
        DialogOnInitDialog((CDialog*)manager);
        return 1;
    }

    /// <summary>
    /// Selects control 2010 and clears 2011, then copies the name at offset 668 into the buffer at
    /// offset 148. The list is rebuilt only when the two names differ without regard to case.
    /// </summary>
    internal static unsafe void ProfManagerOnProfileFile(CProfManager* manager)
    {
        CheckDlgButton((CWnd*)manager, 2010, 1U);
        CheckDlgButton((CWnd*)manager, 2011, 0U);
        sbyte* oldProfile = (sbyte*)((nint)manager + 148);
        sbyte* profile = (sbyte*)((nint)manager + 668);
        if (_strcmpi(profile, oldProfile) is not 0)
        {
            sbyte* source = profile;
            sbyte* target = oldProfile;
            sbyte ch;
            do
            {
                ch = *source;
                *target = ch;
                ++source;
                ++target;
            } while (0 != ch);

            CListBox* pWnd = (CListBox*)CWndGetDlgItem((CWnd*)manager, 1071);
            ProfManagerLoadProfileList(manager, pWnd);
            SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)manager, 1371) + 32), EM_LIMITTEXT, 63U, 0);
            ProfManagerShowSelectedName(manager);
        }
    }

    /// <summary>
    /// Mirror of ProfManagerOnProfileFile for the text at offset 408 with the checks swapped. It also skips an empty
    /// text, so the buffer at offset 148 is never overwritten with an empty string here.
    /// </summary>
    internal static unsafe void ProfManagerOnDescriptionFile(CProfManager* manager)
    {
        CheckDlgButton((CWnd*)manager, 2010, 0U);
        CheckDlgButton((CWnd*)manager, 2011, 1U);
        sbyte* oldProfile = (sbyte*)((nint)manager + 148);
        sbyte* description = (sbyte*)((nint)manager + 408);
        if (_strcmpi(description, oldProfile) is not 0)
        {
            var end = description;
            while (*end is not 0)
                end++;

            if ((nint)end - (nint)description is not 0)
            {
                sbyte* source = description;
                sbyte* target = oldProfile;
                sbyte ch;
                do
                {
                    ch = *source;
                    *target = ch;
                    ++source;
                    ++target;
                } while (0 != ch);

                CListBox* pWnd = (CListBox*)CWndGetDlgItem((CWnd*)manager, 1071);
                ProfManagerLoadProfileList(manager, pWnd);
                SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)manager, 1371) + 32), EM_LIMITTEXT, 63U, 0);
                ProfManagerShowSelectedName(manager);
            }
        }
    }

    internal static unsafe void ProfManagerOnSelchange(CProfManager* manager)
    {
        ProfManagerShowSelectedName(manager);
    }

    /// <summary>
    /// The first int of the profile is its byte count and is written along with the rest. Returns 1
    /// only when fwrite reports the full count, for example 300 of 300 bytes.
    /// </summary>
    internal static unsafe int ProfManagerWriteProfile(CProfManager* manager, CHANPROFILE* prof, _iobuf* file)
    {
        int size = *(int*)prof;
        return (int)fwrite((void*)prof, 1U, (uint)size, file) == size ? 1 : 0;
    }

    /// <summary>
    /// Case-insensitive string comparison in comparator form: negative, zero or positive.
    /// </summary>
    internal static unsafe int sortstrcmp(void* arg1, void* arg2) => _stricmp((sbyte*)arg1, (sbyte*)arg2);

    /// <summary>
    /// Same comparison, but each element is compared starting 4 bytes in, so its leading 4 bytes do
    /// not affect the order.
    /// </summary>
    internal static unsafe int sortproflist(void* arg1, void* arg2) => _stricmp((sbyte*)arg1 + 4, (sbyte*)arg2 + 4);

    internal static unsafe int RLGAxisActor2DIsA(RLGAxisActor2D* actor, sbyte* type) => RLGAxisActor2DIsTypeOf(type);

    internal static unsafe vtkObjectBase* RLGAxisActor2DNewInstanceInternal(RLGAxisActor2D* actor) => (vtkObjectBase*)RLGAxisActor2DNew();

    internal static unsafe void RLGAxisActor2DSetValueCount(RLGAxisActor2D* actor, int x)
    {
        *(int*)((nint)actor + 328) = x;
    }

    /// <summary>
    /// Stores the array address itself as a 32-bit value, not its contents, so the array must stay
    /// valid while the actor uses it.
    /// </summary>
    internal static unsafe void RLGAxisActor2DSetValues(RLGAxisActor2D* actor, float* vals)
    {
        *(int*)((nint)actor + 332) = (int)vals;
    }

    /// <summary>
    /// Acts only when the value changes. It then calls vtkTimeStampModified on the time stamp at offset 324 and sets
    /// the word at offset 336 to 1, so setting the same value again changes nothing.
    /// </summary>
    internal static unsafe void RLGAxisActor2DSetLeft(RLGAxisActor2D* actor, int left)
    {
        if (left != *(int*)((nint)actor + 344))
        {
            *(int*)((nint)actor + 344) = left;
            vtkTimeStampModified((vtkTimeStamp*)((nint)actor + 324));
            *(int*)((nint)actor + 336) = 1;
        }
    }

    internal static unsafe void RLGAxisActor2DPrintSelf(RLGAxisActor2D* actor, std.ostream* os, vtkIndent indent)
    {
        vtkAxisActor2DPrintSelf((vtkAxisActor2D*)actor, os, indent);
    }

    /// <summary>
    /// Builds an elliptic region inside the rectangle and attaches it to the region object through
    /// AttachObject, returning AttachObject's result.
    /// </summary>
    internal static unsafe int CRgnCreateEllipticRgnIndirect(CRgn* region, tagRECT* lpRect) =>
        AttachObject((CGdiObject*)region, (void*)CreateEllipticRgnIndirect(lpRect));

    internal static unsafe int RoundmeterGetSegCount(CRoundmeter* meter) => 77;

    internal static unsafe int RoundmeterGetWidthDiv(CRoundmeter* meter) => *(int*)((nint)meter + 120) / 10;

    /// <summary>
    /// Turns a clamped value into a point on a circle around the centre at offsets 1900 and 1904.
    /// The angle runs from pi/4 at the minimum to 7pi/4 at the maximum, a 270-degree sweep.
    /// Example: the midpoint gives (0.5*6+1)*pi/4 = pi, so sin is 0 and cos is -1, and the point
    /// lands one radius above the centre.
    /// </summary>
    internal static unsafe tagPOINT* RoundmeterValueToPoint(CRoundmeter* meter, tagPOINT* point, float value, int radius)
    {
        if ((double)value < (double)(*(float*)((nint)meter + 656)))
            value = *(float*)((nint)meter + 656);

        if ((double)value > (double)(*(float*)((nint)meter + 660)))
            value = *(float*)((nint)meter + 660);

        float angle = (float)((double)value - (double)(*(float*)((nint)meter + 656))) * 6f;
        angle = (float)(angle / ((double)(*(float*)((nint)meter + 660)) - (double)(*(float*)((nint)meter + 656)))) + 1f;
        angle = (float)(angle * 0.7853981633975);
        float length = radius;
        var dy = (float)((double)(float)Math.Sin((double)angle) * (double)length);
        var dx = (float)((double)(float)Math.Cos((double)angle) * (double)length);
        // Moves each offset 0.5 away from zero before the int conversion, which truncates.
        // Example: dy 70.7 becomes 71.2, so a centre x of 150 gives 78.8, stored as 78.
        dy = dy < 0F ? dy - 0.5f : dy + 0.5f;
        dx = dx < 0F ? dx - 0.5f : dx + 0.5f;
        *(int*)point = (int)((double)(float)(*(int*)((nint)meter + 1900)) - (double)dy);
        *(int*)((nint)point + 4) = (int)((double)(float)(*(int*)((nint)meter + 1904)) + (double)dx);
        return point;
    }

    internal static unsafe void RoundmeterSetMeterMode(CRoundmeter* meter, int sel)
    {
        *(int*)((nint)meter + 116) = sel;
        // A nonzero value removes the window region. Zero clips the window to a circle whose
        // diameter is the size at offset 120 plus 1. After a successful SetWindowRgn the system
        // owns the region, and passing 0 as the last argument asks for no redraw.
        if (0 != sel)
        {
            SetWindowRgn(*(int*)((nint)meter + 32), null, 0);
        }
        else
        {
            var size = *(int*)((nint)meter + 120) + 1;
            HRGN__* region = CreateEllipticRgn(0, 0, size, size);
            SetWindowRgn(*(int*)((nint)meter + 32), region, 0);
        }

        SetMeterMode((Cmeter*)meter, sel);
    }

    internal static unsafe void RTTriggerDoDataExchange(CRTTrigger* trigger, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* RTTriggerGetMessageMap(CRTTrigger* trigger) => RTTriggerGetThisMessageMap();

    /// <summary>
    /// RTTriggerOnRadio1167 and RTTriggerOnRadio1168 differ only in the id passed to RTTriggerCheckRadio: 1167 or 1168.
    /// </summary>
    internal static unsafe void RTTriggerOnRadio1167(CRTTrigger* trigger)
    {
        RTTriggerCheckRadio(trigger, 1167);
    }

    internal static unsafe void RTTriggerOnRadio1168(CRTTrigger* trigger)
    {
        RTTriggerCheckRadio(trigger, 1168);
    }

    /// <summary>
    /// RTTriggerOnRising stores 0 and RTTriggerOnFalling stores 1 in the word at offset 188.
    /// </summary>
    internal static unsafe void RTTriggerOnRising(CRTTrigger* trigger)
    {
        *(int*)((nint)trigger + 188) = 0;
    }

    internal static unsafe void RTTriggerOnFalling(CRTTrigger* trigger)
    {
        *(int*)((nint)trigger + 188) = 1;
    }

    internal static unsafe int ScaleGridIsA(CScaleGrid* grid, sbyte* type) => ScaleGridIsTypeOf(type);

    /// <summary>Set when the user cancels printing.</summary>
    internal static int printstopped;

    /// <summary>The meters that the main dialog shows; made when the first meter is set up.</summary>
    internal static unsafe CMeterlist* meterlist;

    /// <summary>The session player's accelerator table.</summary>
    internal static unsafe HACCEL__* hAccelSim;

    static unsafe CmeterVtbl* meterVtbl, digMeterVtbl, vbarmeterVtbl, roundmeterVtbl, hbarmeterVtbl, multVbarmeterVtbl,
        vectormeterVtbl, lightmeterVtbl;
    static unsafe AfxVtbl* metersetupVtbl, miniCalcVtbl, toolTipVtbl, nogaugesVtbl, overlaynameVtbl,
        triggerVtbl, printProgressVtbl, mtsWizardVtbl, playerVtbl, graphPrintVtbl, profManagerVtbl;
    static unsafe AFX_MSGMAP* meterMap, metersetupMap, miniCalcMap, mtsWizardMap, playerMap, graphPrintMap, profManagerMap, triggerMap;

    /// <summary>A BN_CLICKED (or other WM_COMMAND code) entry with a handler that takes only the object.</summary>
    static unsafe AFX_MSGMAP_ENTRY CommandEntry(uint id, void* handler, uint code = 0) =>
        new AFX_MSGMAP_ENTRY { nMessage = WM_COMMAND, nCode = code, nID = id, nLastID = id, nSig = (nint)AfxSig.AfxSig_vv, pfn = handler };

    /// <summary>
    /// Looks a channel up by its name at +12, without regard to case, among the log's channel
    /// pointers from +4; null when none has it.
    /// </summary>
    internal static unsafe CChannelclass* LogFindChannel(int logObj, sbyte* name, LGETMODE mode)
    {
        int slot = ChannelSlot(logObj, name);
        return slot < 0 ? null : (CChannelclass*)*(int*)(logObj + 4 + slot * 4);
    }

    /// <summary>The wizard keeps check box 1375 of its pages at +476.</summary>
    internal static unsafe void ChanwizardSetCheck(CChanwizard* wizard, int check)
    {
        *(int*)((nint)wizard + 476) = check;
    }



    /// <summary>
    /// A meter class's vtable: Cmeter's message map, the class's layout (Cmeter's by default),
    /// drawing and sample feed (Cmeter's: the value is taken, then drawn).
    /// </summary>
    static unsafe CmeterVtbl* MeterNewVtbl(string className, void* calcLayout, void* plot, void* takeSample)
    {
        var vt = (CmeterVtbl*)ArenaAlloc((uint)sizeof(CmeterVtbl));
        vt->Afx = *AfxNewVtbl(className, null);
        vt->Afx.GetMessageMap = (delegate*<Cmeter*, AFX_MSGMAP*>)&Meter_GetMessageMap;
        vt->CalcLayout = calcLayout != null ? calcLayout : (delegate*<Cmeter*, tagRECT*, int>)&Meter_CalcLayout;
        vt->Plot = plot;
        vt->TakeSample = takeSample != null ? takeSample : (delegate*<Cmeter*, MTS_DATA_STRUCT*, int, void>)&MeterTakeSample;
        return vt;
    }

    /// <summary>
    /// The base meter, a child window that the meter list makes for each of its active main
    /// entries.
    /// </summary>
    internal static unsafe Cmeter* CmeterConstructor(Cmeter* meter)
    {
        if (meterVtbl == null)
            meterVtbl = MeterNewVtbl("Cmeter", null, null, null);
        *(int*)meter = (int)meterVtbl;
        *(int*)((nint)meter + 32) = 0;
        return meter;
    }

    /// <summary>
    /// A meter of its own class: the base meter on a block of the class's size, with the class's
    /// vtable (made on first use).
    /// </summary>
    static unsafe Cmeter* MeterOfClass(uint size, ref CmeterVtbl* vtbl, string className, void* calcLayout, void* plot, void* takeSample)
    {
        Cmeter* meter = CmeterConstructor((Cmeter*)@new(size));
        if (vtbl == null)
            vtbl = MeterNewVtbl(className, calcLayout, plot, takeSample);
        *(int*)meter = (int)vtbl;
        return meter;
    }

    /// <summary>
    /// Makes the meter of a record's kind (its entry's +0): 1 digital, 2 vertical bar, 3 round,
    /// 4 horizontal bar, 5 multi-bar with the channels of the record's group, 6 vector, 7 light,
    /// any other a base meter (the files do not number the kinds; this order is ours). The meter
    /// reads the word of the real-time log's channel that the record names, in that channel's range.
    /// </summary>
    internal static unsafe Cmeter* MeterOfKind(CMeterlist* meterList, nint entry)
    {
        Cmeter* meter = *(int*)entry switch
        {
            1 => MeterOfClass((uint)sizeof(CDigMeter), ref digMeterVtbl, "CDigMeter", (delegate*<CDigMeter*, tagRECT*, int>)&SetMeterRect, (delegate*<CDigMeter*, void>)&DigMeterPlot, null),
            2 => MeterOfClass((uint)sizeof(CVbarmeter), ref vbarmeterVtbl, "CVbarmeter", null, (delegate*<CVbarmeter*, void>)&VbarmeterPlot, null),
            3 => MeterOfClass((uint)sizeof(CRoundmeter), ref roundmeterVtbl, "CRoundmeter", null, (delegate*<CRoundmeter*, void>)&RoundmeterPlot, null),
            4 => MeterOfClass((uint)sizeof(CHbarmeter), ref hbarmeterVtbl, "CHbarmeter", null, (delegate*<CHbarmeter*, void>)&HbarmeterPlot, null),
            5 => MeterOfClass((uint)sizeof(CMultVbarmeter), ref multVbarmeterVtbl, "CMultVbarmeter", null, (delegate*<CMultVbarmeter*, void>)&MultVbarmeterPlot,
                (delegate*<CMultVbarmeter*, MTS_DATA_STRUCT*, int, void>)&MultVbarmeterTakeSample),
            6 => MeterOfClass((uint)sizeof(CVectormeter), ref vectormeterVtbl, "CVectormeter", null, (delegate*<CVectormeter*, void>)&VectormeterPlot,
                (delegate*<CVectormeter*, MTS_DATA_STRUCT*, int, void>)&VectormeterTakeSample),
            7 => MeterOfClass((uint)sizeof(CLightmeter), ref lightmeterVtbl, "CLightmeter", (delegate*<CLightmeter*, tagRECT*, int>)&LightmeterCalcLayout, (delegate*<CLightmeter*, void>)&LightmeterPlot,
                (delegate*<CLightmeter*, MTS_DATA_STRUCT*, int, void>)&LightmeterTakeSample),
            _ => CmeterConstructor((Cmeter*)@new((uint)sizeof(Cmeter))),
        };
        if (*(int*)entry is 6)
            *(float*)((nint)meter + 3380) = 1f;
        int slot = ChannelSlot((int)rtlog, (sbyte*)(entry + 36));
        *(int*)((nint)meter + 668) = slot;
        *(float*)((nint)meter + 660) = 1f;
        if (slot >= 0)
        {
            int channel = *(int*)((nint)rtlog + 4 + slot * 4);
            *(float*)((nint)meter + 656) = Math.Min(*(float*)(channel + 156), *(float*)(channel + 160));
            *(float*)((nint)meter + 660) = Math.Max(*(float*)(channel + 156), *(float*)(channel + 160));
        }
        Meter_UpdatePrecision(meter);
        for (int index = 0; *(int*)entry is 5 && index < *(int*)((nint)meterList + 25740); ++index)
        {
            nint other = (nint)meterList + 144 + index * 200;
            int count = *(int*)((nint)meter + 404), channelSlot = ChannelSlot((int)rtlog, (sbyte*)(other + 36));
            if (*(int*)other is 5 && *(int*)(other + 116) == *(int*)(entry + 116) && channelSlot >= 0 && count < 64)
            {
                *(int*)((nint)meter + 148 + count * 4) = *(int*)((nint)rtlog + 4 + channelSlot * 4);
                *(int*)((nint)meter + 404) = count + 1;
            }
        }
        return meter;
    }

    /// <summary>The log's slot of the channel with this name (without regard to case), or -1.</summary>
    static unsafe int ChannelSlot(int logObj, sbyte* name)
    {
        for (int slot = 0; logObj != 0 && slot < 96; slot++)
        {
            int channel = *(int*)(logObj + 4 + slot * 4);
            if (channel != 0 && _stricmp((sbyte*)(channel + 12), name) is 0)
                return slot;
        }
        return -1;
    }

    /// <summary>
    /// A sample reaches each meter of the list through its vtable (the light meter's LightmeterTakeSample draws on
    /// every second one).
    /// </summary>
    internal static unsafe void MeterlistTakeSample(CMeterlist* meterList, MTS_DATA_STRUCT* rx)
    {
        for (int index = 0; meterList != null && rx != null && index < *(int*)((nint)meterList + 136); ++index)
        {
            var meter = (Cmeter*)(*(int*)((nint)meterList + 8 + index * 4));
            if (meter != null)
                ((delegate*<Cmeter*, MTS_DATA_STRUCT*, int, void>)((CmeterVtbl*)Vtbl(meter))->TakeSample)(meter, rx, 1);
        }
    }

    /// <summary>Cmeter's sample feed: the value is taken (Meter_SetValueFromSample) and drawn (Meter_Invalidate).</summary>
    internal static unsafe void MeterTakeSample(Cmeter* meter, MTS_DATA_STRUCT* rx, int realtime)
    {
        Meter_SetValueFromSample(meter, rx, realtime);
        Meter_Invalidate(meter, 0);
    }

    /// <summary>Cmeter's WM_PAINT: its class lays itself out in the client rect, then draws.</summary>
    internal static unsafe void Meter_OnPaint(Cmeter* meter)
    {
        var vt = (CmeterVtbl*)Vtbl(meter);
        tagRECT client;
        GetClientRect(*(HWND__**)((nint)meter + 32), &client);
        ((delegate*<Cmeter*, tagRECT*, int>)vt->CalcLayout)(meter, &client);
        if (vt->Plot != null)
            ((delegate*<Cmeter*, void>)vt->Plot)(meter);
    }

    /// <summary>A DC on the meter's window, its client rect, and its value (+664).</summary>
    static unsafe HDC__* MeterDC(void* meter, tagRECT* client, float* value)
    {
        GetClientRect(*(HWND__**)((nint)meter + 32), client);
        *value = *(float*)((nint)meter + 664);
        return GetDC(*(HWND__**)((nint)meter + 32));
    }

    static unsafe void MeterFill(HDC__* hdc, int left, int top, int right, int bottom, uint color)
    {
        tagRECT rect;
        (rect.left, rect.top, rect.right, rect.bottom) = (left, top, right, bottom);
        HBRUSH__* brush = CreateSolidBrush(color);
        FillRect(hdc, &rect, brush);
        DeleteObject((void*)brush);
    }

    /// <summary>A line in a colour, 2 pixels wide.</summary>
    static unsafe void MeterLine(HDC__* hdc, int x0, int y0, int x1, int y1, uint color)
    {
        tagPOINT* points = stackalloc tagPOINT[2];
        (points[0].x, points[0].y, points[1].x, points[1].y) = (x0, y0, x1, y1);
        void* pen = SelectObject(hdc, CreatePen(0, 2, color));
        Polyline(hdc, points, 2);
        DeleteObject(SelectObject(hdc, pen));
    }

    /// <summary>The digital meter: its scale (PlotMeter), then its value in digits at its top left.</summary>
    internal static unsafe void DigMeterPlot(CDigMeter* meter)
    {
        PlotMeter(meter);
        tagRECT client;
        float value;
        HDC__* hdc = MeterDC(meter, &client, &value);
        sbyte* text = stackalloc sbyte[32];
        int precision = Math.Max(0, Math.Min(6, *(int*)((nint)meter + 680)));
        int length = CopyAnsi(value.ToString("F" + precision, System.Globalization.CultureInfo.InvariantCulture), text, 32);
        MeterFill(hdc, 2, 2, 8 + length * 8, 20, 0xFFFFFF);
        TextOutA(hdc, 4, 4, text, length);
        ReleaseDC(*(HWND__**)((nint)meter + 32), hdc);
    }

    /// <summary>The vertical bar: from its bottom up to the value's point (VbarmeterValueToPoint).</summary>
    internal static unsafe void VbarmeterPlot(CVbarmeter* meter)
    {
        tagRECT client;
        float value;
        HDC__* hdc = MeterDC(meter, &client, &value);
        (*(int*)((nint)meter + 1752), *(int*)((nint)meter + 1756), *(int*)((nint)meter + 1764)) = (client.right / 2, 4, client.bottom - 4);
        tagPOINT point;
        VbarmeterValueToPoint(meter, &point, value);
        MeterFill(hdc, 0, 0, client.right, client.bottom, 0x202020);
        MeterFill(hdc, point.x - client.right / 4, point.y, point.x + client.right / 4, client.bottom - 4, 0x00C000);
        ReleaseDC(*(HWND__**)((nint)meter + 32), hdc);
    }

    /// <summary>The horizontal bar: from its left across to the value's point (HbarmeterValueToPoint).</summary>
    internal static unsafe void HbarmeterPlot(CHbarmeter* meter)
    {
        tagRECT client;
        float value;
        HDC__* hdc = MeterDC(meter, &client, &value);
        (meter->h_off, meter->v_off, meter->v_max) = (client.bottom / 2, 4, client.right - 4);
        tagPOINT point;
        HbarmeterValueToPoint(meter, &point, value);
        MeterFill(hdc, 0, 0, client.right, client.bottom, 0x202020);
        MeterFill(hdc, meter->v_off, point.y - client.bottom / 4, point.x, point.y + client.bottom / 4, 0x00C000);
        ReleaseDC(*(HWND__**)((nint)meter + 32), hdc);
    }

    /// <summary>The round meter: a dial with its needle at the value's angle (RoundmeterValueToPoint).</summary>
    internal static unsafe void RoundmeterPlot(CRoundmeter* meter)
    {
        tagRECT client;
        float value;
        HDC__* hdc = MeterDC(meter, &client, &value);
        int radius = Math.Min(client.right, client.bottom) / 2 - 2;
        (*(int*)((nint)meter + 1900), *(int*)((nint)meter + 1904)) = (client.right / 2, client.bottom / 2);
        void* brush = SelectObject(hdc, CreateSolidBrush(0xFFFFFF));
        Ellipse((int)hdc, client.right / 2 - radius, client.bottom / 2 - radius, client.right / 2 + radius, client.bottom / 2 + radius);
        DeleteObject(SelectObject(hdc, brush));
        tagPOINT tip;
        RoundmeterValueToPoint(meter, &tip, value, radius - 4);
        MeterLine(hdc, client.right / 2, client.bottom / 2, tip.x, tip.y, 0x0000FF);
        ReleaseDC(*(HWND__**)((nint)meter + 32), hdc);
    }

    /// <summary>The multi-bar meter: a bar (MultVbarmeterValueToPoint) for each of its channels, side by side.</summary>
    internal static unsafe void MultVbarmeterPlot(CMultVbarmeter* meter)
    {
        tagRECT client;
        float value;
        HDC__* hdc = MeterDC(meter, &client, &value);
        int count = *(int*)((nint)meter + 404), width = client.right / Math.Max(count, 1);
        MeterFill(hdc, 0, 0, client.right, client.bottom, 0x202020);
        for (int index = 0; index < count; index++)
        {
            (*(int*)((nint)meter + 1752), *(int*)((nint)meter + 1756), *(int*)((nint)meter + 1764)) = (index * width + width / 2, 4, client.bottom - 4);
            tagPOINT point;
            MultVbarmeterValueToPoint(meter, &point, *(float*)((nint)meter + 1768 + index * 4));
            MeterFill(hdc, point.x - width / 4, point.y, point.x + width / 4, client.bottom - 4, 0x00C000);
        }
        ReleaseDC(*(HWND__**)((nint)meter + 32), hdc);
    }

    /// <summary>The multi-bar meter takes the word of each of its channels.</summary>
    internal static unsafe void MultVbarmeterTakeSample(CMultVbarmeter* meter, MTS_DATA_STRUCT* rx, int realtime)
    {
        Meter_SetValueFromSample((Cmeter*)meter, rx, realtime);
        for (int index = 0; index < *(int*)((nint)meter + 404); index++)
        {
            int slot = ChannelSlot((int)rtlog, (sbyte*)(*(int*)((nint)meter + 148 + index * 4) + 12));
            if (slot >= 0 && slot < *(int*)((nint)rx + 8))
                *(float*)((nint)meter + 1768 + index * 4) = *(short*)((nint)rx + 18 + slot * 8);
        }
        Meter_Invalidate((Cmeter*)meter, 0);
    }

    /// <summary>
    /// The vector meter points at the value: of its 181 directions (2 degrees apart, across its
    /// range), the value's has magnitude 1 and the others none.
    /// </summary>
    internal static unsafe void VectormeterTakeSample(CVectormeter* meter, MTS_DATA_STRUCT* rx, int realtime)
    {
        Meter_SetValueFromSample((Cmeter*)meter, rx, realtime);
        float low = *(float*)((nint)meter + 656), high = *(float*)((nint)meter + 660);
        int direction = (int)Math.Round(180.0 * (*(float*)((nint)meter + 664) - low) / (high - low));
        for (int index = 0; index <= 180; index++)
            *(float*)((nint)meter + 3384 + index * 4) = index == Math.Max(0, Math.Min(180, direction)) ? 1f : 0f;
        Meter_Invalidate((Cmeter*)meter, 0);
    }

    /// <summary>The vector meter: a ring with a ray to each of its points (VectormeterCalcPoints) that has a magnitude.</summary>
    internal static unsafe void VectormeterPlot(CVectormeter* meter)
    {
        tagRECT client;
        float value;
        HDC__* hdc = MeterDC(meter, &client, &value);
        int size = Math.Min(client.right, client.bottom), x = client.right / 2, y = client.bottom / 2;
        (*(int*)((nint)meter + 1784), *(int*)((nint)meter + 1792)) = (0, size);
        (*(int*)((nint)meter + 3348), *(int*)((nint)meter + 3352)) = (x, y);
        VectormeterCalcPoints(meter);
        Ellipse((int)hdc, x - size / 2 + 1, y - size / 2 + 1, x + size / 2 - 1, y + size / 2 - 1);
        for (int index = 0; index <= 180; index++)
            if (*(float*)((nint)meter + 3384 + index * 4) != 0f)
                MeterLine(hdc, x, y, *(int*)((nint)meter + 1900 + index * 8), *(int*)((nint)meter + 1904 + index * 8), 0xFF0000);
        ReleaseDC(*(HWND__**)((nint)meter + 32), hdc);
    }

    /// <summary>
    /// The light meter: a row of LightmeterGetSegCount lights across its meterwidth (LightmeterCalcLayout), lit up to the value,
    /// green, then yellow, then red.
    /// </summary>
    internal static unsafe void LightmeterPlot(CLightmeter* meter)
    {
        tagRECT client;
        float value;
        HDC__* hdc = MeterDC(meter, &client, &value);
        int lights = LightmeterGetSegCount(meter), width = Math.Min(meter->meterwidth, meter->bmright - meter->bmleft), gap = width / lights >= 4 ? 1 : 0;
        float low = *(float*)((nint)meter + 656), high = *(float*)((nint)meter + 660);
        int lit = (int)Math.Round(lights * (value - low) / (high - low));
        MeterFill(hdc, 0, 0, client.right, client.bottom, 0x202020);
        for (int index = 0; index < lights; index++)
            MeterFill(hdc, meter->bmleft + index * width / lights + gap, meter->bmtop + 2, meter->bmleft + (index + 1) * width / lights - gap, meter->bmbottom - 2,
                index >= lit ? 0x404040u : index < lights * 6 / 10 ? 0x00C000u : index < lights * 85 / 100 ? 0x00E0E0u : 0x0000E0u);
        ReleaseDC(*(HWND__**)((nint)meter + 32), hdc);
    }

    /// <summary>
    /// Cmeter's message map: it paints itself, the background is its own, a click activates it
    /// and tells its owner.
    /// </summary>
    internal static unsafe AFX_MSGMAP* Meter_GetThisMessageMap() => meterMap != null ? meterMap : (meterMap = AfxMessageMap(null,
        new AFX_MSGMAP_ENTRY { nMessage = WM_PAINT, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<Cmeter*, void>)&Meter_OnPaint },
        new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<Cmeter*, CDC*, int>)&Meter_OnEraseBkgnd },
        new AFX_MSGMAP_ENTRY { nMessage = 0x21, nSig = (nint)AfxSig.AfxSig_iWww, pfn = (delegate*<Cmeter*, CWnd*, uint, uint, int>)&Meter_OnMouseActivate },
        new AFX_MSGMAP_ENTRY { nMessage = 0x201, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<Cmeter*, uint, CPoint, void>)&Meter_OnMouseEvent }));

    /// <summary>
    /// The base meter's destructor: its window goes.
    /// </summary>
    internal static unsafe void Meter_Destructor(Cmeter* meter)
    {
        if (*(int*)((nint)meter + 32) != 0)
            DestroyWindow(*(HWND__**)((nint)meter + 32));
        *(int*)((nint)meter + 32) = 0;
    }

    /// <summary>
    /// Moves the meter's window to the rectangle; its width is kept at +120.
    /// </summary>
    internal static unsafe void Meter_MoveToRect(uint meterPtr, tagRECT* rect)
    {
        *(int*)((nint)meterPtr + 120) = rect->right - rect->left;
        MoveWindow(*(HWND__**)((nint)meterPtr + 32), rect->left, rect->top, rect->right - rect->left, rect->bottom - rect->top, 1);
    }

    /// <summary>
    /// Destroys the meter windows in the pointer array at +8 and empties it.
    /// </summary>
    internal static unsafe void MeterlistDestroyMeters(CMeterlist* meterList)
    {
        for (int index = 0; index < *(int*)((nint)meterList + 136); ++index)
        {
            var meter = (Cmeter*)(*(int*)((nint)meterList + 8 + index * 4));
            if (null != meter)
            {
                Meter_Destructor(meter);
                delete(meter);
            }
            *(int*)((nint)meterList + 8 + index * 4) = 0;
        }

        *(int*)((nint)meterList + 136) = 0;
    }

    /// <summary>
    /// Makes a meter window for each active main entry, at most 32, as children of parent with
    /// ids from idbase, side by side across the bounds in table order; each is named after its
    /// entry's channel.
    /// </summary>
    internal static unsafe void MeterlistCreateMeters(CMeterlist* meterList, CWnd* parent, tagRECT* bounds, int idbase)
    {
        int count = 0;
        for (int index = 0; index < *(int*)((nint)meterList + 25740); ++index)
        {
            nint entry = (nint)meterList + 144 + index * 200;
            if (*(int*)entry != 0 && *(int*)(entry + 100) is 0)
                ++count;
        }

        count = Math.Min(count, 32);
        int slot = 0;
        for (int index = 0; index < *(int*)((nint)meterList + 25740) && slot < count; ++index)
        {
            nint entry = (nint)meterList + 144 + index * 200;
            if (*(int*)entry is 0 || *(int*)(entry + 100) is not 0)
                continue;

            int width = (bounds->right - bounds->left) / count;
            tagRECT rect;
            rect.left = bounds->left + slot * width;
            rect.right = rect.left + width;
            rect.top = bounds->top;
            rect.bottom = bounds->bottom;
            Cmeter* meter = MeterOfKind(meterList, entry);
            CWndCreate((CWnd*)meter, (sbyte*)(entry + 36), &rect, parent, (uint)(idbase + slot));
            Meter_SetChannel(meter, null, (METERLISTDESCR*)(entry - 4));
            Meter_MoveToRect((uint)meter, &rect);
            *(int*)((nint)meterList + 8 + slot * 4) = (int)meter;
            ++slot;
        }

        *(int*)((nint)meterList + 136) = slot;
    }

    /// <summary>
    /// The meter type radios store their value at +352, then the auto-set check follows it.
    /// </summary>
    internal static unsafe void MetersetupSetType(CMetersetup* setup, int mode)
    {
        *(int*)((nint)setup + 352) = mode;
        MetersetupShowAutoSetCheck(setup);
    }

    /// <summary>
    /// The style radios store their value at +356.
    /// </summary>
    internal static unsafe void MetersetupSetStyle(CMetersetup* setup, int style)
    {
        *(int*)((nint)setup + 356) = style;
    }

    /// <summary>
    /// The scale radios store their value at +360.
    /// </summary>
    internal static unsafe void MetersetupSetScale(CMetersetup* setup, int scale)
    {
        *(int*)((nint)setup + 360) = scale;
    }

    /// <summary>
    /// Picking a channel in 1255 flags it, or clears its flag when it was flagged; OK follows.
    /// </summary>
    internal static unsafe void MetersetupOnSelchange(CMetersetup* setup)
    {
        HWND__* combo = GetDlgItem((CWnd*)setup, 1255);
        int selection = SendMessageA(combo, CB_GETCURSEL, 0U, 0);
        if (selection >= 0)
            SendMessageA(combo, CB_SETITEMDATA, (uint)selection, SendMessageA(combo, CB_GETITEMDATA, (uint)selection, 0) ^ 1);
        MetersetupUpdateOkButton(setup);
    }

    /// <summary>
    /// CMetersetup::OnInitDialog: 1255 lists the log's channels, each flagged when the meter list
    /// holds a meter for it, with the channel it was opened for selected; the auto-set check and
    /// OK follow the stored settings.
    /// </summary>
    internal static unsafe int MetersetupOnInitDialog(CMetersetup* setup)
    {
        DialogOnInitDialog((CDialog*)setup);
        HWND__* combo = GetDlgItem((CWnd*)setup, 1255);
        AddChannelItems(combo, *(int*)((nint)setup + 556));
        var name = (sbyte*)malloc(128U);
        for (int item = 0; item < SendMessageA(combo, CB_GETCOUNT, 0U, 0); item++)
        {
            SendMessageA(combo, CB_GETLBTEXT, (uint)item, (int)name);
            if (meterlist != null && MeterlistFindDescr(meterlist, name, null) != null)
                SendMessageA(combo, CB_SETITEMDATA, (uint)item, 1);
            if (_stricmp(name, (sbyte*)((nint)setup + 388)) is 0)
                SendMessageA(combo, CB_SETCURSEL, (uint)item, 0);
        }
        free(name);
        MetersetupShowAutoSetCheck(setup);
        MetersetupUpdateOkButton(setup);
        return 1;
    }

    /// <summary>
    /// CMetersetup::OnOK: each flagged channel of 1255 gets a main record in the meter list (a
    /// free one, else a new one at the end, ordered last), of the kind picked (type + 1, since
    /// kind 0 is a free record) with the style at +28; an unflagged channel loses its meters.
    /// </summary>
    internal static unsafe void MetersetupOnOK(CMetersetup* setup)
    {
        if (meterlist == null)
            meterlist = (CMeterlist*)calloc(1U, (uint)sizeof(CMeterlist));
        HWND__* combo = GetDlgItem((CWnd*)setup, 1255);
        var name = (sbyte*)malloc(128U);
        for (int item = 0; item < SendMessageA(combo, CB_GETCOUNT, 0U, 0); item++)
        {
            SendMessageA(combo, CB_GETLBTEXT, (uint)item, (int)name);
            METERLISTDESCR* descr = MeterlistFindDescr(meterlist, name, null);
            if ((SendMessageA(combo, CB_GETITEMDATA, (uint)item, 0) & 1) == 0)
            {
                if (descr != null)
                    MeterlistRemoveChannel(meterlist, name, 0);
                continue;
            }
            int count = *(int*)((nint)meterlist + 25740), index = 0;
            while (descr == null && index < count && *(int*)((nint)meterlist + 144 + index * 200) != 0)
                ++index;
            if (descr == null && index < 128)
            {
                descr = (METERLISTDESCR*)((nint)meterlist + 140 + index * 200);
                int high;
                MeterlistGetOrderRange(meterlist, null, &high);
                *(int*)((nint)descr + 8) = high + 1;
                CopyAnsi(AnsiString(name), (sbyte*)((nint)descr + 40), 64);
                *(int*)((nint)descr + 104) = 0;
                *(int*)((nint)descr + 120) = index;
                if (index == count)
                    *(int*)((nint)meterlist + 25740) = count + 1;
            }
            if (descr != null)
            {
                *(int*)((nint)descr + 4) = *(int*)((nint)setup + 352) + 1;
                *(int*)((nint)descr + 28) = *(int*)((nint)setup + 356);
            }
        }
        free(name);
        DialogOnOK((CDialog*)setup);
    }

    /// <summary>
    /// Meter setup on the real-time log's channels from the main dialog; after OK the main
    /// dialog's meters are made again from the meter list, side by side in its lower half.
    /// </summary>
    internal static unsafe void MetersetupOpen(CSersimDlg* dlg, sbyte* channame, int maintype)
    {
        var setup = MetersetupConstructor((CMetersetup*)@new((uint)sizeof(CMetersetup)), (int)rtlog, channame, maintype);
        if (DoModal((CDialog*)setup) == 1)
        {
            tagRECT bounds;
            GetClientRect(*(HWND__**)((nint)dlg + 32), &bounds);
            bounds.top = bounds.bottom / 2;
            MeterlistRebuildMeters(meterlist, (CWnd*)dlg, &bounds, 1700, null);
        }
    }

    /// <summary>
    /// A sample reaches the main dialog's meters: each shows its record's name and the word of its
    /// channel's slot (+668, found by name when the meter was made; words come in slot order).
    /// </summary>
    internal static unsafe void MeterlistShowValues(CMeterlist* list, MTS_DATA_STRUCT* rx)
    {
        for (int index = 0; rx != null && index < *(int*)((nint)list + 136); index++)
        {
            int meter = *(int*)((nint)list + 8 + index * 4), descr = *(int*)(meter + 608), slot = *(int*)(meter + 668);
            if (slot >= 0 && slot < *(int*)((nint)rx + 8))
            {
                var text = (sbyte*)malloc(128U);
                CopyAnsi(AnsiString((sbyte*)(descr + 40)) + " " + *(short*)((nint)rx + 18 + slot * 8), text, 128);
                SendMessageA(*(int*)(meter + 32), WM_SETTEXT, 0U, (int)text);
                free(text);
            }
        }
    }

    /// <summary>Adds the name of each of the log's channels to the combo box, in slot order.</summary>
    internal static unsafe void AddChannelItems(HWND__* combo, int logObj)
    {
        for (int slot = 0; logObj != 0 && slot < 96; slot++)
        {
            int channel = *(int*)(logObj + 4 + slot * 4);
            if (channel != 0)
                SendMessageA(combo, CB_ADDSTRING, 0U, channel + 12);
        }
    }

    internal static unsafe AFX_MSGMAP* MetersetupGetThisMessageMap()
    {
        if (metersetupMap == null)
            metersetupMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(CMetersetup.IDC_TYPE0, (delegate*<CMetersetup*, void>)&MetersetupOnType0),
                CommandEntry(CMetersetup.IDC_TYPE2, (delegate*<CMetersetup*, void>)&MetersetupOnType2),
                CommandEntry(CMetersetup.IDC_TYPE1, (delegate*<CMetersetup*, void>)&MetersetupOnType1),
                CommandEntry(CMetersetup.IDC_STYLE0, (delegate*<CMetersetup*, void>)&MetersetupOnStyle0),
                CommandEntry(CMetersetup.IDC_STYLE1, (delegate*<CMetersetup*, void>)&MetersetupOnStyle1),
                CommandEntry(CMetersetup.IDC_STYLE2, (delegate*<CMetersetup*, void>)&MetersetupOnStyle2),
                CommandEntry(CMetersetup.IDC_SCALE1, (delegate*<CMetersetup*, void>)&MetersetupOnScale1),
                CommandEntry(CMetersetup.IDC_SCALE2, (delegate*<CMetersetup*, void>)&MetersetupOnScale2),
                CommandEntry(1361, (delegate*<CMetersetup*, void>)&MetersetupOnAutoSet),
                CommandEntry(1255, (delegate*<CMetersetup*, void>)&MetersetupOnSelchange, 1));
        return metersetupMap;
    }

    internal static unsafe CMetersetup* MetersetupConstructor(CMetersetup* setup, int logObj, sbyte* channame, int maintype)
    {
        ToolDialog(setup, ref metersetupVtbl, "CMetersetup", CMetersetup.IDD, (delegate*<CMetersetup*, AFX_MSGMAP*>)&MetersetupGetMessageMap, (delegate*<CMetersetup*, CDataExchange*, void>)&MetersetupDoDataExchange, (delegate*<CMetersetup*, int>)&MetersetupOnInitDialog);
        metersetupVtbl->OnOK = (delegate*<CMetersetup*, void>)&MetersetupOnOK;
        *(int*)((nint)setup + 352) = maintype;
        *(int*)((nint)setup + 556) = logObj;
        int n = 0;
        do
            *(sbyte*)((nint)setup + 388 + n) = channame[n];
        while (channame[n++] != 0 && n < 64);
        return setup;
    }

    internal static unsafe AFX_MSGMAP* MiniCalcGetThisMessageMap()
    {
        if (miniCalcMap == null)
            miniCalcMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(CMiniCalc.IDC_ON, (delegate*<CMiniCalc*, void>)&MiniCalcOnOn),
                CommandEntry(CMiniCalc.IDC_OFF, (delegate*<CMiniCalc*, void>)&MiniCalcOnOff),
                CommandEntry(CMiniCalc.IDC_ON2, (delegate*<CMiniCalc*, void>)&MiniCalcOnOn2),
                CommandEntry(CMiniCalc.IDC_OFF2, (delegate*<CMiniCalc*, void>)&MiniCalcOnOff2));
        return miniCalcMap;
    }

    internal static unsafe CMiniCalc* MiniCalcConstructor(CMiniCalc* calc)
    {
        ToolDialog(calc, ref miniCalcVtbl, "CMiniCalc", CMiniCalc.IDD, (delegate*<CMiniCalc*, AFX_MSGMAP*>)&MiniCalcGetMessageMap, (delegate*<CMiniCalc*, CDataExchange*, void>)&MiniCalcDoDataExchange, null);
        return calc;
    }

    /// <summary>
    /// The tooltip starts enabled, with no text and no window.
    /// </summary>
    internal static unsafe CMtrToolTip* MtrToolTipConstructor(CMtrToolTip* toolTip)
    {
        if (toolTipVtbl == null)
            toolTipVtbl = AfxNewVtbl("CMtrToolTip", null);
        *(int*)toolTip = (int)toolTipVtbl;
        *(int*)((nint)toolTip + 32) = 0;
        *(sbyte*)((nint)toolTip + 116) = 0;
        *(int*)((nint)toolTip + 380) = 0;
        *(int*)((nint)toolTip + 384) = 1;
        return toolTip;
    }

    /// <summary>
    /// Shows the tip with its text, making its window on first use.
    /// </summary>
    internal static unsafe void MtrToolTipShow(CMtrToolTip* toolTip)
    {
        if (*(int*)((nint)toolTip + 32) is 0)
        {
            tagRECT rect = default;
            rect.right = 120;
            rect.bottom = 20;
            CWndCreate((CWnd*)toolTip, null, &rect, null, 0U);
        }

        SendMessageA(*(int*)((nint)toolTip + 32), WM_SETTEXT, 0U, (int)((nint)toolTip + 116));
        ShowWindow((CWnd*)toolTip, 5);
    }

    internal static unsafe CNogauges* NogaugesConstructor(CNogauges* dialog, int needed)
    {
        ToolDialog(dialog, ref nogaugesVtbl, "CNogauges", CNogauges.IDD, (delegate*<AFX_MSGMAP*>)&NogaugesMessageMap, (delegate*<CNogauges*, CDataExchange*, void>)&NogaugesDoDataExchange, (delegate*<CNogauges*, int>)&NogaugesOnInitDialog);
        nogaugesVtbl->OnOK = (delegate*<CNogauges*, void>)&NogaugesOnOK;
        *(int*)((nint)dialog + 148) = needed;
        *(sbyte*)((nint)dialog + 156) = 0;
        return dialog;
    }

    static unsafe AFX_MSGMAP* nogaugesMap;

    /// <summary>CNogauges::OnInitDialog: 1208 lists the real-time log's channels to pick from.</summary>
    internal static unsafe int NogaugesOnInitDialog(CNogauges* dialog)
    {
        DialogOnInitDialog((CDialog*)dialog);
        AddChannelItems(GetDlgItem((CWnd*)dialog, 1208), (int)rtlog);
        return 1;
    }

    internal static unsafe AFX_MSGMAP* NogaugesMessageMap() =>
        nogaugesMap != null ? nogaugesMap : (nogaugesMap = AfxMessageMap(&AfxDialogMessageMap,
            CommandEntry(CNogauges.IDC_NONE, (delegate*<CNogauges*, void>)&NogaugesOnNone)));

    internal static unsafe COverlayname* OverlaynameConstructor(COverlayname* dialog)
    {
        ToolDialog(dialog, ref overlaynameVtbl, "COverlayname", COverlayname.IDD, null, (delegate*<COverlayname*, CDataExchange*, void>)&OverlaynameDoDataExchange, null);
        CStringConstructor((ATL.CString*)((nint)dialog + 148));
        return dialog;
    }

    /// <summary>
    /// 1167 and 1168 are a radio pair: the one clicked is checked, the other cleared.
    /// </summary>
    internal static unsafe void RTTriggerCheckRadio(CRTTrigger* trigger, int id)
    {
        CheckDlgButton((CWnd*)trigger, 1167, id is 1167 ? 1U : 0U);
        CheckDlgButton((CWnd*)trigger, 1168, id is 1168 ? 1U : 0U);
    }

    internal static unsafe AFX_MSGMAP* RTTriggerGetThisMessageMap()
    {
        if (triggerMap == null)
            triggerMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(1167, (delegate*<CRTTrigger*, void>)&RTTriggerOnRadio1167),
                CommandEntry(1168, (delegate*<CRTTrigger*, void>)&RTTriggerOnRadio1168),
                CommandEntry(CRTTrigger.IDC_RISING, (delegate*<CRTTrigger*, void>)&RTTriggerOnRising),
                CommandEntry(CRTTrigger.IDC_FALLING, (delegate*<CRTTrigger*, void>)&RTTriggerOnFalling));
        return triggerMap;
    }

    internal static unsafe CRTTrigger* TriggerConstructor(CRTTrigger* trigger)
    {
        ToolDialog(trigger, ref triggerVtbl, "CRTTrigger", CRTTrigger.IDD, (delegate*<CRTTrigger*, AFX_MSGMAP*>)&RTTriggerGetMessageMap, (delegate*<CRTTrigger*, CDataExchange*, void>)&RTTriggerDoDataExchange, null);
        return trigger;
    }

    internal static unsafe PrintProgress* PrintProgressConstructor(PrintProgress* progress)
    {
        ToolDialog(progress, ref printProgressVtbl, "PrintProgress", PrintProgress.IDD, null, (delegate*<PrintProgress*, CDataExchange*, void>)&PrintProgressDoDataExchange, null);
        printProgressVtbl->OnCancel = (delegate*<PrintProgress*, void>)&PrintProgressOnCancel;
        return progress;
    }

    /// <summary>
    /// The MTS wizard page: check box 1375 goes to the wizard when clicked.
    /// </summary>
    internal static unsafe CMTSWizard* MTSWizardConstructor(CMTSWizard* wizard, int nIDCaption, int dwSize)
    {
        PropertyPageConstructor((CPropertyPage*)wizard, CMTSWizard.IDD, (uint)nIDCaption, (uint)dwSize);
        if (mtsWizardVtbl == null)
        {
            mtsWizardVtbl = AfxNewVtbl("CMTSWizard", Vtbl(wizard));
            mtsWizardVtbl->GetMessageMap = (delegate*<CMTSWizard*, AFX_MSGMAP*>)&MTSWizardGetMessageMap;
            mtsWizardVtbl->DoDataExchange = (delegate*<CMTSWizard*, CDataExchange*, void>)&MTSWizardDoDataExchange;
            mtsWizardVtbl->OnKillActive = (delegate*<CMTSWizard*, int>)&MTSWizardOnKillActive;
        }
        *(int*)wizard = (int)mtsWizardVtbl;
        return wizard;
    }

    internal static unsafe AFX_MSGMAP* MTSWizardGetThisMessageMap() =>
        mtsWizardMap != null ? mtsWizardMap : (mtsWizardMap = AfxMessageMap(&AfxDialogMessageMap,
            CommandEntry(1375, (delegate*<CMTSWizard*, void>)&MTSWizardOnCheck)));

    /// <summary>
    /// The player's controls follow its state: play (+704), step (+720) and fast (+728).
    /// </summary>
    internal static unsafe void PlayerUpdateButtons(CPlayer* player)
    {
        CheckDlgButton((CWnd*)player, (int)CPlayer.IDC_PLAY, (uint)*(int*)((nint)player + 704));
        CheckDlgButton((CWnd*)player, (int)CPlayer.IDC_STEP, (uint)*(int*)((nint)player + 720));
        CheckDlgButton((CWnd*)player, (int)CPlayer.IDC_FAST, (uint)*(int*)((nint)player + 728));
    }

    /// <summary>
    /// Moves the position at +716 by delta units, never before the first sample.
    /// </summary>
    internal static unsafe void PlayerStepPosition(CPlayer* player, uint unit, int delta)
    {
        int position = *(int*)((nint)player + 716) + (int)unit * delta;
        *(int*)((nint)player + 716) = position < 0 ? 0 : position;
    }

    /// <summary>
    /// Goes to the selected sample (+708) when there is one and reports that in +712.
    /// </summary>
    internal static unsafe void PlayerGoToSelection(CPlayer* player)
    {
        if (*(int*)((nint)player + 708) >= 0)
        {
            *(int*)((nint)player + 716) = *(int*)((nint)player + 708);
            *(int*)((nint)player + 712) = 1;
        }
    }

    /// <summary>
    /// The arrows: left and right step one sample, up and down move the selection.
    /// </summary>
    internal static unsafe void PlayerMoveByArrow(CPlayer* player, int dx, int dy)
    {
        PlayerStepPosition(player, 1U, dx);
        *(int*)((nint)player + 708) += dy;
        PlayerUpdateButtons(player);
    }

    internal static unsafe AFX_MSGMAP* PlayerGetThisMessageMap()
    {
        if (playerMap == null)
            playerMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(CPlayer.IDC_BACK, (delegate*<CPlayer*, void>)&PlayerOnBack),
                CommandEntry(CPlayer.IDC_STEP, (delegate*<CPlayer*, void>)&PlayerOnStep),
                CommandEntry(CPlayer.IDC_PLAY, (delegate*<CPlayer*, void>)&PlayerOnPlay),
                CommandEntry(CPlayer.IDC_FAST, (delegate*<CPlayer*, void>)&PlayerOnFast),
                CommandEntry(CPlayer.ID_LEFT, (delegate*<CPlayer*, void>)&PlayerOnLeft, 1),
                CommandEntry(CPlayer.ID_UP, (delegate*<CPlayer*, void>)&PlayerOnUp, 1),
                CommandEntry(CPlayer.ID_RIGHT, (delegate*<CPlayer*, void>)&lit, 1),
                CommandEntry(CPlayer.ID_DOWN, (delegate*<CPlayer*, void>)&PlayerOnDown, 1),
                new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<CPlayer*, CDC*, int>)&PlayerOnEraseBkgnd },
                new AFX_MSGMAP_ENTRY { nMessage = 0x214, nSig = (nint)AfxSig.AfxSig_vwSIZING, pfn = (delegate*<CPlayer*, uint, tagRECT*, void>)&PlayerOnSizing });
        return playerMap;
    }

    internal static unsafe CPlayer* PlayerConstructor(CPlayer* player)
    {
        ToolDialog(player, ref playerVtbl, "CPlayer", CPlayer.IDD, (delegate*<CPlayer*, AFX_MSGMAP*>)&PlayerGetMessageMap, (delegate*<CPlayer*, CDataExchange*, void>)&PlayerDoDataExchange, null);
        playerVtbl->PreTranslateMessage = (delegate*<CPlayer*, tagMSG*, int>)&PlayerPreTranslateMessage;
        *(int*)((nint)player + 708) = -1;
        MtrToolTipConstructor((CMtrToolTip*)((nint)player + 1072));
        return player;
    }

    internal static unsafe AFX_MSGMAP* GraphPrintMessageMap()
    {
        if (graphPrintMap == null)
            graphPrintMap = AfxMessageMap(&AfxDialogMessageMap,
                RangeEntry(1134, 1135, (delegate*<CGraphPrint*, int, void>)&GraphPrintOnToFileRadio),
                CommandEntry(1120, (delegate*<CGraphPrint*, void>)&GraphPrintOnATime),
                CommandEntry(2009, (delegate*<CGraphPrint*, void>)&GraphPrintOnFitHeight));
        return graphPrintMap;
    }

    internal static unsafe CGraphPrint* GraphPrintConstructor(CGraphPrint* printDialog)
    {
        ToolDialog(printDialog, ref graphPrintVtbl, "CGraphPrint", CGraphPrint.IDD, (delegate*<AFX_MSGMAP*>)&GraphPrintMessageMap, null, (delegate*<CGraphPrint*, int>)&GraphPrintOnInitDialog);
        graphPrintVtbl->OnCommand = (delegate*<CGraphPrint*, uint, int, int>)&GraphPrintOnCommand;
        return printDialog;
    }

    /// <summary>
    /// The profile picked in list 1071 goes into the name edit 1371; none leaves it empty.
    /// </summary>
    internal static unsafe void ProfManagerShowSelectedName(CProfManager* manager)
    {
        HWND__* list = GetDlgItem((CWnd*)manager, 1071);
        int selection = SendMessageA(list, 0x188U, 0U, 0);
        var name = (sbyte*)malloc(260U);
        *name = 0;
        if (selection >= 0)
            SendMessageA(list, 0x189U, (uint)selection, (int)name);
        SendMessageA(GetDlgItem((CWnd*)manager, 1371), WM_SETTEXT, 0U, (int)name);
        free(name);
    }

    /// <summary>
    /// Fills the list with the names of the profiles in the chosen source file (+148), sorted
    /// without regard to case. Each profile is its byte size, its name and its settings, as ProfManagerWriteProfile
    /// writes it.
    /// </summary>
    internal static unsafe void ProfManagerLoadProfileList(CProfManager* manager, CListBox* pWnd)
    {
        SendMessageA(*(int*)((nint)pWnd + 32), 0x184U, 0U, 0);
        sbyte* mode = stackalloc sbyte[] { (sbyte)'r', (sbyte)'b', 0 };
        _iobuf* file = fopen((sbyte*)((nint)manager + 148), mode);
        if (null == file)
            return;

        var profiles = (int*)malloc(256 * 4);
        int count = 0;
        int size;
        while (count < 256 && fread(&size, 4U, 1U, file) is 1U && size >= 4)
        {
            var prof = (int*)malloc((uint)size);
            *prof = size;
            fread(prof + 1, 1U, (uint)size - 4U, file);
            profiles[count++] = (int)prof;
        }

        fclose(file);
        qsort(profiles, (uint)count, 4U, &SortProfilePointers);
        for (int index = 0; index < count; ++index)
        {
            SendMessageA(*(int*)((nint)pWnd + 32), 0x180U, 0U, profiles[index] + 4);
            free((void*)profiles[index]);
        }

        free(profiles);
    }

    /// <summary>sortproflist on an array of profile pointers.</summary>
    static unsafe int SortProfilePointers(void* arg1, void* arg2) =>
        sortproflist((void*)*(int*)arg1, (void*)*(int*)arg2);

    internal static unsafe AFX_MSGMAP* ProfManagerGetThisMessageMap()
    {
        if (profManagerMap == null)
            profManagerMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(2010, (delegate*<CProfManager*, void>)&ProfManagerOnProfileFile),
                CommandEntry(2011, (delegate*<CProfManager*, void>)&ProfManagerOnDescriptionFile),
                CommandEntry(1071, (delegate*<CProfManager*, void>)&ProfManagerOnSelchange, 1));
        return profManagerMap;
    }

    internal static unsafe CProfManager* ProfManagerConstructor(CProfManager* manager)
    {
        ToolDialog(manager, ref profManagerVtbl, "CProfManager", CProfManager.IDD, (delegate*<CProfManager*, AFX_MSGMAP*>)&ProfManagerGetMessageMap, (delegate*<CProfManager*, CDataExchange*, void>)&ProfManagerDoDataExchange, (delegate*<CProfManager*, int>)&ProfManagerOnInitDialog);
        return manager;
    }

    /// <summary>
    /// RLGAxisActor2D::IsTypeOf: its own name, else its superclass's.
    /// </summary>
    internal static unsafe int RLGAxisActor2DIsTypeOf(sbyte* type) => VtkIsTypeOf("RLGAxisActor2D", "vtkAxisActor2D", type);

    /// <summary>
    /// CScaleGrid::IsTypeOf: its own name, else its superclass's.
    /// </summary>
    internal static unsafe int ScaleGridIsTypeOf(sbyte* type) => VtkIsTypeOf("CScaleGrid", "vtkActor2D", type);

    /// <summary>
    /// RLGAxisActor2D::New: a zeroed actor holding one reference.
    /// </summary>
    internal static unsafe RLGAxisActor2D* RLGAxisActor2DNew()
    {
        var actor = (RLGAxisActor2D*)@new((uint)sizeof(RLGAxisActor2D));
        *(int*)((nint)actor + 4) = 1;
        return actor;
    }


    /// <summary>A lambda or AFR channel: its input type (+228, MTS_INP_TYPE + 1) is set.</summary>
    internal static unsafe int ChannelIsLambda(uint channel) => *(int*)((nint)channel + 228) != 0 ? 1 : 0;

    internal static unsafe int ChannelIsLambda(int channel) => ChannelIsLambda((uint)channel);

    /// <summary>A channel that is in use: it has a name.</summary>
    internal static unsafe int ChannelIsUsed(uint channel) => *(sbyte*)((nint)channel + 12) != 0 ? 1 : 0;

    /// <summary>Shows a lambda channel as lambda or as AFR with the multiplier (+568).</summary>
    internal static unsafe void ChannelSetLambdaType(int channel, MTS_INP_TYPE type, float afmult)
    {
        *(int*)((nint)channel + 228) = (int)type + 1;
        *(float*)((nint)channel + 568) = afmult;
    }

    /// <summary>
    /// A sample reaches the meter: the word of its input (+668) becomes its value (+664) when the
    /// sample holds it.
    /// </summary>
    internal static unsafe void Meter_SetValueFromSample(Cmeter* meter, MTS_DATA_STRUCT* rx, int realtime)
    {
        int input = *(int*)((nint)meter + 668);
        if (rx != null && input >= 0 && input < *(int*)((nint)rx + 8))
        {
            *(float*)((nint)meter + 664) = *(short*)((nint)rx + 18 + input * 8);
        }
    }


    /// <summary>The player hides with its log window and shows again with it.</summary>
    internal static unsafe void PlayerHide(uint player) => ShowWindow(*(HWND__**)((nint)player + 32), 0);

    internal static unsafe void PlayerShow(uint player) => ShowWindow(*(HWND__**)((nint)player + 32), 5);
}
