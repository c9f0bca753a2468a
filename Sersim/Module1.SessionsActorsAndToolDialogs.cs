/*
 * Manages recorded sessions, buffers JPEG screen captures in memory, and backs several dialogs and
 * drawing objects by reading and writing fields at fixed byte offsets from each object pointer.
 * Sessions form a singly linked list: the head pointer sits at offset 4 of the record passed in,
 * and each record's first word points to the next one. The three JPEG callbacks act as a memory
 * destination: JpegInitDestination, then JpegEmptyOutputBuffer each time the buffer fills, then JpegTermDestination, which hands the finished image
 * to the JPBackBuffer/JPBacklen globals. The surface-actor setters share one dirty word at offset
 * 464 that records which inputs changed.
 */
using System;

internal unsafe partial class Module1
{
    /// <summary>
    /// Kills any pending timer at 1108 first so there is never more than one. When the full-screen
    /// flag at 1100 is clear, it only re-arms a 5000 ms timer with id 1 and no callback if 1096 is
    /// set. Otherwise it restores the saved window state: the style words from 1112 and 1116, the
    /// frame, the saved placement at 1148, the menu, and control 1131's rectangle stored as left
    /// 1120, top 1124, right 1128, bottom 1132. For example 10,20,410,320 gives a 400x300 control.
    /// The word at 1076 is 1 only while this restore runs.
    /// </summary>
    internal static void SersimDlgLeaveFullScreen(CSersimDlg* self)
    {
        int left;
        int top;
        HMENU__* menuHandle;
        int timerId = *(int*)((nint)self + 1108);
        if (timerId != 0)
        {
            KillTimer(*(int*)((nint)self + 32), (uint)timerId);
            *(int*)((nint)self + 1108) = 0;
        }
        if (*(int*)((nint)self + 1100) == 0)
        {
            if (*(int*)((nint)self + 1096) != 0)
            {
                *(int*)((nint)self + 1108) = (int)SetTimer(*(int*)((nint)self + 32), 1U, 5000U, (TIMERPROC*)(void*)0);
            }
        }
        else
        {
            *(int*)((nint)self + 1076) = 1;
            SetWindowLongA(*(int*)((nint)self + 32), -16, *(int*)((nint)self + 1112));
            SetWindowLongA(*(int*)((nint)self + 32), -20, *(int*)((nint)self + 1116));
            SetWindowPos(*(int*)((nint)self + 32), -2, 0, 0, 0, 0, 67U);
            // The placement is restored after the style words and the frame refresh, so the saved
            // size is applied to a window that already has its frame back.
            SetWindowPlacement((CWnd*)self, (tagWINDOWPLACEMENT*)((nint)self + 1148));
            CMenu* menu = (CMenu*)((nint)self + 152);
            // The menu object is embedded at offset 152, so this pointer is only null if self
            // itself is near zero; in practice the handle is read from the menu's word at offset
            // 4.
            if (menu == null)
            {
                menuHandle = null;
            }
            else
            {
                menuHandle = (HMENU__*)*(int*)((nint)menu + 4);
            }
            SetMenu(*(int*)((nint)self + 32), menuHandle);
            top = *(int*)((nint)self + 1124);
            left = *(int*)((nint)self + 1120);
            // Width and height come from subtracting left and top from the saved right and bottom
            // edges.
            CWndSetWindowPos(CWndGetDlgItem((CWnd*)self, 1131), 0, left, top, *(int*)((nint)self + 1128) - left, *(int*)((nint)self + 1132) - top, 4U);
            ShowWindow((CWnd*)((nint)self + 856), 5);
            PostMessageA(*(int*)((nint)self + 32), 133U, 1U, 0);
            *(int*)((nint)self + 1100) = 0;
            SersimDlgLayoutDisplay(self);
            RedrawWindow(*(int*)((nint)self + 32), (tagRECT*)null, (HRGN__*)null, 261U);
            InvalidateRect(*(int*)((nint)self + 888), (tagRECT*)null, 1);
            InvalidateRect(*(int*)((nint)self + 32), (tagRECT*)null, 1);
            RedrawWindow(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1131) + 32), (tagRECT*)null, (HRGN__*)null, 257U);
            *(int*)((nint)self + 1076) = 0;
        }
    }

    /// <summary>
    /// Flips the global that blocks full screen and updates menu item 37192 to match. The item gets
    /// state 8 (checked) when the flag becomes 0, so a check mark means full screen is allowed.
    /// </summary>
    internal static void SersimDlgOnAllowFullScreen(CSersimDlg* self)
    {
        uint checkState;
        if (nofullscreenallowed == 0)
        {
            nofullscreenallowed = 1;
            checkState = 0U;
        }
        else
        {
            nofullscreenallowed = 0;
            checkState = 8U;
        }
        CheckMenuItem(*(int*)((nint)self + 156), 37192U, checkState);
    }

    internal static void SessinfoDoDataExchange(CSessinfo* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// The sample is added when no trigger exists or when RTTriggerCheck returns nonzero. g_trig is tested
    /// again after RTTriggerCheck, so a trigger cleared during that call also lets the sample through. Each
    /// added sample raises the count at offset 24. The start time at offset 44 is written with
    /// _time64 only while its low word is still 0, so it holds the time of the first accepted
    /// sample.
    /// </summary>
    internal static void AddRxToSession2(CLogClass* plog, SESSIONREC* session, MTS_DATA_STRUCT* rx)
    {
        if (g_trig == null || RTTriggerCheck(g_trig, plog, session, rx) != 0 || g_trig == null)
        {
            AddRxToSession(plog, session, rx, 0);
            *(int*)((nint)session + 24) = *(int*)((nint)session + 24) + 1;
            SESSIONREC* startTime = (SESSIONREC*)((nint)session + 44);
            if (*(int*)startTime == 0)
            {
                _time64((long*)startTime);
            }
        }
    }

    /// <summary>
    /// Shrinks every buffer of a finished session to fit the final sample count at offset 24. The
    /// 64 slots starting at offset 116 and the buffer at 48 hold 2 bytes per sample; the buffers at
    /// 372 and 456 hold 4. For example, a count of 1000 trims them to 2000 and 4000 bytes. Empty
    /// slots (0) are skipped. The count is then copied to offset 28. A null session does nothing.
    /// </summary>
    internal static void SessionAddDone(SESSIONREC* session)
    {
        if (session != null)
        {
            SESSIONREC* slot = (SESSIONREC*)((nint)session + 116);
            long i = 64L;
            while (i > 0L)
            {
                uint block = (uint)(*(int*)slot);
                if (block != 0U)
                {
                    *(int*)slot = (int)realloc((void*)block, (uint)(*(int*)((nint)session + 24) << 1));
                }
                slot = (SESSIONREC*)((nint)slot + 4);
                i -= 1L;
            }
            *(int*)((nint)session + 48) = (int)realloc((void*)*(int*)((nint)session + 48), (uint)(*(int*)((nint)session + 24) << 1));
            *(int*)((nint)session + 372) = (int)realloc((void*)*(int*)((nint)session + 372), (uint)(*(int*)((nint)session + 24) << 2));
            *(int*)((nint)session + 456) = (int)realloc((void*)*(int*)((nint)session + 456), (uint)(*(int*)((nint)session + 24) << 2));
            *(int*)((nint)session + 28) = *(int*)((nint)session + 24);
        }
    }

    /// <summary>
    /// Counts records by following the first-word next pointers from the head at offset 4 until
    /// null. Returns 0 for a null argument or an empty list.
    /// </summary>
    internal static int GetNumSessions(SESSIONREC* startsess)
    {
        int count = 0;
        if (startsess == null)
        {
            return 0;
        }
        SESSIONREC* current = (SESSIONREC*)*(int*)((nint)startsess + 4);
        if (current != null)
        {
            do
            {
                count++;
                current = (SESSIONREC*)*(int*)current;
            }
            while (current != null);
        }
        return count;
    }

    /// <summary>
    /// Returns the record at zero-based position. With position 0 it returns the head without
    /// moving. With position 2 it follows next twice. It stops early at null, so a position past the end
    /// yields null. startsess must not be null, because its offset 4 is read without a check.
    /// </summary>
    internal static SESSIONREC* GetSession(int position, SESSIONREC* startsess)
    {
        int index = 0;
        SESSIONREC* current = (SESSIONREC*)*(int*)((nint)startsess + 4);
        if (current != null)
        {
            while (position != 0)
            {
                current = (SESSIONREC*)*(int*)current;
                index++;
                if (index == position || current == null)
                {
                    break;
                }
            }
            return current;
        }
        return current;
    }

    /// <summary>Follows the next pointers from first to the record whose next is null; null for a null first.</summary>
    internal static SESSIONREC* LastSession(SESSIONREC* first)
    {
        while (first != null && *(int*)first != 0)
        {
            first = (SESSIONREC*)*(int*)first;
        }
        return first;
    }

    /// <summary>
    /// Reads the list head from ses's own offset 4 and returns the zero-based position at which ses
    /// appears in that list, or -1 if the walk reaches null first.
    /// </summary>
    internal static int EnumSession(SESSIONREC* ses)
    {
        int index = 0;
        SESSIONREC* current = (SESSIONREC*)*(int*)((nint)ses + 4);
        while (current != null)
        {
            if (current == ses)
            {
                return index;
            }
            current = (SESSIONREC*)*(int*)current;
            index++;
        }
        return -1;
    }

    /// <summary>
    /// Adds up the sample count at offset 24 of every record in the list, giving the total number
    /// of samples across all sessions. Returns 0 for null.
    /// </summary>
    internal static int Sessionsize(SESSIONREC* ses)
    {
        int total = 0;
        if (ses == null)
        {
            return 0;
        }
        SESSIONREC* current = (SESSIONREC*)*(int*)((nint)ses + 4);
        if (current != null)
        {
            do
            {
                total = *(int*)((nint)current + 24) + total;
                current = (SESSIONREC*)*(int*)current;
            }
            while (current != null);
        }
        return total;
    }

    /// <summary>
    /// Starts the in-memory JPEG destination with a 16384-byte block. In the manager, offset 0 is
    /// the write pointer and 4 the free byte count (the two fields libjpeg reads), 20 the block
    /// base, 28 the bytes already handed back, and 32 the current capacity.
    /// </summary>
    internal static void JpegInitDestination(jpeg_compress_struct* cinfo)
    {
        my_destination_mgr* dest = (my_destination_mgr*)*(int*)((nint)cinfo + 24);
        void* buffer = malloc(16384U);
        *(int*)((nint)dest + 20) = (int)buffer;
        *(int*)dest = (int)buffer;
        *(int*)((nint)dest + 4) = 16384;
        *(int*)((nint)dest + 28) = 0;
        *(int*)((nint)dest + 32) = 16384;
    }

    /// <summary>
    /// libjpeg calls this when the free count reaches zero, so the whole block is full. It grows
    /// the block by 16384, points the write cursor at base plus the used bytes, and reports 16384
    /// bytes free. After the first call, capacity is 32768 and writing resumes at offset 16384. The
    /// cursor is rebuilt from the new base because realloc may move the block. It returns 1 so that
    /// compression goes on.
    /// </summary>
    internal static byte JpegEmptyOutputBuffer(jpeg_compress_struct* cinfo)
    {
        my_destination_mgr* dest = (my_destination_mgr*)*(int*)((nint)cinfo + 24);
        void* buffer = realloc((void*)*(int*)((nint)dest + 20), (uint)(*(int*)((nint)dest + 32) + 16384));
        *(int*)((nint)dest + 20) = (int)buffer;
        *(int*)((nint)dest + 28) = *(int*)((nint)dest + 28) + 16384;
        int used = *(int*)((nint)dest + 28);
        *(int*)((nint)dest + 32) = *(int*)((nint)dest + 32) + 16384;
        *(int*)dest = used + (int)buffer;
        *(int*)((nint)dest + 4) = 16384;
        return 1;
    }

    internal static void JpegTermDestination(jpeg_compress_struct* cinfo)
    {
        my_destination_mgr* dest = (my_destination_mgr*)*(int*)((nint)cinfo + 24);
        // The real image length is capacity minus the bytes still free. For example, with capacity
        // 32768 and 1000 free, the length is 31768; the block is then trimmed to that size.
        int length = *(int*)((nint)dest + 32) - *(int*)((nint)dest + 4);
        *(int*)((nint)dest + 28) = length;
        *(int*)((nint)dest + 20) = (int)realloc((void*)*(int*)((nint)dest + 20), (uint)length);
        // The global takes ownership of the trimmed block. Any earlier capture is freed first, so
        // only the most recent JPEG stays in memory.
        if (JPBackBuffer != null)
        {
            free((void*)JPBackBuffer);
        }
        JPBackBuffer = (byte*)*(int*)((nint)dest + 20);
        JPBacklen = *(int*)((nint)dest + 28);
    }

    /// <summary>
    /// Replaces libjpeg's fatal-error handler, which must not return. It reads the error manager
    /// pointer from the first word of the common struct, shows message 37067, and long-jumps to the
    /// jump buffer at offset 132 of that manager. The caller must have set that jump point before
    /// compressing.
    /// </summary>
    internal static void my_jerror_exit(jpeg_common_struct* cinfo)
    {
        int errorManager = *(int*)((nint)cinfo + 0);
        AfxMessageBox(37067U, 16U, uint.MaxValue);
        _longjmpex(errorManager + 132, 1);
    }

    internal static void SmoothingDestructor(CSmoothing* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static void SmoothingDoDataExchange(CSmoothing* self, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* SmoothingGetMessageMap(CSmoothing* self)
    {
        return SmoothingGetThisMessageMap();
    }

    /// <summary>
    /// After the base call, it passes the handle at offset 148 to PostSmoothingToOwner with -1.
    /// </summary>
    internal static void SmoothingOnDestroy(CSmoothing* self)
    {
        Default((CWnd*)self);
        PostSmoothingToOwner(*(int*)((nint)self + 148), -1);
    }

    /// <summary>
    /// Returns 1 only when Create succeeds in creating the dialog from template 200 with the given
    /// parent, and 0 otherwise.
    /// </summary>
    internal static int SplashCreate(CSplash* self, CWnd* pParent)
    {
        int result;
        if (Create((CDialog*)self, 200, pParent) != 0)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static int SplashOnInitDialog(CSplash* self)
    {
        // Sets the deadline at offset 288 to 2000 ms after dialog setup. It then attaches control
        // 1166 to the embedded CBigIcon at 148, sizes the window to the width and height stored at
        // 280 and 284, and passes 0 to CenterWindow.
        DialogOnInitDialog((CDialog*)self);
        *(int*)((nint)self + 288) = (int)GetTickCount() + 2000;
        CSplash* icon = (CSplash*)((nint)self + 148);
        SubclassDlgItem((CWnd*)icon, 1166U, (CWnd*)self);
        BigIconSizeToContent((CBigIcon*)icon);
        CWndSetWindowPos((CWnd*)self, 0, 0, 0, *(int*)((nint)self + 280), *(int*)((nint)self + 284), 22U);
        CenterWindow((CWnd*)self, 0);
        return 1;
    }
    internal static int SplashDelayElapsed(CSplash* self)
    {
        int result;
        // Returns 1 once the tick count has passed the deadline set in SplashOnInitDialog, so the splash counts
        // as done two seconds after it opened.
        if (GetTickCount() > (uint)(*(int*)((nint)self + 288)))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }

    internal static AFX_MSGMAP* BigIconGetMessageMap(CBigIcon* self)
    {
        return BigIconGetThisMessageMap();
    }

    /// <summary>
    /// Returns 1 without drawing anything on pDC.
    /// </summary>
    internal static int BigIconOnEraseBkgnd(CBigIcon* self, CDC* pDC)
    {
        return 1;
    }
    internal static int SurfActorIsA(CsurfActor* self, sbyte* type)
    {
        return SurfActorIsTypeOf(type);
    }

    /// <summary>
    /// Stores the grid size as x at 360 and y at 364 and always sets the flag at 444. It frees and
    /// reallocates the zeroed buffer at 468 only when the size differs from before. The buffer
    /// holds 8 bytes per grid point, so 10 by 20 gives 1600 bytes. The change is ORed into the
    /// dirty word at 464.
    /// </summary>
    internal static void SurfActorSetGridSize(CsurfActor* self, int x, int y)
    {
        int resized;
        if (*(int*)((nint)self + 360) == x && *(int*)((nint)self + 364) == y)
        {
            resized = 0;
        }
        else
        {
            resized = 1;
        }
        *(int*)((nint)self + 360) = x;
        *(int*)((nint)self + 364) = y;
        *(int*)((nint)self + 444) = 1;
        if (resized != 0)
        {
            uint oldBuffer = (uint)(*(int*)((nint)self + 468));
            if (oldBuffer != 0U)
            {
                free((void*)oldBuffer);
            }
            *(int*)((nint)self + 468) = (int)calloc((uint)(unchecked(*(int*)((nint)self + 364) * *(int*)((nint)self + 360) << 3)), 1U);
            *(int*)((nint)self + 464) = 1;
        }
        *(int*)((nint)self + 464) = *(int*)((nint)self + 464) | resized;
    }

    /// <summary>
    /// Stores the x coordinate array and sets the flag at 448. The range at 396/400 is filled from
    /// the first and last (index x-1) entries only while both are still 0 and the flags at 440 and
    /// 444 are set. 444 comes from SurfActorSetGridSize, so SurfActorSetGridSize must run first, or xvals is indexed with a stale
    /// size. Repassing the same pointer marks nothing dirty unless the range is filled here.
    /// </summary>
    internal static void SurfActorSetXValues(CsurfActor* self, float* xvals)
    {
        int modified;
        if ((uint)(*(int*)((nint)self + 372)) == (uint)xvals)
        {
            modified = 0;
        }
        else
        {
            modified = 1;
        }
        *(int*)((nint)self + 372) = (int)xvals;
        *(int*)((nint)self + 448) = 1;
        if (*(float*)((nint)self + 396) == 0f && *(float*)((nint)self + 400) == 0f && *(int*)((nint)self + 440) != 0 && *(int*)((nint)self + 444) != 0)
        {
            *(float*)((nint)self + 396) = *xvals;
            *(float*)((nint)self + 400) = xvals[*(int*)((nint)self + 360) - 1];
            modified = 1;
        }
        *(int*)((nint)self + 464) = *(int*)((nint)self + 464) | modified;
    }

    /// <summary>
    /// Same as SurfActorSetXValues for the y axis: pointer at 376, flag at 452, range at 404/408 taken from
    /// yvals[0] and yvals[y-1], with y being the count at 364.
    /// </summary>
    internal static void SurfActorSetYValues(CsurfActor* self, float* yvals)
    {
        int modified;
        if ((uint)(*(int*)((nint)self + 376)) == (uint)yvals)
        {
            modified = 0;
        }
        else
        {
            modified = 1;
        }
        *(int*)((nint)self + 376) = (int)yvals;
        *(int*)((nint)self + 452) = 1;
        if (*(float*)((nint)self + 404) == 0f && *(float*)((nint)self + 408) == 0f && *(int*)((nint)self + 440) != 0 && *(int*)((nint)self + 444) != 0)
        {
            *(float*)((nint)self + 404) = *yvals;
            *(float*)((nint)self + 408) = yvals[*(int*)((nint)self + 364) - 1];
            modified = 1;
        }
        *(int*)((nint)self + 464) = *(int*)((nint)self + 464) | modified;
    }

    /// <summary>
    /// Does nothing when the type is unchanged. Otherwise it calls SurfActorSetDrawMode with -1 and then derives the
    /// mode at 432 from the type: 1, 5 and 6 give 2, 2 gives 0, and every other type gives 1. It
    /// then sets the flag at 456 and marks the actor dirty.
    /// </summary>
    internal static void SurfActorSetViewType(CsurfActor* self, int type)
    {
        if (*(int*)((nint)self + 428) != type)
        {
            SurfActorSetDrawMode(self, -1);
            *(int*)((nint)self + 428) = type;
            if (type == 1 || type == 5 || type == 6)
            {
                *(int*)((nint)self + 432) = 2;
            }
            else if (type == 2)
            {
                *(int*)((nint)self + 432) = 0;
            }
            else
            {
                *(int*)((nint)self + 432) = 1;
            }
            *(int*)((nint)self + 456) = 1;
            *(int*)((nint)self + 464) = *(int*)((nint)self + 464) | 1;
        }
    }

    /// <summary>
    /// Sets the dirty word to 1 outright instead of ORing into it. The flag at 460 records whether
    /// a chart is present.
    /// </summary>
    internal static void SurfActorSetChart(CsurfActor* self, CHARTENTRY* chart)
    {
        *(int*)((nint)self + 380) = (int)chart;
        int hasChart;
        if (chart == null)
        {
            hasChart = 0;
        }
        else
        {
            hasChart = 1;
        }
        *(int*)((nint)self + 460) = hasChart;
        *(int*)((nint)self + 464) = 1;
    }

    /// <summary>
    /// All four values are stored only when the type differs from the one at 480. A call with the
    /// same type but a new chart or range is therefore ignored.
    /// </summary>
    internal static void SurfActorSetScalars(CsurfActor* self, int type, CHARTENTRY* scalarchart, float scalmin, float scalmax)
    {
        if (type != *(int*)((nint)self + 480))
        {
            *(float*)((nint)self + 484) = scalmin;
            *(float*)((nint)self + 488) = scalmax;
            *(int*)((nint)self + 384) = (int)scalarchart;
            *(int*)((nint)self + 480) = type;
            *(int*)((nint)self + 464) = *(int*)((nint)self + 464) | 1;
        }
    }

    /// <summary>
    /// Appends one polyline cell to the cell array at dlines. Cells with fewer than two points are
    /// dropped. The value returned by vtkIdTypeArrayInsertNextValue on the id array at 36, plus one, becomes the insert
    /// location at 28. Each point id is then written at that location, which advances by one each
    /// time. For example, if vtkIdTypeArrayInsertNextValue returns 10 for three ids, they land at 11, 12 and 13 and the
    /// location ends at 14. The cell count at 24 goes up by one.
    /// </summary>
    internal static void SurfActorInsertLine(CsurfActor* self, int numpts, int* idlist, void* dlines)
    {
        if (numpts > 1)
        {
            vtkIdTypeArray* ids = (vtkIdTypeArray*)*(int*)((IntPtr)dlines + 36);
            *(int*)((IntPtr)dlines + 28) = vtkIdTypeArrayInsertNextValue(ids, numpts) + 1;
            *(int*)((IntPtr)dlines + 24) = *(int*)((IntPtr)dlines + 24) + 1;
            int index = 0;
            if (0 < numpts)
            {
                do
                {
                    int pointId = idlist[index];
                    int position = *(int*)((IntPtr)dlines + 28);
                    *(int*)((IntPtr)dlines + 28) = position + 1;
                    vtkIdTypeArrayInsertValue(*(int*)((IntPtr)dlines + 36), position, pointId);
                    index++;
                }
                while (index < numpts);
            }
        }
    }

    internal static int lwx(CsurfActor* self, vtkViewport* viewport)
    {
        return 0;
    }

    /// <summary>
    /// Both of these toggles set the dirty word to 1 outright, so any change forces a full rebuild.
    /// </summary>
    internal static void SurfActorSetSurfaceVisible(CsurfActor* self, int on)
    {
        *(int*)((nint)self + 492) = on;
        *(int*)((nint)self + 464) = 1;
    }

    internal static void SurfActorSetGridVisible(CsurfActor* self, int on)
    {
        *(int*)((nint)self + 496) = on;
        *(int*)((nint)self + 464) = 1;
    }

    internal static void SurfActorSetOpacity(CsurfActor* self, float opacity)
    {
        *(float*)((nint)self + 476) = opacity;
    }

    internal static void SurfActorPrintSelf(CsurfActor* self, std.ostream* os, vtkIndent indent)
    {
        vtkOpenGLActorPrintSelf((vtkOpenGLActor*)self, os, indent);
    }

    internal static void TabDialogDoDataExchange(CtabDialog* self, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1160, (CWnd*)((nint)self + 148));
    }

    internal static AFX_MSGMAP* TabDialogGetMessageMap(CtabDialog* self)
    {
        return TabDialogGetThisMessageMap();
    }

    /// <summary>
    /// Passes the item's device context (DRAWITEMSTRUCT offset 24) to DCFromHandle. Control 1157 is then
    /// custom-drawn by TabDialogDrawTable. The base handler still runs for every control, including 1157.
    /// </summary>
    internal static void TabDialogOnDrawItem(CtabDialog* self, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        DCFromHandle(*(int*)((IntPtr)lpDrawItemStruct + 24));
        if (nIDCtl == 1157)
        {
            TabDialogDrawTable(self, lpDrawItemStruct);
        }
        OnDrawItem((CWnd*)self, nIDCtl, lpDrawItemStruct);
    }

    /// <summary>
    /// If the byte flag at 9612 is set, it clears the flag and passes 0 to both EnableWindow and ShowWindow for
    /// control 1160. In every case it then calls TabDialogCommitEdit.
    /// </summary>
    internal static void TabDialogOnKillFocusEdit(CtabDialog* self)
    {
        if (*(sbyte*)((nint)self + 9612) != 0)
        {
            *(sbyte*)((nint)self + 9612) = 0;
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1160), 0);
            ShowWindow(CWndGetDlgItem((CWnd*)self, 1160), 0);
        }
        TabDialogCommitEdit(self);
    }

    /// <summary>
    /// After the base handler, TabDialogLayoutControls relays out the controls and the whole client area is invalidated
    /// so the new layout is repainted.
    /// </summary>
    internal static void TabDialogOnSize(CtabDialog* self, uint nType, int cx, int cy)
    {
        Default((CWnd*)self);
        TabDialogLayoutControls(self);
        InvalidateRect(*(int*)((nint)self + 32), (tagRECT*)null, 1);
    }

    /// <summary>
    /// Keeps the rectangle being dragged at least 260 pixels wide and 228 high by moving the right
    /// or bottom edge. For example, left 100 and right 300 becomes right 360. The left and top
    /// edges are never changed.
    /// </summary>
    internal static void TabDialogOnSizing(CtabDialog* self, uint fwSide, tagRECT* pRect)
    {
        Default((CWnd*)self);
        int left = *(int*)pRect;
        if (*(int*)((nint)pRect + 8) - left < 260)
        {
            *(int*)((nint)pRect + 8) = left + 260;
        }
        int top = *(int*)((nint)pRect + 4);
        if (*(int*)((nint)pRect + 12) - top < 228)
        {
            *(int*)((nint)pRect + 12) = top + 228;
        }
    }

    /// <summary>
    /// Sets the flag at 9596 and sets button 1145 to 1 and 1146 to 0. Button 1146 always gets the
    /// inverse of the flag, so exactly one of the pair is set. TabDialogSortTable then applies the new mode.
    /// </summary>
    internal static void TabDialogOnFirstValueMode(CtabDialog* self)
    {
        *(int*)((nint)self + 9596) = 1;
        CheckDlgButton((CWnd*)self, 1145, 1U);
        uint check = ((*(int*)((nint)self + 9596) != 0) ? 0U : 1U);
        CheckDlgButton((CWnd*)self, 1146, check);
        TabDialogSortTable(self);
    }

    /// <summary>
    /// Clears the flag, which sets 1145 to 0 and 1146 to 1. Unlike TabDialogOnFirstValueMode, it also clears the 9612
    /// flag and passes 0 to EnableWindow and ShowWindow for control 1160 if that flag was set.
    /// </summary>
    internal static void TabDialogOnSecondValueMode(CtabDialog* self)
    {
        *(int*)((nint)self + 9596) = 0;
        CheckDlgButton((CWnd*)self, 1145, 0U);
        uint check = ((*(int*)((nint)self + 9596) != 0) ? 0U : 1U);
        CheckDlgButton((CWnd*)self, 1146, check);
        TabDialogSortTable(self);
        if (*(sbyte*)((nint)self + 9612) != 0)
        {
            *(sbyte*)((nint)self + 9612) = 0;
            EnableWindow(CWndGetDlgItem((CWnd*)self, 1160), 0);
            ShowWindow(CWndGetDlgItem((CWnd*)self, 1160), 0);
        }
    }

    /// <summary>
    /// Sort comparator for lookup-table pairs. It orders entries only by the float at offset 4, the
    /// second value of each pair, and returns -1, 0 or 1.
    /// </summary>
    internal static int complooktab(void* arg1, void* arg2)
    {
        if ((double)(*(float*)((IntPtr)arg1 + 4)) < (double)(*(float*)((IntPtr)arg2 + 4)))
        {
            return -1;
        }
        if ((double)(*(float*)((IntPtr)arg1 + 4)) == (double)(*(float*)((IntPtr)arg2 + 4)))
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Control 1157 always gets the white brush. The default brush is still computed first so that
    /// the base handler runs for every control.
    /// </summary>
    internal static HBRUSH__* TabDialogOnCtlColor(CtabDialog* self, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        HBRUSH__* result = OnCtlColor((CWnd*)self, pDC, pWnd, nCtlColor);
        if (GetDlgCtrlID(pWnd) == 1157)
        {
            return whitebrush;
        }
        return result;
    }

    /// <summary>
    /// The table holds a count at offset 0 and then pairs of floats, 8 bytes each, starting at
    /// offset 8. When item is at or past the end and the table has room, the free slot after the
    /// last entry is filled with the sentinel 1e9, so nothing is removed. When item is in range,
    /// later pairs shift down one slot, the count drops by one, and the freed last slot becomes
    /// 1e9,1e9. For example, with count 3 and item 0, entries 1 and 2 become 0 and 1, the count
    /// becomes 2, and slot 2 holds the sentinel.
    /// </summary>
    internal static void TabDialogDeleteEntry(CtabDialog* self, LOOKTAB1024* tab, int item)
    {
        int count = *(int*)tab;
        if (item >= count && count < 1024)
        {
            *(float*)((nint)tab + (count * 8 + 8)) = 1E+09f;
            *(float*)((nint)tab + (*(int*)tab * 8 + 12)) = 1E+09f;
        }
        if (item >= 0)
        {
            count = *(int*)tab;
            if (item < count)
            {
                int last = count - 1;
                if (item != last)
                {
                    int index = item;
                    if (item < last)
                    {
                        float* entry = (float*)((nint)tab + (item * 8 + 8));
                        do
                        {
                            entry[0] = entry[2];
                            entry[1] = entry[3];
                            index++;
                            entry += 2;
                        }
                        while (index < *(int*)tab - 1);
                    }
                }
                *(int*)tab = *(int*)tab - 1;
                *(float*)((nint)tab + (*(int*)tab * 8 + 12)) = 1E+09f;
                *(float*)((nint)tab + (*(int*)tab * 8 + 8)) = 1E+09f;
            }
        }
    }

    /// <summary>
    /// Filters key-down messages before normal dialog handling.
    /// </summary>
    internal static int TabDialogPreTranslateMessage(CtabDialog* self, tagMSG* pMsg)
    {
        uint message = (uint)(*(int*)((nint)pMsg + 4));
        if (message == 256U || message == 260U)
        {
            // With focus on control 1 and a selection at 9580 above zero, key code 46 deletes
            // table row selected-1, because the selection is one-based. The selection is then
            // reset to -1, TabDialogSortTable runs, and control 1157 is repainted.
            if (GetDlgCtrlID(CWndFromHandle(GetFocus())) == 1)
            {
                int selected = *(int*)((nint)self + 9580);
                if (selected > 0 && *(int*)((nint)pMsg + 8) == 46)
                {
                    TabDialogDeleteEntry(self, (LOOKTAB1024*)((nint)self + 284), selected - 1);
                    *(int*)((nint)self + 9580) = -1;
                    TabDialogSortTable(self);
                    InvalidateRect(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1157) + 32), (tagRECT*)null, 1);
                }
            }
            // Key code 13 in any of controls 1001, 1160, 1000 or 1151 calls NextDlgCtrl and returns 1, so
            // the message does not reach the default handling.
            if (GetDlgCtrlID(CWndFromHandle(GetFocus())) == 1001 || GetDlgCtrlID(CWndFromHandle(GetFocus())) == 1160 || GetDlgCtrlID(CWndFromHandle(GetFocus())) == 1000 || GetDlgCtrlID(CWndFromHandle(GetFocus())) == 1151)
            {
                if (*(int*)((nint)pMsg + 8) == 13)
                {
                    NextDlgCtrl((CWnd*)self);
                    return 1;
                }
            }
        }
        return DialogPreTranslateMessage((CDialog*)self, pMsg);
    }

    internal static void ThermistorDestructor(CThermistorcalcDlg* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static void TextNoteDoDataExchange(CTextNote* self, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* TextNoteGetMessageMap(CTextNote* self)
    {
        return TextNoteGetThisMessageMap();
    }

    /// <summary>
    /// Copies the note text, found 124 bytes into the object at offset 168, into control 1274 when
    /// a note is attached. It creates the background brush kept at 148. It records the window
    /// rectangle at 152 before base dialog setup; TextNoteOnSize later uses that rectangle as the previous
    /// size.
    /// </summary>
    internal static int TextNoteOnInitDialog(CTextNote* self)
    {
        uint note = (uint)(*(int*)((nint)self + 168));
        if (note != 0U)
        {
            SetDlgItemText((CWnd*)self, 1274, note + 124U);
        }
        *(int*)((nint)self + 148) = (int)CreateSolidBrush(0x0080FFFFU);
        GetWindowRect(*(int*)((nint)self + 32), (tagRECT*)((nint)self + 152));
        DialogOnInitDialog((CDialog*)self);
        return 1;
    }

    /// <summary>
    /// SizeMoveItem needs the old rectangle at 152 to move control 1274 by the size change. The
    /// rectangle is refreshed only afterwards, so the next resize measures from this size.
    /// </summary>
    internal static void TextNoteOnSize(CTextNote* self, uint nType, int cx, int cy)
    {
        Default((CWnd*)self);
        CTextNote* windowRect = (CTextNote*)((nint)self + 152);
        SizeMoveItem((CWnd*)self, 1274, 12, (tagRECT*)windowRect);
        GetWindowRect(*(int*)((nint)self + 32), (tagRECT*)windowRect);
    }

    /// <summary>
    /// Converts the temperature to kelvin, treating it as Fahrenheit when the flag at 152 is set
    /// and as Celsius otherwise. With x = 1/T it returns exp(a + b*x + c*x^3), where a, b and c are
    /// Bfact[0], [1] and [2]. For example, 25 Celsius gives T = 298.15 and x ≈ 0.003354 before the
    /// coefficients are applied.
    /// </summary>
    internal static double ThermistorCalcResistance(CThermistorcalcDlg* self, double temp, double* Bfact)
    {
        double kelvin = (*(int*)((nint)self + 152) != 0) ? ((temp - 32.0) * 5.0 / 9.0 + 273.15) : (temp + 273.15);
        kelvin = 1.0 / kelvin;

        double param = kelvin * kelvin * kelvin * *(double*)((nint)Bfact + 16) + (*(double*)((nint)Bfact + 8) * kelvin + *Bfact);
        return Math.Exp(param);
    }

    internal static void ThermistorDoDataExchange(CThermistorcalcDlg* self, CDataExchange* pDX)
    {
    }

    internal static AFX_MSGMAP* ThermistorGetMessageMap(CThermistorcalcDlg* self)
    {
        return ThermistorGetThisMessageMap();
    }

    internal static HICON__* ThermistorOnQueryDragIcon(CThermistorcalcDlg* self)
    {
        return (HICON__*)*(int*)((nint)self + 148);
    }

    /// <summary>
    /// These two handlers switch the unit flag at 152 that ThermistorCalcResistance and ThermistorValidateRange read, and then call ThermistorConvertShownUnits.
    /// </summary>
    internal static void ThermistorOnFahrenheit(CThermistorcalcDlg* self)
    {
        *(int*)((nint)self + 152) = 1;
        ThermistorConvertShownUnits(self);
    }

    internal static void ThermistorOnCelsius(CThermistorcalcDlg* self)
    {
        *(int*)((nint)self + 152) = 0;
        ThermistorConvertShownUnits(self);
    }

    /// <summary>
    /// These two set the flag at 160 to 1 or 0, then call ThermistorEnableOptions.
    /// </summary>
    internal static void ThermistorOnEnableOptions(CThermistorcalcDlg* self)
    {
        *(int*)((nint)self + 160) = 1;
        ThermistorEnableOptions(self);
    }

    internal static void ThermistorOnDisableOptions(CThermistorcalcDlg* self)
    {
        *(int*)((nint)self + 160) = 0;
        ThermistorEnableOptions(self);
    }

    /// <summary>
    /// Sets the flag at 156 and checks radio 1008. 1009 always gets the inverse, so only one of the
    /// pair is checked; ThermistorOnSecondOption does the reverse.
    /// </summary>
    internal static void ThermistorOnFirstOption(CThermistorcalcDlg* self)
    {
        *(int*)((nint)self + 156) = 1;
        CheckDlgButton((CWnd*)self, 1008, 1U);
        uint check = ((*(int*)((nint)self + 156) != 0) ? 0U : 1U);
        CheckDlgButton((CWnd*)self, 1009, check);
    }

    internal static void ThermistorOnSecondOption(CThermistorcalcDlg* self)
    {
        *(int*)((nint)self + 156) = 0;
        CheckDlgButton((CWnd*)self, 1008, 0U);
        uint check = ((*(int*)((nint)self + 156) != 0) ? 0U : 1U);
        CheckDlgButton((CWnd*)self, 1009, check);
    }

    /// <summary>
    /// Reads and checks the range in the dialog's current unit. Each failure shows its own message
    /// and returns 0; success returns 1. The -40 lower limit is the same in both scales. The upper
    /// limits, 500 in Fahrenheit and 260 in Celsius, are the same temperature. The minimum span is
    /// 90 in Fahrenheit and 50 in Celsius, which is also the same interval, so 0 to 40 Celsius is
    /// rejected as too narrow.
    /// </summary>
    internal static int ThermistorValidateRange(CThermistorcalcDlg* self, float* tmin, float* tmax)
    {
        int spanLimit = ((*(int*)((nint)self + 152) == 0) ? 50 : 90);
        float minimumSpan = (float)spanLimit;
        if (ThermistorReadEditValue(self, 1005, tmin) == 0)
        {
            AfxMessageBox(37040U, 0U, uint.MaxValue);
            return 0;
        }
        if (*tmin < -40f)
        {
            AfxMessageBox(37041U, 0U, uint.MaxValue);
            return 0;
        }
        if (ThermistorReadEditValue(self, 1006, tmax) == 0)
        {
            AfxMessageBox(37042U, 0U, uint.MaxValue);
            return 0;
        }
        // The flag at 152 is set when the dialog works in Fahrenheit, as in ThermistorCalcResistance.
        int fahrenheit = *(int*)((nint)self + 152);
        if ((fahrenheit != 0 && *tmax > 500.0) || (fahrenheit == 0 && *tmax > 260f))
        {
            int messageId;
            if (fahrenheit == 0)
            {
                messageId = 37043;
            }
            else
            {
                messageId = 37044;
            }
            AfxMessageBox((uint)messageId, 0U, uint.MaxValue);
            return 0;
        }
        if (*tmin > *tmax)
        {
            AfxMessageBox(37047U, 0U, uint.MaxValue);
            return 0;
        }
        if ((double)*tmax - (double)*tmin < (double)minimumSpan)
        {
            int messageId;
            if (fahrenheit == 0)
            {
                messageId = 37045;
            }
            else
            {
                messageId = 37046;
            }
            AfxMessageBox((uint)messageId, 0U, uint.MaxValue);
            return 0;
        }
        return 1;
    }

    internal static int TraceActorIsA(TTraceActor* self, sbyte* type)
    {
        return TraceActorIsTypeOf(type);
    }

    internal static int mbq(TTraceActor* self, vtkViewport* viewport)
    {
        return 0;
    }

    /// <summary>
    /// Sets the flag at 424 to 1.
    /// </summary>
    internal static void TraceActorSetModified(TTraceActor* self)
    {
        *(int*)((nint)self + 424) = 1;
    }

    internal static void TraceActorPrintSelf(TTraceActor* self, std.ostream* os, vtkIndent indent)
    {
        vtkOpenGLActorPrintSelf((vtkOpenGLActor*)self, os, indent);
    }

    /// <summary>
    /// Case-insensitive comparator that orders unit pairs by source name (offset 0) and then by
    /// destination name (offset 4). UnitConvertFindPair's pair search depends on this order.
    /// </summary>
    internal static int srcuccomp(void* arg1, void* arg2)
    {
        int result = _stricmp((sbyte*)*(int*)arg1, (sbyte*)*(int*)arg2);
        if (result != 0)
        {
            return result;
        }
        return _stricmp((sbyte*)*(int*)((IntPtr)arg1 + 4), (sbyte*)*(int*)((IntPtr)arg2 + 4));
    }

    /// <summary>
    /// Same as srcuccomp but ordered by destination first and then by source, for lists searched by
    /// destination.
    /// </summary>
    internal static int dstuccomp(void* arg1, void* arg2)
    {
        int result = _stricmp((sbyte*)*(int*)((IntPtr)arg1 + 4), (sbyte*)*(int*)((IntPtr)arg2 + 4));
        if (result != 0)
        {
            return result;
        }
        return _stricmp((sbyte*)*(int*)arg1, (sbyte*)*(int*)arg2);
    }

    /// <summary>
    /// Binary search over the conversion list, whose entries are 24 bytes each: source name at 0,
    /// destination name at 4 and a flag at 12. The entry count is at offset 2596 of self. low
    /// starts at -1 and high at count, so the match is always strictly between them; for count 5
    /// the first probe is 2. The search uses the destination field when srchdst is set and the
    /// source field otherwise. It returns -1 when nothing matches or the list is empty. single is
    /// set to 1 only when the exact source and destination pair was found.
    /// </summary>
    internal static int UnitConvertFindPair(CUnitConvert* self, sbyte* source, sbyte* dest, UCLIST* list, int srchdst, int* single)
    {
        int middle = 0;
        int high = *(int*)((nint)self + 2596);
        int low = -1;
        if (single != null)
        {
            *single = 0;
        }
        if (*(int*)((nint)self + 2596) == 0)
        {
            return -1;
        }
        // With a count of 1 this still runs once, probing index 0.
        if (high + 1 > 1)
        {
            do
            {
                middle = (low + high + 1) >> 1;
                int comparison;
                if (srchdst != 0)
                {
                    comparison = _stricmp((sbyte*)*(int*)((IntPtr)list + middle * 24 + 4), source);
                }
                else
                {
                    comparison = _stricmp((sbyte*)*(int*)((IntPtr)list + middle * 24), source);
                }
                if (comparison < 0)
                {
                    low = middle;
                }
                else
                {
                    // A zero comparison breaks out of the loop with high-low still above 1, which
                    // is what the check below uses to tell a hit from a miss.
                    if (comparison <= 0)
                    {
                        break;
                    }
                    high = middle;
                }
            }
            while (high - low > 1);
        }
        if (high - low <= 1)
        {
            return -1;
        }
        if (srchdst == 0)
        {
            if (dest != null && _stricmp((sbyte*)*(int*)((IntPtr)list + middle * 24 + 4), dest) == 0)
            {
                if (single != null)
                {
                    *single = 1;
                }
                return middle;
            }
            // The found entry has another destination. When its flag is set and a destination was
            // given, the search runs again on the (source, destination) pair within the low..high
            // window left by the first search. If the pair is not there, the index of the first
            // source match is returned.
            if (*(int*)((IntPtr)list + middle * 24 + 12) != 0 && dest != null)
            {
                int firstMatch = middle;
                do
                {
                    middle = (low + high + 1) >> 1;
                    UCLIST* entry = (UCLIST*)((IntPtr)list + middle * 24);
                    int comparison = _stricmp((sbyte*)*(int*)entry, source);
                    if (comparison == 0)
                    {
                        comparison = _stricmp((sbyte*)*(int*)((IntPtr)entry + 4), dest);
                    }
                    if (comparison < 0)
                    {
                        low = middle;
                    }
                    else
                    {
                        if (comparison <= 0)
                        {
                            if (single != null)
                            {
                                *single = 1;
                            }
                            return middle;
                        }
                        high = middle;
                    }
                }
                while (high - low > 1);
                return firstMatch;
            }
        }
        return middle;
    }

    /// <summary>
    /// Forwards the channel's name strings at offsets 76 and 12 to the five-argument overload, with
    /// 1 as the last argument.
    /// </summary>
    internal static int UnitConvertFindConversion(CUnitConvert* self, CChannelclass* pin, sbyte* target)
    {
        return UnitConvertFindConversion(self, (sbyte*)((nint)pin + 76), target, (sbyte*)((nint)pin + 12), 1);
    }

    /// <summary>
    /// Copies the channel's range from offsets 156 and 160 and swaps the values if they are
    /// reversed, so offset 4 is always the minimum and 8 the maximum. For example, 100 and 0 become
    /// min 0 and max 100. CalcPrecision then fills the precision at 16 and writes a value to offset
    /// 12, and the value from getPrecision is stored at 20.
    /// </summary>
    internal static void ValueLabelSetChannel(CValueLabel* self, CChannelclass* channel)
    {
        *(float*)((nint)self + 4) = *(float*)((nint)channel + 156);
        float maximum = *(float*)((nint)channel + 160);
        *(float*)((nint)self + 8) = maximum;
        if (*(float*)((nint)self + 4) > maximum)
        {
            *(float*)((nint)self + 8) = *(float*)((nint)channel + 156);
            *(float*)((nint)self + 4) = *(float*)((nint)channel + 160);
        }
        *(int*)((nint)self + 16) = CalcPrecision(*(float*)((nint)self + 4), *(float*)((nint)self + 8), 0, (float*)((nint)self + 12));
        *(int*)((nint)self + 20) = getPrecision(channel);
    }

    /// <summary>
    /// The precision given by the caller is saved at offset 20 before drawing, and it stays in
    /// effect for later draws.
    /// </summary>
    internal static void ValueLabelDrawWithPrecision(CValueLabel* self, CDC* pdc, int prec, float val, tagPOINT pt, ALIGN_LB align, int vertfont)
    {
        *(int*)((nint)self + 20) = prec;
        ValueLabelDrawValue(self, pdc, 0, val, pt, align, vertfont);
    }

    internal static int VbarmeterGetSegCount(CVbarmeter* self)
    {
        return 26;
    }

    /// <summary>
    /// Integer division, so a value of 125 at offset 120 gives 12.
    /// </summary>
    internal static int VbarmeterGetWidthDiv(CVbarmeter* self)
    {
        return *(int*)((nint)self + 120) / 10;
    }

    internal static void VbarmeterDestructor(CVbarmeter* self)
    {
        Meter_Destructor((Cmeter*)self);
    }

    /// <summary>
    /// Clamps value into the range min (656) to max (660). It fills point with the fixed x at 1752 and
    /// a y interpolated linearly from the bottom edge (1764, at min) to the top (1756, at max). For
    /// example, with min 0, max 100, bottom 200, top 100 and value 25, y = 200 - 100*25/100 = 175.
    /// Values outside the range stick to the nearest end.
    /// </summary>
    internal static tagPOINT* VbarmeterValueToPoint(CVbarmeter* self, tagPOINT* point, float value)
    {
        if (value < *(float*)((nint)self + 656))
        {
            value = *(float*)((nint)self + 656);
        }
        if (value > *(float*)((nint)self + 660))
        {
            value = *(float*)((nint)self + 660);
        }
        *(int*)point = *(int*)((nint)self + 1752);
        int bottom = *(int*)((nint)self + 1764);
        *(int*)((nint)point + 4) = (int)(bottom - (bottom - *(int*)((nint)self + 1756)) * (value - *(float*)((nint)self + 656)) / (*(float*)((nint)self + 660) - *(float*)((nint)self + 656)));
        return point;
    }

    /// <summary>
    /// Draws an ellipse on the device context handle at offset 4, bounded by the rectangle's left,
    /// top, right and bottom.
    /// </summary>
    internal static int Ellipse(CDC* self, tagRECT* lpRect)
    {
        return Ellipse(*(int*)((nint)self + 4), *(int*)lpRect, *(int*)((nint)lpRect + 4), *(int*)((nint)lpRect + 8), *(int*)((nint)lpRect + 12));
    }

    internal static int VectormeterGetSegCount(CVectormeter* self)
    {
        return 77;
    }

    internal static int VectormeterGetWidthDiv(CVectormeter* self)
    {
        return *(int*)((nint)self + 120) / 10;
    }

    internal static void VectormeterDestructor(CVectormeter* self)
    {
        Meter_Destructor((Cmeter*)self);
    }

    /// <summary>
    /// Plots 181 points around the center (3348, 3352). The radius is the width (1792 minus 1784)
    /// divided by twice the scale at 3380, minus 2; a width of 200 and scale 1 give 98. Each step
    /// adds 2 degrees (angle/180 * 2π), so indices 0 to 180 cover a full circle and index 45 falls
    /// at π/2. Each point's distance from the center is its magnitude times the radius.
    /// </summary>
    internal static void VectormeterCalcPoints(CVectormeter* self)
    {
        int radius = (int)((float)(*(int*)((nint)self + 1792) - *(int*)((nint)self + 1784)) / (*(float*)((nint)self + 3380) * 2.0) - 2.0);
        int angle = 0;
        CVectormeter* point = (CVectormeter*)((nint)self + 1904);
        CVectormeter* magnitude = (CVectormeter*)((nint)self + 3384);
        do
        {
            float radians = (float)((double)angle / 180.0 * 2.0 * Math.PI);
            // A magnitude of 0 leaves that point's stored coordinates unchanged.
            if (*(float*)magnitude != 0f)
            {
                float cosine = (float)Math.Cos((double)radians);
                float scale = (float)radius;
                *(int*)((nint)point - 4) = (int)((double)*(float*)magnitude * scale * cosine + *(int*)((nint)self + 3348));
                float sine = (float)Math.Sin((double)radians);
                *(int*)((nint)point + 0) = (int)((float)(*(int*)((nint)self + 3352)) - (double)*(float*)magnitude * scale * sine);
            }
            angle++;
            magnitude = (CVectormeter*)((nint)magnitude + 4);
            point = (CVectormeter*)((nint)point + 8);
        }
        while (angle <= 180);
    }

    internal static AFX_MSGMAP* XYGraphGetMessageMap(CXYGraphWnd* self)
    {
        return XYGraphGetThisMessageMap();
    }

    /// <summary>The last JPEG capture, owned here, and its length.</summary>
    internal static byte* JPBackBuffer;
    internal static int JPBacklen;

    /// <summary>The trigger that gates recording; null records every sample.</summary>
    internal static CRTTrigger* g_trig;

    /// <summary>The white brush behind the lookup table.</summary>
    internal static HBRUSH__* whitebrush;

    static AfxVtbl* smoothingVtbl, splashVtbl, bigIconVtbl, tabDialogVtbl, textNoteVtbl, thermistorVtbl, surfActorVtbl;
    static AFX_MSGMAP* smoothingMap, splashMap, bigIconMap, tabDialogMap, textNoteMap, thermistorMap, xyGraphMap;

    /// <summary>
    /// The trigger test: with the edge at +188 clear, a sample passes once its first word is at
    /// or above the level at +184; with it set, once the word is at or below it. The trigger stays
    /// fired (+180) from then on.
    /// </summary>
    internal static int RTTriggerCheck(CRTTrigger* trig, CLogClass* plog, SESSIONREC* session, MTS_DATA_STRUCT* rx)
    {
        if (*(int*)((nint)trig + 180) == 0 && *(int*)((nint)rx + 8) > 0)
        {
            float value = *(short*)((nint)rx + 18);
            float level = *(float*)((nint)trig + 184);
            if (*(int*)((nint)trig + 188) == 0 ? value >= level : value <= level)
            {
                *(int*)((nint)trig + 180) = 1;
            }
        }
        return *(int*)((nint)trig + 180);
    }

    /// <summary>
    /// Stores one sample at the session's sample count (+24): each word's value in its channel
    /// buffer (64 from +116, 2 bytes a sample), the word count at +48 (2 bytes), the scaled
    /// reading at +372 and the tick count at +456 (4 bytes each). The buffers grow 1024 samples
    /// at a time; SessionAddDone trims them. A buffer found missing is made again: the first
    /// sample's 8-byte start time at +44 covers the word at +48.
    /// </summary>
    internal static void AddRxToSession(CLogClass* plog, SESSIONREC* session, MTS_DATA_STRUCT* rx, int flags)
    {
        int n = *(int*)((nint)session + 24);
        int words = Math.Min(*(int*)((nint)rx + 8), 64);
        for (int k = 0; k < 64; k++)
        {
            GrowSessionBuffer(session, 116 + k * 4, 2, k < words, n);
        }
        GrowSessionBuffer(session, 48, 2, true, n);
        GrowSessionBuffer(session, 372, 4, true, n);
        GrowSessionBuffer(session, 456, 4, true, n);
        for (int k = 0; k < words; k++)
        {
            ((short*)*(int*)((nint)session + 116 + k * 4))[n] = *(short*)((nint)rx + 18 + k * 8);
        }
        ((short*)*(int*)((nint)session + 48))[n] = (short)words;
        ((float*)*(int*)((nint)session + 372))[n] = *(float*)((nint)rx + 4);
        ((uint*)*(int*)((nint)session + 456))[n] = GetTickCount();
    }

    /// <summary>
    /// A session buffer of size bytes a sample gets room for 1024 more samples when sample n
    /// starts a new block of 1024, or when it is missing and used.
    /// </summary>
    static void GrowSessionBuffer(SESSIONREC* session, int offset, int size, bool used, int n)
    {
        int* buffer = (int*)((nint)session + offset);
        if (*buffer == 0 ? used : n % 1024 == 0)
        {
            *buffer = (int)realloc((void*)*buffer, (uint)((n / 1024 * 1024 + 1024) * size));
        }
    }

    /// <summary>
    /// Captures a window's surface as a JPEG into JPBackBuffer/JPBacklen through the memory
    /// destination (JpegInitDestination, JpegEmptyOutputBuffer, JpegTermDestination) and the error handler my_jerror_exit, whose long jump lands
    /// here. Returns 1, or 0 when libjpeg failed.
    /// </summary>
    internal static int CaptureJpeg(HWND__* hWnd, int quality)
    {
        tagRECT client;
        GetClientRect(hWnd, &client);
        var cinfo = (jpeg_compress_struct*)calloc((uint)sizeof(jpeg_compress_struct), 1U);
        var jerr = (byte*)calloc(132U + 64U, 1U);
        var dest = (my_destination_mgr*)calloc((uint)sizeof(my_destination_mgr), 1U);
        *(int*)cinfo = (int)jpeg_std_error((jpeg_error_mgr*)jerr);
        *(int*)jerr = CodeHandle((delegate*<jpeg_common_struct*, void>)&my_jerror_exit);
        jpeg_create_compress(cinfo);
        *(int*)((nint)dest + 8) = CodeHandle((delegate*<jpeg_compress_struct*, void>)&JpegInitDestination);
        *(int*)((nint)dest + 12) = CodeHandle((delegate*<jpeg_compress_struct*, byte>)&JpegEmptyOutputBuffer);
        *(int*)((nint)dest + 16) = CodeHandle((delegate*<jpeg_compress_struct*, void>)&JpegTermDestination);
        *(int*)((nint)cinfo + 24) = (int)dest;
        int width = client.right - client.left;
        int height = client.bottom - client.top;
        *(int*)((nint)cinfo + 28) = width;
        *(int*)((nint)cinfo + 32) = height;
        *(int*)((nint)cinfo + 36) = 3;
        jpeg_set_quality(cinfo, quality, 1);
        int result = 1;
        HDC__* screen = GetDC(hWnd);
        HDC__* memory = CreateCompatibleDC(screen);
        HBITMAP__* bitmap = CreateCompatibleBitmap(screen, Math.Max(width, 1), Math.Max(height, 1));
        void* old = SelectObject(memory, bitmap);
        var pixels = (byte*)malloc((uint)(Math.Max(width, 1) * Math.Max(height, 1) * 4));
        var row = (byte*)malloc((uint)(Math.Max(width, 1) * 3));
        try
        {
            jpeg_start_compress(cinfo, 1);
            BitBlt(memory, 0, 0, width, height, screen, 0, 0, 0xCC0020U);
            GetBitmapBits(bitmap, width * height * 4, pixels);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    row[x * 3] = pixels[(y * width + x) * 4 + 2];
                    row[x * 3 + 1] = pixels[(y * width + x) * 4 + 1];
                    row[x * 3 + 2] = pixels[(y * width + x) * 4];
                }
                int rowAddress = (int)row;
                jpeg_write_scanlines(cinfo, &rowAddress, 1U);
            }
            jpeg_finish_compress(cinfo);
        }
        catch (LongJump jump) when (jump.Buffer == (int)jerr + 132)
        {
            result = 0;
        }
        jpeg_destroy_compress(cinfo);
        SelectObject(memory, old);
        DeleteObject(bitmap);
        DeleteDC(memory);
        ReleaseDC(hWnd, screen);
        free(row);
        free(pixels);
        free(dest);
        free(jerr);
        free(cinfo);
        return result;
    }

    /// <summary>
    /// Tells the owner (a log window) the smoothing it asks for, -1 when the dialog goes: the
    /// owner's window gets WM_COMMAND 36996 with the value in the high word.
    /// </summary>
    internal static void PostSmoothingToOwner(int owner, int smooth)
    {
        if (owner != 0)
        {
            PostMessageA(*(int*)(owner + 32), WM_COMMAND, (uint)smooth << 16 | 36996U, 0);
        }
    }

    /// <summary>
    /// The slider 1213 gives the smoothing, passed on to the owner.
    /// </summary>
    internal static void SmoothingOnHScroll(CSmoothing* self, uint nSBCode, uint nPos, CScrollBar* pScrollBar)
    {
        PostSmoothingToOwner(*(int*)((nint)self + 148), SendMessageA(GetDlgItem((CWnd*)self, 1213), 0x400U, 0U, 0));
    }

    internal static AFX_MSGMAP* SmoothingGetThisMessageMap()
    {
        if (smoothingMap == null)
        {
            smoothingMap = AfxMessageMap(&AfxDialogMessageMap,
                new AFX_MSGMAP_ENTRY { nMessage = WM_DESTROY, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CSmoothing*, void>)&SmoothingOnDestroy },
                new AFX_MSGMAP_ENTRY { nMessage = WM_HSCROLL, nSig = (nint)AfxSig.AfxSig_vwwW, pfn = (delegate*<CSmoothing*, uint, uint, CScrollBar*, void>)&SmoothingOnHScroll });
        }
        return smoothingMap;
    }

    internal static CSmoothing* SmoothingConstructor(CSmoothing* self, int owner)
    {
        ToolDialog(self, ref smoothingVtbl, "CSmoothing", CSmoothing.IDD, (delegate*<CSmoothing*, AFX_MSGMAP*>)&SmoothingGetMessageMap, (delegate*<CSmoothing*, CDataExchange*, void>)&SmoothingDoDataExchange, null);
        *(int*)((nint)self + 148) = owner;
        return self;
    }

    /// <summary>
    /// The big icon control takes the icon's size, 32 by 32.
    /// </summary>
    internal static void BigIconSizeToContent(CBigIcon* self)
    {
        SetWindowPos(*(int*)((nint)self + 32), 0, 0, 0, 32, 32, 6U);
    }

    internal static AFX_MSGMAP* BigIconGetThisMessageMap()
    {
        if (bigIconMap == null)
        {
            bigIconMap = AfxMessageMap(null,
                new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<CBigIcon*, CDC*, int>)&BigIconOnEraseBkgnd });
        }
        return bigIconMap;
    }

    /// <summary>
    /// The splash screen, width by height; its icon control is a CBigIcon; its map's WM_TIMER
    /// (the opener's timer) closes it once SplashDelayElapsed says its two seconds are over.
    /// </summary>
    internal static CSplash* SplashConstructor(CSplash* self, int width, int height)
    {
        DialogConstructor((CDialog*)self, 200U, null);
        if (splashVtbl == null)
        {
            splashVtbl = AfxNewVtbl("CSplash", Vtbl(self));
            splashVtbl->OnInitDialog = (delegate*<CSplash*, int>)&SplashOnInitDialog;
            splashVtbl->GetMessageMap = (delegate*<AFX_MSGMAP*>)&SplashMap;
            bigIconVtbl = AfxNewVtbl("CBigIcon", null);
            bigIconVtbl->GetMessageMap = (delegate*<CBigIcon*, AFX_MSGMAP*>)&BigIconGetMessageMap;
        }
        *(int*)self = (int)splashVtbl;
        *(int*)((nint)self + 148) = (int)bigIconVtbl;
        *(int*)((nint)self + 280) = width;
        *(int*)((nint)self + 284) = height;
        return self;
    }

    internal static AFX_MSGMAP* SplashMap() => splashMap != null ? splashMap : (splashMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = WM_TIMER, nSig = (nint)AfxSig.AfxSig_vw, pfn = (delegate*<CSplash*, uint, void>)&SplashOnTimer }));

    internal static void SplashOnTimer(CSplash* self, uint nIDEvent)
    {
        if (SplashDelayElapsed(self) != 0)
        {
            DestroyWindow(*(HWND__**)((nint)self + 32));
        }
    }

    /// <summary>
    /// IsTypeOf of the surface actor and the trace actor, both vtkOpenGLActors.
    /// </summary>
    internal static int SurfActorIsTypeOf(sbyte* type) => VtkIsTypeOf("CsurfActor", "vtkOpenGLActor", type);

    internal static int TraceActorIsTypeOf(sbyte* type) => VtkIsTypeOf("TTraceActor", "vtkOpenGLActor", type);

    /// <summary>
    /// The surface's mode at 432; -1 takes the surface off until a type sets it again.
    /// </summary>
    internal static void SurfActorSetDrawMode(CsurfActor* self, int mode)
    {
        *(int*)((nint)self + 432) = mode;
        *(int*)((nint)self + 464) = *(int*)((nint)self + 464) | 1;
    }

    internal static void SurfActorSetDrawMode(uint self, int mode) => SurfActorSetDrawMode((CsurfActor*)self, mode);

    internal static void SurfActorSetSurfaceVisible(uint self, int on) => SurfActorSetSurfaceVisible((CsurfActor*)self, on);

    internal static void SurfActorSetGridVisible(uint self, int on) => SurfActorSetGridVisible((CsurfActor*)self, on);

    /// <summary>
    /// A surface actor with nothing set: no grid, no data, fully opaque, surface and grid shown.
    /// </summary>
    internal static CsurfActor* SurfActorConstructor(CsurfActor* self)
    {
        if (surfActorVtbl == null)
        {
            surfActorVtbl = AfxNewVtbl("CsurfActor", null);
        }
        *(int*)self = (int)surfActorVtbl;
        *(int*)((nint)self + 4) = 1;
        *(int*)((nint)self + 428) = -1;
        *(int*)((nint)self + 480) = -1;
        *(float*)((nint)self + 476) = 1f;
        *(int*)((nint)self + 492) = 1;
        *(int*)((nint)self + 496) = 1;
        return self;
    }

    /// <summary>
    /// The table is kept sorted by its second values and 1157 is redrawn.
    /// </summary>
    internal static void TabDialogSortTable(CtabDialog* self)
    {
        LOOKTAB1024* tab = (LOOKTAB1024*)((nint)self + 284);
        qsort((void*)((nint)tab + 8), (uint)*(int*)tab, 8U, &complooktab);
        InvalidateRect(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1157) + 32), (tagRECT*)null, 1);
    }

    /// <summary>
    /// Paints 1157 on white: one row per pair, the selected row (+9580, one-based) marked.
    /// </summary>
    internal static void TabDialogDrawTable(CtabDialog* self, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        int hdc = *(int*)((IntPtr)lpDrawItemStruct + 24);
        tagRECT* item = (tagRECT*)((IntPtr)lpDrawItemStruct + 28);
        FillRect((HDC__*)hdc, item, whitebrush);
        LOOKTAB1024* tab = (LOOKTAB1024*)((nint)self + 284);
        var text = (sbyte*)malloc(64U);
        for (int i = 0; i < *(int*)tab; i++)
        {
            float* pair = (float*)((nint)tab + 8 + i * 8);
            string line = (i + 1 == *(int*)((nint)self + 9580) ? "> " : "  ") + pair[0] + "  " + pair[1];
            int n = CopyAnsi(line, text, 64);
            TextOutA(hdc, item->left + 2, item->top + 2 + i * 14, text, n);
        }
        free(text);
    }

    /// <summary>
    /// The table 1157 fills the window but for a 10-pixel margin and the 60-pixel button column.
    /// </summary>
    internal static void TabDialogLayoutControls(CtabDialog* self)
    {
        tagRECT client;
        GetClientRect(*(HWND__**)((nint)self + 32), &client);
        MoveWindow(*(HWND__**)((nint)CWndGetDlgItem((CWnd*)self, 1157) + 32), 10, 10, client.right - 80, client.bottom - 20, 1);
    }

    /// <summary>
    /// Commits the in-place edit 1160 into the selected row: its first value in mode 1145, its
    /// second otherwise. Text that is not a number leaves the table as it was.
    /// </summary>
    internal static void TabDialogCommitEdit(CtabDialog* self)
    {
        int row = *(int*)((nint)self + 9580) - 1;
        LOOKTAB1024* tab = (LOOKTAB1024*)((nint)self + 284);
        var text = (sbyte*)malloc(64U);
        SendMessageA(GetDlgItem((CWnd*)self, 1160), WM_GETTEXT, 64U, (int)text);
        sbyte* end;
        double value = strtod(text, &end);
        if (row >= 0 && row < *(int*)tab && end != text)
        {
            int column = *(int*)((nint)self + 9596) != 0 ? 0 : 1;
            *(float*)((nint)tab + 8 + row * 8 + column * 4) = (float)value;
            TabDialogSortTable(self);
        }
        free(text);
    }

    /// <summary>
    /// Picking a row of 1157 selects it (one-based) and opens the in-place edit 1160 on it.
    /// </summary>
    internal static void TabDialogOnSelect(CtabDialog* self)
    {
        *(int*)((nint)self + 9580) = SendMessageA(GetDlgItem((CWnd*)self, 1157), 0x188U, 0U, 0) + 1;
        *(sbyte*)((nint)self + 9612) = 1;
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1160), 1);
        ShowWindow(CWndGetDlgItem((CWnd*)self, 1160), 5);
    }

    internal static AFX_MSGMAP* TabDialogGetThisMessageMap()
    {
        if (tabDialogMap == null)
        {
            tabDialogMap = AfxMessageMap(&AfxDialogMessageMap,
                new AFX_MSGMAP_ENTRY { nMessage = 0x2B, nSig = (nint)AfxSig.AfxSig_vwD, pfn = (delegate*<CtabDialog*, int, tagDRAWITEMSTRUCT*, void>)&TabDialogOnDrawItem },
                new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<CtabDialog*, uint, int, int, void>)&TabDialogOnSize },
                new AFX_MSGMAP_ENTRY { nMessage = 0x214, nSig = (nint)AfxSig.AfxSig_vwSIZING, pfn = (delegate*<CtabDialog*, uint, tagRECT*, void>)&TabDialogOnSizing },
                new AFX_MSGMAP_ENTRY { nMessage = 0x135, nSig = (nint)AfxSig.AfxSig_hDWw, pfn = (delegate*<CtabDialog*, CDC*, CWnd*, uint, HBRUSH__*>)&TabDialogOnCtlColor },
                CommandEntry(1160, (delegate*<CtabDialog*, void>)&TabDialogOnKillFocusEdit, 0x200),
                CommandEntry(1145, (delegate*<CtabDialog*, void>)&TabDialogOnFirstValueMode),
                CommandEntry(1146, (delegate*<CtabDialog*, void>)&TabDialogOnSecondValueMode),
                CommandEntry(1157, (delegate*<CtabDialog*, void>)&TabDialogOnSelect, 1));
        }
        return tabDialogMap;
    }

    /// <summary>
    /// The lookup-table editor on a copy of the table given.
    /// </summary>
    internal static CtabDialog* TabDialogConstructor(CtabDialog* self, LOOKTAB1024* tab)
    {
        ToolDialog(self, ref tabDialogVtbl, "CtabDialog", 172U, (delegate*<CtabDialog*, AFX_MSGMAP*>)&TabDialogGetMessageMap, (delegate*<CtabDialog*, CDataExchange*, void>)&TabDialogDoDataExchange, null);
        tabDialogVtbl->PreTranslateMessage = (delegate*<CtabDialog*, tagMSG*, int>)&TabDialogPreTranslateMessage;
        if (whitebrush == null)
        {
            whitebrush = CreateSolidBrush(0xFFFFFFU);
        }
        Buffer.MemoryCopy(tab, (void*)((nint)self + 284), 8200, 8200);
        *(int*)((nint)self + 9580) = -1;
        *(int*)((nint)self + 9596) = 1;
        return self;
    }

    /// <summary>
    /// Moves or sizes a child by the change in the parent's window size since oldRect: mode bits
    /// 1 and 2 move it right and down, 4 and 8 widen and heighten it.
    /// </summary>
    internal static void SizeMoveItem(CWnd* parent, int id, int mode, tagRECT* oldRect)
    {
        tagRECT now;
        GetWindowRect(parent->m_hWnd, &now);
        int dx = (now.right - now.left) - (oldRect->right - oldRect->left);
        int dy = (now.bottom - now.top) - (oldRect->bottom - oldRect->top);
        HWND__* item = GetDlgItem(parent, id);
        tagRECT itemRect;
        GetWindowRect(item, &itemRect);
        MoveWindow(item, itemRect.left + ((mode & 1) != 0 ? dx : 0), itemRect.top + ((mode & 2) != 0 ? dy : 0),
            itemRect.right - itemRect.left + ((mode & 4) != 0 ? dx : 0), itemRect.bottom - itemRect.top + ((mode & 8) != 0 ? dy : 0), 1);
    }

    internal static AFX_MSGMAP* TextNoteGetThisMessageMap()
    {
        if (textNoteMap == null)
        {
            textNoteMap = AfxMessageMap(&AfxDialogMessageMap,
                new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<CTextNote*, uint, int, int, void>)&TextNoteOnSize });
        }
        return textNoteMap;
    }

    /// <summary>
    /// The note window for a note whose text is at its +124.
    /// </summary>
    internal static CTextNote* TextNoteConstructor(CTextNote* self, int note)
    {
        ToolDialog(self, ref textNoteVtbl, "CTextNote", 173U, (delegate*<CTextNote*, AFX_MSGMAP*>)&TextNoteGetMessageMap, (delegate*<CTextNote*, CDataExchange*, void>)&TextNoteDoDataExchange, (delegate*<CTextNote*, int>)&TextNoteOnInitDialog);
        *(int*)((nint)self + 168) = note;
        return self;
    }

    /// <summary>
    /// Reads a number from edit id into output; 0 when the text is not a number.
    /// </summary>
    internal static int ThermistorReadEditValue(CThermistorcalcDlg* self, int id, float* output)
    {
        var text = (sbyte*)malloc(64U);
        SendMessageA(GetDlgItem((CWnd*)self, id), WM_GETTEXT, 64U, (int)text);
        sbyte* end;
        double value = strtod(text, &end);
        int ok = end != text && *end == 0 ? 1 : 0;
        if (ok != 0)
        {
            *output = (float)value;
        }
        free(text);
        return ok;
    }

    /// <summary>
    /// After a change of unit the two temperatures in 1005 and 1006 are shown in the new unit.
    /// </summary>
    internal static void ThermistorConvertShownUnits(CThermistorcalcDlg* self)
    {
        int[] ids = { 1005, 1006 };
        var text = (sbyte*)malloc(64U);
        foreach (int id in ids)
        {
            float temperature;
            if (ThermistorReadEditValue(self, id, &temperature) != 0)
            {
                double shown = *(int*)((nint)self + 152) != 0 ? temperature * 9.0 / 5.0 + 32.0 : (temperature - 32.0) * 5.0 / 9.0;
                CopyAnsi(Math.Round(shown, 1).ToString(System.Globalization.CultureInfo.InvariantCulture), text, 64);
                SetDlgItemText((CWnd*)self, id, text);
            }
        }
        free(text);
    }

    /// <summary>
    /// The options 1008/1009 are open only while the flag at 160 is set.
    /// </summary>
    internal static void ThermistorEnableOptions(CThermistorcalcDlg* self)
    {
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1008), *(int*)((nint)self + 160));
        EnableWindow(CWndGetDlgItem((CWnd*)self, 1009), *(int*)((nint)self + 160));
    }

    /// <summary>
    /// OK closes the calculator only when the temperature range passes its checks.
    /// </summary>
    internal static void ThermistorOnOK(CThermistorcalcDlg* self)
    {
        float tmin;
        float tmax;
        if (ThermistorValidateRange(self, &tmin, &tmax) != 0)
        {
            DialogOnOK((CDialog*)self);
        }
    }

    internal static AFX_MSGMAP* ThermistorGetThisMessageMap()
    {
        if (thermistorMap == null)
        {
            thermistorMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(1010, (delegate*<CThermistorcalcDlg*, void>)&ThermistorOnFahrenheit),
                CommandEntry(1011, (delegate*<CThermistorcalcDlg*, void>)&ThermistorOnCelsius),
                CommandEntry(1012, (delegate*<CThermistorcalcDlg*, void>)&ThermistorOnEnableOptions),
                CommandEntry(1013, (delegate*<CThermistorcalcDlg*, void>)&ThermistorOnDisableOptions),
                CommandEntry(1008, (delegate*<CThermistorcalcDlg*, void>)&ThermistorOnFirstOption),
                CommandEntry(1009, (delegate*<CThermistorcalcDlg*, void>)&ThermistorOnSecondOption));
        }
        return thermistorMap;
    }

    internal static CThermistorcalcDlg* ThermistorConstructor(CThermistorcalcDlg* self)
    {
        ToolDialog(self, ref thermistorVtbl, "CThermistorcalcDlg", 174U, (delegate*<CThermistorcalcDlg*, AFX_MSGMAP*>)&ThermistorGetMessageMap, (delegate*<CThermistorcalcDlg*, CDataExchange*, void>)&ThermistorDoDataExchange, null);
        thermistorVtbl->OnOK = (delegate*<CThermistorcalcDlg*, void>)&ThermistorOnOK;
        return self;
    }

    /// <summary>
    /// The conversion of the channel's unit srcUnit to target in the pair list (from +4): the
    /// index of the exact pair, or with exact 0 of the first pair from srcUnit; -1 when none.
    /// </summary>
    internal static int UnitConvertFindConversion(CUnitConvert* self, sbyte* srcUnit, sbyte* target, sbyte* chanName, int exact)
    {
        int single;
        int index = UnitConvertFindPair(self, srcUnit, target, (UCLIST*)((nint)self + 4), 0, &single);
        return exact != 0 && single == 0 ? -1 : index;
    }

    /// <summary>
    /// Draws the value with the label's precision at the point: left-aligned, or ending at it
    /// when align is 1.
    /// </summary>
    internal static void ValueLabelDrawValue(CValueLabel* self, CDC* pdc, int flags, float val, tagPOINT pt, ALIGN_LB align, int vertfont)
    {
        var text = (sbyte*)malloc(32U);
        int n = CopyAnsi(val.ToString("F" + Math.Max(0, *(int*)((nint)self + 20)), System.Globalization.CultureInfo.InvariantCulture), text, 32);
        TextOutA(*(int*)((nint)pdc + 4), (int)align == 1 ? pt.x - n * 7 : pt.x, pt.y, text, n);
        free(text);
    }


    /// <summary>
    /// CXYGraphWnd's message map: resizing and painting.
    /// </summary>
    internal static AFX_MSGMAP* XYGraphGetThisMessageMap() => xyGraphMap != null ? xyGraphMap : (xyGraphMap = AfxMessageMap(null,
        new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<CXYGraphWnd*, uint, int, int, void>)&XYGraphOnSize },
        new AFX_MSGMAP_ENTRY { nMessage = WM_PAINT, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CXYGraphWnd*, void>)&XYGraphOnPaint }));

    internal static int getPrecision(int channel) => getPrecision((CChannelclass*)channel);

    /// <summary>The units combo: the channel's unit (unitStr), then each unit the pair list converts it to.</summary>
    internal static void UnitConvertFillUnitCombo(CUnitConvert* self, CComboBox* ccb, int unitStr, int withSelf)
    {
        SendMessageA(ccb->m_hWnd, CB_RESETCONTENT, 0u, 0);
        if (withSelf != 0)
        {
            SendMessageA(ccb->m_hWnd, CB_ADDSTRING, 0u, (sbyte*)unitStr);
        }
        for (int k = 0; self != null && k < *(int*)((nint)self + 2596); k++)
        {
            var entry = (nint)self + 4 + k * 24;
            if (_stricmp((sbyte*)*(int*)entry, (sbyte*)unitStr) == 0)
            {
                SendMessageA(ccb->m_hWnd, CB_ADDSTRING, 0u, (sbyte*)*(int*)(entry + 4));
            }
        }
        SendMessageA(ccb->m_hWnd, CB_SETCURSEL, 0u, 0);
    }

    /// <summary>The unit conversions the pages use.</summary>
    internal static CUnitConvert* uc;
}
