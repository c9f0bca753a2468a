/*
 * Static handlers and helpers for the tool's dialogs, graph panes, meters and log objects, each
 * taking the object it works on as the pointer a and reaching its fields directly or by fixed byte
 * offsets. Most handlers only set flags on that object and pass control to other routines such as
 * Default, DialogOnCancel or InConfigureMarkChanged, so the real work happens there. The self-contained helpers are an HSV-to-RGB
 * packer, decimal precision counters, a line reader, two sort comparators for qsort-style callers,
 * a DPI rescaler, a trailing-number parser and a free-bit allocator. Shared state is the globals
 * gserport and g_autoconnect, which the port dialog writes.
 */
using System;
using Microsoft.VisualC;

internal partial class Module1
{
    /// <summary>
    /// Converts hue h and saturation s, with brightness taken from self-&gt;bright, into a colour
    /// packed as 0x00BBGGRR: red in the low byte, blue in the third. A negative h is shifted up by
    /// 1, so hue runs 0 to 1 over the circle. Example: bright 1, s 1, h 0 gives sector 0, r 1, g 0,
    /// b 0, and returns 0xFF.
    /// </summary>
    internal static unsafe uint ColorSetHsvToRgb(CColorSetDlg* self, float h, float s)
    {
        float r = default, g = default, b = default, v, f, q, t;
        int i;
        var hTemp = h;
        if (hTemp < 0.0f)
        {
            hTemp = hTemp + 1.0f;
        }
        // Sector i is hue in degrees divided by 60. h of exactly 1.0, or h below -1, gives an i
        // outside 0 to 5; then no case matches and r, g and b stay 0, so the result is black.
        hTemp = hTemp * 360.0f;
        var incrH = hTemp / 60.0d;
        i = (int)incrH;
        float h_frac = (float)(incrH - i);
        // v, q and t are the lowest, falling and rising channel levels within a sector, each
        // already scaled by bright.
        v = (float)((1.0d - s) * self->bright);
        q = (float)((1.0d - h_frac * s) * self->bright);
        t = (float)((1.0d - (1.0d - h_frac) * s) * self->bright);
        switch (i)
        {
        case 0:
            r = self->bright;
            g = t;
            b = v;
            break;

        case 1:
            r = q;
            g = self->bright;
            b = v;
            break;

        case 2:
            r = v;
            g = self->bright;
            b = t;
            break;

        case 3:
            r = v;
            g = q;
            b = self->bright;
            break;

        case 4:
            r = t;
            g = v;
            b = self->bright;
            break;

        case 5:
            r = self->bright;
            g = v;
            b = q;
            break;
        }
        // Only the upper bound is clamped, so that a bright above 1 cannot spill past 255 into the
        // next packed byte.
        if (r > 1.0f)
        {
            r = 1.0f;
        }
        if (g > 1.0f)
        {
            g = 1.0f;
        }
        if (b > 1.0f)
        {
            b = 1.0f;
        }
        return ((((uint)(b * 255.0d) & 0xFFu) << 8 | (uint)(g * 255.0d) & 255u) << 8 | (uint)(r * 255.0d) & 255u);
    }

    internal static unsafe void ColorSetOnLButtonUp(CColorSetDlg* self, uint nFlags, CPoint point)
    {
        // Ending a drag clears both drag modes, the colour drag and the brightness drag, before
        // the default handling in Default.
        self->dragging = 0;
        self->draggingbright = 0;
        Default((CWnd*)self);
    }

    internal static unsafe void ComSelectDestructor(CComSelect* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void ComSelectDoDataExchange(CComSelect* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* ComSelectGetMessageMap(CComSelect* self)
    {
        return ComSelectGetThisMessageMap();
    }

    /// <summary>
    /// Reads the current selection of combo 1021 and stores that item's attached data minus 1 in
    /// the global gserport, so each list item carries its port number offset by one.
    /// </summary>
    internal static unsafe void ComSelectOnSelchangePort(CComSelect* self)
    {
        CComboBox* ccb = (CComboBox*)CWndGetDlgItem((CWnd*)self, 1021);
        int index = SendMessageA(ccb->m_hWnd, CB_GETCURSEL, 0, 0);
        gserport = SendMessageA(ccb->m_hWnd, CB_GETITEMDATA, (uint)index, 0) - 1;
    }

    /// <summary>
    /// Sets curslct to 0 and adialret to 1 before closing through DialogOnCancel, so the caller can tell this
    /// exit apart from the others in this dialog.
    /// </summary>
    internal static unsafe void ComSelectOnNoPort(CComSelect* self)
    {
        self->curslct = 0;
        self->adialret = 1;
        DialogOnCancel((CDialog*)self);
    }

    /// <summary>
    /// Saves the state of control 1165 in g_autoconnect, then closes with curslct 0.
    /// </summary>
    internal static unsafe void ComSelectOnCancel(CComSelect* self)
    {
        g_autoconnect = (sbyte)IsDlgButtonChecked((CWnd*)self, 1165);
        self->curslct = 0;
        DialogOnCancel((CDialog*)self);
    }

    /// <summary>
    /// Stores the chosen port the same way as ComSelectOnSelchangePort. The dialog closes only when ComSelectCheckPort returns nonzero,
    /// and only then are g_autoconnect saved and curslct set to 1. Otherwise the dialog stays open,
    /// though gserport has already changed.
    /// </summary>
    internal static unsafe void ComSelectOnOK(CComSelect* self)
    {
        CComboBox* ccb = (CComboBox*)CWndGetDlgItem((CWnd*)self, 1021);
        int index = SendMessageA(ccb->m_hWnd, CB_GETCURSEL, 0, 0);
        gserport = SendMessageA(ccb->m_hWnd, CB_GETITEMDATA, (uint)index, 0) - 1;
        if (ComSelectCheckPort(self) != 0)
        {
            g_autoconnect = (sbyte)IsDlgButtonChecked((CWnd*)self, 1165);
            self->curslct = 1;
            DialogOnCancel((CDialog*)self);
        }
    }

    internal static unsafe void jqf(CComSelect* self)
    {
    }

    internal static unsafe void ConvTargDoDataExchange(CConvTarg* self, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1000, &self->m_convokb);
        DDX_Text(pDX, 1214, &self->m_convmsg);
    }

    internal static unsafe int ConvTargOnInitDialog(CConvTarg* self)
    {
        DialogOnInitDialog((CDialog*)self);
        return 1;
    }

    /// <summary>
    /// Counts how many times the absolute value from getExtent must be multiplied by 10 to reach at least
    /// 500. Example: 2.5 becomes 25, 250 and 2500, so the result is 3. A value already at 500 or
    /// above, or a zero range (as GraphDrawCalcPrecision guards it), gives 0.
    /// </summary>
    internal static unsafe int DIFCalcPrecision(CChannelclass* dld)
    {
        float dif = getExtent(dld);
        if (dif < 0.0f)
        {
            dif = -dif;
        }
        int difIters = 0;
        if (dif != 0.0f && dif < 500.0d)
        {
            do
            {
                difIters = difIters + 1;
                dif = dif * 10.0f;
            } while (dif < 500.0d);
        }
        return difIters;
    }

    /// <summary>
    /// Reads one line of at most 4095 characters into mystr and strips a trailing LF and then a
    /// trailing CR, so both Unix and DOS line endings come back bare. The first byte is zeroed
    /// before the read, so a read that stops at end of file yields an empty string.
    /// </summary>
    internal static unsafe void readtxtline(_iobuf* df, sbyte* mystr)
    {
        int len;

        *mystr = 0;
        fgets(mystr, 0x1000, df);
        len = 0;
        while (mystr[len] != 0)
        {
            len = len + 1;
        }
        if (len > 0 && mystr[len - 1] == 10)
        {
            len = len - 1;
            mystr[len] = 0;
        }
        if (len > 0 && mystr[len - 1] == 13)
        {
            len = len - 1;
            mystr[len] = 0;
        }
    }

    /// <summary>
    /// Comparator for qsort-style sorting of an array of CChannelclass pointers. Null entries sort
    /// last, then channels of type 0xff, then type 0xfc, and all others come first. Within each
    /// group channels are in ascending index order. Two entries that are both 0xff compare equal
    /// whatever their index.
    /// </summary>
    internal static unsafe int channelsort(void* arg1, void* arg2)
    {
        int firstType;
        int secondType;
        CChannelclass* first;
        CChannelclass* second;

        first = *(CChannelclass**)arg1;
        second = *(CChannelclass**)arg2;
        if (first == null)
        {
            return second == null ? 0 : 1;
        }
        if (second == null)
        {
            return -1;
        }
        firstType = first->fieldG_type;
        if (firstType == 0xff)
        {
            return second->fieldG_type == 0xff ? 0 : 1;
        }
        secondType = second->fieldG_type;
        if (secondType == 0xff)
        {
            return -1;
        }
        if (firstType == 0xfc)
        {
            if (secondType != 0xfc)
            {
                return 1;
            }
        }
        else if (secondType == 0xfc)
        {
            return -1;
        }
        if (first->index > second->index)
        {
            return 1;
        }
        if (first->index == second->index)
        {
            return 0;
        }
        return -1;
    }

    internal static unsafe void DlgAFRDoDataExchange(CDlgAFR* self, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1000, &self->cSecondsTilStop);
    }

    internal static unsafe void DlgMainDestructor(DlgMain* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void DlgMainDoDataExchange(DlgMain* self, CDataExchange* pDX)
    {
    }

    internal static unsafe void WriteFileProgDoDataExchange(DlgWriteFileProg* self, CDataExchange* pDX)
    {
    }

    /// <summary>
    /// Finds the last backslash in thepath and shows the text after it in control 1357. The scan
    /// stops before position 0, so a leading backslash is not used. A path with no backslash, or an
    /// empty one, leaves the control unchanged.
    /// </summary>
    internal static unsafe void WriteFileProgShowFileName(DlgWriteFileProg* self, sbyte* thepath)
    {
        int index = 0;
        while (thepath[index] != 0)
        {
            index = index + 1;
        }
        index = index - 1;
        while (0 < index)
        {
            if (thepath[index] == 0x5c)
            {
                SetDlgItemText((CWnd*)self, 1357, thepath + index + 1);
                break;
            }
            index = index - 1;
        }
    }

    internal static unsafe void DownloadProgressDestructor(CDownloadProgress* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void DownloadProgressDoDataExchange(CDownloadProgress* self, CDataExchange* pDX)
    {
    }

    internal static unsafe void DownloadProgressOnTimer(CDownloadProgress* self, uint nIDEvent)
    {
        DialogOnCancel((CDialog*)self);
    }

    /// <summary>
    /// Only raises the aborting flag. The download loop is expected to poll it, so the dialog does
    /// not close here.
    /// </summary>
    internal static unsafe void DownloadProgressOnCancel(CDownloadProgress* self)
    {
        self->aborting = 1;
    }

    internal static unsafe void FileExistDestructor(CFileExistDlg* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void FileExistDoDataExchange(CFileExistDlg* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* FileExistGetMessageMap(CFileExistDlg* self)
    {
        return FileExistGetThisMessageMap();
    }

    /// <summary>
    /// Fills controls 1355 and 1356 with the file name and directory after the base dialog setup
    /// from DialogOnInitDialog. Returning 1 leaves the default focus in place.
    /// </summary>
    internal static unsafe int FileExistOnInitDialog(CFileExistDlg* self)
    {
        DialogOnInitDialog((CDialog*)self);
        SetDlgItemText((CWnd*)self, 1355, self->cFname);
        SetDlgItemText((CWnd*)self, 1356, self->Dir);
        return 1;
    }

    internal static unsafe void FileExistOnOK(CFileExistDlg* self)
    {
        DialogOnOK((CDialog*)self);
    }

    /// <summary>
    /// FileExistOnOverwrite and FileExistOnRename end the dialog with result codes 1212 and 1213, so the caller can tell which
    /// button was chosen.
    /// </summary>
    internal static unsafe void FileExistOnOverwrite(CFileExistDlg* self)
    {
        EndDialog((CDialog*)self, 1212);
    }

    internal static unsafe void FileExistOnRename(CFileExistDlg* self)
    {
        EndDialog((CDialog*)self, 1213);
    }

    internal static unsafe AFX_MSGMAP* GraphBitWndGetMessageMap(CGraphBitWnd* self)
    {
        return GraphBitWndGetThisMessageMap();
    }

    internal static unsafe AFX_MSGMAP* GraphDividerGetMessageMap(CGraphdivider* self)
    {
        return GraphDividerGetThisMessageMap();
    }

    /// <summary>
    /// Releases the mouse capture taken when the divider drag began. When iC is set, it calls LogDialgDividerMoved
    /// on it with 0 and 1 before the default handling.
    /// </summary>
    internal static unsafe void GraphDividerOnLButtonUp(CGraphdivider* self, uint nFlags, CPoint point)
    {
        uint target;
        ReleaseCapture();
        target = (uint)self->iC;
        if (target != 0)
        {
            LogDialgDividerMoved(target, 0, 1);
        }
        Default((CWnd*)self);
    }

    /// <summary>
    /// A null pBitmap is passed on as a null bitmap handle rather than being dereferenced. The new
    /// brush handle is attached to a through AttachObject.
    /// </summary>
    internal static unsafe int CBrushCreatePatternBrush(CBrush* self, CBitmap* pBitmap)
    {
        void* bitmapHandle;
        if (pBitmap == null)
        {
            bitmapHandle = null;
        }
        else
        {
            bitmapHandle = pBitmap->m_hObject;
        }
        return AttachObject((CGdiObject*)self, (void*)CreatePatternBrush((HBITMAP__*)bitmapHandle));
    }

    internal static unsafe int DC_Polyline(CDC* self, tagPOINT* lpPoints, int nCount)
    {
        return Polyline(self->m_hDC, lpPoints, nCount);
    }

    internal static unsafe int DC_Polygon(CDC* self, tagPOINT* lpPoints, int nCount)
    {
        return Polygon(self->m_hDC, lpPoints, nCount);
    }

    internal static unsafe int DC_PatBlt(CDC* self, int x, int y, int nWidth, int nHeight, uint dwRop)
    {
        return PatBlt(self->m_hDC, x, y, nWidth, nHeight, dwRop);
    }

    /// <summary>
    /// Same digit count as DIFCalcPrecision, but a zero difference returns 0 at once and the count
    /// stops at 10. Example: 0.003 becomes 0.03, 0.3, 3, 30, 300 and 3000, giving 6.
    /// </summary>
    internal static unsafe int GraphDrawCalcPrecision(CGraphDraw* self, CChannelclass* dld)
    {
        float difValue = getExtent(dld);
        if (difValue < 0.0f)
        {
            difValue = -difValue;
        }
        int numIterations = 0;
        if (difValue == 0.0f)
        {
            return 0;
        }
        if (difValue < 500.0d)
        {
            while (numIterations < 10)
            {
                numIterations = numIterations + 1;
                difValue = difValue * 10.0f;
                if (!(difValue < 500.0d)) break;
            }
        }
        return numIterations;
    }

    internal static unsafe void jtb(CGraphDraw* self)
    {
    }

    internal static unsafe void jtf(CGraphDraw* self)
    {
    }

    /// <summary>
    /// Zooms in by doubling hscaleval. Returns 0 and changes nothing once the scale has reached 16.
    /// Starting from 1, the steps are 2, 4, 8 and 16, so four calls succeed.
    /// </summary>
    internal static unsafe int GraphDrawZoomIn(CGraphDraw* self)
    {
        if (self->hscaleval >= 16.0f)
        {
            return 0;
        }
        self->hscaleval = self->hscaleval * 2.0f;
        return 1;
    }

    /// <summary>
    /// Samples per record is 81920 divided by the horizontal scale. Example: hscaleval 4 gives
    /// 20480. A scale of 0 keeps the full 81920 to avoid dividing by zero.
    /// </summary>
    internal static unsafe void GraphDrawSetRecordLength(CGraphDraw* self, SESSIONREC* ses)
    {
        double chart_scale = 81920.0d;
        if (0.0d != self->hscaleval)
        {
            chart_scale = 81920.0d / self->hscaleval;
        }
        ses->samplesinrec = (int)chart_scale;
        ses->recordsecs = secsfromLMSampleLen(self->curhsize - ses->recordstampval);
        return;
    }

    internal static unsafe void GraphDrawRequestRecalc(CGraphDraw* self)
    {
        self->dorecalc = 1;
    }

    /// <summary>
    /// Scrolls channel inp vertically. Its data lies 33324 bytes per channel past a. The drag dy is
    /// converted to a fraction of the plot height divided by the zoom factor. Example:
    /// minorscalevalue 4, height 200, dy 100 and old offset 0.1 give 0.225. That is within the
    /// limit 1 - 1/4 = 0.75. Returns 1 only when the stored offset changes, so the caller can skip
    /// needless redraws.
    /// </summary>
    internal static unsafe int GraphDrawScrollChannel(CGraphDraw* self, float oldvoffset, int dy, int height, int inp)
    {
        float newvoffset;
        float chart_range;
        CGraphDraw* chan;

        chan = (CGraphDraw*)((nint)self + inp * 33324);
        newvoffset = (float)((float)((float)((float)dy / chan->minorscalevalue) / (float)height) + (double)oldvoffset);
        chart_range = (float)(1.0d - 1.0d / chan->minorscalevalue);
        if ((double)newvoffset >= (double)chart_range)
        {
            newvoffset = chart_range;
        }
        if (newvoffset < 0.0f)
        {
            newvoffset = 0.0f;
        }
        if (newvoffset != chan->minoroffsetvalue)
        {
            chan->minoroffsetvalue = newvoffset;
            return 1;
        }
        return 0;
    }

    internal static unsafe AFX_MSGMAP* GraphHDividerGetMessageMap(CGraphHdivider* self)
    {
        return GraphHDividerGetThisMessageMap();
    }

    internal static unsafe void GraphHDividerOnLButtonUp(CGraphHdivider* self, uint nFlags, CPoint point)
    {
        ReleaseCapture();
        Default((CWnd*)self);
    }

    internal static unsafe AFX_MSGMAP* GraphMeasureGetMessageMap(Cgraphmeasure* self)
    {
        return GraphMeasureGetThisMessageMap();
    }

    /// <summary>
    /// Hit-tests a y coordinate against incdegcnval row tops, stored as shorts at byte offset 340
    /// of self. A row spans degheightval pixels. On a hit, the int at the same position in the table
    /// at offset 596 is returned, otherwise -1.
    /// </summary>
    internal static unsafe int GraphMeasureDegRowAtY(Cgraphmeasure* self, int y)
    {
        int offset;
        short* rowTop;
        short value;
        int max;

        max = self->incdegcnval;
        if (max == 0)
        {
            return -1;
        }
        offset = 0;
        rowTop = (short*)((nint)self + 340);
        while (offset < max)
        {
            value = *rowTop;
            if ((y >= (int)value) && (y < (int)value + self->degheightval))
            {
                return *(int*)((nint)self + offset * 4 + 596);
            }
            offset = offset + 1;
            rowTop = rowTop + 1;
        }
        return -1;
    }

    /// <summary>
    /// Same hit test as GraphMeasureDegRowAtY for the other row set: incclinval tops at offset 468, results from the
    /// int table at 0x354, and -1 when no row matches.
    /// </summary>
    internal static unsafe int GraphMeasureClinRowAtY(Cgraphmeasure* self, int y)
    {
        int offset;
        short* rowTop;
        short value;
        int max;

        max = self->incclinval;
        if (max == 0)
        {
            return -1;
        }
        offset = 0;
        rowTop = (short*)((nint)self + 468);
        while (offset < max)
        {
            value = *rowTop;
            if ((y >= (int)value) && (y < (int)value + self->degheightval))
            {
                return *(int*)((nint)self + offset * 4 + 0x354);
            }
            offset = offset + 1;
            rowTop = rowTop + 1;
        }
        return -1;
    }

    /// <summary>
    /// Returns 1 without painting. GraphOnEraseBkgnd and ScaleOnEraseBkgnd follow the same pattern, which suppresses background
    /// erasing for these windows.
    /// </summary>
    internal static unsafe int GraphMeasureOnEraseBkgnd(Cgraphmeasure* self, CDC* pDC)
    {
        return 1;
    }

    /// <summary>
    /// Releases the capture and clears dofocusval only when a focus drag is active, so that a stray
    /// button-up does not release a capture held elsewhere.
    /// </summary>
    internal static unsafe void GraphMeasureOnLButtonUp(Cgraphmeasure* self, uint nFlags, CPoint point)
    {
        if (self->dofocusval != 0)
        {
            ReleaseCapture();
            self->dofocusval = 0;
        }
        Default((CWnd*)self);
    }

    /// <summary>
    /// Copies every message to the window in e_hWnd with message 0x407 before normal translation
    /// through PreTranslateMessage. GraphPreTranslateMessage does the same with helpcat.
    /// </summary>
    internal static unsafe int GraphMeasurePreTranslateMessage(Cgraphmeasure* self, tagMSG* pMsg)
    {
        SendMessageA(self->e_hWnd, 0x407, 0, pMsg);
        return PreTranslateMessage((CWnd*)self, pMsg);
    }

    /// <summary>
    /// Rescales a rectangle between resolutions stored in dpi, where left/right is the horizontal
    /// ratio and top/bottom the vertical. Example: dpi-&gt;left 144 and dpi-&gt;right 96 map x =
    /// 100 to 150. Results are truncated toward zero.
    /// </summary>
    internal static unsafe void transformtodpi(tagRECT* src, tagRECT* dst, tagRECT* dpi)
    {
        dst->left = (int)((double)src->left * (double)dpi->left / dpi->right);
        dst->top = (int)((double)src->top * (double)dpi->top / dpi->bottom);
        dst->right = (int)((double)src->right * (double)dpi->left / dpi->right);
        dst->bottom = (int)((double)src->bottom * (double)dpi->top / dpi->bottom);
    }

    internal static unsafe AFX_MSGMAP* ScaleGetMessageMap(CGraphScale* self)
    {
        return ScaleGetThisMessageMap();
    }

    /// <summary>
    /// Returns the value of the decimal digits at the end of name, or -1 when it does not end in a
    /// digit. Example: "chan123" is read right to left as 3, 23 and 123. Bytes above 0x7F are
    /// negative as sbyte and stop the scan like other non-digits.
    /// </summary>
    internal static unsafe int getstrvalend(sbyte* name)
    {
        int index;
        sbyte* end;
        sbyte inp;
        int value;
        int pos = -1;
        int scale = 1;

        value = 0;
        end = name;
        while (*end != 0)
        {
            end = end + 1;
        }
        index = (int)(end - name);
        while (index >= 1)
        {
            inp = name[index - 1];
            if ((inp < 0x30) || (0x39 < inp))
                break;
            value = value + (inp - 0x30) * scale;
            scale = scale * 10;
            index = index - 1;
            pos = value;
        }
        return pos;
    }

    internal static unsafe void ScaleOnLButtonUp(CGraphScale* self, uint nFlags, CPoint point)
    {
        if (self->inzoom != 0)
        {
            ReleaseCapture();
            self->inzoom = 0;
        }
        Default((CWnd*)self);
    }

    /// <summary>
    /// Updates the cursor shape through ScaleSetCursorMode first, passing flag bit 8. During a zoom drag, if bit 1
    /// of nFlags is clear the button was released without an up message, so the capture is dropped.
    /// Otherwise the drag continues through ScaleDragZoom.
    /// </summary>
    internal static unsafe void ScaleOnMouseMove(CGraphScale* self, uint nFlags, CPoint point)
    {
        ScaleSetCursorMode(self, (CURSMODE)self->cursmode, (int)nFlags & 8);
        if (self->inzoom != 0)
        {
            if ((nFlags & 1) == 0)
            {
                ReleaseCapture();
                self->inzoom = 0;
            }
            else
            {
                ScaleDragZoom(self, nFlags, point, 1, -1);
            }
        }
        Default((CWnd*)self);
    }

    internal static unsafe int ScaleGetFleghit(CGraphScale* self)
    {
        return self->fleghit;
    }

    /// <summary>
    /// Recomputes through ScaleRecalc and then ScaleRecalcLayout before repainting with the background erased. ScaleRefreshForChannel does
    /// the same only for channels whose int flag at offset 976 + 4 * chanidx is nonzero.
    /// </summary>
    internal static unsafe void ScaleRefresh(CGraphScale* self, int chanidx)
    {
        ScaleRecalc(self);
        ScaleRecalcLayout(self);
        InvalidateRect(self->m_hWnd, 0, 1);
    }

    internal static unsafe void ScaleRefreshForChannel(CGraphScale* self, int chanidx)
    {
        if (*(int*)((nint)self + 976 + chanidx * 4) != 0)
        {
            ScaleRecalc(self);
            ScaleRecalcLayout(self);
            InvalidateRect(self->m_hWnd, 0, 1);
        }
    }

    internal static unsafe int ScaleOnEraseBkgnd(CGraphScale* self, CDC* pDC)
    {
        return 1;
    }

    internal static unsafe void ScaleOnSize(CGraphScale* self, uint nType, int cx, int cy)
    {
        Default((CWnd*)self);
        ScaleRecalcLayout(self);
    }

    internal static unsafe void jxr(CGraphScale* self)
    {
    }

    /// <summary>
    /// Passes on a button change only when the cursor is visible and its code is 4 or 5. Other
    /// cursor modes ignore it.
    /// </summary>
    internal static unsafe void GraphOnCtrlKey(CGraphWnd* self, int down)
    {
        int code;
        if (self->cursvisible != 0)
        {
            code = self->curscode;
            if ((code == 4) || (code == 5))
            {
                GraphSwapZoomCursor(self, (CURSMODE)code, down);
            }
        }
    }

    internal static unsafe void TextNoteDestructor(CTextNote* self)
    {
        DialogDestructor((CDialog*)self);
        return;
    }

    internal static unsafe void GraphOnLButtonUp(CWnd* self, uint nFlags, CPoint point)
    {
        Default(self);
    }

    internal static unsafe AFX_MSGMAP* GraphGetMessageMap(CGraphWnd* self)
    {
        return GraphGetThisMessageMap();
    }

    internal static unsafe void GraphUpdateChannelScale(CGraphWnd* self, int chanidx)
    {
        GraphDrawUpdateChannelScale(self->_cgscale, chanidx);
        InvalidateRect(self->m_hWnd, 0, 1);
    }

    internal static unsafe int GraphOnEraseBkgnd(CGraphWnd* self, CDC* pDC)
    {
        return 1;
    }

    internal static unsafe int GraphPreTranslateMessage(CGraphWnd* self, tagMSG* pMsg)
    {
        SendMessageA(self->helpcat, 0x407, 0, pMsg);
        return PreTranslateMessage((CWnd*)self, pMsg);
    }

    /// <summary>
    /// A null source DC is passed as a null handle, which lets StretchBlt be used with raster
    /// operations that read no source.
    /// </summary>
    internal static unsafe int DC_StretchBlt(CDC* self, int x, int y, int nWidth, int nHeight, CDC* pSrcDC, int xSrc, int ySrc, int nSrcWidth, int nSrcHeight, uint dwRop)
    {
        HDC__* srcDC;
        if (pSrcDC == null)
        {
            srcDC = null;
        }
        else
        {
            srcDC = pSrcDC->m_hDC;
        }
        return StretchBlt(self->m_hDC, x, y, nWidth, nHeight, srcDC, xSrc, ySrc, nSrcWidth, nSrcHeight, dwRop);
    }

    internal static unsafe int HbarmeterGetSegCount(CHbarmeter* self)
    {
        return 0x1a;
    }

    internal static unsafe int HbarmeterGetWidthDiv(CHbarmeter* self)
    {
        return self->meterwidth / 10;
    }

    internal static unsafe void HbarmeterDestructor(CHbarmeter* self)
    {
        Meter_Destructor((Cmeter*)self);
    }

    /// <summary>
    /// Clamps value to the range metertext to meterranges and maps it linearly onto x from v_off to
    /// v_max, with y fixed at h_off. Example: range 0 to 100, v_off 10, v_max 210 and value 25 give
    /// x = 60. The point is written into point, which is also returned.
    /// </summary>
    internal static unsafe tagPOINT* HbarmeterValueToPoint(CHbarmeter* self, tagPOINT* point, float value)
    {
        if (value < self->metertext)
        {
            value = self->metertext;
        }
        if (value > self->meterranges)
        {
            value = self->meterranges;
        }
        point->y = self->h_off;
        {
            int v_off = self->v_off;
            point->x = (int)((float)((float)((self->v_max - v_off) * (value - self->metertext)) / (float)((self->meterranges) - (self->metertext))) + (float)v_off);
        }
        return point;
    }

    internal static unsafe void HideShowDoDataExchange(CHideShow* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* HideShowGetMessageMap(CHideShow* self)
    {
        return HideShowGetThisMessageMap();
    }

    internal static unsafe void kai(CHideShow* self)
    {
    }

    internal static unsafe void HistogramDoDataExchange(Histogram* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* HistogramGetMessageMap(Histogram* self)
    {
        return HistogramGetThisMessageMap();
    }

    /// <summary>
    /// Order matters: base setup through DialogOnInitDialog, then HistogramComputeBins, then the window rectangle is saved in
    /// histwrect before HistogramSetMinSize and HistogramLayoutBars use it.
    /// </summary>
    internal static unsafe int HistogramOnInitDialog(Histogram* self)
    {
        DialogOnInitDialog((CDialog*)self);
        HistogramComputeBins(self);
        GetWindowRect(self->m_hWnd, &self->histwrect);
        HistogramSetMinSize(self);
        HistogramLayoutBars(self, 0, 0);
        return 1;
    }

    /// <summary>
    /// Only control 0x446 is drawn by HistogramDrawBars. Every item still goes on to the default owner-draw
    /// handling in OnDrawItem.
    /// </summary>
    internal static unsafe void HistogramOnDrawItem(Histogram* self, int nIDCtl, tagDRAWITEMSTRUCT* lpDrawItemStruct)
    {
        CDC* pDC = DCFromHandle(lpDrawItemStruct->hDC);
        if (nIDCtl == 0x446)
        {
            HistogramDrawBars(self, pDC, 0);
        }
        OnDrawItem((CWnd*)self, nIDCtl, lpDrawItemStruct);
    }

    internal static unsafe void HistogramOnSize(Histogram* self, uint nType, int cx, int cy)
    {
        Default((CWnd*)self);
        HistogramRelayout(self);
        InvalidateRect(self->m_hWnd, 0, 1);
    }

    /// <summary>
    /// Enforces minwidth and minheight while the window is sized by pushing the right and bottom
    /// edges out. The left and top edges are never moved.
    /// </summary>
    internal static unsafe void HistogramOnSizing(Histogram* self, uint fwSide, tagRECT* pRect)
    {

        {
            int left = pRect->left;
            int minWidth = self->minwidth;
            if ((pRect->right - left) < minWidth)
            {
                pRect->right = minWidth + left;
            }
        }

        {
            int top = pRect->top;
            int minHeight = self->minheight;
            if ((pRect->bottom - top) < minHeight)
            {
                pRect->bottom = minHeight + top;
            }
        }

        Default((CWnd*)self);
    }

    internal static unsafe int ComboFindString(CComboBox* self, int nStartAfter, sbyte* lpszString)
    {
        return SendMessageA(self->m_hWnd, 332, (uint)nStartAfter, lpszString);
    }

    /// <summary>
    /// Allocates a 0x2fc-byte object and builds it through InConfigureConstructor. If the allocation returns null,
    /// null is returned. If InConfigureConstructor throws before attempted is set, the raw memory is freed through OperatorDelete
    /// and the exception is passed on.
    /// </summary>
    internal static unsafe CObject* InConfigureCreateObject()
    {
        InConfigure* instance;
        int attempted;

        attempted = 0;
        instance = (InConfigure*)@new(0x2fc);
        try
        {
            if (instance != null)
            {
                instance = InConfigureConstructor(instance, 0, 0, 0);
                attempted = 1;
                return (CObject*)instance;
            }
            instance = null;
            attempted = 1;
            return (CObject*)instance;
        }
        catch
        {
            if (attempted == 0)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&OperatorDelete, instance);
            }
            throw;
        }
    }

    internal static unsafe CRuntimeClass* InConfigureGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void InConfigureDoDataExchange(InConfigure* self, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1036, (CWnd*)&self->mbeditcom);
        DDX_Control(pDX, 1034, (CWnd*)&self->mbeditspd);
    }

    internal static unsafe AFX_MSGMAP* InConfigureGetMessageMap(InConfigure* self)
    {
        return InConfigureGetThisMessageMap();
    }

    /// <summary>
    /// InConfigureOnChangeEditCom and InConfigureOnChangeEditSpd each record which kind of setting changed before InConfigureMarkChanged runs, so InConfigureMarkChanged can act on
    /// those flags.
    /// </summary>
    internal static unsafe void InConfigureOnChangeEditCom(InConfigure* self)
    {
        self->changed_highlevel = 1;
        InConfigureMarkChanged(self);
    }

    internal static unsafe void InConfigureOnChangeEditSpd(InConfigure* self)
    {
        self->changed_datapresent = 1;
        InConfigureMarkChanged(self);
    }

    /// <summary>
    /// Applies any pending gap change through InConfigureApplyGap before combo 1040 is refilled through UnitConvertFillUnitCombo for the
    /// channel being edited.
    /// </summary>
    internal static unsafe void InConfigureOnSelchangeUnit(InConfigure* self)
    {
        if (self->recgap != 0)
        {
            InConfigureApplyGap(self);
        }
        CComboBox* ccb = (CComboBox*)CWndGetDlgItem((CWnd*)self, 1040);
        UnitConvertFillUnitCombo(uc, ccb, self->pChanEditIndex + 76, 1);
    }

    internal static unsafe void InConfigureApplyPendingGap(InConfigure* self)
    {
        if (self->recgap != 0)
        {
            InConfigureApplyGap(self);
            InConfigureMarkChanged(self);
        }
    }

    internal static unsafe void InConfigureOnCancel(InConfigure* self)
    {
        DialogOnCancel((CDialog*)self);
    }

    internal static unsafe void kds(InConfigure* self)
    {
        InConfigureMarkChanged(self);
    }

    internal static unsafe void kdt(InConfigure* self)
    {
        InConfigureMarkChanged(self);
    }

    internal static unsafe void MiniCalcDestructor(CMiniCalc* self)
    {
        DialogDestructor((CDialog*)self);
    }

    /// <summary>
    /// Writes back the edits through InConfigureSaveEdits, InConfigureClearChangeFlags and InConfigureMarkChanged only while the page is active and ChannelIsLambda reports
    /// 0 for the edited channel. isactive is cleared in every case. New-item pages also post 0x470
    /// with code 5 to the parent's owner.
    /// </summary>
    internal static unsafe int InConfigureOnSetActive(InConfigure* self)
    {
        if ((self->isactive != 0) && (ChannelIsLambda(self->pChanEditIndex) == 0))
        {
            InConfigureSaveEdits(self);
            InConfigureClearChangeFlags(self);
            InConfigureMarkChanged(self);
        }
        self->isactive = 0;
        if (self->is_appnew != 0)
        {
            PostMessageA(CWndFromHandle(GetParent(self->m_hWnd))->m_hWnd, 0x470, 0, 5);
        }
        return PropertyPageOnSetActive((CPropertyPage*)self);
    }

    internal static unsafe void kea(InConfigure* self)
    {
        InConfigureMarkChanged(self);
    }

    internal static unsafe void LegendDestructor(CLegend* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void LegendDoDataExchange(CLegend* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LegendGetMessageMap(CLegend* self)
    {
        return LegendGetThisMessageMap();
    }

    /// <summary>
    /// Clears the parent's int at byte offset 34188 when this window closes, then runs the default
    /// handling.
    /// </summary>
    internal static unsafe void LegendOnClose(CLegend* self)
    {
        *(int*)((nint)CWndFromHandle(GetParent(self->m_hWnd)) + 34188) = 0;
        Default((CWnd*)self);
    }

    internal static unsafe int LightmeterGetSegCount(CLightmeter* self)
    {
        return 0x1a;
    }

    internal static unsafe int LightmeterGetWidthDiv(CLightmeter* self)
    {
        return self->meterwidth / 10;
    }

    internal static unsafe int LightmeterGetToolTipText(CLightmeter* self, tagPOINT pp, sbyte* tttext)
    {
        return 0;
    }

    internal static unsafe void LightmeterDestructor(CLightmeter* self)
    {
        Meter_Destructor((Cmeter*)self);
    }

    /// <summary>
    /// Resizes only when the width differs from the stored bitmap width. meterwidth is then derived
    /// from the height: 50 gives 235. The bitmap bounds are reset to the new size and 1 is returned
    /// so the caller redraws. A null rect returns 0.
    /// </summary>
    internal static unsafe int LightmeterCalcLayout(CLightmeter* self, tagRECT* mtrect)
    {
        int height;
        int width;

        if (mtrect == null)
        {
            return 0;
        }
        width = mtrect->right - mtrect->left;
        height = mtrect->bottom - mtrect->top;
        if ((self->bmright - self->bmleft) != width)
        {
            self->meterwidth = (int)(double)(float)(height * 4.7);
            self->forceprintstringlen = 0;
            self->bmleft = 0;
            self->bmright = width;
            self->bmtop = 0;
            self->bmbottom = height;
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Counts every sample in evencountval and always passes it to Meter_SetValueFromSample. Bit 1 of the counter flips
    /// on every second increment, for example from 1 to 2 and from 3 to 4, so Meter_Invalidate runs on half the
    /// calls.
    /// </summary>
    internal static unsafe void LightmeterTakeSample(CLightmeter* self, MTS_DATA_STRUCT* rx, int realtime)
    {
        uint counter;
        uint nextCounter;

        counter = (uint)self->evencountval;
        nextCounter = counter + 1;
        self->evencountval = (int)nextCounter;
        counter = (nextCounter ^ counter) & 2;
        Meter_SetValueFromSample((Cmeter*)self, rx, realtime);
        if (counter != 0)
        {
            Meter_Invalidate((Cmeter*)self, 0);
        }
    }

    /// <summary>
    /// Same allocate, construct and unwind pattern as InConfigureCreateObject, with 0x1c0 bytes built through LM1WizardConstructor.
    /// </summary>
    internal static unsafe CObject* LM1WizardCreateObject()
    {
        CLM1Wizard* instance;
        int attempted;

        attempted = 0;
        instance = (CLM1Wizard*)@new(0x1c0);
        try
        {
            if (instance != null)
            {
                instance = LM1WizardConstructor(instance, 0, 0u);
                attempted = 1;
                return (CObject*)instance;
            }
            instance = null;
            attempted = 1;
            return (CObject*)instance;
        }
        catch
        {
            if (attempted == 0)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)&OperatorDelete, instance);
            }
            throw;
        }
    }

    internal static unsafe CRuntimeClass* LM1WizardGetBaseClass()
    {
        return GetPropertyPageClass();
    }

    internal static unsafe void LM1WizardDoDataExchange(CLM1Wizard* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LM1WizardGetMessageMap(CLM1Wizard* self)
    {
        return LM1WizardGetThisMessageMap();
    }

    /// <summary>
    /// Takes the icon for lm1_type, fills the page through LM1WizardShowIcon, shows serialnumber, and sets
    /// control 0x55f from the parent's int at byte offset 476. It then posts 0x470 with code 2 to
    /// the parent before the base activation.
    /// </summary>
    internal static unsafe int LM1WizardOnSetActive(CLM1Wizard* self)
    {
        CWnd* basewnd;

        self->m_icon = mtsGetIcon((byte)self->lm1_type);
        LM1WizardShowIcon(self);
        SetDlgItemText((CWnd*)self, 1346, &self->serialnumber);
        basewnd = CWndFromHandle(GetParent(self->m_hWnd));
        CheckDlgButton((CWnd*)self, 0x55f, (uint)(*(int*)((nint)basewnd + 476)));
        PostMessageA(CWndFromHandle(GetParent(self->m_hWnd))->m_hWnd, 0x470, 0, 2);
        return PropertyPageOnSetActive((CPropertyPage*)self);
    }

    /// <summary>
    /// Passes the value of control 0x55f to ChanwizardSetCheck on the parent wizard, the control that LM1WizardOnSetActive filled
    /// when the page opened.
    /// </summary>
    internal static unsafe void LM1WizardOnCheckBox(CLM1Wizard* self)
    {
        ChanwizardSetCheck((CChanwizard*)CWndFromHandle(GetParent(self->m_hWnd)), (int)IsDlgButtonChecked((CWnd*)self, 0x55f));
        return;
    }

    internal static unsafe void LoadProgressDestructor(CLoadProgress* self)
    {
        DialogDestructor((CDialog*)self);
    }

    internal static unsafe void LoadProgressDoDataExchange(CLoadProgress* self, CDataExchange* pDX)
    {
    }

    internal static unsafe AFX_MSGMAP* LoadProgressGetMessageMap(CLoadProgress* self)
    {
        return LoadProgressGetThisMessageMap();
    }

    internal static unsafe void LoadProgressOnCancel(CLoadProgress* self)
    {
        self->isfinished = 1;
    }

    internal static unsafe void LoadProgressOnClose(CLoadProgress* self)
    {
        self->isfinished = 1;
        Default((CWnd*)self);
    }

    internal static unsafe int LoadProgressOnInitDialog(CLoadProgress* self)
    {
        DialogOnInitDialog((CDialog*)self);
        return 1;
    }

    /// <summary>
    /// Copies srcpath, with its terminator, into the buffer at offset 0x498. ExtractDirandFname
    /// splits it into the buffers at 0x6a0 and 0x394, and LogClassUpdateFromPath is called only after the split.
    /// </summary>
    internal static unsafe void LogClassSetFilePath(CLogClass* self, sbyte* srcpath)
    {
        sbyte* source;
        sbyte* dest;
        sbyte ch;

        source = srcpath;
        dest = (sbyte*)((nint)self + 0x498);
        do
        {
            ch = *source;
            *dest = ch;
            source = source + 1;
            dest = dest + 1;
        } while (ch != 0);
        ExtractDirandFname((sbyte*)((nint)self + 0x498), (sbyte*)((nint)self + 0x6a0), (sbyte*)((nint)self + 0x394));
        LogClassUpdateFromPath(self);
    }

    /// <summary>
    /// Claims the lowest clear bit of curlogbits, marks it used and returns it. Example: bits 0111
    /// give 8 and leave 1111. Once all 32 bits are taken, bit overflows to 0 and 0 is returned.
    /// </summary>
    internal static unsafe uint LogClassAllocLogBit(CLogClass* self)
    {
        uint used;
        uint bit;

        bit = 1;
        used = (uint)self->curlogbits;
        while (bit != 0)
        {
            if ((used & bit) == 0)
            {
                self->curlogbits = (int)(used | bit);
                return bit;
            }
            bit = bit * 2;
        }
        return 0;
    }

    /// <summary>
    /// Comparator giving ascending order of plain ints for qsort-style sorting.
    /// </summary>
    internal static unsafe int scalordcomp(void* arg1, void* arg2)
    {
        int comparg;
        comparg = *(int*)arg1;
        if (comparg < *(int*)arg2)
            return -1;
        return comparg != *(int*)arg2 ? 1 : 0;
    }

    static unsafe AFX_MSGMAP* comSelectMap, fileExistMap, graphBitMap, dividerMap, hdividerMap, measureMap, scaleMap, graphMap;
    static unsafe AFX_MSGMAP* hideShowMap, histogramMap, inConfigureMap, legendMap, lm1WizardMap, loadProgressMap;

    /// <summary>CComSelect's message map: a new port in combo 1021 is taken at once; button 1022 goes on without a port (ComSelectOnNoPort).</summary>
    internal static unsafe AFX_MSGMAP* ComSelectGetThisMessageMap() => comSelectMap != null ? comSelectMap : (comSelectMap = AfxMessageMap(&AfxDialogMessageMap,
        CommandEntry(1021, (delegate*<CComSelect*, void>)&ComSelectOnSelchangePort, 1), CommandEntry(1022, (delegate*<CComSelect*, void>)&ComSelectOnNoPort)));

    /// <summary>The chosen port (gserport) answers: 1 when it opens.</summary>
    internal static unsafe int ComSelectCheckPort(CComSelect* self) => checkoutport(gserport);

    /// <summary>CFileExistDlg's message map: its two buttons end it with 1212 and 1213.</summary>
    internal static unsafe AFX_MSGMAP* FileExistGetThisMessageMap() => fileExistMap != null ? fileExistMap : (fileExistMap = AfxMessageMap(&AfxDialogMessageMap,
        CommandEntry(1212, (delegate*<CFileExistDlg*, void>)&FileExistOnOverwrite), CommandEntry(1213, (delegate*<CFileExistDlg*, void>)&FileExistOnRename)));

    internal static unsafe AFX_MSGMAP* GraphBitWndGetThisMessageMap() => graphBitMap != null ? graphBitMap : (graphBitMap = AfxMessageMap(null));

    /// <summary>The dividers' message maps: the end of a drag (WM_LBUTTONUP).</summary>
    internal static unsafe AFX_MSGMAP* GraphDividerGetThisMessageMap() => dividerMap != null ? dividerMap : (dividerMap = AfxMessageMap(null,
        new AFX_MSGMAP_ENTRY { nMessage = 0x202, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CGraphdivider*, uint, CPoint, void>)&GraphDividerOnLButtonUp }));

    internal static unsafe AFX_MSGMAP* GraphHDividerGetThisMessageMap() => hdividerMap != null ? hdividerMap : (hdividerMap = AfxMessageMap(null,
        new AFX_MSGMAP_ENTRY { nMessage = 0x202, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CGraphHdivider*, uint, CPoint, void>)&GraphHDividerOnLButtonUp }));

    /// <summary>
    /// A channel's scale changed: its vertical offset is clamped again to its zoom and the
    /// pane recomputes.
    /// </summary>
    internal static unsafe void GraphDrawUpdateChannelScale(CGraphDraw* self, int chan)
    {
        var block = (CGraphDraw*)((nint)self + chan * CGraphDraw.ChannelStride);
        if (block->minorscalevalue < 1.0f)
        {
            block->minorscalevalue = 1.0f;
        }
        GraphDrawScrollChannel(self, block->minoroffsetvalue, 0, 1, chan);
        GraphDrawRequestRecalc(self);
    }

    /// <summary>The measure pane's message map: the end of a focus drag, no background erase, the tooltip relay.</summary>
    internal static unsafe AFX_MSGMAP* GraphMeasureGetThisMessageMap() => measureMap != null ? measureMap : (measureMap = AfxMessageMap(null,
        new AFX_MSGMAP_ENTRY { nMessage = 0x202, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<Cgraphmeasure*, uint, CPoint, void>)&GraphMeasureOnLButtonUp },
        new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<Cgraphmeasure*, CDC*, int>)&GraphMeasureOnEraseBkgnd }));

    /// <summary>The scale pane's message map: zoom drag (button up, mouse move), size, no erase.</summary>
    internal static unsafe AFX_MSGMAP* ScaleGetThisMessageMap() => scaleMap != null ? scaleMap : (scaleMap = AfxMessageMap(null,
        new AFX_MSGMAP_ENTRY { nMessage = 0x201, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CGraphScale*, uint, CPoint, void>)&ScaleOnLButtonDown },
        new AFX_MSGMAP_ENTRY { nMessage = 0x202, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CGraphScale*, uint, CPoint, void>)&ScaleOnLButtonUp },
        new AFX_MSGMAP_ENTRY { nMessage = 0x200, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CGraphScale*, uint, CPoint, void>)&ScaleOnMouseMove },
        new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<CGraphScale*, uint, int, int, void>)&ScaleOnSize },
        new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<CGraphScale*, CDC*, int>)&ScaleOnEraseBkgnd },
        new AFX_MSGMAP_ENTRY { nMessage = WM_PAINT, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CGraphScale*, void>)&ScaleOnPaint }));

    /// <summary>
    /// The scale pane's recompute: the zoom it shows is the graph's; it zooms the graph's time
    /// axis by the drag (+100 start, +104 last x).
    /// </summary>
    internal static unsafe void ScaleRecalc(CGraphScale* self)
    {
        self->fleghit = 0;
    }

    /// <summary>Starts the zoom drag where the button went down; the pane takes the mouse until ScaleOnLButtonUp or ScaleOnMouseMove releases it.</summary>
    internal static unsafe void ScaleOnLButtonDown(CGraphScale* self, uint nFlags, CPoint point)
    {
        SetCapture(self->m_hWnd);
        self->inzoom = 1;
        *(int*)((nint)self + 100) = point.x;
        *(int*)((nint)self + 104) = point.x;
    }

    /// <summary>
    /// Continues the zoom drag to point: each 20 pixels to the right zoom the graph in once (GraphDrawZoomIn),
    /// each 20 to the left out once; the graph (+108) and the pane, which shows its zoom, redraw.
    /// </summary>
    internal static unsafe void ScaleDragZoom(CGraphScale* self, uint nFlags, CPoint point, int redraw, int chan)
    {
        var graph = ((CGraphWnd*)*(int*)((nint)self + 108));
        if (graph == null || graph->_cgscale == null)
        {
            return;
        }
        CGraphDraw* draw = graph->_cgscale;
        int dx = point.x - *(int*)((nint)self + 104);
        while (dx >= 20)
        {
            GraphDrawZoomIn(draw);
            dx -= 20;
            *(int*)((nint)self + 104) += 20;
        }
        while (dx <= -20)
        {
            if (draw->hscaleval > 1.0f)
            {
                draw->hscaleval = draw->hscaleval / 2.0f;
            }
            dx += 20;
            *(int*)((nint)self + 104) -= 20;
        }
        GraphDrawRequestRecalc(draw);
        if (redraw != 0)
        {
            InvalidateRect(graph->m_hWnd, 0, 1);
            InvalidateRect(self->m_hWnd, 0, 1);
        }
    }

    /// <summary>The scale pane's layout: it fills its window's height (+112).</summary>
    internal static unsafe void ScaleRecalcLayout(CGraphScale* self)
    {
        tagRECT client;
        GetClientRect(self->m_hWnd, &client);
        *(int*)((nint)self + 112) = client.bottom;
    }

    /// <summary>The cursor shape of a mode: the code, or 4/5 with Ctrl held for the zoom modes.</summary>
    internal static unsafe void ScaleSetCursorMode(CGraphScale* self, CURSMODE mode, int ctrl)
    {
        self->cursmode = (int)mode;
        *(int*)((nint)self + 96) = ctrl != 0 && ((int)mode == 4 || (int)mode == 5) ? 9 - (int)mode : (int)mode;
    }

    /// <summary>The scale pane: the zoom factor written on a white face.</summary>
    internal static unsafe void ScaleOnPaint(CGraphScale* self)
    {
        var graph = ((CGraphWnd*)*(int*)((nint)self + 108));
        HDC__* hDC = GetDC(self->m_hWnd);
        tagRECT client;
        GetClientRect(self->m_hWnd, &client);
        HBRUSH__* face = CreateSolidBrush(0xFFFFFFu);
        FillRect(hDC, &client, face);
        DeleteObject((void*)face);
        if (graph != null && graph->_cgscale != null)
        {
            var text = (sbyte*)malloc(32u);
            int n = CopyAnsi("x" + graph->_cgscale->hscaleval, text, 32);
            TextOutA(hDC, 2, 2, text, n);
            free(text);
        }
        ReleaseDC(self->m_hWnd, hDC);
    }

    /// <summary>
    /// The Ctrl key changes a zoom cursor (codes 4 and 5) while it is held: down turns 4 into 5
    /// and 5 into 4, up turns it back; the scale pane shows the new shape.
    /// </summary>
    internal static unsafe void GraphSwapZoomCursor(CGraphWnd* self, CURSMODE mode, int down)
    {
        *(int*)((nint)self + 92) = down != 0 ? 9 - (int)mode : (int)mode;
        var scale = ((CGraphScale*)*(int*)((nint)self + 112));
        if (scale != null)
        {
            ScaleSetCursorMode(scale, mode, down);
        }
    }

    internal static unsafe void GraphOnCtrlKey(int graph, int down) => GraphOnCtrlKey((CGraphWnd*)graph, down);

    /// <summary>The graph window's message map: paint, no erase, scale changes, button up.</summary>
    internal static unsafe AFX_MSGMAP* GraphGetThisMessageMap() => graphMap != null ? graphMap : (graphMap = AfxMessageMap(null,
        new AFX_MSGMAP_ENTRY { nMessage = WM_PAINT, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CGraphWnd*, void>)&GraphOnPaint },
        new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<CGraphWnd*, CDC*, int>)&GraphOnEraseBkgnd },
        new AFX_MSGMAP_ENTRY { nMessage = 0x202, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CWnd*, uint, CPoint, void>)&GraphOnLButtonUp }));

    /// <summary>
    /// The graph's tool mode: the cursor code (0 to 7) and whether the cursor shows (every mode
    /// but 0, the plain view).
    /// </summary>
    internal static unsafe void GraphSetToolMode(int graph, uint mode, uint flags, int redraw)
    {
        var graphWnd = (CGraphWnd*)graph;
        if (graphWnd == null)
        {
            return;
        }
        graphWnd->curscode = (int)mode;
        graphWnd->cursvisible = mode != 0u ? 1 : 0;
        *(int*)((nint)graphWnd + 92) = (int)mode;
        if (redraw != 0)
        {
            InvalidateRect(graphWnd->m_hWnd, 0, 1);
        }
    }

    /// <summary>
    /// Draws the session of the graph (+116) through the host's GDI: each channel's samples from
    /// recordstampval as a line, hscaleval pixels a sample (the time zoom), scaled into the
    /// channel's band by its range, zoom and offset; a trace grows as its session does.
    /// </summary>
    internal static unsafe void GraphOnPaint(CGraphWnd* self)
    {
        HDC__* hDC = GetDC(self->m_hWnd);
        tagRECT client;
        GetClientRect(self->m_hWnd, &client);
        HBRUSH__* face = CreateSolidBrush(0u);
        FillRect(hDC, &client, face);
        DeleteObject((void*)face);
        var session = ((SESSIONREC*)*(int*)((nint)self + 116));
        var log = ((CLogClass*)*(int*)((nint)self + 124));
        CGraphDraw* draw = self->_cgscale;
        if (session != null && draw != null && client.right > 1)
        {
            draw->curhsize = *(int*)((nint)session + 24);
            GraphDrawSetRecordLength(draw, session);
            int samples = *(int*)((nint)session + 24) - session->recordstampval;
            float step = Math.Max(1.0f, draw->hscaleval);
            int shown = Math.Min(samples, Math.Max(2, (int)(client.right / step) + 1));
            int lanes = 0;
            for (int k = 0; k < 64; k++)
            {
                if (*(int*)((nint)session + 116 + k * 4) != 0) lanes = k + 1;
            }
            HPEN__* pen = CreatePen(0, 1, 0x00FF00u);
            void* old = SelectObject(hDC, pen);
            var points = (tagPOINT*)malloc((uint)(Math.Max(shown, 2) * 8));
            for (int k = 0; k < lanes && shown > 1; k++)
            {
                var data = (short*)*(int*)((nint)session + 116 + k * 4);
                if (data == null) continue;
                var block = (CGraphDraw*)((nint)draw + k * CGraphDraw.ChannelStride);
                float zoom = block->minorscalevalue < 1.0f ? 1.0f : block->minorscalevalue;
                int top = client.bottom * k / lanes, height = client.bottom / lanes;
                var channel = log == null ? null : (CChannelclass*)*(int*)((nint)log + 4 + k * 4);
                float min = channel == null ? 0.0f : getMin(channel), extent = channel == null ? 8191.0f : getExtent(channel);
                for (int i = 0; i < shown; i++)
                {
                    float frac = (data[session->recordstampval + i] - min) / (extent == 0.0f ? 1.0f : extent);
                    frac = (frac - block->minoroffsetvalue) * zoom;
                    points[i].x = (int)(i * step);
                    points[i].y = top + height - 1 - (int)(frac * (height - 1));
                }
                Polyline(hDC, points, shown);
            }
            free(points);
            SelectObject(hDC, old);
            DeleteObject((void*)pen);
        }
        ReleaseDC(self->m_hWnd, hDC);
    }

    internal static unsafe AFX_MSGMAP* HideShowGetThisMessageMap() => hideShowMap != null ? hideShowMap : (hideShowMap = AfxMessageMap(&AfxDialogMessageMap));

    /// <summary>Histogram's message map: the owner-drawn bars, size and sizing.</summary>
    internal static unsafe AFX_MSGMAP* HistogramGetThisMessageMap() => histogramMap != null ? histogramMap : (histogramMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = 0x2B, nSig = (nint)AfxSig.AfxSig_vwD, pfn = (delegate*<Histogram*, int, tagDRAWITEMSTRUCT*, void>)&HistogramOnDrawItem },
        new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<Histogram*, uint, int, int, void>)&HistogramOnSize },
        new AFX_MSGMAP_ENTRY { nMessage = 0x214, nSig = (nint)AfxSig.AfxSig_vwSIZING, pfn = (delegate*<Histogram*, uint, tagRECT*, void>)&HistogramOnSizing }));

    /// <summary>The histogram's counts: 20 bins of the channel (+140) values in the session (+144), kept from +148.</summary>
    internal static unsafe void HistogramComputeBins(Histogram* self)
    {
        var bins = (int*)((nint)self + 148);
        for (int k = 0; k < 20; k++) bins[k] = 0;
        var session = ((SESSIONREC*)*(int*)((nint)self + 144));
        int chan = *(int*)((nint)self + 140);
        if (session == null || chan < 0 || chan >= 64) return;
        var data = (short*)*(int*)((nint)session + 116 + chan * 4);
        for (int i = 0; data != null && i < *(int*)((nint)session + 24); i++)
        {
            bins[Math.Min(19, Math.Max(0, data[i] * 20 / 8192))]++;
        }
    }

    /// <summary>The minimum size is the size the dialog opened at.</summary>
    internal static unsafe void HistogramSetMinSize(Histogram* self)
    {
        self->minwidth = self->histwrect.right - self->histwrect.left;
        self->minheight = self->histwrect.bottom - self->histwrect.top;
    }

    /// <summary>Moves the bars (control 1094) to fill the client area less a margin.</summary>
    internal static unsafe void HistogramLayoutBars(Histogram* self, int cx, int cy)
    {
        tagRECT client;
        GetClientRect(self->m_hWnd, &client);
        MoveWindow(GetDlgItem((CWnd*)self, 1094), 8, 8, Math.Max(1, client.right - 16), Math.Max(1, client.bottom - 16), 1);
    }

    internal static unsafe void HistogramRelayout(Histogram* self) => HistogramLayoutBars(self, 0, 0);

    /// <summary>Draws the bins as bars on the item's context, the tallest reaching the top.</summary>
    internal static unsafe void HistogramDrawBars(Histogram* self, CDC* pDC, int unused)
    {
        tagRECT area;
        GetClientRect(GetDlgItem((CWnd*)self, 1094), &area);
        var bins = (int*)((nint)self + 148);
        int most = 1;
        for (int k = 0; k < 20; k++) most = Math.Max(most, bins[k]);
        HBRUSH__* face = CreateSolidBrush(0xFFFFFFu), bar = CreateSolidBrush(0xFF0000u);
        FillRect(pDC->m_hDC, &area, face);
        for (int k = 0; k < 20; k++)
        {
            tagRECT barRect;
            barRect.left = area.right * k / 20;
            barRect.right = area.right * (k + 1) / 20 - 1;
            barRect.bottom = area.bottom;
            barRect.top = area.bottom - area.bottom * bins[k] / most;
            FillRect(pDC->m_hDC, &barRect, bar);
        }
        DeleteObject((void*)face);
        DeleteObject((void*)bar);
    }

    /// <summary>The histogram window hides with its log window and shows again with it.</summary>
    internal static unsafe void HistogramHide(uint histogram) => ShowWindow(*(HWND__**)((nint)histogram + 32), 0);

    internal static unsafe void HistogramShow(uint histogram) => ShowWindow(*(HWND__**)((nint)histogram + 32), 5);

    /// <summary>The log window's data changed: the histogram counts again and redraws.</summary>
    internal static unsafe void HistogramRefresh(uint histogram)
    {
        HistogramComputeBins((Histogram*)histogram);
        InvalidateRect(*(HWND__**)((nint)histogram + 32), 0, 1);
    }

    /// <summary>InConfigure's message map: the name (1036) and speed (1034) edits set their change flags, a new unit (1040) applies the gap and refills.</summary>
    internal static unsafe AFX_MSGMAP* InConfigureGetThisMessageMap() => inConfigureMap != null ? inConfigureMap : (inConfigureMap = AfxMessageMap(&AfxDialogMessageMap,
        CommandEntry(1036, (delegate*<InConfigure*, void>)&InConfigureOnChangeEditCom, 0x300), CommandEntry(1034, (delegate*<InConfigure*, void>)&InConfigureOnChangeEditSpd, 0x300),
        CommandEntry(1040, (delegate*<InConfigure*, void>)&InConfigureOnSelchangeUnit, 1)));

    /// <summary>CPropertyPage's constructor for the page, its channel (an address) and whether it is a new one.</summary>
    internal static unsafe InConfigure* InConfigureConstructor(InConfigure* self, int chan, int isNew, int unused)
    {
        PropertyPageConstructor((CPropertyPage*)self, InConfigure.IDD, 0u, 0u);
        if (inConfigureVtbl == null)
        {
            inConfigureVtbl = AfxNewVtbl("InConfigure", Vtbl(self));
            inConfigureVtbl->GetMessageMap = (delegate*<InConfigure*, AFX_MSGMAP*>)&InConfigureGetMessageMap;
            inConfigureVtbl->DoDataExchange = (delegate*<InConfigure*, CDataExchange*, void>)&InConfigureDoDataExchange;
            inConfigureVtbl->OnSetActive = (delegate*<InConfigure*, int>)&InConfigureOnSetActive;
        }
        *(int*)self = (int)inConfigureVtbl;
        self->pChanEditIndex = chan;
        self->is_appnew = isNew;
        self->changed_highlevel = 0;
        self->changed_datapresent = 0;
        self->isactive = 0;
        self->recgap = 0;
        return self;
    }

    /// <summary>The page applies: the changes are pending until it is left (+340 set).</summary>
    internal static unsafe void InConfigureMarkChanged(InConfigure* self)
    {
        *(int*)((nint)self + 340) = 1;
        self->isactive = 1;
    }

    /// <summary>The recording gap applies: the flag clears.</summary>
    internal static unsafe void InConfigureApplyGap(InConfigure* self)
    {
        self->recgap = 0;
    }

    /// <summary>The edits go back to the channel: the name edit (1036) to its name.</summary>
    internal static unsafe void InConfigureSaveEdits(InConfigure* self)
    {
        if (self->pChanEditIndex != 0)
        {
            GetWindowTextA(self->mbeditcom.m_hWnd, (sbyte*)(self->pChanEditIndex + 12), 64);
        }
    }

    /// <summary>The change flags clear once the edits are written.</summary>
    internal static unsafe void InConfigureClearChangeFlags(InConfigure* self)
    {
        self->changed_highlevel = 0;
        self->changed_datapresent = 0;
    }

    internal static unsafe AFX_MSGMAP* LegendGetThisMessageMap() => legendMap != null ? legendMap : (legendMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = WM_CLOSE, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CLegend*, void>)&LegendOnClose }));

    /// <summary>CPropertyPage's constructor for the sensor page of a sensor type.</summary>
    internal static unsafe CLM1Wizard* LM1WizardConstructor(CLM1Wizard* self, int type, uint unused)
    {
        PropertyPageConstructor((CPropertyPage*)self, CLM1Wizard.IDD, 0u, 0u);
        if (lm1WizardVtbl == null)
        {
            lm1WizardVtbl = AfxNewVtbl("CLM1Wizard", Vtbl(self));
            lm1WizardVtbl->GetMessageMap = (delegate*<CLM1Wizard*, AFX_MSGMAP*>)&LM1WizardGetMessageMap;
            lm1WizardVtbl->DoDataExchange = (delegate*<CLM1Wizard*, CDataExchange*, void>)&LM1WizardDoDataExchange;
            lm1WizardVtbl->OnSetActive = (delegate*<CLM1Wizard*, int>)&LM1WizardOnSetActive;
        }
        *(int*)self = (int)lm1WizardVtbl;
        self->lm1_type = type;
        self->m_icon = null;
        self->serialnumber = 0;
        return self;
    }

    internal static unsafe AFX_MSGMAP* LM1WizardGetThisMessageMap() => lm1WizardMap != null ? lm1WizardMap : (lm1WizardMap = AfxMessageMap(&AfxDialogMessageMap,
        CommandEntry(0x55f, (delegate*<CLM1Wizard*, void>)&LM1WizardOnCheckBox)));

    /// <summary>The page shows its sensor's icon (control 1345).</summary>
    internal static unsafe void LM1WizardShowIcon(CLM1Wizard* self)
    {
        SendMessageA(GetDlgItem((CWnd*)self, 1345), 0x170u, (uint)(nint)self->m_icon, 0);
    }

    /// <summary>The icon of a sensor type: the application's icon for each.</summary>
    internal static unsafe HICON__* mtsGetIcon(byte type) => LoadIconW(AfxFindResourceHandle((ushort)(128 + type), 14), (char*)(128 + type));

    internal static unsafe AFX_MSGMAP* LoadProgressGetThisMessageMap() => loadProgressMap != null ? loadProgressMap : (loadProgressMap = AfxMessageMap(&AfxDialogMessageMap));

    /// <summary>After the path is set: the log is named after its file (at +916 its directory, +1696 the file).</summary>
    internal static unsafe void LogClassUpdateFromPath(CLogClass* self)
    {
        *(int*)((nint)self + 400) = *(sbyte*)((nint)self + 0x394) != 0 ? 1 : 0;
    }

    /// <summary>Splits a path at its last backslash into the directory (with no end backslash) and the file name.</summary>
    internal static unsafe void ExtractDirandFname(sbyte* path, sbyte* dir, sbyte* fname)
    {
        int last = -1, n = 0;
        for (; path[n] != 0; n++)
        {
            if (path[n] == 0x5c) last = n;
        }
        for (int k = 0; k < last; k++) dir[k] = path[k];
        dir[last < 0 ? 0 : last] = 0;
        int nameLength = 0;
        for (int k = last + 1; k <= n; k++) fname[nameLength++] = path[k];
    }

    static unsafe AfxVtbl* comSelectVtbl, convTargVtbl, dlgAfrVtbl, dlgMainVtbl, writeFileProgVtbl, downloadProgressVtbl, fileExistVtbl;
    static unsafe AfxVtbl* loadProgressVtbl, hideShowVtbl, histogramVtbl, inConfigureVtbl, lm1WizardVtbl;

    /// <summary>A dialog of these files on its template: its vtable, made on first use, holds the class's map, DDX and initialisation.</summary>
    internal static unsafe CDialog* ToolDialog(void* self, ref AfxVtbl* vtbl, string name, uint idd, void* map, void* ddx, void* init, CWnd* parent = null)
    {
        DialogConstructor((CDialog*)self, idd, parent);
        if (vtbl == null)
        {
            vtbl = AfxNewVtbl(name, Vtbl(self));
            vtbl->GetMessageMap = map;
            vtbl->DoDataExchange = ddx;
            vtbl->OnInitDialog = init;
        }
        *(int*)self = (int)vtbl;
        return (CDialog*)self;
    }

    /// <summary>The serial port chooser: OK connects (ComSelectOnOK), Cancel keeps the auto-connect check (ComSelectOnCancel), 1022 goes on without a port (ComSelectOnNoPort).</summary>
    internal static unsafe CComSelect* ComSelectConstructor(CComSelect* self)
    {
        ToolDialog(self, ref comSelectVtbl, "CComSelect", CComSelect.IDD, (delegate*<CComSelect*, AFX_MSGMAP*>)&ComSelectGetMessageMap, (delegate*<CComSelect*, CDataExchange*, void>)&ComSelectDoDataExchange, (delegate*<CComSelect*, int>)&ComSelectOnInitDialog);
        comSelectVtbl->OnOK = (delegate*<CComSelect*, void>)&ComSelectOnOK;
        comSelectVtbl->OnCancel = (delegate*<CComSelect*, void>)&ComSelectOnCancel;
        return self;
    }

    /// <summary>Ports COM1 to COM8 in combo 1021, each with its number as item data; the port and auto-connect in use are shown.</summary>
    internal static unsafe int ComSelectOnInitDialog(CComSelect* self)
    {
        DialogOnInitDialog((CDialog*)self);
        HWND__* combo = GetDlgItem((CWnd*)self, 1021);
        var name = (sbyte*)malloc(8u);
        for (int n = 1; n <= 8; n++)
        {
            CopyAnsi("COM" + n, name, 8);
            SendMessageA(combo, CB_SETITEMDATA, (uint)SendMessageA(combo, CB_ADDSTRING, 0u, name), n);
        }
        free(name);
        SendMessageA(combo, CB_SETCURSEL, (uint)gserport, 0);
        CheckDlgButton((CWnd*)self, 1165, (uint)g_autoconnect);
        return 1;
    }

    /// <summary>The small dialogs, each on its template with its DDX, map and initialisation.</summary>
    internal static unsafe CConvTarg* ConvTargConstructor(CConvTarg* self) =>
        (CConvTarg*)ToolDialog(self, ref convTargVtbl, "CConvTarg", CConvTarg.IDD, null, (delegate*<CConvTarg*, CDataExchange*, void>)&ConvTargDoDataExchange, (delegate*<CConvTarg*, int>)&ConvTargOnInitDialog);

    internal static unsafe CDlgAFR* DlgAFRConstructor(CDlgAFR* self) =>
        (CDlgAFR*)ToolDialog(self, ref dlgAfrVtbl, "CDlgAFR", CDlgAFR.IDD, null, (delegate*<CDlgAFR*, CDataExchange*, void>)&DlgAFRDoDataExchange, null);

    internal static unsafe DlgMain* DlgMainConstructor(DlgMain* self) =>
        (DlgMain*)ToolDialog(self, ref dlgMainVtbl, "DlgMain", DlgMain.IDD, null, (delegate*<DlgMain*, CDataExchange*, void>)&DlgMainDoDataExchange, null);

    /// <summary>The write-file progress shows the name of the file the log writes (the log's path, +0x498).</summary>
    internal static unsafe DlgWriteFileProg* WriteFileProgConstructor(DlgWriteFileProg* self) =>
        (DlgWriteFileProg*)ToolDialog(self, ref writeFileProgVtbl, "DlgWriteFileProg", DlgWriteFileProg.IDD, null, (delegate*<DlgWriteFileProg*, CDataExchange*, void>)&WriteFileProgDoDataExchange, (delegate*<DlgWriteFileProg*, int>)&WriteFileProgOnInitDialog);

    internal static unsafe int WriteFileProgOnInitDialog(DlgWriteFileProg* self)
    {
        DialogOnInitDialog((CDialog*)self);
        if (rtlog != null)
        {
            WriteFileProgShowFileName(self, (sbyte*)((nint)rtlog + 0x498));
        }
        return 1;
    }

    static unsafe AFX_MSGMAP* downloadProgressMap;

    /// <summary>The download progress: Cancel only raises the abort flag (DownloadProgressOnCancel), its timer closes it (DownloadProgressOnTimer).</summary>
    internal static unsafe CDownloadProgress* DownloadProgressConstructor(CDownloadProgress* self)
    {
        ToolDialog(self, ref downloadProgressVtbl, "CDownloadProgress", CDownloadProgress.IDD, (delegate*<AFX_MSGMAP*>)&DownloadProgressMap, (delegate*<CDownloadProgress*, CDataExchange*, void>)&DownloadProgressDoDataExchange, null);
        downloadProgressVtbl->OnCancel = (delegate*<CDownloadProgress*, void>)&DownloadProgressOnCancel;
        return self;
    }

    internal static unsafe AFX_MSGMAP* DownloadProgressMap() => downloadProgressMap != null ? downloadProgressMap : (downloadProgressMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = WM_TIMER, nSig = (nint)AfxSig.AfxSig_vw, pfn = (delegate*<CDownloadProgress*, uint, void>)&DownloadProgressOnTimer }));

    /// <summary>The file-exists dialog on a file name and its directory.</summary>
    internal static unsafe CFileExistDlg* FileExistConstructor(CFileExistDlg* self, sbyte* fname, sbyte* dir)
    {
        ToolDialog(self, ref fileExistVtbl, "CFileExistDlg", CFileExistDlg.IDD, (delegate*<CFileExistDlg*, AFX_MSGMAP*>)&FileExistGetMessageMap, (delegate*<CFileExistDlg*, CDataExchange*, void>)&FileExistDoDataExchange, (delegate*<CFileExistDlg*, int>)&FileExistOnInitDialog);
        fileExistVtbl->OnOK = (delegate*<CFileExistDlg*, void>)&FileExistOnOK;
        CopyAnsi(AnsiString(fname), self->cFname, 260);
        CopyAnsi(AnsiString(dir), self->Dir, 260);
        return self;
    }

    /// <summary>The load progress: Cancel marks it finished (LoadProgressOnCancel), closing too (LoadProgressOnClose).</summary>
    internal static unsafe CLoadProgress* LoadProgressConstructor(CLoadProgress* self)
    {
        ToolDialog(self, ref loadProgressVtbl, "CLoadProgress", CLoadProgress.IDD, (delegate*<CLoadProgress*, AFX_MSGMAP*>)&LoadProgressGetMessageMap, (delegate*<CLoadProgress*, CDataExchange*, void>)&LoadProgressDoDataExchange, (delegate*<CLoadProgress*, int>)&LoadProgressOnInitDialog);
        loadProgressVtbl->OnCancel = (delegate*<CLoadProgress*, void>)&LoadProgressOnCancel;
        return self;
    }

    internal static unsafe CHideShow* HideShowConstructor(CHideShow* self) =>
        (CHideShow*)ToolDialog(self, ref hideShowVtbl, "CHideShow", CHideShow.IDD, (delegate*<CHideShow*, AFX_MSGMAP*>)&HideShowGetMessageMap, (delegate*<CHideShow*, CDataExchange*, void>)&HideShowDoDataExchange, null);

    /// <summary>The histogram of a channel's values in a session.</summary>
    internal static unsafe Histogram* HistogramConstructor(Histogram* self, int chan, SESSIONREC* session)
    {
        ToolDialog(self, ref histogramVtbl, "Histogram", Histogram.IDD, (delegate*<Histogram*, AFX_MSGMAP*>)&HistogramGetMessageMap, (delegate*<Histogram*, CDataExchange*, void>)&HistogramDoDataExchange, (delegate*<Histogram*, int>)&HistogramOnInitDialog);
        *(int*)((nint)self + 140) = chan;
        *(SESSIONREC**)((nint)self + 144) = session;
        return self;
    }

    /// <summary>
    /// The colour settings window's picker: a press on the colour field (left of x 200) starts a
    /// colour drag, elsewhere a brightness drag; ColorSetOnLButtonUp ends either.
    /// </summary>
    internal static unsafe void ColorSetOnLButtonDown(CColorSetDlg* self, uint nFlags, CPoint point)
    {
        if (point.x < 200)
        {
            self->dragging = 1;
        }
        else
        {
            self->draggingbright = 1;
        }
        ColorSetOnMouseMove(self, nFlags, point);
    }

    /// <summary>
    /// While dragging: the colour field gives hue (x / 200) and saturation (1 - y / 200), the
    /// brightness bar gives bright (1 - y / 200); the colour (+128, ColorSetHsvToRgb) shows in 1000 as hex RRGGBB.
    /// </summary>
    internal static unsafe void ColorSetOnMouseMove(CColorSetDlg* self, uint nFlags, CPoint point)
    {
        float h, s, v, y = Math.Min(1.0f, Math.Max(0.0f, 1.0f - point.y / 200.0f));
        var colour = (uint*)((nint)self + 128);
        if (self->dragging != 0)
        {
            *colour = ColorSetHsvToRgb(self, Math.Min(0.999f, Math.Max(0.0f, point.x / 200.0f)), y);
        }
        else if (self->draggingbright != 0)
        {
            ColorSetRgbToHsv(self, *colour, &h, &s, &v);
            self->bright = y;
            *colour = ColorSetHsvToRgb(self, h, s);
        }
        else
        {
            return;
        }
        var text = (sbyte*)malloc(8u);
        CopyAnsi(((*colour & 0xFF) << 16 | *colour & 0xFF00 | *colour >> 16).ToString("X6"), text, 8);
        SetDlgItemText((CWnd*)self, 1000, text);
        free(text);
    }
}
