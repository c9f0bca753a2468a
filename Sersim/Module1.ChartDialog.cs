/*
 * Turns per-cell statistics into colors through a color bar, and keeps the chart dialog's menus,
 * toolbar buttons, camera and axes in step with the chart windows. ChartBarGetColor reads one CHARTENTRY, picks
 * a statistic by barmode and hands it to the value-to-color overload; ChartBarValueToY and ChartBarYToValue convert between
 * values and pixel rows of the bar using the same barmin, barmax and barmode. Dialog handlers
 * first switch the chart or color bar state (ChartWndSetPane, ChartBarSetMode, ChartWndSetColorMode, ChartWndSetCamera), then mirror it in the menu and
 * toolbar. Chart window handlers store a flag such as ndefFlag or visiblesurf before calling ChartWndLoadChart,
 * ChartWndApplyAxisMode or ChartWndRender, because those calls read the stored state.
 */
using System;
using System.Runtime.InteropServices;
using unsigned_int = System.UInt32;

unsafe partial class Module1
{
    internal static void OnLButtonUp(CWnd* self, unsigned_int nFlags, CPoint point) { Default(self); }
    internal static AFX_MSGMAP* ChartBarGetMessageMap(CChartcbarWnd* self) => ChartBarGetThisMessageMap();
    /// <summary>
    /// Maps a value to a y pixel inside scr, counting up from the bottom edge; it does not clamp.
    /// Linear: rect 0..100, barmin 0, barmax 10, value 2.5 gives offset 25, so row 75. When barmode
    /// is 2 the scale is log10: barmin 1, barmax 1000, value 10 gives (1-0)/(3-0)*100 = 33.3, so
    /// row 66 after truncation.
    /// </summary>
    internal static int ChartBarValueToY(CChartcbarWnd* self, tagRECT* scr, float value)
    {
        float offset;
        int height;
        var bottom = scr->bottom;
        height = bottom - scr->top;
        if (self->barmode == 2)
        {
            float minForValue, logValue, minForRange, logMax;
            var barMax = self->barmax;
            logMax = (float)Math.Log10(barMax);
            minForRange = self->barmin;
            logValue = (float)Math.Log10(value);
            minForValue = self->barmin;
            offset = (float)((logValue - (float)Math.Log10(minForValue)) / (logMax - (float)Math.Log10(minForRange)) * height);
        }
        else
        {
            offset = (value - self->barmin) / (self->barmax - self->barmin) * height;
        }
        return ((int)((double)bottom - offset));
    }
    /// <summary>
    /// Inverse of ChartBarValueToY: turns a y pixel back into a value and clamps it to [barmin, barmax]. The
    /// fraction is measured from the bottom, so ypos 66 in a 0..100 rect gives 0.34. That is 3.4 on
    /// a linear 0..10 bar, or 10^(3*0.34) ≈ 10.47 on a 1..1000 log bar.
    /// </summary>
    internal static float ChartBarYToValue(CChartcbarWnd* self, tagRECT* sct, float ypos)
    {
        float result;
        int bottom = sct->bottom;
        result = (bottom - ypos) / (bottom - sct->top);
        if (self->barmode == 2)
        {
            float minForOffset, minForRange, logMax;
            var barMax = self->barmax;
            logMax = (float)Math.Log10(barMax);
            minForRange = self->barmin;
            minForOffset = self->barmin;
            // Interpolates in log space and raises 10 to the result, so equal pixel steps multiply
            // the value by a constant factor.
            result = (float)Math.Pow(10, (logMax - (float)Math.Log10(minForRange)) * result + (float)Math.Log10(minForOffset));
            if (result < self->barmin)
            {
                result = self->barmin;
            }
            if (result > self->barmax)
            {
                result = self->barmax;
            }
            return result;
        }
        // Linear mode runs when barmode is anything other than 2.
        result = (self->barmax - self->barmin) * result + self->barmin;
        if (result < self->barmin)
        {
            result = self->barmin;
        }
        if (result > self->barmax)
        {
            result = self->barmax;
        }
        return result;
    }
    /// <summary>
    /// Bit 1 of nFlags is the left-button state in Win32 mouse messages, so ChartBarDragRange gets the point only
    /// while the button is held and ContRcvr is set. Any move without the button clears ContRcvr,
    /// so a later held move is ignored until something sets it again.
    /// </summary>
    internal static void ChartBarOnMouseMove(CChartcbarWnd* self, unsigned_int nFlags, CPoint point)
    {
        if ((nFlags & 1) != 0 && self->ContRcvr != 0)
        {
            ChartBarDragRange(self, 2, point);
        }
        else
        {
            self->ContRcvr = 0;
        }
        Default((CWnd*)self);
    }
    /// <summary>
    /// Locates the cell in a row-major array of 20-byte entries; with ncols 10, x 3 and y 2 the
    /// cell index is 23, byte offset 460 from chartitems.
    /// </summary>
    internal static unsigned_int ChartBarGetColor(CChartcbarWnd* self, int x, int y, ChanChart* chart) => ChartBarGetColor(self, x, y, (CHARTENTRY*)((chart->ncols * y + x) * 20 + chart->chartitems));
    /// <summary>
    /// Returns white (0xFFFFFF) for a cell with no valid samples or when barmode is -1. Otherwise
    /// it picks one statistic and maps it to a color with the float overload.
    /// </summary>
    internal static unsigned_int ChartBarGetColor(CChartcbarWnd* self, int x, int y, CHARTENTRY* celst)
    {
        float value = default;
        var count = celst->nvalid;
        if (count != 0)
        {
            int mode = self->barmode;
            if (mode != -1)
            {
                switch (mode)
                {
                    case 0:
                        // mean is divided by the sample count, so the field holds a running sum
                        // rather than an average.
                        value = celst->mean / (float)count;
                        break;
                    case 1:
                    case 5:
                    case 6:
                        // The deviation uses count-1 in the denominator, so a single sample cannot
                        // produce one and the cell stays white.
                        if (count > 1)
                        {
                            value = (float)Math.Sqrt(celst->y2 / (float)(count - 1));
                        }
                        else
                        {
                            return 0xFFFFFF;
                        }
                        break;
                    case 2:
                        value = (float)count;
                        break;
                    case 3:
                        value = celst->vmin;
                        break;
                    case 4:
                        value = celst->vmax;
                        break;
                }
                // Modes without a case arm keep value at 0 and are still colored as 0.
                return ChartBarGetColor(self, value);
            }
        }
        return 0xFFFFFF;
    }
    /// <summary>
    /// Yields no lookup table while coloring is off (barmode -1); ChartDialgOnColorMean and ChartDialgOnColorDeviation pass this result to
    /// ChartWndSetColorMode.
    /// </summary>
    internal static vtkLookupTable* ChartBarGetLookupTable(CChartcbarWnd* self)
    {
        if (self->barmode == -1)
        {
            return null;
        }
        return self->lut;
    }
    internal static int AppendMenu(CMenu* self, unsigned_int nFlags, unsigned_int nIDNewItem, sbyte* lpszNewItem) => AppendMenuA(self->m_hMenu, nFlags, nIDNewItem, lpszNewItem);
    internal static unsigned_int CheckMenuItem(CMenu* self, unsigned_int nIDCheckItem, unsigned_int nCheck) => CheckMenuItem(self->m_hMenu, nIDCheckItem, nCheck);
    internal static unsigned_int EnableMenuItem(CMenu* self, unsigned_int nIDEnableItem, unsigned_int nEnable) => (unsigned_int)EnableMenuItem(self->m_hMenu, nIDEnableItem, nEnable);
    internal static int GetMenuString(CMenu* self, unsigned_int nIDItem, sbyte* lpString, int nMaxCount, unsigned_int nFlags) => GetMenuStringA(self->m_hMenu, nIDItem, lpString, nMaxCount, nFlags);
    internal static int ComboSetCurSel(CComboBox* self, int nSelect) => SendMessageA(self->m_hWnd, CB_SETCURSEL, (unsigned_int)nSelect, 0);
    internal static int ComboSetItemData(CComboBox* self, int nIndex, unsigned_int dwItemData) => SendMessageA(self->m_hWnd, CB_SETITEMDATA, (unsigned_int)nIndex, (int)dwItemData);
    internal static int ComboAddString(CComboBox* self, sbyte* lpszString) => SendMessageA(self->m_hWnd, CB_ADDSTRING, 0u, lpszString);
    /// <summary>
    /// The toolbar pointer is reinterpreted in place, so the control wrappers read m_hWnd from the
    /// same object.
    /// </summary>
    internal static CToolBarCtrl* GetToolBarCtrl(CToolBar* self) => (CToolBarCtrl*)self;
    internal static int EnableButton(CToolBarCtrl* self, int nID, int bEnable) => SendMessageA(self->m_hWnd, 1025u, (unsigned_int)nID, (ushort)bEnable);
    internal static int CheckButton(CToolBarCtrl* self, int nID, int bCheck) => SendMessageA(self->m_hWnd, 1026u, (unsigned_int)nID, (ushort)bCheck);
    internal static void ChartDialgDoDataExchange(CChartDialg* self, CDataExchange* pDX) { }
    internal static AFX_MSGMAP* ChartDialgGetMessageMap(CChartDialg* self) => ChartDialgGetThisMessageMap();

    internal static void SetDefaultCamera(CAMERASETTNG* camset)
    {
        camset->viewPlaneT = 0.274;
        camset->viewPlaneB = 13.72;
        camset->trbBX = 0.4;
        camset->trbBY = 0.4;
        camset->trbBZ = 0.45;
        camset->local.X = 2.829729;
        camset->local.Y = -1.486227;
        camset->local.Z = 1.501046;
        camset->wcenter.X = 0.0;
        camset->wcenter.Y = 0.0;
        camset->wcenter.Z = 0.158107;
        camset->SS = 30.0;
    }
    /// <summary>
    /// Returns 1 only when all three LogFindChannel lookups at offsets 8, 616 and 1220 of chartParams succeed;
    /// the first failure returns 0 at once.
    /// </summary>
    internal static int ChartDialgHasChannels(CChartDialg* self)
    {
        if ((LGET*)LogFindChannel(self->paramPivot, self->chartParams + 8, LGETMODE.LGET_AUTO) == null)
        {
            return 0;
        }
        if ((LGET*)LogFindChannel(self->paramPivot, self->chartParams + 616, LGETMODE.LGET_AUTO) == null)
        {
            return 0;
        }
        int result;
        if ((LGET*)LogFindChannel(self->paramPivot, self->chartParams + 1220, LGETMODE.LGET_AUTO) != null)
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return result;
    }
    internal static void ChartSettingDestructor(CChartsetting* self) { DialogDestructor((CDialog*)self); }
    /// <summary>
    /// Switches the chart into the mode ChartWndSetPane takes as 0. It grays the popup at menu position 5 (1024
    /// addresses by position, +1 grays) and enables position 3 and command 36693. On the toolbar it
    /// checks 36212, unchecks 36213 and enables 36693.
    /// </summary>
    internal static void ChartDialgOnView3D(CChartDialg* self)
    {
        EnableMenuItem(self->m_menu.m_hMenu, 5, 1025);
        EnableMenuItem(self->m_menu.m_hMenu, 3, 1024);
        EnableMenuItem(self->m_menu.m_hMenu, 36693, 0);
        // DrawMenuBar is needed for the top-level menu changes to show.
        DrawMenuBar(self->m_hWnd);
        ChartWndSetPane(self->chartnodes0, 0, 0, 0);
        SendMessageA(self->m_hWndToolBar, 1026U, 36212, 1);
        SendMessageA(self->m_hWndToolBar, 1026U, 36213, 0);
        SendMessageA(self->m_hWndToolBar, 1025U, 36693, 1);
    }
    /// <summary>
    /// Exact mirror of ChartDialgOnView3D for ChartWndSetPane mode 1. Positions 5 and 3 swap enabled state, command 36693 is
    /// grayed in both menu and toolbar, and the 36212/36213 checks are reversed.
    /// </summary>
    internal static void ChartDialgOnViewTable(CChartDialg* self)
    {
        EnableMenuItem(self->m_menu.m_hMenu, 5, 1024);
        EnableMenuItem(self->m_menu.m_hMenu, 3, 1025);
        EnableMenuItem(self->m_menu.m_hMenu, 36693, 1);
        SendMessageA(self->m_hWndToolBar, 1025U, 36693, 0);
        DrawMenuBar(self->m_hWnd);
        ChartWndSetPane(self->chartnodes0, 1, 0, 0);
        SendMessageA(self->m_hWndToolBar, 1026U, 36212, 0);
        SendMessageA(self->m_hWndToolBar, 1026U, 36213, 1);
    }
    /// <summary>
    /// Turns color-bar coloring off. The bar gets mode -1 and ChartWndSetColorMode gets no lookup table; toolbar
    /// 36214 is unchecked and 36217 checked. Nothing happens if the color bar window pointer is
    /// null.
    /// </summary>
    internal static void ChartDialgOnColorNone(CChartDialg* self)
    {
        unsigned_int colorBar = (unsigned_int)self->chartnodes0barSctrl;
        if (colorBar != 0)
        {
            ChartBarSetMode(colorBar, -1);
            ChartWndSetColorMode(self->chartnodes0, -1, 0);
            SendMessageA(self->m_hWndToolBar, 1026U, 36214, 0);
            SendMessageA(self->m_hWndToolBar, 1026U, 36217, 1);
        }
    }
    /// <summary>
    /// Selects color-bar mode 0 and passes the bar's lookup table to ChartWndSetColorMode. ChartBarSetMode runs first, so ChartBarGetLookupTable
    /// returns the table once the mode is no longer -1.
    /// </summary>
    internal static void ChartDialgOnColorMean(CChartDialg* self)
    {
        unsigned_int colorBar = (unsigned_int)self->chartnodes0barSctrl;
        if (colorBar != 0)
        {
            ChartBarSetMode(colorBar, 0);
            ChartWndSetColorMode(self->chartnodes0, 0, ChartBarGetLookupTable(self->chartnodes0barSctrl));
            SendMessageA(self->m_hWndToolBar, 1026U, 36214, 1);
            SendMessageA(self->m_hWndToolBar, 1026U, 36217, 0);
        }
    }
    /// <summary>
    /// Same as ChartDialgOnColorMean but with mode 1; both leave 36214 checked and 36217 unchecked.
    /// </summary>
    internal static void ChartDialgOnColorDeviation(CChartDialg* self)
    {
        unsigned_int colorBar = (unsigned_int)self->chartnodes0barSctrl;
        if (colorBar != 0)
        {
            ChartBarSetMode(colorBar, 1);
            ChartWndSetColorMode(self->chartnodes0, 1, ChartBarGetLookupTable(self->chartnodes0barSctrl));
            SendMessageA(self->m_hWndToolBar, 1026U, 36214, 1);
            SendMessageA(self->m_hWndToolBar, 1026U, 36217, 0);
        }
    }
    internal static void ChartDialgOnSize(CChartDialg* self, unsigned_int nType, int cx, int cy)
    {
        Default((CWnd*)self);
        ChartDialgLayout(self);
    }
    /// <summary>
    /// Enforces a minimum window size of 380 by 210 while sizing. It always grows the right and
    /// bottom edges, whichever side fwSide names.
    /// </summary>
    internal static void ChartDialgOnSizing(CChartDialg* self, unsigned_int fwSide, tagRECT* pRect)
    {
        int top;
        int left = pRect->left;
        if (pRect->right - left < 380)
        {
            pRect->right = left + 380;
        }
        top = pRect->top;
        if (pRect->bottom - top < 210)
        {
            pRect->bottom = top + 210;
        }
        Default((CWnd*)self);
    }
    internal static void ProfManagerDestructor(CProfManager* self) { DialogDestructor((CDialog*)self); }
    internal static void ChartDialgOnDestroy(CChartDialg* self) { OnDestroy((CWnd*)self); }
    internal static void jhf(CChartDialg* self)
    {
    }
    internal static void jhg(CChartDialg* self)
    {
    }
    /// <summary>
    /// Sets the dialog's parameter block flag; ChartDialgOnClearParamBlock clears it. Both report the message as handled
    /// with 0.
    /// </summary>
    internal static int ChartDialgOnSetParamBlock(CChartDialg* self, unsigned_int wParam, int lParam)
    {
        self->dlgBlock.ChartDialdlgparamBlock = 1;
        return 0;
    }
    internal static int ChartDialgOnClearParamBlock(CChartDialg* self, unsigned_int wParam, int lParam)
    {
        self->dlgBlock.ChartDialdlgparamBlock = 0;
        return 0;
    }
    internal static void ChartDialgOnBlockInfo(CChartDialg* self)
    {
        if (ChartWndHasRowSelection(self->chartnodes0) != 0)
        {
            ChartDialgShowBlockInfo(self, (int)self->chartnodes0 + 584);
        }
    }
    internal static void ChartDialgOnRefresh(CChartDialg* self)
    {
        ChartDialgUpdateChart(self);
        ChartDialgRedrawColorBar(self);
        InvalidateRect(self->m_hWnd, 0, 1);
    }
    /// <summary>
    /// Resets the camera block at offset 608 of the dialog to the same values SetDefaultCamera
    /// writes, then pushes it to the chart through ChartWndSetCamera.
    /// </summary>
    internal static void ChartDialgOnResetCamera(CChartDialg* self)
    {
        CAMERASETTNG* camset = (CAMERASETTNG*)((int)self + 608);
        camset->viewPlaneT = 0.274;
        camset->viewPlaneB = 13.72;
        camset->trbBX = 0.4;
        camset->trbBY = 0.4;
        camset->trbBZ = 0.45;
        camset->local.X = 2.829729;
        camset->local.Y = -1.486227;
        camset->local.Z = 1.501046;
        camset->wcenter.X = 0.0;
        camset->wcenter.Y = 0.0;
        camset->wcenter.Z = 0.158107;
        camset->SS = 30.0;
        ChartWndSetCamera(self->chartnodes0, camset);
    }
    /// <summary>
    /// Fetches axis values through ChartDialgGetAxes into caller-supplied arrays, which must hold as many entries
    /// as ChartDialgGetAxes reports. Each x value goes to chartParams and to every nonzero pointer in the 16
    /// slots at offset 500 with axis flag 0; y values follow with flag 1. Returns 0 only when both
    /// counts are zero.
    /// </summary>
    internal static int ChartDialgImportAxes(CChartDialg* self, float* xval, float* yval, int* xnum, int* ynum)
    {
        ChartDialgGetAxes(self, xval, yval, xnum, ynum, 1);
        if (*xnum == 0 && *ynum == 0)
        {
            return 0;
        }
        for (int index = 0; index < *xnum; index++)
        {
            AddValue(self->chartParams, xval[index], 0);
            for (int slot = 0; slot < 16; slot++)
            {
                int chart = *(int*)((int)self + 500 + slot * 4);
                if (chart != 0)
                {
                    AddValue(chart, xval[index], 0);
                }
            }
        }
        for (int index = 0; index < *ynum; index++)
        {
            AddValue(self->chartParams, yval[index], 1);
            for (int slot = 0; slot < 16; slot++)
            {
                int chart = *(int*)((int)self + 500 + slot * 4);
                if (chart != 0)
                {
                    AddValue(chart, yval[index], 1);
                }
            }
        }
        return 1;
    }
    /// <summary>
    /// Toggles showgrids and checks command 37735 (flag 8 is the checked state) while grids are on.
    /// While grids are shown, the popup at menu position 2 is grayed; otherwise it is enabled.
    /// </summary>
    internal static void ChartDialgOnShowGrids(CChartDialg* self)
    {
        int showGrids = self->showgrids == 0 ? 1 : 0;
        self->showgrids = showGrids;
        int checkState;
        if (showGrids == 0)
        {
            checkState = 0;
        }
        else
        {
            checkState = 8;
        }
        CheckMenuItem(self->m_menu.m_hMenu, 37735u, (unsigned_int)checkState);
        if (self->showgrids != 0)
        {
            EnableMenuItem(self->m_menu.m_hMenu, 2, 1025);
        }
        else
        {
            EnableMenuItem(self->m_menu.m_hMenu, 2, 1024);
        }
        DrawMenuBar(self->m_hWnd);
    }
    internal static void ChartDialgOnSettings(CChartDialg* self) { ChartDialgShowSettings(self, self->reserved_, 1); }
    internal static void ChartInfoDestructor(CChartInfo* self) { DialogDestructor((CDialog*)self); }
    internal static void ChartInfoDoDataExchange(CChartInfo* self, CDataExchange* pDX) { }
    internal static AFX_MSGMAP* ChartInfoGetMessageMap(CChartInfo* self) => ChartInfoGetThisMessageMap();
    internal static int TextOut(CDC* self, int x, int y, sbyte* lpszString, int nCount) => TextOutA(self->m_hDC, x, y, lpszString, nCount);
    internal static AFX_MSGMAP* ChartMeasureGetMessageMap(CChartmeasure* self) => ChartMeasureGetThisMessageMap();
    internal static CRect* CRectConstructor(CRect* self)
    {
        self->left = 0;
        self->top = 0;
        self->right = 0;
        self->bottom = 0;
        return self;
    }
    internal static int CreateDC(CDC* self, sbyte* lpszDriverName, sbyte* lpszDeviceName, sbyte* lpszOutput, void* lpInitData) => AttachDC(self, CreateDCA(lpszDriverName, lpszDeviceName, lpszOutput, (_devicemodeA*)lpInitData));
    internal static int GetDeviceCaps(CDC* self, int nIndex) => GetDeviceCaps(self->m_hAttribDC, nIndex);
    internal static int StartPage(CDC* self) => StartPage(self->m_hDC);
    internal static int EndPage(CDC* self) => EndPage(self->m_hDC);
    /// <summary>
    /// Allocates 12 bytes and constructs the object in place with vtkObjectBaseConstructor. If construction throws, the
    /// finally block frees the memory with VtkObjectBaseOperatorDelete; a null allocation yields null without constructing.
    /// </summary>
    internal static vtkObjectBase* VtkObjectBaseNew()
    {
        vtkObjectBase* memory = (vtkObjectBase*)VtkObjectBaseOperatorNew(12u);
        bool constructed = false;
        vtkObjectBase* result;
        try {
            if (memory != null)
            {
                result = vtkObjectBaseConstructor(memory);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally { if (!constructed) { VtkObjectBaseOperatorDelete((void*)memory); } }
        return result;
    }
    internal static void ChartSettingDoDataExchange(CChartsetting* self, CDataExchange* pDX) { }
    internal static AFX_MSGMAP* ChartSettingGetMessageMap(CChartsetting* self) => ChartSettingGetThisMessageMap();
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool jle(MTVariableI* self) => false;
    internal static int jlh(MTVariableI* self) => 0;
    /// <summary>
    /// Builds a new 276-byte ChartVariable from this one's name text at offset 4 and its block and
    /// variable counts. It uses the same free-on-throw pattern as VtkObjectBaseNew.
    /// </summary>
    internal static MTVariableI* ChartVariableSpawn(ChartVariable* self)
    {
        ChartVariable* memory = (ChartVariable*)@new(276);
        bool constructed = false;
        ChartVariable* result;
        try {
            if (memory != null)
            {
                result = ChartVariableConstructor(memory, (sbyte*)self + 4, self->v232.nblocks, self->v232.ninternalVariables, self->v232.nvariable2);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally { if (!constructed) { delete((void*)memory); } }
        return (MTVariableI*)result;
    }
    internal static void jlo(TraceVariable* self, double value)
    {
    }
    internal static MTVariableI* TraceVariableSpawn(TraceVariable* self)
    {
        std.fy* name;
        TraceVariable* memory = (TraceVariable*)@new(68);
        bool constructed = false;
        TraceVariable* result;
        try {
            if (memory != null)
            {
                // The string at offset 16 uses the small-buffer layout: a bufSize of 16 or more
                // means the text lives in dynBuf, otherwise it is stored inline.
                name = (std.fy*)((int)self + 16);
                sbyte* text;
                if (16 <= name->bufSize)
                {
                    text = (sbyte*)name->dynBuf;
                }
                else
                {
                    text = (sbyte*)name;
                }
                result = TraceVariableConstructor(memory, text, self->v216.v216v212.nblocks, self->v216.v216v212.ninternalVariables, self->v216.v216v212.nvariable2);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally { if (!constructed) { delete((void*)memory); } }
        return (MTVariableI*)result;
    }
    /// <summary>
    /// Copies a PartialResult into a new 264-byte object using only its text and nvariable2. Memory
    /// is released if the PartialResultConstructor constructor throws.
    /// </summary>
    internal static MTVariableI* PartialResultSpawn(PartialResult* self)
    {
        PartialResult* memory = (PartialResult*)@new(264);
        bool constructed = false;
        PartialResult* result;
        try {
            if (memory != null)
            {
                result = PartialResultConstructor(memory, (sbyte*)self + 4, self->v228.nvariable2);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally { if (!constructed) { delete((void*)memory); } }
        return (MTVariableI*)result;
    }
    /// <summary>
    /// Makes an empty string: capacity 15 in the inline buffer, length 0 and a terminating zero in
    /// the first byte.
    /// </summary>
    internal static std.fy* StringConstructor(std.fy* self)
    {
        self->bufSize = 15;
        self->dynSize = 0;
        *(sbyte*)self = 0;
        return self;
    }
    /// <summary>
    /// Counts characters up to the terminating zero (the text "abc" gives 3) and assigns through
    /// the length-taking AssignString overload.
    /// </summary>
    internal static std.fy* StringAssignCStr(std.fy* self, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end = end + 1;
            } while (*end != 0);
        }
        int length = (int)((int)end - (int)_Ptr);
        return AssignString(self, _Ptr, (unsigned_int)length);
    }
    internal static std.fy* AssignString(std.fy* self, sbyte* _Ptr)
    {
        sbyte* end = _Ptr;
        if (*_Ptr != 0)
        {
            do
            {
                end = end + 1;
            } while (*end != 0);
        }
        int length = (int)((int)end - (int)_Ptr);
        return AssignString(self, _Ptr, (unsigned_int)length);
    }
    /// <summary>
    /// Returns true only when _Ptr points into the string's current characters, from the buffer
    /// start up to but not including buffer+dynSize. This lets a caller tell whether source text
    /// overlaps the string itself; null gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool StringInside(std.fy* self, sbyte* _Ptr)
    {
        if (_Ptr != null)
        {
            sbyte* bufferForEnd, bufferForStart;
            unsigned_int capacity = (unsigned_int)self->bufSize;
            if (16 <= capacity)
            {
                bufferForStart = (sbyte*)self->dynBuf;
            }
            else
            {
                bufferForStart = (sbyte*)self;
            }
            if ((nuint)_Ptr >= (nuint)bufferForStart)
            {
                if (16 <= capacity)
                {
                    bufferForEnd = (sbyte*)self->dynBuf;
                }
                else
                {
                    bufferForEnd = (sbyte*)self;
                }
                if ((nuint)((int)self->dynSize + (int)bufferForEnd) > (nuint)_Ptr)
                {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// A null CBrush passes a null brush handle to FrameRect.
    /// </summary>
    internal static void FrameRect(CDC* self, tagRECT* lpRect, CBrush* pBrush)
    {
        void* brush;
        brush = pBrush == null ? null : (void*)pBrush->m_hObject;
        FrameRect(self->m_hDC, lpRect, (HBRUSH__*)brush);
    }
    internal static void OnMouseMove(CWnd* self, unsigned_int nFlags, CPoint point) { Default(self); }

    /// <summary>
    /// Loads an icon by integer resource ID, using only the low 16 bits of nIDResource, from the
    /// module AfxFindResourceHandle reports for resource type 14.
    /// </summary>
    internal static HICON__* LoadIcon(CWinApp* self, unsigned_int nIDResource)
    {
        ushort resourceId = (ushort)nIDResource;
        return LoadIconW(AfxFindResourceHandle(resourceId, 14), resourceId);
    }

    /// <summary>
    /// Returns 0 when littler ends left of bigr, starts at or past bigr's right edge, or ends above
    /// bigr's top. After those checks it returns 1 only if littler's top is above bigr's bottom.
    /// </summary>
    internal static int rectinrect(tagRECT* bigr, tagRECT* littler)
    {
        if ((littler->right < bigr->left))
            { return 0; }
        if ((littler->left >= bigr->right))
            { return 0; }
        if (littler->bottom < bigr->top)
            { return 0; }
        if (littler->top < bigr->bottom)
        {
            return 1;
        }
        return 0;
    }


    /// <summary>
    /// Half-open test: a rect spanning 0..10 contains x 0 through 9, but not 10.
    /// </summary>
    internal static int isInSelRect(tagRECT* rect, int x, int y)
    {
        int inside;
        if ((x >= rect->left)
            && (x < rect->right)
            && (y >= rect->top)
            && (y < rect->bottom))
        {
            inside = 1;
        }
        else
        {
            inside = 0;
        }
        return inside;
    }
    internal static AFX_MSGMAP* ChartWndGetMessageMap(CChartWnd* self) => ChartWndGetThisMessageMap();
    /// <summary>
    /// With data present (VVCnt nonzero) and ndefFlag 0, axis modes 1 and 4 go to the surface and
    /// other modes become -1. A nonzero ndefFlag always forces -1. ChartWndRender runs in every path except
    /// data present, ndefFlag 0 and no surface.
    /// </summary>
    internal static void ChartWndApplyAxisMode(CChartWnd* self)
    {
        int mode;
        unsigned_int surface, otherSurface;
        int count = (self->VVCnt);
        if (count != 0 && self->ndefFlag == 0)
        {
            surface = (unsigned_int)self->mysurface;
            if (surface != 0)
            {
                mode = self->axismode;
                switch (mode)
                {
                    case 1: case 4:
                        SurfActorSetDrawMode(surface, mode);
                        break;
                    default:
                        SurfActorSetDrawMode(surface, -1);
                        break;
                }
                ChartWndRender(self);
            }
        }
        else
        {
            if (count != 0)
            {
                otherSurface = (unsigned_int)self->mysurface;
                if (otherSurface != 0)
                {
                    SurfActorSetDrawMode(otherSurface, -1);
                }
            }
            ChartWndRender(self);
        }
    }
    /// <summary>
    /// Pushes all five camera groups to voxObj. The view is redrawn with ChartWndRender only once the window
    /// exists (isCreated); a null voxObj skips everything.
    /// </summary>
    internal static void ChartWndSetCamera(CChartWnd* self, CAMERASETTNG* cameraset)
    {
        unsigned_int viewer = (unsigned_int)self->voxObj;
        if (viewer != 0)
        {
            vtkCameraSetClippingRange(viewer, cameraset->viewPlaneT, cameraset->viewPlaneB);
            uuh(self->voxObj, cameraset->trbBX, cameraset->trbBY, cameraset->trbBZ);
            vtkCameraSetPosition(self->voxObj, cameraset->local.X, cameraset->local.Y, cameraset->local.Z);
            vtkCameraSetFocalPoint(self->voxObj, cameraset->wcenter.X, cameraset->wcenter.Y, cameraset->wcenter.Z);
            vtkCameraSetViewAngle(self->voxObj, cameraset->SS);
            if (self->isCreated != 0)
            {
                ChartWndRender(self);
            }
        }
    }
    internal static int ChartWndOnEraseBkgnd(CChartWnd* self, CDC* pDC)
    {
        return 1;
    }
    /// <summary>
    /// qsort-style ascending comparator for floats. If either side is NaN both tests fail, so it
    /// returns 1.
    /// </summary>
    internal static int axiscomp(void* arg1, void* arg2)
    {
        if ((double)(*(float*)arg1) < (double)(*(float*)arg2))
        {
            return -1;
        }
        if ((double)(*(float*)arg1) == (double)(*(float*)arg2))
        {
            return 0;
        }
        return 1;
    }
    internal static void ChartWndOnDestroy(CChartWnd* self)
    {
        if (self->VVCnt != 0)
        {
            ChartWndFreeSurface(self);
        }
        OnDestroy((CWnd*)self);
    }
    /// <summary>
    /// ndefFlag must be stored before SurfActorSetViewType and ChartWndApplyAxisMode run, because ChartWndApplyAxisMode reads it to choose the axis
    /// mode.
    /// </summary>
    internal static void ChartWndSetViewType(CChartWnd* self, int viewtype)
    {
        self->ndefFlag = viewtype;
        ChartWndPrepareMemDC(self, &self->m_dc, 0);
        if (self->VVCnt != 0)
        {
            SurfActorSetViewType(self->mysurface, self->ndefFlag);
            ChartWndLoadChart(self, 2);
            ChartWndApplyAxisMode(self);
        }
        InvalidateRect(self->m_hWnd, 0, 1);
    }
    /// <summary>
    /// Clears messagesEnabled while ChartWndUpdate runs so re-entrant messages return 0 without work. Note
    /// that ChartWndUpdate receives lParam before wParam.
    /// </summary>
    internal static int ChartWndOnUpdateMessage(CChartWnd* self, unsigned_int wParam, int lParam)
    {
        if (self->messagesEnabled == 0)
        {
            return 0;
        }
        self->messagesEnabled = 0;
        ChartWndUpdate(self, (self->switchpane), lParam, (int)wParam);
        self->messagesEnabled = 1;
        return 0;
    }
    /// <summary>
    /// Stores the flag before applying it so later refreshes through ChartWndRender see the new surface
    /// visibility. Nothing changes when there is no data or no surface.
    /// </summary>
    internal static void ChartWndSetSurfaceVisible(CChartWnd* self, int visible)
    {
        if (self->VVCnt != 0)
        {
            unsigned_int surface = (unsigned_int)self->mysurface;
            if (surface != 0)
            {
                self->visiblesurf = visible;
                SurfActorSetSurfaceVisible(surface, visible);
                ChartWndRender(self);
            }
        }
    }
    /// <summary>
    /// Same pattern as ChartWndSetSurfaceVisible, for grid visibility.
    /// </summary>
    internal static void ChartWndSetGridVisible(CChartWnd* self, int visible)
    {
        if (self->VVCnt != 0)
        {
            unsigned_int surface = (unsigned_int)self->mysurface;
            if (surface != 0)
            {
                self->visiblegrid = visible;
                SurfActorSetGridVisible(surface, visible);
                ChartWndRender(self);
            }
        }
    }
    /// <summary>
    /// Returns 1 only when nchrows and startnrow are at least -1 and both row spans are positive.
    /// With startnrow 0 and lastrow 5 the first span is 5; with nchrows 2 and nlastrow 2 the second
    /// is 0, so the result is 0.
    /// </summary>
    internal static int ChartWndHasRowSelection(CChartWnd* self)
    {
        int startRow;
        int rows = self->nchrows;
        if (rows >= -1)
        {
            startRow = self->startnrow;
            if (startRow >= -1 && self->lastrow - startRow > 0 && self->nlastrow - rows > 0)
            {
                return 1;
            }
        }
        return 0;
    }
    /// <summary>
    /// Enables overlay mode with the given index and redraws the surface with SurfActorSetViewType mode 0 before
    /// recalculating through ChartWndLoadChart and ChartWndApplyAxisMode.
    /// </summary>
    internal static void ChartWndSetOverlay(CChartWnd* self, int ovlidx)
    {
        self->charte.Chartentryoverlay = 1;
        self->ovlidx = ovlidx;
        if (self->VVCnt != 0)
        {
            SurfActorSetViewType(self->mysurface, 0);
            ChartWndLoadChart(self, 2);
            ChartWndApplyAxisMode(self);
        }
        InvalidateRect(self->m_hWnd, 0, 1);
    }
    internal static void ColorSetDoDataExchange(CColorSetDlg* self, CDataExchange* pDX)
    {
    }
    internal static AFX_MSGMAP* ColorSetGetMessageMap(CColorSetDlg* self) => ColorSetGetThisMessageMap();
    internal static HBRUSH__* ColorSetOnCtlColor(CColorSetDlg* self, CDC* pDC, CWnd* pWnd, unsigned_int nCtlColor)
    {
        return OnCtlColor((CWnd*)self, pDC, pWnd, nCtlColor);
    }
    /// <summary>
    /// Converts a COLORREF (red in the low byte) to HSV with all parts in 0..1. Ties for the
    /// maximum favor red, then green. Pure green 0x00FF00 gives h = (0/1 + 2)/6 = 1/3, s 1, v 1.
    /// </summary>
    internal static void ColorSetRgbToHsv(CColorSetDlg* self, unsigned_int rgb, float* h, float* s, float* v)
    {
        float red = (float)((byte)rgb / 255.0);
        float green = (float)((byte)(rgb >> 8) / 255.0);
        float blue = (float)((byte)(rgb >> 16) / 255.0);
        float max;
        int maxChannel;
        if ((red > green ? red : green) == red)
        {
            if ((red > blue ? red : blue) == red)
            {
                maxChannel = 0;
                max = red;
            }
            else
            {
                maxChannel = 2;
                max = blue;
            }
        }
        else if ((green > blue ? green : blue) == green)
        {
            maxChannel = 1;
            max = green;
        }
        else
        {
            maxChannel = 2;
            max = blue;
        }
        float min;
        if ((red < green ? red : green) == red)
        {
            min = (red < blue ? red : blue) == red ? red : blue;
        }
        else
        {
            min = (green < blue ? green : blue) == green ? green : blue;
        }
        *v = max;
        if (max != min && max != 0.0f)
        {
            float delta = max - min;
            *s = delta / max;
            switch (maxChannel)
            {
                case 0:
                    *h = (float)(((double)green - blue) / delta / 6.0);
                    if (*h < 0.0f)
                    {
                        *h = *h + 1.0f;
                    }
                    break;
                case 1:
                    *h = (float)((((double)blue - red) / delta + 2.0) / 6.0);
                    break;
                case 2:
                    *h = (float)((((double)red - green) / delta + 4.0) / 6.0);
                    break;
            }
        }
        else
        {
            *s = 0.0f;
            *h = 0.0f;
        }
    }

    static AfxVtbl* chartDialgVtbl, chartWndVtbl, chartBarVtbl, chartSettingVtbl, chartInfoVtbl, chartMeasureVtbl, colorSetVtbl;
    static AFX_MSGMAP* chartBarMap, chartDialgMap, chartWndMap, chartInfoMap, chartMeasureMap, chartSettingMap, colorSetMap;

    internal static void AddValue(int chart, float val, int isy) => AddValue((ChanChart*)chart, val, isy);

    internal static CChannelclass* LogFindChannel(int logObj, int name, LGETMODE mode) => LogFindChannel(logObj, (sbyte*)name, mode);

    internal static void ChartWndSetColorMode(CChartWnd* self, int mode, int lut) => ChartWndSetColorMode(self, mode, (vtkLookupTable*)lut);

    /// <summary>
    /// A value's colour on the bar: its place in [barmin, barmax] (log10 in mode 2), clamped, sets
    /// hue, saturation and value along the lookup table's ranges; white without a table.
    /// </summary>
    internal static unsigned_int ChartBarGetColor(CChartcbarWnd* self, float value)
    {
        vtkLookupTable* lut = self->lut;
        if (lut == null || self->barmax == self->barmin)
        {
            return 0xFFFFFF;
        }
        double t = self->barmode == 2 && value > 0 && self->barmin > 0
            ? (Math.Log10(value) - Math.Log10(self->barmin)) / (Math.Log10(self->barmax) - Math.Log10(self->barmin))
            : (value - self->barmin) / (double)(self->barmax - self->barmin);
        t = Math.Max(0, Math.Min(1, t));
        double* hue = VtkLookupTableGetHueRange(lut), saturation = VtkLookupTableGetSaturationRange(lut), brightness = VtkLookupTableGetValueRange(lut);
        double h = hue[0] + t * (hue[1] - hue[0]), sat = saturation[0] + t * (saturation[1] - saturation[0]);
        double v = brightness[0] + t * (brightness[1] - brightness[0]);
        double sector = (h - Math.Floor(h)) * 6;
        int i = (int)sector;
        double f = sector - i, p = v * (1 - sat), q = v * (1 - sat * f), w = v * (1 - sat * (1 - f));
        double[] rgb = i switch { 0 => new[] { v, w, p }, 1 => new[] { q, v, p }, 2 => new[] { p, v, w }, 3 => new[] { p, q, v }, 4 => new[] { w, p, v }, _ => new[] { v, p, q } };
        return (unsigned_int)((int)(rgb[2] * 255 + 0.5) << 16 | (int)(rgb[1] * 255 + 0.5) << 8 | (int)(rgb[0] * 255 + 0.5));
    }

    /// <summary>
    /// The colour bar shows the statistic mode given (-1 for none) and is drawn again.
    /// </summary>
    internal static void ChartBarSetMode(unsigned_int colorBar, int mode)
    {
        ((CChartcbarWnd*)colorBar)->barmode = mode;
        InvalidateRect(((CChartcbarWnd*)colorBar)->m_hWnd, 0, 1);
    }

    /// <summary>
    /// A drag on the bar: pressing (1) starts it, moving with the button held (2) takes the end of
    /// the range nearer the pointer to the pointer's value, releasing (3) ends it.
    /// </summary>
    internal static void ChartBarDragRange(CChartcbarWnd* self, int phase, CPoint point)
    {
        if (phase == 1)
        {
            self->ContRcvr = 1;
            return;
        }
        if (phase == 3)
        {
            self->ContRcvr = 0;
            return;
        }
        tagRECT client;
        GetClientRect(self->m_hWnd, &client);
        if (point.y < (client.top + client.bottom) / 2)
        {
            self->barmax = ChartBarYToValue(self, &client, point.y);
        }
        else
        {
            self->barmin = ChartBarYToValue(self, &client, point.y);
        }
        InvalidateRect(self->m_hWnd, 0, 1);
    }

    internal static void ChartBarOnButtonDown(CChartcbarWnd* self, unsigned_int nFlags, CPoint point) => ChartBarDragRange(self, 1, point);

    internal static void ChartBarOnButtonUp(CChartcbarWnd* self, unsigned_int nFlags, CPoint point)
    {
        ChartBarDragRange(self, 3, point);
        OnLButtonUp((CWnd*)self, nFlags, point);
    }

    /// <summary>
    /// Paints the bar: each row in the colour of its value.
    /// </summary>
    internal static void ChartBarOnPaint(CChartcbarWnd* self)
    {
        tagRECT client;
        GetClientRect(self->m_hWnd, &client);
        HDC__* hdc = GetDC(self->m_hWnd);
        for (int y = client.top; y < client.bottom; y++)
            MeterFill(hdc, client.left, y, client.right, y + 1, ChartBarGetColor(self, ChartBarYToValue(self, &client, y + 0.5f)));
        ReleaseDC(self->m_hWnd, hdc);
    }

    internal static AFX_MSGMAP* ChartBarGetThisMessageMap()
    {
        if (chartBarMap == null)
        {
            chartBarMap = AfxMessageMap(null,
                new AFX_MSGMAP_ENTRY { nMessage = 0x200, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CChartcbarWnd*, unsigned_int, CPoint, void>)&ChartBarOnMouseMove },
                new AFX_MSGMAP_ENTRY { nMessage = 0x201, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CChartcbarWnd*, unsigned_int, CPoint, void>)&ChartBarOnButtonDown },
                new AFX_MSGMAP_ENTRY { nMessage = 0x202, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CChartcbarWnd*, unsigned_int, CPoint, void>)&ChartBarOnButtonUp },
                new AFX_MSGMAP_ENTRY { nMessage = WM_PAINT, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CChartcbarWnd*, void>)&ChartBarOnPaint });
        }
        return chartBarMap;
    }

    /// <summary>
    /// The colour bar: mean values from 0 to 1 with a new lookup table.
    /// </summary>
    internal static CChartcbarWnd* ChartBarConstructor(CChartcbarWnd* self)
    {
        if (chartBarVtbl == null)
        {
            chartBarVtbl = AfxNewVtbl("CChartcbarWnd", null);
            chartBarVtbl->GetMessageMap = (delegate*<CChartcbarWnd*, AFX_MSGMAP*>)&ChartBarGetMessageMap;
        }
        *(int*)self = (int)chartBarVtbl;
        self->barmax = 1;
        self->lut = vtkLookupTableNew();
        return self;
    }

    /// <summary>
    /// The chart window shows its chart: its surface takes the axes and the cells.
    /// </summary>
    internal static void ChartWndLoadChart(CChartWnd* self, int what)
    {
        ChanChart* chart = self->chart;
        if (chart == null || self->mysurface == null)
        {
            return;
        }
        self->VVCnt = chart->ncols * *(int*)((byte*)chart + 704);
        SurfActorSetGridSize(self->mysurface, chart->ncols, *(int*)((byte*)chart + 704));
        SurfActorSetXValues(self->mysurface, (float*)((byte*)chart + 100));
        SurfActorSetYValues(self->mysurface, (float*)((byte*)chart + 708));
        SurfActorSetChart(self->mysurface, (CHARTENTRY*)chart->chartitems);
    }

    /// <summary>
    /// The view is drawn again (the renderer draws nothing; the window is invalidated).
    /// </summary>
    internal static void ChartWndRender(CChartWnd* self)
    {
        InvalidateRect(self->m_hWnd, 0, 0);
    }


    /// <summary>
    /// Pane 0 shows the 3-D view, pane 1 the table; the view is drawn again.
    /// </summary>
    internal static void ChartWndSetPane(CChartWnd* self, int mode, int reserved1, int reserved2)
    {
        self->switchpane = mode;
        ChartWndRender(self);
    }

    /// <summary>
    /// The surface's colouring: off (-1) or a statistic mode with the lookup table.
    /// </summary>
    internal static void ChartWndSetColorMode(CChartWnd* self, int mode, vtkLookupTable* lut)
    {
        self->colormode = mode;
        self->colorlut = lut;
        ChartWndRender(self);
    }

    /// <summary>
    /// The window's memory context comes into being when first needed.
    /// </summary>
    internal static void ChartWndPrepareMemDC(CChartWnd* self, CDC* dc, int reserved)
    {
        if (dc->m_hDC == null)
        {
            CreateCompatibleDC(dc, null);
        }
    }

    /// <summary>
    /// The user message: new cells (wParam 1) are taken into the surface; any other value redraws.
    /// The pane is the one shown.
    /// </summary>
    internal static void ChartWndUpdate(CChartWnd* self, int switchpane, int lParam, int wParam)
    {
        if (wParam == 1)
        {
            ChartWndLoadChart(self, 2);
            ChartWndApplyAxisMode(self);
        }
        else
        {
            ChartWndRender(self);
        }
    }

    /// <summary>
    /// The surface goes with the window's data.
    /// </summary>
    internal static void ChartWndFreeSurface(CChartWnd* self)
    {
        if (self->mysurface != null)
        {
            free((void*)*(int*)((byte*)self->mysurface + 468));
            delete(self->mysurface);
            self->mysurface = null;
        }
        self->VVCnt = 0;
    }

    internal static AFX_MSGMAP* ChartWndGetThisMessageMap()
    {
        if (chartWndMap == null)
        {
            chartWndMap = AfxMessageMap(null,
                new AFX_MSGMAP_ENTRY { nMessage = 0x405, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<CChartWnd*, unsigned_int, int, int>)&ChartWndOnUpdateMessage },
                new AFX_MSGMAP_ENTRY { nMessage = WM_DESTROY, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CChartWnd*, void>)&ChartWndOnDestroy },
                new AFX_MSGMAP_ENTRY { nMessage = 0x14, nSig = (nint)AfxSig.AfxSig_bD, pfn = (delegate*<CChartWnd*, CDC*, int>)&ChartWndOnEraseBkgnd });
        }
        return chartWndMap;
    }

    /// <summary>
    /// The 3-D chart window of a chart: its surface actor, its camera at the default preset,
    /// messages on, the whole table selected.
    /// </summary>
    internal static CChartWnd* ChartWndConstructor(CChartWnd* self, ChanChart* chart)
    {
        if (chartWndVtbl == null)
        {
            chartWndVtbl = AfxNewVtbl("CChartWnd", null);
            chartWndVtbl->GetMessageMap = (delegate*<CChartWnd*, AFX_MSGMAP*>)&ChartWndGetMessageMap;
        }
        *(int*)self = (int)chartWndVtbl;
        self->chart = chart;
        self->mysurface = SurfActorConstructor((CsurfActor*)@new((unsigned_int)sizeof(CsurfActor)));
        self->voxObj = (vtkCamera*)@new((unsigned_int)sizeof(vtkCamera));
        self->messagesEnabled = 1;
        self->lastrow = chart->ncols;
        self->nlastrow = *(int*)((byte*)chart + 704);
        self->visiblesurf = 1;
        self->visiblegrid = 1;
        var camera = (CAMERASETTNG*)@new((unsigned_int)sizeof(CAMERASETTNG));
        SetDefaultCamera(camera);
        ChartWndSetCamera(self, camera);
        delete(camera);
        ChartWndLoadChart(self, 2);
        return self;
    }

    /// <summary>
    /// After a change of the chart's cells: the chart window takes them again.
    /// </summary>
    internal static void ChartDialgUpdateChart(CChartDialg* self)
    {
        ChartWndLoadChart(self->chartnodes0, 2);
        ChartWndApplyAxisMode(self->chartnodes0);
    }

    /// <summary>
    /// The colour bar is drawn again.
    /// </summary>
    internal static void ChartDialgRedrawColorBar(CChartDialg* self)
    {
        if (self->chartnodes0barSctrl != null)
        {
            InvalidateRect(self->chartnodes0barSctrl->m_hWnd, 0, 1);
        }
    }

    /// <summary>
    /// The chart's settings dialog, modal.
    /// </summary>
    internal static void ChartDialgShowSettings(CChartDialg* self, int reserved, int modal)
    {
        DoModal((CDialog*)ChartSettingConstructor((CChartsetting*)@new((unsigned_int)sizeof(CChartsetting))));
    }

    /// <summary>
    /// The chart window fills the dialog under the toolbar, the colour bar the 40 pixels at its
    /// right.
    /// </summary>
    internal static void ChartDialgLayout(CChartDialg* self)
    {
        tagRECT client;
        GetClientRect(self->m_hWnd, &client);
        if (self->chartnodes0 != null)
        {
            MoveWindow(self->chartnodes0->m_hWnd, 0, 28, client.right - 40, client.bottom - 28, 1);
        }
        if (self->chartnodes0barSctrl != null)
        {
            MoveWindow(self->chartnodes0barSctrl->m_hWnd, client.right - 40, 28, 40, client.bottom - 28, 1);
        }
    }

    /// <summary>
    /// The information on the block selected in the chart window, modal.
    /// </summary>
    internal static void ChartDialgShowBlockInfo(CChartDialg* self, int block)
    {
        DoModal((CDialog*)ChartInfoConstructor((CChartInfo*)@new((unsigned_int)sizeof(CChartInfo))));
    }

    /// <summary>
    /// The axes of the chart the chart window shows: its x and y values and their counts.
    /// </summary>
    internal static void ChartDialgGetAxes(CChartDialg* self, float* xval, float* yval, int* xnum, int* ynum, int sorted)
    {
        ChanChart* chart = self->chartnodes0 == null ? null : self->chartnodes0->chart;
        *xnum = chart == null ? 0 : chart->ncols;
        *ynum = chart == null ? 0 : *(int*)((byte*)chart + 704);
        for (int i = 0; i < *xnum; i++)
        {
            xval[i] = ((float*)((byte*)chart + 100))[i];
        }
        for (int i = 0; i < *ynum; i++)
        {
            yval[i] = ((float*)((byte*)chart + 708))[i];
        }
    }

    /// <summary>
    /// Takes the chart window's axes into the dialog's chart and its chart slots.
    /// </summary>
    internal static void ChartDialgOnImport(CChartDialg* self)
    {
        var values = (float*)malloc(2 * 128 * 4);
        int xnum, ynum;
        ChartDialgImportAxes(self, values, values + 128, &xnum, &ynum);
        free(values);
    }

    internal static void ChartDialgOnChartWindow(CChartDialg* self)
    {
        DoModal((CDialog*)ChartMeasureConstructor((CChartmeasure*)@new((unsigned_int)sizeof(CChartmeasure))));
    }

    internal static AFX_MSGMAP* ChartDialgGetThisMessageMap()
    {
        if (chartDialgMap == null)
        {
            chartDialgMap = AfxMessageMap(&AfxDialogMessageMap,
                CommandEntry(36212, (delegate*<CChartDialg*, void>)&ChartDialgOnView3D),
                CommandEntry(36213, (delegate*<CChartDialg*, void>)&ChartDialgOnViewTable),
                CommandEntry(36217, (delegate*<CChartDialg*, void>)&ChartDialgOnColorNone),
                CommandEntry(36214, (delegate*<CChartDialg*, void>)&ChartDialgOnColorMean),
                CommandEntry(36215, (delegate*<CChartDialg*, void>)&ChartDialgOnColorDeviation),
                CommandEntry(37735, (delegate*<CChartDialg*, void>)&ChartDialgOnShowGrids),
                CommandEntry(36693, (delegate*<CChartDialg*, void>)&ChartDialgOnBlockInfo),
                CommandEntry(36216, (delegate*<CChartDialg*, void>)&ChartDialgOnRefresh),
                CommandEntry(36218, (delegate*<CChartDialg*, void>)&ChartDialgOnSettings),
                CommandEntry(36219, (delegate*<CChartDialg*, void>)&ChartDialgOnResetCamera),
                CommandEntry(36220, (delegate*<CChartDialg*, void>)&ChartDialgOnImport),
                CommandEntry(36221, (delegate*<CChartDialg*, void>)&ChartDialgOnChartWindow),
                CommandEntry(36222, (delegate*<CChartDialg*, void>)&jhf),
                CommandEntry(36223, (delegate*<CChartDialg*, void>)&jhg),
                new AFX_MSGMAP_ENTRY { nMessage = 0x406, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<CChartDialg*, unsigned_int, int, int>)&ChartDialgOnSetParamBlock },
                new AFX_MSGMAP_ENTRY { nMessage = 0x407, nSig = (nint)AfxSig.AfxSig_lwl, pfn = (delegate*<CChartDialg*, unsigned_int, int, int>)&ChartDialgOnClearParamBlock },
                new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<CChartDialg*, unsigned_int, int, int, void>)&ChartDialgOnSize },
                new AFX_MSGMAP_ENTRY { nMessage = 0x214, nSig = (nint)AfxSig.AfxSig_vwSIZING, pfn = (delegate*<CChartDialg*, unsigned_int, tagRECT*, void>)&ChartDialgOnSizing },
                new AFX_MSGMAP_ENTRY { nMessage = WM_DESTROY, nSig = (nint)AfxSig.AfxSig_vv, pfn = (delegate*<CChartDialg*, void>)&ChartDialgOnDestroy });
        }
        return chartDialgMap;
    }

    /// <summary>
    /// CChartDialg::OnInitDialog: its menu (resource 131) and toolbar, the 3-D chart window and
    /// the colour bar, the camera preset; the 3-D view, no colouring, no grids.
    /// </summary>
    internal static int ChartDialgOnInitDialog(CChartDialg* self)
    {
        DialogOnInitDialog((CDialog*)self);
        self->m_menu.m_hMenu = LoadMenuA(null, (sbyte*)131);
        SetMenu((int)self->m_hWnd, self->m_menu.m_hMenu);
        self->m_hWndToolBar = CreateToolBar(self->m_hWnd, 380, 36212, 36213, 36214, 36217, 36693);
        tagRECT rect = default;
        rect.right = 340;
        rect.bottom = 200;
        CWndCreate((CWnd*)self->chartnodes0, null, &rect, (CWnd*)self, 1600);
        self->chartnodes0->isCreated = 1;
        CWndCreate((CWnd*)self->chartnodes0barSctrl, null, &rect, (CWnd*)self, 1601);
        ChartDialgLayout(self);
        ChartDialgOnResetCamera(self);
        ChartDialgOnView3D(self);
        ChartDialgOnColorNone(self);
        return 1;
    }

    /// <summary>
    /// The chart dialog on a chart (its address) whose channels are in a log.
    /// </summary>
    internal static CChartDialg* ChartDialgConstructor(CChartDialg* self, ChanChart* chart, int log)
    {
        ToolDialog(self, ref chartDialgVtbl, "CChartDialg", CChartDialg.IDD, (delegate*<CChartDialg*, AFX_MSGMAP*>)&ChartDialgGetMessageMap, (delegate*<CChartDialg*, CDataExchange*, void>)&ChartDialgDoDataExchange, (delegate*<CChartDialg*, int>)&ChartDialgOnInitDialog);
        self->chartParams = (int)chart;
        self->paramPivot = log;
        self->chartnodes0 = ChartWndConstructor((CChartWnd*)@new((unsigned_int)sizeof(CChartWnd)), chart);
        self->chartnodes0barSctrl = ChartBarConstructor((CChartcbarWnd*)@new((unsigned_int)sizeof(CChartcbarWnd)));
        return self;
    }

    internal static AFX_MSGMAP* ChartSettingGetThisMessageMap() => chartSettingMap != null ? chartSettingMap : (chartSettingMap = AfxMessageMap(&AfxDialogMessageMap));

    internal static AFX_MSGMAP* ChartInfoGetThisMessageMap() => chartInfoMap != null ? chartInfoMap : (chartInfoMap = AfxMessageMap(&AfxDialogMessageMap));

    internal static AFX_MSGMAP* ChartMeasureGetThisMessageMap() => chartMeasureMap != null ? chartMeasureMap : (chartMeasureMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = 0x200, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CWnd*, unsigned_int, CPoint, void>)&OnMouseMove }));

    internal static AFX_MSGMAP* ColorSetGetThisMessageMap() => colorSetMap != null ? colorSetMap : (colorSetMap = AfxMessageMap(&AfxDialogMessageMap,
        new AFX_MSGMAP_ENTRY { nMessage = 0x135, nSig = (nint)AfxSig.AfxSig_hDWw, pfn = (delegate*<CColorSetDlg*, CDC*, CWnd*, unsigned_int, HBRUSH__*>)&ColorSetOnCtlColor },
        new AFX_MSGMAP_ENTRY { nMessage = 0x201, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CColorSetDlg*, unsigned_int, CPoint, void>)&ColorSetOnLButtonDown },
        new AFX_MSGMAP_ENTRY { nMessage = 0x200, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CColorSetDlg*, unsigned_int, CPoint, void>)&ColorSetOnMouseMove },
        new AFX_MSGMAP_ENTRY { nMessage = 0x202, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<CColorSetDlg*, unsigned_int, CPoint, void>)&ColorSetOnLButtonUp }));

    internal static CChartsetting* ChartSettingConstructor(CChartsetting* self) =>
        (CChartsetting*)ToolDialog(self, ref chartSettingVtbl, "CChartsetting", CChartsetting.IDD, (delegate*<CChartsetting*, AFX_MSGMAP*>)&ChartSettingGetMessageMap, (delegate*<CChartsetting*, CDataExchange*, void>)&ChartSettingDoDataExchange, null);

    internal static CChartInfo* ChartInfoConstructor(CChartInfo* self) =>
        (CChartInfo*)ToolDialog(self, ref chartInfoVtbl, "CChartInfo", CChartInfo.IDD, (delegate*<CChartInfo*, AFX_MSGMAP*>)&ChartInfoGetMessageMap, (delegate*<CChartInfo*, CDataExchange*, void>)&ChartInfoDoDataExchange, null);

    internal static CChartmeasure* ChartMeasureConstructor(CChartmeasure* self) =>
        (CChartmeasure*)ToolDialog(self, ref chartMeasureVtbl, "CChartmeasure", CChartmeasure.IDD, (delegate*<CChartmeasure*, AFX_MSGMAP*>)&ChartMeasureGetMessageMap, null, null);

    internal static CColorSetDlg* ColorSetConstructor(CColorSetDlg* self)
    {
        ToolDialog(self, ref colorSetVtbl, "CColorSetDlg", CColorSetDlg.IDD, (delegate*<CColorSetDlg*, AFX_MSGMAP*>)&ColorSetGetMessageMap, (delegate*<CColorSetDlg*, CDataExchange*, void>)&ColorSetDoDataExchange, null);
        self->bright = 1.0f;
        return self;
    }

    /// <summary>
    /// A chart variable named name with its block and variable counts.
    /// </summary>
    internal static ChartVariable* ChartVariableConstructor(ChartVariable* self, sbyte* name, int nblocks, int ninternalVariables, int nvariable2)
    {
        CopyAnsi(AnsiString(name), (sbyte*)self + 4, 228);
        self->v232.nblocks = nblocks;
        self->v232.ninternalVariables = ninternalVariables;
        self->v232.nvariable2 = nvariable2;
        return self;
    }

    /// <summary>
    /// A trace variable: its name in the std::string at +16, and its counts.
    /// </summary>
    internal static TraceVariable* TraceVariableConstructor(TraceVariable* self, sbyte* name, int nblocks, int ninternalVariables, int nvariable2)
    {
        var nameString = (std.fy*)((int)self + 16);
        StringConstructor(nameString);
        AssignString(nameString, name);
        self->v216.v216v212.nblocks = nblocks;
        self->v216.v216v212.ninternalVariables = ninternalVariables;
        self->v216.v216v212.nvariable2 = nvariable2;
        return self;
    }

    internal static PartialResult* PartialResultConstructor(PartialResult* self, sbyte* name, int nvariable2)
    {
        CopyAnsi(AnsiString(name), (sbyte*)self + 4, 224);
        self->v228.nvariable2 = nvariable2;
        return self;
    }

    /// <summary>
    /// Loads the log window's session into the chart: the chart dialog's block (+164) is the
    /// session (block -1: the first of the list), and the chart recomputes.
    /// </summary>
    internal static void ChartDialgSetSession(uint chart, int sess, int block, int redraw)
    {
        var self = (CChartDialg*)chart;
        self->dlgBlock.ChartDialdlgparamBlock = block == -1 ? (sess == 0 ? 0 : *(int*)(sess + 4)) : block;
        if (self->m_hWnd != null)
        {
            InvalidateRect(self->m_hWnd, 0, 1);
        }
    }

    /// <summary>The chart dialog hides with its log window and shows again with it.</summary>
    internal static void ChartDialgHideWithLog(uint chart) => ShowWindow(((CChartDialg*)chart)->m_hWnd, 0);

    internal static void ChartDialgShowWithLog(uint chart) => ShowWindow(((CChartDialg*)chart)->m_hWnd, 5);

    /// <summary>After a divider drag the window it divides lays out again (ClogDialg's LogDialgRecalcLayout).</summary>
    internal static void LogDialgDividerMoved(uint window, int unused, int relayout)
    {
        if (relayout != 0)
        {
            LogDialgRecalcLayout((ClogDialg*)window);
        }
    }
}
