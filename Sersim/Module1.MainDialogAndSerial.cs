/*
 * Holds static helpers for the logger: setters and per-frame checks for a scaled-grid actor, a
 * byte-at-a-time decoder for serial sensor packets, serial-thread and port helpers, byte-order and
 * axis-scaling math, and dialog handlers for menus, timers, pause and record, tooltips and window
 * sizing. The decoder expects Serial2SMConstructor once, then one Serial2SMProcessByte call per received byte. Serial2SMProcessByte calls Serial2SMClearSlots itself
 * whenever a sync byte starts a new packet, and returns 1 when a packet or retry limit ends. The
 * dialog handlers share globals such as endcomthread, isconnected, rtdialog, isrecording and
 * recordingpaused with the serial thread and the other dialogs.
 */
using System;
using System.Threading;

#pragma warning disable CS0169, CS0168, CS0219

internal partial class Module1
{
    /// <summary>
    /// Stores the new x,y at offsets 360/364 and passes them on through RLGAxisActor2DSetValueCount. It calls ScaleGridBuild to
    /// rebuild only when all four ready flags (404–416) are set and the size really changed, so
    /// repeating the same x,y never triggers a rebuild.
    /// </summary>
    internal static unsafe void ScaleGridSetSize(CScaleGrid* grid, int x, int y)
    {
        int changed;
        // The comparison must come before the stores below; if x,y were written first, the change
        // flag at 428 would always be 0.
        if (*(int*)((byte*)grid + 360) == x && *(int*)((byte*)grid + 364) == y)
        {
            changed = 0;
        }
        else
        {
            changed = 1;
        }
        *(int*)((byte*)grid + 428) = changed;
        *(int*)((byte*)grid + 360) = x;
        *(int*)((byte*)grid + 364) = y;
        *(int*)((byte*)grid + 408) = 1;
        // RLGAxisActor2DSetValueCount is called even when nothing changed, so the two handles at 540/544 always see the
        // latest values.
        RLGAxisActor2DSetValueCount(*(int*)((byte*)grid + 540), x);
        RLGAxisActor2DSetValueCount(*(int*)((byte*)grid + 544), y);
        if (*(int*)((byte*)grid + 404) != 0 && *(int*)((byte*)grid + 408) != 0 && *(int*)((byte*)grid + 412) != 0 && *(int*)((byte*)grid + 416) != 0 && *(int*)((byte*)grid + 428) != 0)
        {
            ScaleGridBuild(grid);
        }
    }

    /// <summary>
    /// Appends one polyline cell to the lines object: the value vtkIdTypeArrayInsertNextValue returns plus one becomes the
    /// write cursor at offset 28, the cell count at 24 goes up by one, and each point id is written
    /// at the cursor in turn. Lists of zero or one point add nothing.
    /// </summary>
    internal static unsafe void ScaleGridAddLineCell(CScaleGrid* grid, int numpts, int* idlist, void* dlines)
    {
        if (numpts > 1)
        {
            vtkIdTypeArray* lines = *(vtkIdTypeArray**)((byte*)dlines + 36);
            *(int*)((byte*)dlines + 28) = vtkIdTypeArrayInsertNextValue(lines, numpts) + 1;
            *(int*)((byte*)dlines + 24) = *(int*)((byte*)dlines + 24) + 1;
            int i = 0;
            if (0 < numpts)
            {
                do
                {
                    int pointId = idlist[i];
                    // Post-increment: each id is written at the current cursor and the cursor then
                    // moves on, so if the cursor starts at 11 with three ids, they land at 11, 12
                    // and 13 and the cursor ends at 14.
                    int index = *(int*)((byte*)dlines + 28);
                    *(int*)((byte*)dlines + 28) = index + 1;
                    vtkIdTypeArrayInsertValue(*(int*)((byte*)dlines + 36), index, pointId);
                } while (++i < numpts);
            }
        }
    }

    /// <summary>
    /// Stores the camera pointer at offset 440, which ScaleGridRender tests before doing any render work.
    /// </summary>
    internal static unsafe void ScaleGridSetCamera(CScaleGrid* grid, vtkCamera* cam)
    {
        *(vtkCamera**)((byte*)grid + 440) = cam;
    }

    /// <summary>
    /// Without a camera it clears the field at 500 and reports 0. Otherwise it rebuilds through ScaleGridBuild
    /// only when all four ready flags are set and one of the values at 480/484/488 is still zero,
    /// then runs ScaleGridUpdateVisibility and ScaleGridRenderGeometry and reports 1.
    /// </summary>
    internal static unsafe int ScaleGridRender(CScaleGrid* grid, vtkViewport* viewport)
    {
        if (*(int*)((byte*)grid + 440) == 0)
        {
            *(int*)((byte*)grid + 500) = 0;
            return 0;
        }
        if (*(int*)((byte*)grid + 404) != 0 && *(int*)((byte*)grid + 408) != 0 && *(int*)((byte*)grid + 412) != 0 && *(int*)((byte*)grid + 416) != 0)
        {
            if (*(int*)((byte*)grid + 480) == 0 || *(int*)((byte*)grid + 484) == 0 || *(int*)((byte*)grid + 488) == 0)
            {
                ScaleGridBuild(grid);
            }
        }
        ScaleGridUpdateVisibility(grid);
        ScaleGridRenderGeometry(grid, viewport);
        return 1;
    }

    /// <summary>
    /// Printing is handed to vtkOpenGLActorPrintSelf with the grid viewed as its actor base.
    /// </summary>
    internal static unsafe void ScaleGridPrintSelf(CScaleGrid* grid, std.ostream* os, vtkIndent indent)
    {
        vtkOpenGLActorPrintSelf((vtkOpenGLActor*)grid, os, indent);
    }

    /// <summary>
    /// Puts the decoder into hunt state 0 and clears the main sync counter, the two-byte history
    /// and both retry counters; it returns self so the call can be chained.
    /// </summary>
    internal static unsafe CSerial2SM* Serial2SMConstructor(CSerial2SM* self)
    {
        *(int*)((byte*)self + 1572) = 0;
        *(int*)((byte*)self + 1576) = 0;
        *(short*)((byte*)self + 1580) = 0;
        *(sbyte*)((byte*)self + 1570) = 0;
        *(sbyte*)((byte*)self + 1569) = 0;
        return self;
    }

    internal static unsafe void Serial2SMDestructor(CSerial2SM* self) { }

    /// <summary>
    /// Clears per-packet results: every slot's type byte (slot+16) becomes 0x0A, a value that Serial2SMProcessByte
    /// never writes (it writes 9 or 0–7), which marks the slot empty. The scaled reading at offset
    /// 4 becomes -1, the first-id field becomes -1 and the slot count becomes 0.
    /// </summary>
    internal static unsafe void Serial2SMClearSlots(CSerial2SM* self)
    {
        CSerial2SM* msgPtr = (CSerial2SM*)((byte*)self + 16);
        // 32 slots of 8 bytes each, matching the msgCount >= 32 cap in Serial2SMProcessByte.
        uint n = 32;
        do { *(sbyte*)msgPtr = unchecked((sbyte)0x0A); msgPtr = (CSerial2SM*)((byte*)msgPtr + 8); } while (--n > 0);
        *(float*)((byte*)self + 4) = -1.0f;
        *(int*)self = -1;
        *(int*)((byte*)self + 8) = 0;
    }

    /// <summary>
    /// Feeds one received byte through the packet state machine. It returns 1 when a raw payload
    /// completes, when a packet ends with rxFlags set, or when a packet ends after a retry counter
    /// has reached 3; otherwise it returns 0. Word slots live at self + n*8 with a flag int at
    /// +12, a type byte at +16 and a 13-bit value at +18.
    /// </summary>
    internal static unsafe int Serial2SMProcessByte(CSerial2SM* self, byte cr)
    {
        int* state = (int*)((byte*)self + 1572);
        int* countdown = (int*)((byte*)self + 1564);
        int* advCommMsg = (int*)((byte*)self + 1560);
        int* mainSynch = (int*)((byte*)self + 1576);
        int* msgCount = (int*)((byte*)self + 8);
        int* rxIndex = (int*)((byte*)self + 528);
        byte* rxFlags = (byte*)self + 532;
        byte* header = (byte*)self + 1568;
        sbyte* advRetries = (sbyte*)((byte*)self + 1569);
        sbyte* mainRetries = (sbyte*)((byte*)self + 1570);
        bool framingError = false;

        // State 0 hunts for a sync byte; 1 reads the length; 3 reads main-chain word pairs; 4–8
        // read an auxiliary sub-packet; 9, 10 and 2 read a raw payload.
        switch (*state)
        {
            case 0:
            {
                // Shifts the previous byte into the high half: previous 0x12 followed by 0x34
                // gives 0x1234, so bit 15 below tests the byte before this one.
                ushort history = (ushort)((ushort)(*(ushort*)((byte*)self + 1580) << 8) + cr);
                *(ushort*)((byte*)self + 1580) = history;
                *rxFlags = 0;
                // A main header needs bits 7, 5 and 1 all set, as in 0xB3. An auxiliary header has
                // bit 7 set with bits 5 and 1 clear (e.g. 0x84), and the previous byte must have
                // had bit 7 clear.
                byte sync = (byte)(cr & 0xA2);
                if (sync == 0xA2)
                {
                    // Bit 0 of the header becomes bit 7 of the length: 0xB3 starts the countdown
                    // at 128.
                    Serial2SMClearSlots(self);
                    *state = 1;
                    *countdown = (cr & 1) << 7;
                    *header = cr;
                    *advCommMsg = 0;
                    *mainSynch = 0;
                }
                else if (sync == 0x80 && (history & 0x8000) == 0)
                {
                    // An auxiliary packet has a fixed countdown of 15 bytes and marks its first
                    // six words as synchronous.
                    Serial2SMClearSlots(self);
                    *countdown = 15;
                    *state = 4;
                    *header = cr;
                    *advCommMsg = 1;
                    *mainSynch = 6;
                }
                break;
            }

            // The second header byte must have bit 7 set. The countdown becomes twice (low 7 bits
            // + earlier value): 128 and 0x85 give (5+128)*2 = 266 bytes. Header bit 4 chooses word
            // parsing (state 3) or a raw payload (state 9).
            case 1:
            {
                if ((cr & 0x80) == 0)
                {
                    framingError = true;
                    break;
                }
                *countdown = ((cr & 0x7F) + *countdown) << 1;
                *rxFlags = 0;
                if ((*header & 0x10) == 0)
                {
                    *state = 9;
                }
                else
                {
                    *state = 3;
                }
                break;
            }

            // Raw bytes are stored from offset 533 onward; rxIndex was reset to 0 in state 10. The
            // packet completes, returning 1, when the countdown reaches 0.
            case 2:
            {
                *countdown = *countdown - 1;
                *((byte*)self + *rxIndex + 533) = cr;
                *rxIndex = *rxIndex + 1;
                if (*countdown != 0)
                {
                    break;
                }
                *state = 0;
                return 1;
            }

            // The countdown is decremented first, so an odd remainder marks the high byte of a
            // word and an even remainder marks the low byte: from 266, the first byte leaves 265
            // (high) and the next leaves 264 (low).
            case 3:
            {
                *countdown = *countdown - 1;
                if ((*countdown & 1) != 0)
                {
                    *header = cr;
                    // A high byte with an auxiliary pattern diverts into the sub-packet states.
                    // Any other high byte with bit 7 set is a framing error.
                    if ((cr & 0xA2) == 0x80 || (cr & 0xE2) == 0x42)
                    {
                        *state = 4;
                    }
                    else if ((cr & 0x80) != 0)
                    {
                        framingError = true;
                        break;
                    }
                }
                else
                {
                    if ((cr & 0x80) != 0)
                    {
                        framingError = true;
                        break;
                    }
                    // Words beyond the 32 slots count as a framing error rather than overrunning
                    // the slot array.
                    if (*msgCount >= 32)
                    {
                        framingError = true;
                        break;
                    }
                    // The value is the header's low 6 bits over the byte's 7 bits: header 0x03 and
                    // byte 0x10 give 0x180 + 0x10 = 400. The flag is 1 while the sync counter runs
                    // down from 6, and type 9 marks a main-chain word.
                    byte* slot = (byte*)self + *msgCount * 8;
                    *(short*)(slot + 18) = (short)((((short)(*header << 7)) & 0x1F80) + (cr & 0x7F));
                    *(int*)(slot + 12) = *mainSynch != 0 ? 1 : 0;
                    if (*mainSynch != 0)
                    {
                        *mainSynch = *mainSynch - 1;
                    }
                    *(sbyte*)(slot + 16) = 9;
                    *msgCount = *msgCount + 1;
                }
                // At the end of a packet it returns 1 if rxFlags is set. Otherwise it returns 1
                // only when the matching retry counter has already reached 3, and below that it
                // increments the counter and returns 0. The counters are cleared only on a framing
                // error or by Serial2SMConstructor.
                if (*countdown == 0)
                {
                    *state = 0;
                    if (*rxFlags != 0)
                    {
                        return 1;
                    }
                    if (*advCommMsg != 0)
                    {
                        if (*advRetries >= 3)
                        {
                            return 1;
                        }
                        *advRetries = (sbyte)(*advRetries + 1);
                    }
                    else
                    {
                        if (*mainRetries >= 3)
                        {
                            return 1;
                        }
                        *mainRetries = (sbyte)(*mainRetries + 1);
                    }
                }
                break;
            }

            // First byte of an auxiliary word. The type is header bits 2–4, giving 0–7. The
            // first-id field is filled only once per packet, because Serial2SMClearSlots set it to -1.
            case 4:
            {
                *countdown = *countdown - 1;
                if ((cr & 0x80) != 0)
                {
                    framingError = true;
                    break;
                }
                if (*msgCount >= 32)
                {
                    framingError = true;
                    break;
                }
                byte* slot = (byte*)self + *msgCount * 8;
                *(sbyte*)(slot + 16) = (sbyte)((*header & 0x1C) >> 2);
                // For example, byte 0x25 with header bit 0 set stores 0x25 | 0x80 = 0xA5.
                if (*(int*)self == -1)
                {
                    uint uval = cr & 0x7Fu;
                    *(int*)self = (int)uval;
                    if ((*header & 1) != 0)
                    {
                        *(int*)self = (int)uval | 0x80;
                    }
                }
                int syncRun;
                // A header matching the auxiliary sync pattern restarts the six-word synchronous
                // run and publishes its type to lm1rtstatus.
                if ((*header & 0xA2) != 0x80)
                {
                    syncRun = 0;
                }
                else
                {
                    syncRun = 6;
                }
                *mainSynch = syncRun;
                if (syncRun != 0)
                {
                    lm1rtstatus = *(sbyte*)(slot + 16);
                }
                *state = 5;
                break;
            }

            // Stores the high byte of the next auxiliary word; bit 7 set is a framing error.
            case 5:
            {
                *countdown = *countdown - 1;
                if ((cr & 0x80) != 0)
                {
                    framingError = true;
                    break;
                }
                *header = cr;
                *state = 6;
                break;
            }

            // Builds the word the same way as state 3. A plain word (neither auxiliary nor
            // synchronous) either returns to main words or ends the packet with the retry logic. A
            // flagged word goes on to the trailing pair in states 7–8.
            case 6:
            {
                *countdown = *countdown - 1;
                if ((cr & 0x80) != 0)
                {
                    framingError = true;
                    break;
                }
                if (*msgCount >= 32)
                {
                    framingError = true;
                    break;
                }
                byte* slot = (byte*)self + *msgCount * 8;
                *(short*)(slot + 18) = (short)((((short)(*header << 7)) & 0x1F80) + (cr & 0x7F));
                // The slot count is incremented in both branches, and before the early return, so
                // ending the packet here still keeps this word.
                if (*advCommMsg == 0 && *mainSynch == 0)
                {
                    *(int*)(slot + 12) = 0;
                    if (*countdown != 0)
                    {
                        *state = 3;
                    }
                    else
                    {
                        *state = 0;
                        if (*mainRetries >= 3)
                        {
                            *msgCount = *msgCount + 1;
                            return 1;
                        }
                        *mainRetries = (sbyte)(*mainRetries + 1);
                    }
                }
                else
                {
                    *(int*)(slot + 12) = 1;
                    if (*mainSynch != 0)
                    {
                        *mainSynch = *mainSynch - 1;
                    }
                    *state = 7;
                }
                *msgCount = *msgCount + 1;
                break;
            }

            // Stores the high byte of the scaled reading.
            case 7:
            {
                *countdown = *countdown - 1;
                if ((cr & 0x80) != 0)
                {
                    framingError = true;
                    break;
                }
                *header = cr;
                *state = 8;
                break;
            }

            // The raw 10-bit reading is header bits 0–2 over the byte's 7 bits, the multiplier is
            // header bits 3–5, and the result is raw * multiplier * 5 / 1023. Header 0x0B and byte
            // 0x7F give 511 * 1 * 5 / 1023 ≈ 2.498.
            case 8:
            {
                *countdown = *countdown - 1;
                if ((cr & 0x80) != 0)
                {
                    framingError = true;
                    break;
                }
                byte tblDiv = *header;
                float scaled = (float)((double)(short)((((short)(tblDiv << 7)) & 0x380) + (cr & 0x7F))
                    * (double)(float)((tblDiv & 0x38) >> 3)) * 5f;
                *(float*)((byte*)self + 4) = (float)(scaled / 1023d);
                *state = 3;
                break;
            }

            // Bit 0 of the first raw-path byte becomes bit 7 of rxFlags.
            case 9:
            {
                *countdown = *countdown - 1;
                if ((cr & 1) != 0)
                {
                    *rxFlags = 0x80;
                }
                else
                {
                    *rxFlags = 0;
                }
                *state = 10;
                break;
            }

            // Merges the low 7 bits into rxFlags. If no bytes remain for a payload, that is a
            // framing error; otherwise capture begins at rxIndex 0.
            case 10:
            {
                *countdown = *countdown - 1;
                *rxFlags = (byte)(cr & 0x7F | *rxFlags);
                if (*countdown <= 0)
                {
                    framingError = true;
                    break;
                }
                *rxIndex = 0;
                *state = 2;
                break;
            }
        }

        // Any framing error drops back to hunting and clears both retry counters, so the limit of
        // 3 counts only failures in a row.
        if (framingError)
        {
            *state = 0;
            *mainRetries = 0;
            *advRetries = 0;
        }
        return 0;
    }

    /// <summary>
    /// Returns 1 only if every character is a digit, or a colon when bIgnoreColon is nonzero; an
    /// empty string returns 0. With bIgnoreColon = 1, "12:30" passes; with 0 it fails at the colon,
    /// and the scan stops at the first failure.
    /// </summary>
    internal static unsafe int IsNumeric(sbyte* lpszString, int bIgnoreColon)
    {
        int count = lstrlenA(lpszString);
        if (count == 0)
        {
            return 0;
        }
        int bAllDigits = 1;
        int index = 0;
        while (bAllDigits != 0 && index < count)
        {
            int isDigit;
            if (isdigit(lpszString[index]) == 0)
            {
                isDigit = 0;
            }
            else
            {
                isDigit = 1;
            }
            bAllDigits = isDigit;
            if (bIgnoreColon != 0 && (int)lpszString[index] == ':')
            {
                bAllDigits = 1;
            }
            index++;
        }
        return bAllDigits;
    }

    /// <summary>
    /// endcomthread 1 means the serial thread is running. Setting it to 2 asks it to stop, and this
    /// call yields with Sleep(0) until the value becomes 0. If the value is not 1, it does not
    /// wait. isconnected is cleared in every case.
    /// </summary>
    internal static void EndRTSerThread()
    {
        if (endcomthread == 1)
        {
            endcomthread = 2;
            while (true)
            {
                Thread.Sleep(0);
                if (endcomthread == 0)
                {
                    break;
                }
            }
        }
        isconnected = 0;
    }

    /// <summary>
    /// A port counts as available only if TestOpenSerialPort returns 1. The handle is then closed
    /// and idComDev set to -1, so the probe leaves no port open.
    /// </summary>
    internal static unsafe int checkoutport(int port)
    {
        if (TestOpenSerialPort(port) == 1)
        {
            CloseHandle(idComDev);
            idComDev = -1;
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Thin pass-through to the mts serial layer, like the two wrappers below.
    /// </summary>
    internal static void SendSerialChar(sbyte pchar)
    {
        mtsSendSerialChar(pchar);
    }

    internal static unsafe int SendSerial(sbyte pchar, byte* sendbuff, int slen, byte* rxbuff, int rlen)
    {
        return mtsSendSerial(pchar, sendbuff, slen, rxbuff, rlen);
    }

    internal static void PurgeSerialRx()
    {
        mtsPurgeSerialRx();
    }

    /// <summary>
    /// Each accessor returns the masked bit itself, not 0/1: SupportsAutosaveAtRestart returns 4 when that bit of the
    /// field at offset 172 is set.
    /// </summary>
    internal static unsafe int SupportsRestartManager(CWinApp* self) => *(int*)((byte*)self + 172) & 1;
    internal static unsafe int SupportsApplicationRecovery(CWinApp* self) => *(int*)((byte*)self + 172) & 2;
    internal static unsafe int SupportsAutosaveAtRestart(CWinApp* self) => *(int*)((byte*)self + 172) & 4;
    internal static unsafe int SupportsAutosaveAtInterval(CWinApp* self) => *(int*)((byte*)self + 172) & 8;
    internal static unsafe int ReopenPreviousFilesAtRestart(CWinApp* self) => *(int*)((byte*)self + 172) & 0x10;
    internal static unsafe int RestoreAutosavedFilesAtRestart(CWinApp* self) => *(int*)((byte*)self + 172) & 0x20;
    internal static unsafe uint GetApplicationRestartFlags(CWinApp* self) => 0u;
    internal static unsafe void* GetApplicationRecoveryParameter(CWinApp* self) => null;
    internal static unsafe uint GetApplicationRecoveryPingInterval(CWinApp* self) => 5000u;

    internal static unsafe void SersimAppDestructor(CSersimApp* self) => WinAppDestructor((CWinApp*)self);

    // 2-byte and 4-byte byte-order swap helpers.
    internal static ushort swendianw(ushort w)
    {
        // Swaps the two bytes: 0x1234 becomes 0x3412.
        return (ushort)(((ushort)(w << 8) & 0xFF00u) | (ushort)(w >> 8));
    }

    internal static uint swendiandw(uint dw)
    {
        // Reverses all four bytes: 0x11223344 gives 0x44330000 from the left term and 0x2211 from
        // the right, so 0x44332211.
        return (((dw & 0xFF00u)     | (dw        << 16)) << 8)
             | (((dw & 0x00FF0000u) | (dw >> 16)) >> 8);
    }

    /// <summary>
    /// Truncates |val| toward zero to a multiple of |mstep| and then restores the sign. Both values
    /// are scaled by 10 until the step is at least 10, so the division is done on integers: 3.47
    /// with step 0.2 becomes 347 and 20, giving 340, so 3.4. Likewise -3.47 gives -3.4.
    /// </summary>
    internal static float ScaleRoundMinVVal(float val, float mstep)
    {
        int dlevel = 0;
        int sgn = 1;
        double step = mstep;
        if (step < 0.0) step = -step;
        double rounded = Math.Abs((double)val);
        if (val < 0.0f) sgn = -1;
        if (step == 0.0) return val;   // avoid div-by-zero
        if (step < 10.0)
        {
            do { dlevel++; step *= 10.0; rounded *= 10.0; }
            while (step < 10.0);
        }
        // The 1e-5 keeps float error such as 19.99999 from truncating a whole step away.
        int istep = (int)(step + 1e-5);
        if (istep == 0) istep = 1;     // avoid div-by-zero
        rounded = (double)((int)(rounded + 1e-5) / istep * istep);
        if (dlevel != 0)
        {
            do { rounded /= 10.0; dlevel--; } while (dlevel != 0);
        }
        return (float)(sgn * rounded);
    }

    /// <summary>
    /// Equal min and max return 1 and leave stepsize untouched. With dig 0, the range is normalized
    /// into (10, 100] by decades, a step of 1, 2, 3, 5 or 10 is picked, and the step is scaled
    /// back, counting one decimal place each time it drops below 1. The range 0..4 becomes 40 at
    /// decade -1, so the step is 5, then 0.5, and the precision is 1. The range 0..5000 gives step
    /// 1000 and precision 0.
    /// </summary>
    internal static unsafe int CalcPrecision(float min, float max, int dig, float* stepsize)
    {
        float range;
        int decade;
        float step;
        int prec;

        if (min == max) return 1;

        if (dig == 0)
        {
            double diff = (double)max - (double)min;
            range = (float)diff;
            if (range < 0.0f) range = -range;
            decade = 0;
            if (range > 100.0)
            {
                do { decade++; range /= 10.0f; } while (range > 100.0);
            }
            if (range <= 10.0f)
            {
                do { decade--; range *= 10.0f; } while (range <= 10.0f);
            }

            prec = 0;
            if (range <= 10.99)      step = 1.0f;
            else if (range <= 20.0f) step = 2.0f;
            else if (range <= 30.0f) step = 3.0f;
            else if (range < 50.0)   step = 5.0f;
            else                     step = 10.0f;

            // Divisions that leave the step at 1 or above add no decimal place.
            if (decade != 0)
            {
                do
                {
                    if (decade > 0) { step *= 10.0f; decade--; }
                    else { step /= 10.0f; if (step < 1.0f) prec++; decade++; }
                } while (decade != 0);
            }
            if (step >= 10.0f) prec = 0;
            // The step takes the sign of max - min, so a reversed axis gets a negative step.
            if (diff < 0.0) step = -step;
            if (stepsize != null) *stepsize = step;
        }
        else
        {
            // With dig nonzero only the precision is computed: 1 - decade for decades at or below
            // 0. A range of 4 (decade -1) gives 2, and a range of 100 (decade 0) gives 1.
            prec = 0;
            range = (float)((double)max - (double)min);
            if (range < 0.0f) range = -range;
            decade = 0;
            if (range > 100.0)
            {
                do { decade++; range /= 10.0f; } while (range > 100.0);
            }
            if (range <= 10.0f)
            {
                do { decade--; range *= 10.0f; } while (range <= 10.0f);
            }
            if (decade <= 0) prec = 1 - decade;
        }
        return prec;
    }

    /// <summary>
    /// Delegates to DialogDestructor on the CDialog base.
    /// </summary>
    internal static unsafe void AboutDlgDestructor(CAboutDlg* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void AboutDlgDoDataExchange(CAboutDlg* self, CDataExchange* pDX) { }

    internal static unsafe void SersimDlgDoDataExchange(CSersimDlg* self, CDataExchange* pDX) { }

    /// <summary>
    /// The message map comes from SersimDlgGetThisMessageMap.
    /// </summary>
    internal static unsafe AFX_MSGMAP* SersimDlgGetMessageMap(CSersimDlg* self) => SersimDlgGetThisMessageMap();

    /// <summary>
    /// Returns the icon handle stored at offset 148.
    /// </summary>
    internal static unsafe HICON__* SersimDlgOnQueryDragIcon(CSersimDlg* self) => *(HICON__**)((byte*)self + 148);

    internal static unsafe void SersimDlgOnPaint(CSersimDlg* self) { }

    internal static unsafe void SersimDlgOnDestroy(CSersimDlg* self) { }

    /// <summary>
    /// Takes submenu 1 of the menu at offset 156, then its submenu 2, and passes that menu to LogClassFillChannelMenu
    /// along with the int at 216, 35200 and LZERO mode, before running CWndDrawMenuBar.
    /// </summary>
    internal static unsafe void SersimDlgOnChannelsChanged(CSersimDlg* self, int inp)
    {
        CMenu* topMenu = MenuFromHandle(GetSubMenu(*(HMENU__**)((byte*)self + 156), 1));
        CMenu* subMenu = MenuFromHandle(GetSubMenu(*(HMENU__**)((byte*)topMenu + 4), 2));
        LogClassFillChannelMenu(*(int*)((byte*)self + 216),
            subMenu,
            35200,
            LGETMODE.LZERO);
        CWndDrawMenuBar(self);
    }

    /// <summary>
    /// SersimDlgHandleCommand gets the message first; OnCommand's default handling runs only when SersimDlgHandleCommand returns 0.
    /// </summary>
    internal static unsafe int SersimDlgOnCommand(CSersimDlg* self, uint wParam, int lParam)
    {
        if (SersimDlgHandleCommand(self, wParam, lParam) == 0)
        {
            return OnCommand((CWnd*)self, wParam, lParam);
        }
        return 1;
    }

    internal static unsafe int SersimDlgOnSample(CSersimDlg* self, uint wParam, int lParam)
    {
        SersimDlgProcessSample(self);
        return 0;
    }

    /// <summary>
    /// When g_afrmult is nonzero, the log's multiplier is overwritten if it is 0, or if auto-AFR is
    /// on and the two differ. SersimDlgShowAfr then receives the checked bit (8) of menu item 36235.
    /// </summary>
    internal static unsafe int SersimDlgOnStatusUpdate(CSersimDlg* self, uint wParam, int lParam)
    {
        if (g_afrmult != 0f)
        {
            float* afrMultiplier = (float*)((byte*)rtlog + 1956);
            if (*afrMultiplier == 0f || gautoAFR != 0 && (double)*afrMultiplier != (double)g_afrmult)
            {
                *afrMultiplier = g_afrmult;
                SersimDlgShowAfr(self, (int)GetMenuState(*(HMENU__**)((byte*)self + 156), 36235u, 0u) & 8);
            }
        }
        // wParam bit 1 (value 2) runs SersimDlgUpdateTitle, and bit 0 forwards message 1025 to the real-time
        // dialog, but only while that dialog exists, its field at 208 is set and recording is on.
        if ((wParam & 2u) != 0u)
        {
            SersimDlgUpdateTitle(self, lParam);
        }
        if ((wParam & 1u) != 0u && rtdialog != null && *(int*)((byte*)rtdialog + 208) != 0 && isrecording != 0)
        {
            PostMessageA(*(HWND__**)((byte*)rtdialog + 32), 1025u, 0u, lParam);
        }
        // Timer 1 (5000 ms) is started only when no timer id is stored at 1108 yet, the port is
        // connected, full screen is allowed and no other dialog is open. Otherwise, if the mode at
        // 1100 is on but the link is down, SersimDlgLeaveFullScreen runs.
        if (*(int*)((byte*)self + 1096) != 0 && *(int*)((byte*)self + 1100) == 0 && *(int*)((byte*)self + 1108) == 0
            && isconnected != 0 && nofullscreenallowed == 0 && rtdialog == null && filedialog == null && logdialog == null)
        {
            *(int*)((byte*)self + 1108) = (int)SetTimer(*(HWND__**)((byte*)self + 32), 1u, 5000u, null);
        }
        else if (*(int*)((byte*)self + 1100) != 0 && isconnected == 0)
        {
            SersimDlgLeaveFullScreen(self);
        }
        return 0;
    }

    /// <summary>
    /// The tooltip sees every message first. A key press while 1096 is set either calls SersimDlgLeaveFullScreen or
    /// calls SetTimer again with id 1, which in Win32 replaces the running timer and so restarts
    /// the 5000 ms wait.
    /// </summary>
    internal static unsafe int SersimDlgPreTranslateMessage(CSersimDlg* self, tagMSG* pMsg)
    {
        les((CMtrToolTip*)((byte*)self + 1192), pMsg);
        if (*(int*)((byte*)self + 1096) != 0 && *(int*)((byte*)pMsg + 4) == 256)   // WM_KEYDOWN
        {
            if (*(int*)((byte*)self + 1100) != 0)
            {
                SersimDlgLeaveFullScreen(self);
            }
            else
            {
                *(int*)((byte*)self + 1108) = (int)SetTimer(*(HWND__**)((byte*)self + 32), 1u, 5000u, null);
            }
        }
        // A translated accelerator returns 1 so the message is not dispatched again.
        if (TranslateAcceleratorA(*(HWND__**)((byte*)self + 32), hAccelSim, pMsg) != 0)
        {
            return 1;
        }
        return PreTranslateMessage((CWnd*)self, pMsg);
    }

    internal static unsafe void SersimDlgOnAutoConnect(CSersimDlg* self)
    {
        // Any nonzero value becomes 0, and 0 becomes 1.
        g_autoconnect = (sbyte)(g_autoconnect == 0 ? 1 : 0);
    }

    internal static unsafe int SersimDlgOnEraseBkgnd(CSersimDlg* self, CDC* pDC) => Default((CWnd*)self);

    /// <summary>
    /// Enforces a minimum size of 226 by 238 by moving the right and bottom edges: left 100, right
    /// 250 is only 150 wide, so right becomes 326.
    /// </summary>
    internal static unsafe void SersimDlgOnSizing(CSersimDlg* self, uint fwSide, tagRECT* pRect)
    {
        Default((CWnd*)self);
        int* rect = (int*)pRect;
        int left = rect[0];
        if (rect[2] - left < 226)
        {
            rect[2] = left + 226;
        }
        int top = rect[1];
        if (rect[3] - top < 238)
        {
            rect[3] = top + 238;
        }
    }

    /// <summary>
    /// While the real-time dialog is recording, the pause goes to it as message 273 (WM_COMMAND)
    /// with id 32835. Otherwise it toggles only while the serial thread runs, the port is connected
    /// and the field at 172 is set; in any other case the pause is cleared.
    /// </summary>
    internal static unsafe void SersimDlgOnPause(CSersimDlg* self)
    {
        pausecounter = 0;
        if (rtdialog != null && isrecording != 0)
        {
            PostMessageA(*(HWND__**)((byte*)rtdialog + 32), WM_COMMAND, 32835u, 0);
        }
        else if (endcomthread == 1 && isconnected != 0 && *(int*)((byte*)self + 172) != 0)
        {
            recordingpaused = recordingpaused == 0 ? 1 : 0;
        }
        else
        {
            recordingpaused = 0;
        }
    }

    /// <summary>
    /// Command 32836 is forwarded only while the real-time dialog is recording; otherwise nothing
    /// happens.
    /// </summary>
    internal static unsafe void SersimDlgOnMark(CSersimDlg* self)
    {
        if (rtdialog != null && isrecording != 0)
        {
            PostMessageA(*(HWND__**)((byte*)rtdialog + 32), WM_COMMAND, 32836u, 0);
        }
    }

    internal static unsafe int lsb(CSersimDlg* self, uint wParam, int lParam) => 0;

    /// <summary>
    /// Sets PreferenceUS to 0, checks 36974 and unchecks 36975, so the two items behave as a radio
    /// pair; SersimDlgOnUsUnits does the reverse.
    /// </summary>
    internal static unsafe void SersimDlgOnMetricUnits(CSersimDlg* self)
    {
        PreferenceUS = 0;
        CheckMenuItem(*(HMENU__**)((byte*)self + 156), 36974u, 8u);   // MF_CHECKED
        int checkState;
        if (PreferenceUS != 0)
        {
            checkState = 8;  // MF_CHECKED
        }
        else
        {
            checkState = 0;  // MF_UNCHECKED
        }
        CheckMenuItem(*(HMENU__**)((byte*)self + 156), 36975u, (uint)checkState);
    }

    internal static unsafe void SersimDlgOnUsUnits(CSersimDlg* self)
    {
        PreferenceUS = 1;
        CheckMenuItem(*(HMENU__**)((byte*)self + 156), 36974u, 0u);   // MF_UNCHECKED
        int checkState;
        if (PreferenceUS != 0)
        {
            checkState = 8;  // MF_CHECKED
        }
        else
        {
            checkState = 0;  // MF_UNCHECKED
        }
        CheckMenuItem(*(HMENU__**)((byte*)self + 156), 36975u, (uint)checkState);
    }

    internal static unsafe void SersimDlgOnRefreshValues(CSersimDlg* self)
    {
        SersimDlgShowValues(self, 1);
    }

    /// <summary>
    /// Tooltips whose uFlags bit 0 (TTF_IDISHWND) is set carry a window handle in idFrom, so they
    /// are skipped. Control ids are mapped by their offset from 37007 to string ids, so 37141
    /// (offset 134) gives 37020. Any unlisted id returns 0, leaving the text unset.
    /// </summary>
    internal static unsafe int SersimDlgOnToolTipNeedText(CSersimDlg* self, uint id, tagNMHDR* pNMHDR, int* pResult)
    {
        int textId;
        uint idFrom = (uint)(*(int*)((byte*)pNMHDR + 4));

        // TOOLTIPTEXTA: idFrom at 0x04, lpszText at 0x0C, hinst at 0x60, uFlags at 0x64.
        if ((*(int*)((byte*)pNMHDR + 100) & 1) == 0 && idFrom != 0)
        {
            switch ((int)idFrom - 37007)
            {
                case 0: textId = 37015; break;
                case 1: textId = 37014; break;
                case 2: textId = 37010; break;
                case 3: textId = 37011; break;
                case 4: textId = 37012; break;
                case 5: textId = 37013; break;
                case 134: textId = 37020; break;
                case 184: textId = 37027; break;
                default: return 0;
            }

            *(int*)((byte*)pNMHDR + 12) = (ushort)textId;
            *(int*)((byte*)pNMHDR + 96) = *(int*)((byte*)AfxGetModuleState() + 12);
            return 1;
        }
        return 0;
    }

    internal static unsafe void SersimDlgOnMouseMove(CSersimDlg* self, uint nFlags, CPoint point) => Default((CWnd*)self);
    /// <summary>
    /// The four handlers pass SersimDlgNudgeWindow a one-unit step in each of the two directions on each axis.
    /// </summary>
    internal static unsafe void SersimDlgOnMoveLeft(CSersimDlg* self) => SersimDlgNudgeWindow(self, -1, 0);
    internal static unsafe void SersimDlgOnMoveUp(CSersimDlg* self) => SersimDlgNudgeWindow(self, 0, -1);
    internal static unsafe void SersimDlgOnMoveRight(CSersimDlg* self) => SersimDlgNudgeWindow(self, 1, 0);
    internal static unsafe void SersimDlgOnMoveDown(CSersimDlg* self) => SersimDlgNudgeWindow(self, 0, 1);

    /// <summary>The serial port chosen (0 is COM1) and whether to connect at start.</summary>
    internal static int gserport;
    internal static sbyte g_autoconnect;
    /// <summary>The real-time thread: 1 while it runs, 2 when asked to stop, 0 once it has.</summary>
    internal static volatile int endcomthread;
    internal static int isconnected;
    /// <summary>The open port's handle, -1 when none.</summary>
    internal static int idComDev = -1;
    internal static int isrecording, recordingpaused, pausecounter, PreferenceUS, gautoAFR, nofullscreenallowed;
    /// <summary>1 after the user disconnects, 0 when the user connects.</summary>
    internal static int wantdisconnect;
    internal static float g_afrmult;
    /// <summary>The unit's status from the last auxiliary packet.</summary>
    internal static sbyte lm1rtstatus;
    /// <summary>The real-time log: its channels, one for each word the unit sends.</summary>
    internal static unsafe CLogClass* rtlog;
    internal static unsafe CDialog* rtdialog, filedialog, logdialog;
    internal static unsafe CSersimDlg* thedlg;
    /// <summary>The last sample the real-time thread decoded, and the sessions recorded.</summary>
    internal static unsafe MTS_DATA_STRUCT* rtlast;
    internal static unsafe SESSIONREC* rtsession, sessionlist;
    static readonly object rtlock = new object();
    static unsafe AFX_MSGMAP* aboutMap;
    static unsafe AfxVtbl* aboutVtbl, sessinfoVtbl;

    internal static unsafe void RLGAxisActor2DSetValueCount(int actor, int x) => RLGAxisActor2DSetValueCount((RLGAxisActor2D*)actor, x);

    /// <summary>
    /// Rebuilds the grid for its size: the built sizes at 480/484 and the built flag at 488; the
    /// change flag at 428 is cleared.
    /// </summary>
    internal static unsafe void ScaleGridBuild(CScaleGrid* grid)
    {
        *(int*)((byte*)grid + 480) = *(int*)((byte*)grid + 360);
        *(int*)((byte*)grid + 484) = *(int*)((byte*)grid + 364);
        *(int*)((byte*)grid + 488) = 1;
        *(int*)((byte*)grid + 428) = 0;
    }

    /// <summary>
    /// Per frame: the grid is shown (500) while it is built.
    /// </summary>
    internal static unsafe void ScaleGridUpdateVisibility(CScaleGrid* grid)
    {
        *(int*)((byte*)grid + 500) = *(int*)((byte*)grid + 488);
    }

    /// <summary>
    /// The render step: the VTK stand-in draws nothing.
    /// </summary>
    internal static unsafe void ScaleGridRenderGeometry(CScaleGrid* grid, vtkViewport* viewport) { }

    internal static unsafe AFX_MSGMAP* AboutMessageMap() => aboutMap != null ? aboutMap : (aboutMap = AfxMessageMap(&AfxDialogMessageMap));

    internal static unsafe CAboutDlg* AboutConstructor(CAboutDlg* self)
    {
        ToolDialog(self, ref aboutVtbl, "CAboutDlg", 100u, (delegate*<AFX_MSGMAP*>)&AboutMessageMap, (delegate*<CAboutDlg*, CDataExchange*, void>)&AboutDlgDoDataExchange, null);
        return self;
    }

    internal static unsafe CSessinfo* SessinfoConstructor(CSessinfo* self)
    {
        ToolDialog(self, ref sessinfoVtbl, "CSessinfo", 175u, null, (delegate*<CSessinfo*, CDataExchange*, void>)&SessinfoDoDataExchange, null);
        return self;
    }

    /// <summary>
    /// Fills a channel menu with the log's channels, item base + slot for the channel in slot.
    /// </summary>
    internal static unsafe void LogClassFillChannelMenu(int log, CMenu* menu, int idbase, LGETMODE mode)
    {
        var hMenu = (HMENU__*)*(int*)((byte*)menu + 4);
        while (GetMenuItemCount(hMenu) > 0)
        {
            DeleteMenu(hMenu, 0u, 0x400u);
        }
        for (int slot = 0; log != 0 && slot < 96; slot++)
        {
            int channel = *(int*)(log + 4 + slot * 4);
            if (channel != 0)
            {
                AppendMenuA(hMenu, 0u, (uint)(idbase + slot), (sbyte*)(channel + 12));
            }
        }
    }

    internal static unsafe void CWndDrawMenuBar(CSersimDlg* self)
    {
        DrawMenuBar(*(HWND__**)((byte*)self + 32));
    }

    /// <summary>
    /// The status in the title: connected or not, and the unit's status.
    /// </summary>
    internal static unsafe void SersimDlgUpdateTitle(CSersimDlg* self, int status)
    {
        var title = (sbyte*)malloc(64u);
        CopyAnsi(isconnected != 0 ? "Sersim - connected, status " + status : "Sersim - not connected", title, 64);
        SendMessageA(*(HWND__**)((byte*)self + 32), WM_SETTEXT, 0u, (int)title);
        free(title);
    }

    /// <summary>
    /// Shows the last decoded sample in the display 1131: its words and the scaled reading.
    /// </summary>
    internal static unsafe void SersimDlgShowValues(CSersimDlg* self, int full)
    {
        var text = new System.Text.StringBuilder();
        lock (rtlock)
        {
            if (rtlast != null)
            {
                for (int k = 0; k < *(int*)((byte*)rtlast + 8); k++)
                {
                    text.Append(*(short*)((byte*)rtlast + 18 + k * 8)).Append(' ');
                }
                if (full != 0 && *(float*)((byte*)rtlast + 4) >= 0f)
                {
                    text.Append("aux ").Append(Math.Round(*(float*)((byte*)rtlast + 4), 3).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }
        var value = (sbyte*)malloc(512u);
        CopyAnsi(text.ToString().Trim(), value, 512);
        SetDlgItemText((CWnd*)self, 1131, value);
        free(value);
    }

    /// <summary>
    /// Connects: the real-time thread starts on the chosen port and the title tells the state.
    /// </summary>
    internal static unsafe void SersimDlgConnect(CSersimDlg* self)
    {
        StartRTSerThread();
        SersimDlgUpdateTitle(self, lm1rtstatus);
    }

    /// <summary>
    /// A sample arrived: the log gets a channel for each new word (and the channel menu follows),
    /// a recording takes the sample (0x401 with bit 0 tells the real-time window), and the display
    /// and the meters show it.
    /// </summary>
    internal static unsafe void SersimDlgProcessSample(CSersimDlg* self)
    {
        lock (rtlock)
        {
            int words = rtlast == null ? 0 : *(int*)((byte*)rtlast + 8);
            bool added = false;
            for (int k = 0; k < words && k < 96; k++)
            {
                if (*(int*)((byte*)rtlog + 4 + k * 4) == 0)
                {
                    var channel = (CChannelclass*)@new((uint)sizeof(CChannelclass));
                    CopyAnsi("Input " + (k + 1), (sbyte*)((byte*)channel + 12), 64);
                    SetRange(channel, 0f, 8191f);
                    *(int*)((byte*)rtlog + 4 + k * 4) = (int)channel;
                    added = true;
                }
            }
            if (added)
            {
                SersimDlgOnChannelsChanged(self, 0);
            }
            if (isrecording != 0 && recordingpaused == 0 && rtsession != null)
            {
                AddRxToSession2(rtlog, rtsession, rtlast);
                PostMessageA(*(HWND__**)((byte*)self + 32), 0x401u, 1u, 0);
            }
            MeterlistTakeSample(meterlist, rtlast);
            SersimDlgShowValues(self, 1);
            if (meterlist != null)
            {
                MeterlistShowValues(meterlist, rtlast);
            }
        }
    }

    /// <summary>
    /// Shows the AFR choice (menu item 36235 checked) and the values again.
    /// </summary>
    internal static unsafe void SersimDlgShowAfr(CSersimDlg* self, int isChecked)
    {
        CheckMenuItem(*(HMENU__**)((byte*)self + 156), 36235u, isChecked != 0 ? 8u : 0u);
        SersimDlgShowValues(self, 1);
    }

    /// <summary>
    /// Nudges the main window by one pixel.
    /// </summary>
    internal static unsafe void SersimDlgNudgeWindow(CSersimDlg* self, int dx, int dy)
    {
        tagRECT rect;
        GetWindowRect(*(HWND__**)((byte*)self + 32), &rect);
        SetWindowPos(*(int*)((byte*)self + 32), 0, rect.left + dx, rect.top + dy, 0, 0, 5u);
    }

    /// <summary>
    /// The display 1131 fills the window under the toolbar (the window at +856, 28 high).
    /// </summary>
    internal static unsafe void SersimDlgLayoutDisplay(CSersimDlg* self)
    {
        tagRECT client;
        GetClientRect(*(HWND__**)((byte*)self + 32), &client);
        MoveWindow(GetDlgItem((CWnd*)self, 1131), 0, 28, client.right, client.bottom - 28, 1);
    }

    /// <summary>
    /// Timer 1 (five idle seconds) puts the main window in full screen unless that is barred:
    /// the style words, placement, menu and the display's rectangle are kept for SersimDlgLeaveFullScreen, the menu
    /// and toolbar go and the display fills the window.
    /// </summary>
    internal static unsafe void SersimDlgOnTimer(CSersimDlg* self, uint nIDEvent)
    {
        int hWnd = *(int*)((byte*)self + 32);
        if (nIDEvent != 1u)
        {
            return;
        }
        KillTimer(hWnd, 1u);
        *(int*)((byte*)self + 1108) = 0;
        if (nofullscreenallowed != 0 || *(int*)((byte*)self + 1100) != 0)
        {
            return;
        }
        *(int*)((byte*)self + 1112) = GetWindowLongA(hWnd, -16);
        *(int*)((byte*)self + 1116) = GetWindowLongA(hWnd, -20);
        GetWindowPlacement((CWnd*)self, (tagWINDOWPLACEMENT*)((byte*)self + 1148));
        HWND__* display = GetDlgItem((CWnd*)self, 1131);
        GetWindowRect(display, (tagRECT*)((byte*)self + 1120));
        SetWindowLongA(hWnd, -16, *(int*)((byte*)self + 1112) & ~0x00C40000);
        SetMenu(hWnd, null);
        ShowWindow((CWnd*)((byte*)self + 856), 0);
        SetWindowPos(hWnd, 0, 0, 0, 1024, 768, 0x20u);
        MoveWindow(display, 0, 0, 1024, 768, 1);
        *(int*)((byte*)self + 1100) = 1;
    }

    /// <summary>
    /// CSersimDlg::OnInitDialog: the menu (resource 128) and accelerators (129), the toolbar, the
    /// display 1131, the real-time log and the tooltip; the idle full screen is on.
    /// </summary>
    internal static unsafe int SersimDlgOnInitDialog(CSersimDlg* self)
    {
        DialogOnInitDialog((CDialog*)self);
        thedlg = self;
        HWND__* hWnd = *(HWND__**)((byte*)self + 32);
        *(int*)((byte*)self + 156) = (int)LoadMenuA(null, (sbyte*)128);
        SetMenu((int)hWnd, *(HMENU__**)((byte*)self + 156));
        hAccelSim = LoadAcceleratorsA(null, (sbyte*)129);
        *(int*)((byte*)self + 888) = (int)CreateToolBar(hWnd, 320, 37007, 37008, 37009, 37010, 37011, 37012, 37141, 37191);
        SetDlgItemText((CWnd*)self, 1131, (sbyte*)null);
        rtlog = (CLogClass*)@new((uint)sizeof(CLogClass));
        *(int*)((byte*)self + 216) = (int)rtlog;
        *(int*)((byte*)self + 172) = 1;
        *(int*)((byte*)self + 1096) = 1;
        MtrToolTipConstructor((CMtrToolTip*)((byte*)self + 1192));
        CheckMenuItem(*(HMENU__**)((byte*)self + 156), 37192u, nofullscreenallowed != 0 ? 0u : 8u);
        SersimDlgOnMetricUnits(self);
        SersimDlgOnChannelsChanged(self, 0);
        SersimDlgLayoutDisplay(self);
        SersimDlgUpdateTitle(self, 0);
        if (g_autoconnect != 0)
        {
            StartRTSerThread();
        }
        return 1;
    }

    /// <summary>
    /// Opens the window a command asks for: the main dialog's own windows by their ids in
    /// Sersim/res (37310 on; the XY plot shows the last session recorded, the chart the log's first
    /// three channels), a channel's meter setup for the channel menu (35200 on).
    /// Returns 1 when the command was one of these.
    /// </summary>
    internal static unsafe int SersimDlgHandleCommand(CSersimDlg* self, uint wParam, int lParam)
    {
        uint id = wParam & 0xFFFFu;
        CWnd* parent = (CWnd*)self;
        if (wParam >> 16 > 1u)
        {
            return 0;
        }
        if (id >= 35200u && id < 35296u)
        {
            int channel = *(int*)((byte*)rtlog + 4 + (int)(id - 35200u) * 4);
            if (channel != 0)
            {
                MetersetupOpen(self, (sbyte*)(channel + 12), 2);
            }
            return 1;
        }
        switch (id)
        {
            case 37007u:
                StartRecording();
                // The real-time window: the log window on the real-time log, modeless; its +208
                // says that it follows the recording (SersimDlgOnStatusUpdate forwards samples to it only then).
                if (rtdialog == null)
                {
                    rtdialog = (CDialog*)LogDialgConstructor((ClogDialg*)calloc(1u, (uint)sizeof(ClogDialg)), rtlog, sessionlist);
                    *(int*)((byte*)rtdialog + 208) = 1;
                    Create(rtdialog, 198, null);
                }
                SersimDlg_UpdateRecordingState(self);
                return 1;
            case 37008u:
                StopRecording();
                SersimDlg_UpdateRecordingState(self);
                return 1;
            case 37191u:
                SersimDlgOnTimer(self, 1u);
                return 1;
            case 37310u:
            case 37010u:
                var none = (sbyte*)calloc(1u, 1u);
                MetersetupOpen(self, none, 0);
                return 1;
            case 37311u: DoModal((CDialog*)MiniCalcConstructor((CMiniCalc*)@new((uint)sizeof(CMiniCalc)))); return 1;
            case 37312u: DoModal((CDialog*)NogaugesConstructor((CNogauges*)@new((uint)sizeof(CNogauges)), 1)); return 1;
            case 37313u: DoModal((CDialog*)OverlaynameConstructor((COverlayname*)@new((uint)sizeof(COverlayname)))); return 1;
            case 37314u:
                var trigger = TriggerConstructor((CRTTrigger*)@new((uint)sizeof(CRTTrigger)));
                if (DoModal((CDialog*)trigger) == 1)
                {
                    g_trig = trigger;
                }
                return 1;
            case 37315u:
            case 37011u:
                DoModal((CDialog*)PlayerConstructor((CPlayer*)@new((uint)sizeof(CPlayer))));
                return 1;
            case 37316u:
            case 37012u:
                DoModal((CDialog*)GraphPrintConstructor((CGraphPrint*)@new((uint)sizeof(CGraphPrint))));
                return 1;
            case 37317u:
            case 37141u:
                DoModal((CDialog*)ProfManagerConstructor((CProfManager*)@new((uint)sizeof(CProfManager))));
                return 1;
            case 37318u: DoModal((CDialog*)ChanwizardConstructor((CChanwizard*)@new((uint)sizeof(CChanwizard)), parent)); return 1;
            case 37319u: DoModal((CDialog*)ApplysmoothConstructor((CApplysmooth*)@new((uint)sizeof(CApplysmooth)), parent)); return 1;
            case 37320u: DoModal((CDialog*)AtmpressConstructor((Catmpressdlg*)@new((uint)sizeof(Catmpressdlg)), parent)); return 1;
            case 37321u:
                // The candidates are the ports that open (checkoutport), COM1 to COM8, probed
                // while no connection holds the port.
                var autoselect = AutoselectConstructor((CAutoselect*)@new((uint)sizeof(CAutoselect)), parent);
                for (int port = 0; port < 8 && endcomthread == 0; port++)
                {
                    if (checkoutport(port) != 0)
                    {
                        int n = (*(int*)((byte*)autoselect + 116))++;
                        CopyAnsi("COM" + (port + 1), (sbyte*)((byte*)autoselect + 124 + n * 96), 96);
                    }
                }
                DoModal((CDialog*)autoselect);
                return 1;
            case 37322u: DoModal((CDialog*)CalcProgressConstructor((CCalcProgress*)@new((uint)sizeof(CCalcProgress)), parent)); return 1;
            case 37323u: DoModal((CDialog*)PrintProgressConstructor((PrintProgress*)@new((uint)sizeof(PrintProgress)))); return 1;
            case 37324u: DoModal((CDialog*)SmoothingConstructor((CSmoothing*)@new((uint)sizeof(CSmoothing)), 0)); return 1;
            case 37325u:
                var splash = SplashConstructor((CSplash*)@new((uint)sizeof(CSplash)), 240, 160);
                SplashCreate(splash, parent);
                SetTimer(*(int*)((byte*)splash + 32), 1u, 100u, 0);
                return 1;
            case 37326u:
                var table = (LOOKTAB1024*)calloc(1u, (uint)sizeof(LOOKTAB1024));
                DoModal((CDialog*)TabDialogConstructor((CtabDialog*)@new((uint)sizeof(CtabDialog)), table));
                free(table);
                return 1;
            case 37327u: DoModal((CDialog*)TextNoteConstructor((CTextNote*)@new((uint)sizeof(CTextNote)), 0)); return 1;
            case 37328u: DoModal((CDialog*)ThermistorConstructor((CThermistorcalcDlg*)@new((uint)sizeof(CThermistorcalcDlg)))); return 1;
            case 37329u: DoModal((CDialog*)SessinfoConstructor((CSessinfo*)@new((uint)sizeof(CSessinfo)))); return 1;
            case 37330u: DoModal((CDialog*)AboutConstructor((CAboutDlg*)@new((uint)sizeof(CAboutDlg)))); return 1;
            case 37332u:
                var chart = (ChanChart*)calloc(1u, (uint)sizeof(ChanChart));
                for (int axis = 0; axis < 3; axis++)
                {
                    var channel = (CChannelclass*)*(int*)((byte*)rtlog + 4 + axis * 4);
                    if (channel != null)
                    {
                        CopyAnsi(AnsiString((sbyte*)((byte*)channel + 12)), (sbyte*)((byte*)chart + (axis == 0 ? 8 : axis == 1 ? 616 : 1220)), 64);
                        if (axis < 2)
                        {
                            gen_axis(chart, channel, (CHARTAXIS*)((byte*)chart + (axis == 0 ? 4 : 612)));
                        }
                    }
                }
                MakeRuled(chart);
                DoModal((CDialog*)ChartDialgConstructor((CChartDialg*)@new((uint)sizeof(CChartDialg)), chart, (int)rtlog));
                return 1;
            case 37333u: DoModal((CDialog*)ColorSetConstructor((CColorSetDlg*)@new((uint)sizeof(CColorSetDlg)))); return 1;
            case 37334u: MathLibNewEntryOpen(parent); return 1;
            case 37335u: DoModal((CDialog*)MathTraceConstructor((CMathTrace*)@new((uint)sizeof(CMathTrace)), parent, 1)); return 1;
            case 37336u:
                DoModal((CDialog*)LogDialgConstructor((ClogDialg*)calloc(1u, (uint)sizeof(ClogDialg)), rtlog, sessionlist));
                return 1;
            case 36996u:
                logdialog = null;
                if (rtdialog != null && IsWindow(*(HWND__**)((byte*)rtdialog + 32)) == 0)
                {
                    rtdialog = null;
                }
                return 1;
            case 37337u: TelreTixConfigure(parent); return 1;
            case 37360u:
                var chooser = ComSelectConstructor((CComSelect*)@new((uint)sizeof(CComSelect)));
                DoModal((CDialog*)chooser);
                if (chooser->curslct == 1 && endcomthread == 0)
                {
                    SersimDlgConnect(self);
                }
                return 1;
            case 37361u:
                DoModal((CDialog*)HistogramConstructor((Histogram*)@new((uint)sizeof(Histogram)), 0, LastSession(sessionlist)));
                return 1;
            case 37362u: DoModal((CDialog*)ConvTargConstructor((CConvTarg*)@new((uint)sizeof(CConvTarg)))); return 1;
            case 37363u: DoModal((CDialog*)DlgAFRConstructor((CDlgAFR*)@new((uint)sizeof(CDlgAFR)))); return 1;
            case 37364u: DoModal((CDialog*)WriteFileProgConstructor((DlgWriteFileProg*)@new((uint)sizeof(DlgWriteFileProg)))); return 1;
            case 37365u: DoModal((CDialog*)DownloadProgressConstructor((CDownloadProgress*)@new((uint)sizeof(CDownloadProgress)))); return 1;
            case 37366u: DoModal((CDialog*)FileExistConstructor((CFileExistDlg*)@new((uint)sizeof(CFileExistDlg)), rtlog == null ? null : (sbyte*)((byte*)rtlog + 0x394), rtlog == null ? null : (sbyte*)((byte*)rtlog + 0x6a0))); return 1;
            case 37367u: DoModal((CDialog*)LoadProgressConstructor((CLoadProgress*)@new((uint)sizeof(CLoadProgress)))); return 1;
            case 37368u: DoModal((CDialog*)HideShowConstructor((CHideShow*)@new((uint)sizeof(CHideShow)))); return 1;
            case 37369u: DoModal((CDialog*)DlgMainConstructor((DlgMain*)@new((uint)sizeof(DlgMain)))); return 1;
            case 37370u: DoModal((CDialog*)LostConnectionConstructor((CLostConnection*)@new((uint)sizeof(CLostConnection)))); return 1;
            case 37371u: DoModal((CDialog*)MathAskConstructor((CMathAsk*)@new((uint)sizeof(CMathAsk)))); return 1;
            case 37372u: DoModal((CDialog*)MathCollectConstructor((CMathCollect*)@new((uint)sizeof(CMathCollect)))); return 1;
            case 37331u:
                var logWindow = logdialog != null ? (ClogDialg*)logdialog : (ClogDialg*)calloc(1u, (uint)sizeof(ClogDialg));
                DoModal((CDialog*)XYPlotConstructor((XYPlot*)@new((uint)sizeof(XYPlot)), logWindow, LastSession(sessionlist)));
                return 1;
        }
        return 0;
    }

    /// <summary>
    /// A new session joins the end of the session list; every session's +4 holds the list's
    /// first session. Recording then runs until StopRecording.
    /// </summary>
    internal static unsafe void StartRecording()
    {
        if (isrecording != 0)
        {
            return;
        }
        var session = (SESSIONREC*)calloc(1u, (uint)sizeof(SESSIONREC));
        if (sessionlist == null)
        {
            sessionlist = session;
        }
        else
        {
            *(int*)LastSession(sessionlist) = (int)session;
        }
        *(int*)((byte*)session + 4) = (int)sessionlist;
        rtsession = session;
        recordingpaused = 0;
        isrecording = 1;
    }

    internal static unsafe void StopRecording()
    {
        if (isrecording != 0)
        {
            isrecording = 0;
            SessionAddDone(rtsession);
            rtsession = null;
        }
    }

    /// <summary>
    /// Opens COM(port + 1) at 19200 baud, 8 data bits, no parity, one stop bit, reads waiting at
    /// most 100 ms; 1 when the port is open in idComDev.
    /// </summary>
    internal static unsafe int TestOpenSerialPort(int port)
    {
        var text = (sbyte*)malloc(64u);
        CopyAnsi("COM" + (port + 1), text, 64);
        void* hComm = CreateFileA(text, 0xC0000000u, 0u, null, 3u, 0u, null);
        if ((nint)hComm == -1)
        {
            free(text);
            return 0;
        }
        _DCB dcb;
        CopyAnsi("baud=19200 parity=N data=8 stop=1", text, 64);
        BuildCommDCBA(text, &dcb);
        SetCommState(hComm, &dcb);
        _COMMTIMEOUTS timeouts = default;
        timeouts.ReadTotalTimeoutConstant = 100u;
        SetCommTimeouts(hComm, &timeouts);
        free(text);
        idComDev = (int)hComm;
        return 1;
    }

    internal static unsafe void mtsSendSerialChar(sbyte pchar)
    {
        uint written;
        WriteFile((void*)idComDev, &pchar, 1u, &written, null);
    }

    /// <summary>
    /// Sends the command and its data, then reads the reply: 1 when rlen bytes came back.
    /// </summary>
    internal static unsafe int mtsSendSerial(sbyte pchar, byte* sendbuff, int slen, byte* rxbuff, int rlen)
    {
        var message = (byte*)malloc((uint)slen + 1u);
        message[0] = (byte)pchar;
        for (int i = 0; i < slen; i++)
        {
            message[i + 1] = sendbuff[i];
        }
        uint count;
        WriteFile((void*)idComDev, message, (uint)slen + 1u, &count, null);
        free(message);
        int received = 0;
        while (received < rlen && ReadFile((void*)idComDev, rxbuff + received, (uint)(rlen - received), &count, null) != 0 && count != 0u)
        {
            received += (int)count;
        }
        return received == rlen ? 1 : 0;
    }

    internal static unsafe void mtsPurgeSerialRx()
    {
        PurgeComm((void*)idComDev, 8u);
    }

    /// <summary>
    /// Opens the port chosen (gserport) and starts the real-time thread; 0 when it is already
    /// running or the port does not open.
    /// </summary>
    internal static unsafe int StartRTSerThread()
    {
        if (endcomthread != 0 || TestOpenSerialPort(gserport) != 1)
        {
            return 0;
        }
        endcomthread = 1;
        isconnected = 1;
        new Thread(RTSerThread) { IsBackground = true }.Start();
        return 1;
    }

    /// <summary>
    /// The real-time thread: reads the unit's bytes through the decoder; each packet that ends
    /// with words becomes the last sample and the main window hears of it (0x402); a new unit
    /// status is posted too (0x401), and a second without a packet once (0x405). It closes the
    /// port and clears endcomthread when asked to stop.
    /// </summary>
    static unsafe void RTSerThread()
    {
        var sm = (CSerial2SM*)malloc((uint)sizeof(CSerial2SM));
        var buffer = (byte*)malloc(256u);
        Serial2SMConstructor(sm);
        Serial2SMClearSlots(sm);
        sbyte status = lm1rtstatus;
        DateTime lastPacket = DateTime.UtcNow;
        while (endcomthread == 1)
        {
            uint count;
            if (ReadFile((void*)idComDev, buffer, 256u, &count, null) == 0)
            {
                break;
            }
            for (uint i = 0; i < count; i++)
            {
                Serial2SMProcessByte(sm, buffer[i]);
                if (*(int*)((byte*)sm + 1572) == 0 && *(int*)((byte*)sm + 8) > 0)
                {
                    lock (rtlock)
                    {
                        if (rtlast == null)
                        {
                            rtlast = (MTS_DATA_STRUCT*)malloc((uint)sizeof(MTS_DATA_STRUCT));
                        }
                        Buffer.MemoryCopy(sm, rtlast, sizeof(MTS_DATA_STRUCT), sizeof(MTS_DATA_STRUCT));
                    }
                    *(int*)((byte*)sm + 8) = 0;
                    lastPacket = DateTime.UtcNow;
                    if (thedlg != null)
                    {
                        PostMessageA(*(HWND__**)((byte*)thedlg + 32), 0x402u, 0u, 0);
                    }
                }
            }
            if (DateTime.UtcNow - lastPacket > TimeSpan.FromSeconds(1) && thedlg != null)
            {
                lastPacket = DateTime.MaxValue;
                PostMessageA(*(HWND__**)((byte*)thedlg + 32), 0x405u, 0u, 0);
            }
            if (status != lm1rtstatus && thedlg != null)
            {
                status = lm1rtstatus;
                PostMessageA(*(HWND__**)((byte*)thedlg + 32), 0x401u, 2u, status);
            }
        }
        CloseHandle((void*)idComDev);
        idComDev = -1;
        free(buffer);
        free(sm);
        endcomthread = 0;
    }
}
