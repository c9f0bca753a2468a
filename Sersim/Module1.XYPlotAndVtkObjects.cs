/*
 * Supplies helpers for an MFC XY graph dialog, plus lookup-table, observer-list and memory-buffer
 * routines that reach object fields through fixed byte offsets. The dialog part reacts to window
 * messages. Resize handlers run default handling before their own steps, and menu-init routes each
 * popup to the routine that checks and grays its items from the mode flags. Tooltip requests map
 * control ids to string resources, and Ctrl key-down and key-up swap the cursor according to
 * m_nModeSt. The lookup part turns a value into a four-byte table entry by shift and scale, with
 * optional log scaling and a separate NaN colour, while observers live in a singly linked list
 * owned by a helper that VtkObjectAddObserver creates on first use at offset 20 of the object. For the buffer, StringBufGetState
 * turns open-mode bits into state bits, StringBufInit uses them to copy data and set the get and put areas,
 * and StringBufTidy releases only what StringBufInit allocated.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Forms;
using std;

internal partial class Module1
    {
        // Helper function: maps the inner half of the graph range to axis values and writes them into ychan->axisMinValue / axisMaxValue.
        internal static unsafe void XYGraphInitAxisRange(CXYGraphWnd* self, XYCHAN* ychan)
        {
          int rangeMin;
          int rangeMax = self->RangeMax;
          rangeMin = self->RangeMin;
          // Takes the middle half of the range: a quarter of the span, by integer division, is cut
          // from each end. Example: RangeMin 0 and RangeMax 100 give quarterSpan 25, so iMin is 25 and
          // iMax is 75; a span of 10 gives quarterSpan 2 and bounds 2 and 8.
          int quarterSpan = (rangeMax - rangeMin) / 4;
          int iMin = rangeMin + quarterSpan;
          int iMax = rangeMax - quarterSpan;
          // Both bounds go through GetSessionSampleValue with the same block offset and the first int of ychan, so
          // only the index differs between the two calls.
          ychan->axisMinValue = GetSessionSampleValue(self->GetBlockOffset(), iMin, *(int*)ychan);
          ychan->axisMaxValue = GetSessionSampleValue(self->GetBlockOffset(), iMax, *(int*)ychan);
          // range is set to 1 after both axis values are written, whatever GetSessionSampleValue returned.
          ychan->range = 1;
        }

        /// <summary>
        /// <para>Description: Called by MFC when the window has been resized.</para>
        /// <para>Objectives: Lets the default handling run, then calls XYGraphRedraw.</para>
        /// <para>Condition for Method: WM_SIZE fires whenever the window is resized.</para>
        /// </summary>
        internal static unsafe void XYGraphOnSize(CXYGraphWnd* self, uint nType, int cx, int cy)
        {
            Default((CWnd*)self);
            XYGraphRedraw(self);
        }
        // Empty DoDataExchange stub for XYPlot.
        internal static unsafe void XYPlotDoDataExchange(XYPlot* self, CDataExchange* pDX)
        {
        }
        /// <summary>
        /// Returns the message map from XYPlotGetThisMessageMap; self is not read.
        /// </summary>
        internal static unsafe AFX_MSGMAP* XYPlotGetMessageMap(XYPlot* self)
        {
            return XYPlotGetThisMessageMap();
        }
        /// <summary>
        /// <para>Description: Called by MFC when the window has been resized.</para>
        /// <para>Objectives: Lets the default handling run, calls XYPlotLayoutGraph and then InvalidateRect() to trigger a repaint. </para>
        /// <para>Condition for Method: WM_SIZE fires whenever the window is resized.</para>
        /// </summary>
         internal static unsafe void XYPlotOnSize(XYPlot* self, uint nType, int cx, int cy)
        {
            Default((CWnd*)self);
            XYPlotLayoutGraph(self);
            // A null rectangle invalidates the whole client area, and the final 1 asks for the
            // background to be erased too.
            InvalidateRect(self->m_hWnd, null, 1);
        }
        /// <summary>
        /// <para>Description: Clamps the proposed window rectangle to a minimum of 100×160 pixels while the user resizes the dialog.</para>
        /// <para>Condition for Method: WM_SIZING fires while the user is dragging a resize border.</para>
        /// </summary>
        internal static unsafe void XYPlotOnSizing(XYPlot* self, uint fwSide, tagRECT* pRect)
        {
          int top;
          int left = pRect->left;
          // left - right + 100 > 0 is the same test as width < 100. Example: left 10 and right 60
          // give 50, so right moves to 110. The right edge is the one moved whichever side fwSide
          // names.
          if (0 < left - pRect->right + 100)
          {
            pRect->right = left + 100;
          }
          top = pRect->top;
          // Same test for height: top 0 and bottom 120 give 40 > 0, so bottom becomes 160.
          if (top - pRect->bottom + 160 > 0)
          {
            pRect->bottom = top + 160;
          }
          // The default handling runs only after pRect has been adjusted.
          Default((CWnd*)self);
        }
        /// <summary>
        /// <para>Description: Prepares the display mode pop-up menu before it is shown.</para>
        /// <para>Objectives: Sets the check marks and enabled states of the mode menu items from the current mode flags and from whether there is data to display.</para>
        /// <para>Condition for Method: Called from XYPlotOnInitMenuPopup when the matching pop-up menu is about to open.</para>
        /// </summary>
        internal static unsafe void XYPlotInitModeMenu(XYPlot* self, CMenu* menu)
        {
          // canReverseRun from XYPlotCanReverseRun is used only to gray item 37207 when it is zero.
          int canReverseRun = XYPlotCanReverseRun(self);
          // EnableMenuItem flag 1 is MF_GRAYED and 0 is MF_ENABLED, so 37205 and 37208 are grayed
          // whenever the normal mode flag is zero.
          EnableMenuItem(menu->m_hMenu, 37205u, (uint)((self->m_bNormalModeFlag == 0) ? 1 : 0));
          EnableMenuItem(menu->m_hMenu, 37208u, (uint)((self->m_bNormalModeFlag == 0) ? 1 : 0));
          // The check on 37208 follows the int at offset 33020, independent of the mode flags; 8
          // is MF_CHECKED.
          CheckMenuItem(menu->m_hMenu, 37208u, (uint)((*(int*)((byte*)self + 33020) != 0) ? 8 : 0));
          // Shifting a 0 or 1 result left by 3 gives 0 or 8 (MF_CHECKED). Exactly one of 37202,
          // 37203 and 37204 is checked: 37204 in normal mode, otherwise 37202 or 37203 according
          // to the broken mode flag.
          CheckMenuItem(menu->m_hMenu, 37202u, (uint)(((self->m_bNormalModeFlag == 0 && self->m_bBrokenModeFlag != 0) ? 1 : 0) << 3));
          CheckMenuItem(menu->m_hMenu, 37203u, (uint)(((self->m_bNormalModeFlag == 0 && self->m_bBrokenModeFlag == 0) ? 1 : 0) << 3));
          CheckMenuItem(menu->m_hMenu, 37204u, (uint)(((self->m_bNormalModeFlag != 0) ? 1 : 0) << 3));
          // 37206 and 37207 are grayed in normal mode, the opposite of 37205; 37207 is also grayed
          // when XYPlotCanReverseRun returned 0.
          EnableMenuItem(menu->m_hMenu, 37206u, (uint)((self->m_bNormalModeFlag != 0) ? 1 : 0));
          EnableMenuItem(menu->m_hMenu, 37207u, (uint)((self->m_bNormalModeFlag != 0 || canReverseRun == 0) ? 1 : 0));
          // Exactly one of 37206 and 37207 is checked: 37206 when the reverse run flag is zero,
          // 37207 when it is set.
          CheckMenuItem(menu->m_hMenu, 37206u, (uint)((self->m_bReverseRunFlag != 0) ? 0 : 8));
          CheckMenuItem(menu->m_hMenu, 37207u, (uint)((self->m_bReverseRunFlag == 0) ? 0 : 8));
        }

        /// <summary>
        /// Menu-init router: compares the popup about to open with three submenus of the window
        /// menu and hands it to XYPlotInitCountMenu, XYPlotInitCursorMenu or XYPlotInitModeMenu. Any other popup gets only the default handling.
        /// </summary>
        internal static unsafe void XYPlotOnInitMenuPopup(XYPlot* self, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
        {
          CMenu* curvesMenuForCursor;
          CMenu* curvesMenuForCount = MenuFromHandle(GetSubMenu(self->m_hMenu, 2));
          // Popups are matched by comparing the pointers MenuFromHandle returns for their handles, so the
          // match depends on MenuFromHandle giving the same pointer for the same handle.
          if (pPopupMenu == MenuFromHandle(GetSubMenu(curvesMenuForCount->m_hMenu, 0)))
          {
            XYPlotInitCountMenu(self, pPopupMenu);
          }
          else
          {
            curvesMenuForCursor = MenuFromHandle(GetSubMenu(self->m_hMenu, 2));
            if (pPopupMenu == MenuFromHandle(GetSubMenu(curvesMenuForCursor->m_hMenu, 1)))
            {
              XYPlotInitCursorMenu(self, pPopupMenu);
            }
            else if (pPopupMenu == MenuFromHandle(GetSubMenu(self->m_hMenu, 3)))
            {
              XYPlotInitModeMenu(self, pPopupMenu);
            }
            else
            {
              Default((CWnd*)self);
            }
          }
        }

          /// <summary>
          /// <para>Description: Handles tooltip text requests sent to the dialog.</para>
          /// <para>Objectives: Maps the control id (1051, 1056, 1057, 1097, 1115, 1116, 1387, 37224) to a string resource id (1171, 37037, 37036, 37035, 37032, 37033, 37034, 37058) and fills in the tooltip text and the resource handle.</para>
          /// <para>Condition for Method: Fires synchronously for every tooltip notification sent to the dialog.</para>
          /// </summary>
          /// <returns>Returns non-zero if the notify is handled (the tooltip text is filled), or zero to let the default processing continue.</returns>
        internal static unsafe int XYPlotOnToolTipNotify(XYPlot* self, uint id, tagNMHDR* pNMHDR, [Optional] int* pResult)
        {
          int stringId;
          uint controlId = (uint)pNMHDR->idFrom;
          // Returns 0 when the low bit of the flags word at offset 100 is set or idFrom is 0. In
          // the tooltip text layout that bit marks idFrom as a window handle, which none of the
          // control ids below would match.
          if ((*(int*)((byte*)pNMHDR + 100) & 1) != 0 || controlId == 0)
          {
            return 0;
          }

          // Each listed control id maps to one string resource; any other id returns 0 and leaves
          // the notification unchanged.
          switch (controlId)
          {
            case 1051u:
              stringId = 1171;
              break;
            case 1056u:
              stringId = 37037;
              break;
            case 1057u:
              stringId = 37036;
              break;
            case 1097u:
              stringId = 37035;
              break;
            case 1115u:
              stringId = 37032;
              break;
            case 1116u:
              stringId = 37033;
              break;
            case 1387u:
              stringId = 37034;
              break;
            case 37224u:
              stringId = 37058;
              break;
            default:
              return 0;
          }

          *(int*)((byte*)pNMHDR + 12) = (ushort)stringId;
          *(int*)((byte*)pNMHDR + 96) = (int)AfxGetModuleState()->m_hCurrentResourceHandle;
          // Before returning 1, the resource id goes into the text-pointer field at offset 12, in
          // the low 16 bits as MAKEINTRESOURCE does, and the current resource handle into offset
          // 96. The tooltip then loads the string from this module's resources; every id here fits
          // in 16 bits.
          return 1;
        }

        /// <summary>
        /// XYPlotGetCurveCount and XYPlotSetCurveCount read and write m_nCurveCount; XYPlotSetCurveCount stores the value first and then calls XYPlotRefreshCurves,
        /// so XYPlotRefreshCurves runs with the new count in place.
        /// </summary>
        internal static unsafe int XYPlotGetCurveCount(XYPlot* self)
        {
          return self->m_nCurveCount;
        }

        internal static unsafe void XYPlotSetCurveCount(XYPlot* self, int curveCount)
        {
          self->m_nCurveCount = curveCount;
          XYPlotRefreshCurves(self);
        }

        /// <summary>
        /// <para>Description: Sets the window cursor for the given mode; for modes 4 and 5 the control key state picks between the two alternate cursors.</para>
        /// <para>Inputs: self: pointer to the window object; cmode: integer that selects the cursor image; isctrl: flag that picks which of the alternate cursors to use</para>
        /// <para>Output: nothing </para>
        /// </summary>
        internal static unsafe void XYPlotSetModeCursor(
          XYPlot* self, 
          int cmode, 
          int isctrl)
        {
          HICON__* hCursor;
          ClogDialg* dlg = self->m_dlgWindow;
          // Modes 0–3, 6 and 7 all use the bookmark cursor. Only 4 and 5 depend on isctrl, with
          // opposite mappings: mode 4 uses m_hUpDataAnsImg when isctrl is set, and mode 5 uses it
          // when isctrl is clear. Example: XYPlotSetModeCursor(self, 4, 1) and XYPlotSetModeCursor(self, 5, 0) both show
          // m_hUpDataAnsImg.
          switch (cmode)
          {
            case 0:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 1:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 2:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 3:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 4:
              hCursor = ((isctrl == 0) ? dlg->m_hUpDataBroImg : dlg->m_hUpDataAnsImg);
              break;
            case 5:
              hCursor = ((isctrl != 0) ? dlg->m_hUpDataBroImg : dlg->m_hUpDataAnsImg);
              break;
            case 6:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 7:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            // Modes outside 0–7 return without calling SetCursor, so the current cursor stays.
            default:
              return;
          }

          SetCursor(hCursor);
        }
        /// <summary>
        /// <para>Description: Mouse button handler.</para>
        /// <para>Objectives: Passes the message on to the default handling.</para>
        /// </summary>
        internal static unsafe void XYPlotOnLButtonDown(XYPlot* self, uint nFlags, CPoint point)
        {
          Default((CWnd*)self);
        }
        /// <summary>
        /// <para>Description: Overridden pre-message filter.</para>
        /// <para>Objectives: Switches the cursor when the Ctrl key is pressed or released, then passes the message to the dialog's default filter.</para>
        /// <para>Condition for Method: Every message destined for the window goes through this override.</para>
        /// </summary>
        internal static unsafe int XYPlotPreTranslateMessage(XYPlot* self, tagMSG* pMsg)
        {
          HICON__* hCursor;
          ClogDialg* dlg;
          // 256 is WM_KEYDOWN and 17 is VK_CONTROL, and the cursor changes only while
          // m_NodeDataBack is nonzero. The choice matches XYPlotSetModeCursor with isctrl set: mode 4 shows
          // m_hUpDataAnsImg and mode 5 m_hUpDataBroImg.
          if (pMsg->message == 256 && pMsg->wParam == 17 && self->m_NodeDataBack != 0)
          {
            dlg = self->m_dlgWindow;
            switch (self->m_nModeSt)
            {
              case 0:
                hCursor = dlg->m_hEditBookmarkCurImage;
                break;
              case 1:
                hCursor = dlg->m_hEditBookmarkCurImage;
                break;
              case 2:
                hCursor = dlg->m_hEditBookmarkCurImage;
                break;
              case 3:
                hCursor = dlg->m_hEditBookmarkCurImage;
                break;
              case 4:
                hCursor = dlg->m_hUpDataAnsImg;
                break;
              case 5:
                hCursor = dlg->m_hUpDataBroImg;
                break;
              case 6:
                hCursor = dlg->m_hEditBookmarkCurImage;
                break;
              case 7:
                hCursor = dlg->m_hEditBookmarkCurImage;
                break;
              // An unknown mode skips SetCursor and goes straight to the dialog's default filter.
              default:
                return DialogPreTranslateMessage((CDialog*)self, pMsg);
            }
            SetCursor(hCursor);
          }

          // 257 is WM_KEYUP. A key-down message also fails this test and reaches DialogPreTranslateMessage here after
          // its cursor change above, so every message passes through DialogPreTranslateMessage exactly once.
          if (pMsg->message != 257 || pMsg->wParam != 17 || self->m_NodeDataBack == 0)
          {
            return DialogPreTranslateMessage((CDialog*)self, pMsg);
          }

          dlg = self->m_dlgWindow;
          // On release the images swap back, matching XYPlotSetModeCursor with isctrl clear: mode 4 shows
          // m_hUpDataBroImg and mode 5 m_hUpDataAnsImg.
          switch (self->m_nModeSt)
          {
            case 0:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 1:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 2:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 3:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 4:
              hCursor = dlg->m_hUpDataBroImg;
              break;
            case 5:
              hCursor = dlg->m_hUpDataAnsImg;
              break;
            case 6:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            case 7:
              hCursor = dlg->m_hEditBookmarkCurImage;
              break;
            default:
              return DialogPreTranslateMessage((CDialog*)self, pMsg);
          }

          SetCursor(hCursor);
          // The result of the default filter is returned as it is, so the Ctrl messages are never
          // consumed here.
          return DialogPreTranslateMessage((CDialog*)self, pMsg);
        }
        internal static unsafe void XYPlotOnValuesWindow(XYPlot* self)
        {
          // The int at offset 33584 is passed to ShowValuesWindow only when nonzero; a zero value means no call
          // is made.
          uint handle = (uint)(*(int*)((byte*)self + 33584));
          if (handle != 0)
          {
            ShowValuesWindow(handle);
          }
        }
        /// <summary>
        /// <para>Description: Clears the reverse run flag.</para>
        /// <para>Objectives: Calls XYGraphRedraw for the curve dialog and updates the enabled state of menu item 37228 from the flag.</para>
        /// </summary>
        internal static unsafe void XYPlotOnForwardRun(XYPlot* self)
        {
          self->m_bReverseRunFlag = 0;
          XYGraphRedraw(self->m_hDlgCurve);
          // The flag is read again after XYGraphRedraw runs. Unless XYGraphRedraw set it again, it is 0 here, which is
          // MF_ENABLED, so item 37228 ends up enabled; a nonzero flag would give MF_GRAYED.
          int nEnable= (self->m_bReverseRunFlag == 0) ? 0 : 1;
          EnableMenuItem(self->m_hMenu, 37228u, (uint)nEnable);
        }
        /// <summary>
        /// Returns the message map from XYTextGetThisMessageMap; self is not read.
        /// </summary>
        internal static unsafe AFX_MSGMAP* XYTextGetMessageMap(CXYTextWnd* self)
        {
          return XYTextGetThisMessageMap();
        }
        /// <summary>
        /// <para>Description: Called by MFC when the window has been resized.</para>
        /// <para>Objectives: Stores the new client rectangle, then calls XYTextCountLines and XYTextRedraw.</para>
        /// <para>Condition for Method: WM_SIZE fires whenever the window is resized.</para>
        /// </summary>
        internal static unsafe void XYTextOnSize(CXYTextWnd* self, uint nType, int cx, int cy)
        {
          Default((CWnd*)self);
          // The client rectangle is written into the object at offset 116 after default handling
          // and before XYTextCountLines and XYTextRedraw run.
          GetClientRect(self->m_hWnd, (tagRECT*)((byte*)self + 116));
          XYTextCountLines(self);
          XYTextRedraw(self);
        }

        internal static unsafe void mjd(std._Bool_struct* self)
        {
        }

        /// <summary>
        /// VtkObjectBaseOperatorNew and VtkObjectBaseOperatorDelete pair malloc with free, so a block from one must be released by the other.
        /// </summary>
        internal static unsafe void* VtkObjectBaseOperatorNew(uint tSize)
        {
          return malloc(tSize);
        }

        internal static unsafe void VtkObjectBaseOperatorDelete(void* block)
        {
          free(block);
        }

        /// <summary>
        /// Passes both objects to vtkObjectBasePrint and returns os unchanged, so calls can be chained.
        /// </summary>
        internal static unsafe std.ostream* VtkObjectBasePrintToStream(std.ostream* os, vtkObjectBase* obj)
        {
          vtkObjectBasePrint(obj, os);
          return os;
        }

        /// <summary>
        /// self is not used; the result depends on name alone.
        /// </summary>
        internal static unsafe int VtkObjectBaseIsA(vtkObjectBase* self, sbyte* name)
        {
          return vtkObjectBaseIsTypeOf(name);
        }

        /// <summary>
        /// Offset 4 is the field VtkObjectBaseRegisterInternal increments as the reference count, so this overwrites the
        /// count outright.
        /// </summary>
        internal static unsafe void VtkObjectBaseSetReferenceCount(vtkObjectBase* self, int referenceCount)
        {
          *(int*)((byte*)self + 4) = referenceCount;
        }

        /// <summary>
        /// <para>Description: Clears the list held at offset 80 and releases its storage.</para>
        /// </summary>
        internal static unsafe void ListHolderDestructor(std.mv* self)
        {
          std.mv* list = (std.mv*)((byte*)self + 80);
          ListClear(list);
          ListFreeHeadNode((std.list*)list);
        }

        /// <summary>
        /// <para>Description: Increments the object's reference count, unless check is set and vtkGarbageCollectorTakeReference reports otherwise.</para>
        /// </summary>
        internal static unsafe void VtkObjectBaseRegisterInternal(vtkObjectBase* self, vtkObjectBase* owner, int check)
        {
          // With check zero the count always goes up; otherwise a nonzero result from vtkGarbageCollectorTakeReference(self) skips
          // the increment.
          if (check == 0 || vtkGarbageCollectorTakeReference(self) == 0)
          {
            *(int*)((byte*)self + 4) = *(int*)((byte*)self + 4) + 1;
          }
        }

        internal static unsafe void VtkObjectBaseReportReferences(vtkObjectBase* self, vtkGarbageCollector* collector)
        {

        }

        /// <summary>
        /// TidyString resets self first, then AssignString writes _Count characters from _Ptr into it, and self is
        /// returned for chaining.
        /// </summary>
        internal static unsafe std.fy* StringConstructor(std.fy* self, sbyte* _Ptr, uint _Count)
        {
          TidyString(self, false, 0u);
          AssignString(self, _Ptr, _Count);
          return self;
        }

        /// <summary>
        /// <para>Description: Releases the buffer if it was allocated and resets the buffer pointers and state.</para>
        /// </summary>
        /// <param name="self"></param>
        internal static unsafe void StringBufTidy(std.basic_stringbuf* self)
        {
          // Bit 0 of the state at offset 64 is set by StringBufInit at the end of a successful copy, so
          // memory is released here only when StringBufInit allocated it.
          if ((*(int*)((byte*)self + 64) & 1) != 0)
          {
            // Which of epptr and egptr runs depends on whether pptr returns null; either way the block
            // from eback is deleted afterwards.
            if (pptr((std.basic_streambuf*)self) != null)
            {
              epptr((std.basic_streambuf*)self);
            }
            else
            {
              egptr((std.basic_streambuf*)self);
            }

            delete(eback((std.basic_streambuf*)self));
          }

          // The pointer areas are cleared whether or not anything was freed, so the buffer is
          // empty after every call.
          setg((std.basic_streambuf*)self, null, null, null);
          // Offset 60, which StringBufInit sets to the end of the copied data, is zeroed and bit 0 is
          // cleared next, so a second call finds nothing to free.
          setp((std.basic_streambuf*)self, null, null);
          *(int*)((byte*)self + 60) = 0;
          *(int*)((byte*)self + 64) = *(int*)((byte*)self + 64) & -2;
        }

        ///  <summary>
        ///  <para>Description: Initializes the buffer with a copy of the given data.</para>
        ///  <para>Objectives: Copies _Count bytes from _Ptr into a new allocation and sets the get and put areas according to the state flags.</para>
        ///  </summary>
        internal static unsafe void StringBufInit(std.basic_stringbuf* self, sbyte* _Ptr, uint _Count, int _State)
        {
          *(int*)((byte*)self + 60) = 0;
          *(int*)((byte*)self + 64) = _State;
          // Nothing is allocated when _Count is 0 or when bits 2 and 4 are both set (neither
          // readable nor writable). Bit 0 then stays clear, so StringBufTidy frees nothing later.
          if (_Count == 0u || (_State & 6) == 6)
          {
            return;
          }

          // The data is copied rather than referenced, so the caller's _Ptr is not needed after
          // the call.
          sbyte* buffer = allocate(_Count, 0);
          memcpy(buffer, _Ptr, _Count);

          // dataEnd points one past the last copied byte and is kept at offset 60 as the end of the
          // data.
          sbyte* dataEnd = buffer + _Count;
          *(int*)((byte*)self + 60) = (int)dataEnd;
          // Bit 4 clear means readable: the get area covers the whole copy, with the read position
          // at its start.
          if ((*(int*)((byte*)self + 64) & 4) == 0)
          {
            setg((std.basic_streambuf*)self, buffer, buffer, dataEnd);
          }
          int state = *(int*)((byte*)self + 64);
          sbyte* putNext;
          // Bit 2 clear means writable. Bit 0x10 puts the write position at the end so writes
          // follow the existing data; otherwise writes start at the beginning over it. Example:
          // _Count 5 with state 0x10 gives put pointers buffer, buffer + 5 and buffer + 5.
          if ((state & 2) == 0)
          {
            putNext = (((state & 0x10) != 0) ? dataEnd : buffer);
            setp((std.basic_streambuf*)self, buffer, putNext, dataEnd);
            // When gptr returns null because no get area was set above, setg is called again so the
            // get area has buffer as its base instead of null.
            if (gptr((std.basic_streambuf*)self) == null)
            {
              setg((std.basic_streambuf*)self, buffer, null, buffer);
            }
          }

          *(int*)((byte*)self + 64) = *(int*)((byte*)self + 64) | 1;
        }

        /// <summary>
        /// <para>Description: Converts open mode flags into the buffer's state flags.</para>
        /// </summary>
        internal static unsafe int StringBufGetState(std.basic_stringbuf* self, int _Mode)
        {
          // Maps open-mode bits to the state bits StringBufInit reads: no in (1) gives 4, no out (2) gives
          // 2, app (8) gives 8, and ate (4) gives 0x10. Example: in|out (3) gives 0, and out|ate
          // (6) gives 4|0x10 = 0x14.
          int state = 0;
          if ((_Mode & 1) == 0)
          {
            state = 4;
          }

          if ((_Mode & 2) == 0)
          {
            state |= 2;
          }

          if ((_Mode & 8) != 0)
          {
            state |= 8;
          }

          if ((_Mode & 4) != 0)
          {
            state |= 0x10;
          }

          return state;
        }

        internal static unsafe int VtkAbstractArrayGetNumberOfComponents(vtkAbstractArray* self)
        {
          return self->NumberOfComponents;
        }

        internal static unsafe vtkObjectBase* VtkLookupTableNewInstanceInternal(vtkLookupTable* self)
        {
          return (vtkObjectBase *)vtkLookupTableNew();
        }

        internal static unsafe int VtkLookupTableGetNumberOfAvailableColors(vtkLookupTable* self)
        {
          return self->NumberOfAvailableColors;
        }

        internal static unsafe int VtkLookupTableGetNumberOfColors(vtkLookupTable* self)
        {
          return self->NumberOfColors;
        }

        /// <summary>
        /// VtkLookupTableGetTableRange, VtkLookupTableGetHueRange, VtkLookupTableGetSaturationRange, VtkLookupTableGetValueRange, VtkLookupTableGetAlphaRange and VtkLookupTableGetNanColor come in pairs: one returns a pointer into the lookup
        /// table object, the other copies the doubles stored there. The pairs sit 16 bytes apart
        /// from offset 104, and VtkLookupTableGetNanColor covers four doubles.
        /// </summary>
        internal static unsafe double* VtkLookupTableGetTableRange(vtkLookupTable* self)
        {
          return (double*)((byte*)self + 104);
        }

        internal static unsafe void VtkLookupTableGetTableRange(vtkLookupTable* self, double* data)
        {
          int i = 0;
          // Copies the doubles at offsets 104 and 112 into data[0] and data[1].
          for (double* source = (double*)((byte*)self + 104); i < 2; i++)
          {
            *(double*)((ulong)(i * 8) + (ulong)data) = *source;
            source = (double*)((byte*)source + 8);
          }
        }

        internal static unsafe double* VtkLookupTableGetHueRange(vtkLookupTable* self)
        {
          return (double*)((byte*)self + 120);
        }

        internal static unsafe void VtkLookupTableGetHueRange(vtkLookupTable* self,
                                        double* rangeMin,
                                        double* rangeMax)
        {
          *rangeMin = *(double*)((byte*)self + 120);
          *rangeMax = *(double*)((byte*)self + 128);
        }

        internal static unsafe double* VtkLookupTableGetSaturationRange(vtkLookupTable* self)
        {
          return (double*)((byte*)self + 136);
        }

        internal static unsafe void VtkLookupTableGetSaturationRange(vtkLookupTable* self,
                                        double* rangeMin,
                                        double* rangeMax)

        {
          *rangeMin = *(double*)((byte*)self + 136);
          *rangeMax = *(double*)((byte*)self + 144);
        }

        internal static unsafe double* VtkLookupTableGetValueRange(vtkLookupTable* self)
        {
          return (double*)((byte*)self + 152);
        }

        internal static unsafe void VtkLookupTableGetValueRange(vtkLookupTable* self,
                                        double* rangeMin,
                                        double* rangeMax)
        {
          *rangeMin = *(double*)((byte*)self + 152);
          *rangeMax = *(double*)((byte*)self + 160);
        }

        internal static unsafe double* VtkLookupTableGetAlphaRange(vtkLookupTable* self)
        {
          return (double*)((byte*)self + 168);
        }

        internal static unsafe void VtkLookupTableGetAlphaRange(vtkLookupTable* self,
                                        double* rangeMin,
                                        double* rangeMax)
        {
          *rangeMin = *(double*)((byte*)self + 168);
          *rangeMax = *(double*)((byte*)self + 176);
        }

        internal static unsafe double* VtkLookupTableGetNanColor(vtkLookupTable* self)
        {
          return (double*)((byte*)self + 184);
        }

        internal static unsafe void VtkLookupTableGetNanColor(vtkLookupTable* self, 
                                        double* red, 
                                        double* green, 
                                        double* blue, 
                                        double* alpha)
        {
          *red = *(double*)((byte*)self + 184);
          *green = *(double*)((byte*)self + 192);
          *blue = *(double*)((byte*)self + 200);
          *alpha = *(double*)((byte*)self + 208);
        }

        /// <summary>
        /// VtkLookupTableGetNumberOfColorsMinValue and VtkLookupTableGetNumberOfColorsMaxValue return fixed values and ignore self.
        /// </summary>
        internal static unsafe int VtkLookupTableGetNumberOfColorsMinValue(vtkLookupTable* self)
        {
          return 2;
        }

        internal static unsafe int VtkLookupTableGetNumberOfColorsMaxValue(vtkLookupTable* self)
        {
          return int.MaxValue;
        }

        internal static unsafe int VtkLookupTableGetIndexedLookup(vtkLookupTable* self)
        {
          return self->IndexedLookup;
        }

        internal static unsafe vtkUnsignedCharArray* VtkLookupTableGetTable(vtkLookupTable* self)
        {
          return self->Table;
        }

        /// <summary>
        /// <para>Description: Computes the base-10 logarithm of both ends of a range.</para>
        /// <para>Objectives: A zero endpoint is first nudged towards the other endpoint so that both ends have the same sign.</para>
        /// </summary>
        internal static unsafe void vtkLookupTableLogRange(double* range,
                                                         double* logRange)
        {
          double rangeMax;
          double rangeMin = *range;
          rangeMax = *(double*)((byte*)range + 8);
          // A zero lower end becomes a millionth of the span, negated when the upper end is
          // negative. Example: range [0, 100] gives rangeMin 1e-4, so logRange becomes [-4, 2].
          if (rangeMin == 0)
          {
            rangeMin = (rangeMax - rangeMin) * 1E-06;
            if (0 > rangeMax)
            {
              rangeMin = 0.0 - rangeMin;
            }
          }

          // The upper end is handled the same way, using the lower end already adjusted above.
          if (rangeMax == 0)
          {
            rangeMax = (rangeMin - rangeMax) * 1E-06;
            if (rangeMin < 0)
            {
              rangeMax = 0.0 - rangeMax;
            }
          }

          // When both ends are negative, the logs are taken of their magnitudes, so [-100, -1]
          // gives [2, 0].
          if (rangeMin < 0 && rangeMax < 0)
          {
            *logRange = log10(0.0 - rangeMin);
            *(double*)((byte*)logRange + 8) = log10(0.0 - rangeMax);
            return;
          }

          // When the ends still differ in sign, or both are zero, neither branch runs and logRange
          // is not written.
          if (rangeMin > 0 && rangeMax > 0)
          {
            *logRange = log10(rangeMin);
            *(double*)((byte*)logRange + 8) = log10(rangeMax);
          }
        }

        internal static unsafe double vtkApplyLogScale(double v,  double* range,
                                                                      double* logRange)
        {
          // A negative range[0] selects the negative-range rules, where a negative v maps to
          // log10(-v).
          if (*range < 0)
          {
            if (0 > v)
            {
              return log10(0.0 - v);
            }

            // A v of zero or above cannot be logged in a negative range, so it gets the log of
            // whichever end is nearer zero; for [-100, -1] that is logRange[1].
            return (*range > *(double*)((byte*)range + 8)) ? *logRange : *(double*)((byte*)logRange + 8);
          }

          if (v > 0)
          {
            return log10(v);
          }

          // In a positive range, a positive v maps to log10(v), and v of zero or below gets the
          // log of the smaller end. Example: range [1, 1000] with logRange [0, 3] gives 0 for v =
          // -5 and 2 for v = 100.
          return (*range < *(double*)((byte*)range + 8)) ? *logRange : *(double*)((byte*)logRange + 8);
        }
        internal static unsafe byte* vtkLinearLookupMain(double v,  byte* table,
                                                                       double maxIndex,
                                                                       double shift,
                                                                       double scale)
        {
          // The index is (v + shift) * scale, clamped to 0..maxIndex. A NaN product fails both
          // comparisons and ends up as index 0.
          double scaledIndex = (v + shift) * scale;
          double nonNegative;
          double clamped;
          if (scaledIndex > 0)
          {
            nonNegative = scaledIndex;
          }
          else
          {
            nonNegative = 0.0;
          }

          if (nonNegative < maxIndex)
          {
            clamped = nonNegative;
          }
          else
          {
            clamped = maxIndex;
          }

          // Entries are four bytes apart, and the cast to uint drops the fraction. Example: v 5,
          // shift 0, scale 10 and maxIndex 255 give index 50 and table + 200; v 100 gives 1000,
          // clamped to 255, so table + 1020.
          return table + (int)((uint)clamped * 4u);
        }

        internal static unsafe byte* vtkLinearLookup(double v,  byte* table,
                                                                       double maxIndex,
                                                                       double shift,
                                                                       double scale,
                                                                       byte* nanColor)
        {
          // NaN is caught here because the main routine would send it to entry 0; nanColor is
          // returned as given.
          if (_isnan(v) != 0)
          {
            return nanColor;
          }

          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(float v,  byte* table,
                                                                       double maxIndex,
                                                                       double shift,
                                                                       double scale,
                                                                       byte* nanColor)
        {
          // The float is widened to double, so float and double values take the same path.
          return vtkLinearLookup((double)v, table, maxIndex, shift, scale, nanColor);
        }

        /// <summary>
        /// Counts entries: values stored divided by components per entry. Example: MaxId 1023 with
        /// 4 components gives 256.
        /// </summary>
        internal static unsafe int VtkLookupTableCountTableTuples(vtkLookupTable* self)
        {
          vtkAbstractArray* table = (vtkAbstractArray*)self->Table;
          return (table->MaxId + 1) / table->NumberOfComponents;
        }

        // The following methods map a value of each numeric type through vtkLinearLookupMain
        internal static unsafe byte* vtkLinearLookup(byte v, byte* table,
                                                    double maxIndex,
                                                    double shift,
                                                    double scale,
                                                    [Optional] byte* nanColor)
        {
          // Integer values cannot be NaN, so these variants call the main routine directly and
          // never read the last parameter; each v is converted to double on the way.
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(long v, byte* table,
                                                      double maxIndex,
                                                      double shift,
                                                      double scale,
                                                      [Optional] byte* nanColor)
        {
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(ulong v, byte* table,
                                                       double maxIndex,
                                                       double shift,
                                                       double scale,
                                                       [Optional] byte* nanColor)
        {
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(int v, byte* table,
                                                     double maxIndex,
                                                     double shift,
                                                     double scale,
                                                     [Optional] byte* nanColor)
        {
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(uint v, byte* table,
                                                      double maxIndex,
                                                      double shift,
                                                      double scale,
                                                      [Optional] byte* nanColor)
        {
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(short v, byte* table,
                                                       double maxIndex,
                                                       double shift,
                                                       double scale,
                                                       [Optional] byte* nanColor)
        {
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(ushort v, byte* table,
                                                        double maxIndex,
                                                        double shift,
                                                        double scale,
                                                        [Optional] byte* nanColor)
        {
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }

        internal static unsafe byte* vtkLinearLookup(sbyte v, byte* table,
                                                       double maxIndex,
                                                       double shift,
                                                       double scale,
                                                       [Optional] byte* nanColor)
        {
          return vtkLinearLookupMain(v, table, maxIndex, shift, scale);
        }


        internal static unsafe void delete(void* block, void* place)
        {

        }

        /// <summary>
        /// self is not used; the result is a new object from VtkObjectNew.
        /// </summary>
        internal static unsafe vtkObjectBase* VtkObjectNewInstanceInternal(vtkObject* self)
        {
          return (vtkObjectBase *)VtkObjectNew();
        }

        internal static unsafe void* VtkObjectOperatorNew(uint tSize)
        {
          return malloc(tSize);
        }

        internal static unsafe void VtkObjectOperatorDelete(void* block)
        {
          free(block);
        }

        // The next methods set and read the value fgm
        internal static void VtkObjectSetGlobalWarningDisplay(int val)
        { fgm = val; }
        internal static int VtkObjectGetGlobalWarningDisplay()
        { return fgm; }

        /// <summary>
        /// Sets every observer field to zero, including the float at offset 16. Other methods read
        /// +0 as the command compared in VtkSubjectHelperRemoveObservers and VtkSubjectHelperGetTag, +4 as the event id, +8 as the tag and +12 as
        /// the link to the next observer.
        /// </summary>
        internal static unsafe vtkObserver* VtkObserverConstructor(vtkObserver* self)
        {
          *(int*)self = 0;
          *(int*)((byte*)self + 4) = 0;
          *(int*)((byte*)self + 8) = 0;
          *(int*)((byte*)self + 12) = 0;
          *(float*)((byte*)self + 16) = 0.0f;
          return self;
        }

        /// <summary>
        /// Starts the helper with an empty observer list at +12 and 1 in the int at +16. VtkSubjectHelperRemoveObserver and
        /// VtkSubjectHelperRemoveObservers set +0 to 1 after each removal pass, and VtkSubjectHelperDestructor clears +4 and +8.
        /// </summary>
        internal static unsafe vtkSubjectHelper* VtkSubjectHelperConstructor(vtkSubjectHelper* self)
        {
          *(int*)self = 0;
          *(int*)((byte*)self + 4) = 0;
          *(int*)((byte*)self + 8) = 0;
          *(int*)((byte*)self + 12) = 0;
          *(int*)((byte*)self + 16) = 1;
          return self;
        }

        internal static unsafe vtkObject* VtkObjectNew()
        {
          // 24 bytes come from VtkObjectOperatorNew and are handed to vtkObjectConstructor. completed becomes true on both normal paths,
          // so the finally block frees the memory only if vtkObjectConstructor throws, and the exception still
          // propagates.
          vtkObject* memory = (vtkObject*)VtkObjectOperatorNew(24u);
          bool completed = false;
          vtkObject* result;
          try
          {
            // A null allocation yields null without calling vtkObjectConstructor.
            if (memory != null)
            {
              result = vtkObjectConstructor(memory);
              completed = true;
            }
            else
            {
              result = null;
              completed = true;
            }
          }
          finally
          {
            if (!completed)
            {
              VtkObjectOperatorDelete(memory);
            }
          }

          return result;
        }

        internal static unsafe uint VtkObjectGetMTime(vtkObject* self)
        {
          return (uint)(*(int*)((byte*)self + 16));
        }

        // Debug flag accessors
        internal static unsafe void VtkObjectDebugOn(vtkObject* self)
        {
          *((byte*)self + 12) = 1;
        }
        internal static unsafe void VtkObjectDebugOff(vtkObject* self)
        {
          *((byte*)self + 12) = 0;
        }

        internal static unsafe byte VtkObjectGetDebug(vtkObject* self)
        {
          return *((byte*)self + 12);
        }

        /// <summary>
        /// VtkObjectDebugOn and VtkObjectDebugOff store only 1 or 0, but VtkObjectSetDebug stores any byte, so VtkObjectGetDebug can return other values.
        /// </summary>
        internal static unsafe void VtkObjectSetDebug(vtkObject* self, byte debugFlag)
        {
          *((byte*)self + 12) = debugFlag;
        }

        internal static void VtkObjectBreakOnError()
        {
        }

        /// <summary>
        /// Frees every observer in the list, then zeroes the head and also +4 and +8. VtkSubjectHelperRemoveAllObservers does the
        /// same walk but clears only the head.
        /// </summary>
        internal static unsafe void VtkSubjectHelperDestructor(vtkSubjectHelper* self)
        {
          // Each next link is read before vtkObserverDestructor and delete run, because the node cannot be read
          // after it is freed.
          vtkObserver* observer = (vtkObserver*)(*(int*)((byte*)self + 12));
          if (observer != null)
          {
            vtkObserver* next;
            do
            {
              next = (vtkObserver*)(*(int*)((byte*)observer + 12));
              vtkObserverDestructor(observer);
              delete(observer);
              observer = next;
            }
            while (next != null);
          }

          *(int*)((byte*)self + 12) = 0;
          *(int*)((byte*)self + 4) = 0;
          *(int*)((byte*)self + 8) = 0;
        }

        /// <summary>
        /// <para>Description: Destroys the observer and frees its storage when bit 0 of flags is set.</para> 
        /// </summary>
        /// <returns>Returns a pointer to the same memory that was passed in.</returns>
        internal static unsafe void* VtkObserverDeletingDestructor(vtkObserver* self, uint flags)
        {
          // vtkObserverDestructor runs in every case, but delete runs only when bit 0 of flags is set; VtkSubjectHelperRemoveObserver and VtkSubjectHelperRemoveObservers pass
          // 1 and ignore the returned pointer.
          vtkObserverDestructor(self);
          if ((flags & 1) != 0)
          {
            delete(self);
          }

          return self;
        }

        /// <summary>
        /// Unlinks and frees every observer whose tag equals tag, not just the first. previous tracks
        /// the last node kept, so its link can skip over each removed one.
        /// </summary>
        internal static unsafe void VtkSubjectHelperRemoveObserver(vtkSubjectHelper* self, uint tag)
        {
          vtkObserver* observer = (vtkObserver*)(*(int*)((byte*)self + 12));
          // Offset 0 of the helper is set to 1 after the scan, even when nothing matched.
          vtkObserver* previous = null;
          if (observer != null)
          {
            vtkObserver* next;
            do
            {
              // Example: A(tag 1) → B(tag 2) → C(tag 2) with tag 2. A becomes previous, B is unlinked
              // so A links to C, then C is unlinked and A's link becomes null.
              if (*(int*)((byte*)observer + 8) == (int)tag)
              {
                // With no kept node before it, the removed node was the head, so the head at +12
                // is moved on instead.
                if (previous != null)
                {
                  next = (vtkObserver*)(*(int*)((byte*)observer + 12));
                  *(int*)((byte*)previous + 12) = (int)next;
                }
                else
                {
                  next = (vtkObserver*)(*(int*)((byte*)observer + 12));
                  *(int*)((byte*)self + 12) = (int)next;
                }

                // The next node was saved in next before VtkObserverDeletingDestructor frees the current one.
                VtkObserverDeletingDestructor(observer, 1u);
                observer = next;
              }
              else
              {
                previous = observer;
                observer = (vtkObserver*)(*(int*)((byte*)observer + 12));
              }
            }
            while (observer != null);
          }

          *(int*)self = 1;
        }

        /// <summary>
        /// Same unlink walk as VtkSubjectHelperRemoveObserver, but a node is removed only when its event id at +4 equals event
        /// and its command at +0 equals cmd. It also sets +0 of the helper to 1 afterwards.
        /// </summary>
        internal static unsafe void VtkSubjectHelperRemoveObservers(vtkSubjectHelper* self, uint @event, vtkCommand* cmd)
        {
          vtkObserver* observer = (vtkObserver*)(*(int*)((byte*)self + 12));
          vtkObserver* previous = null;
          if (observer != null)
          {
            vtkObserver* next;
            do
            {
              // An observer with the same command on another event stays in the list.
              if (*(int*)((byte*)observer + 4) == (int)@event && (vtkCommand*)(nint)(uint)(*(int*)observer) == cmd)
              {
                if (previous != null)
                {
                  next = (vtkObserver*)(*(int*)((byte*)observer + 12));
                  *(int*)((byte*)previous + 12) = (int)next;
                }
                else
                {
                  next = (vtkObserver*)(*(int*)((byte*)observer + 12));
                  *(int*)((byte*)self + 12) = (int)next;
                }

                VtkObserverDeletingDestructor(observer, 1u);
                observer = next;
              }
              else
              {
                previous = observer;
                observer = (vtkObserver*)(*(int*)((byte*)observer + 12));
              }
            }
            while (observer != null);
          }

          *(int*)self = 1;
        }

        internal static unsafe void VtkSubjectHelperRemoveAllObservers(vtkSubjectHelper* self)
        {
          vtkObserver* observer = (vtkObserver*)(*(int*)((byte*)self + 12));
          if (observer != null)
          {
            vtkObserver* next;
            do
            {
              next = (vtkObserver*)(*(int*)((byte*)observer + 12));
              vtkObserverDestructor(observer);
              delete(observer);
              observer = next;
            }
            while (next != null);
          }

          *(int*)((byte*)self + 12) = 0;
        }

        /// <summary>
        /// Returns 1 as soon as an observer has an event id equal to event or to 1, which VTK uses
        /// as vtkCommand::AnyEvent, so an any-event observer makes every query true. An empty list
        /// gives 0.
        /// </summary>
        internal static unsafe int VtkSubjectHelperHasObserver(vtkSubjectHelper* self, uint @event)
        {
          vtkObserver* observer = (vtkObserver*)(*(int*)((byte*)self + 12));
          if (observer != null)
          {
            while (true)
            {
              uint eventId = (uint)(*(int*)((byte*)observer + 4));
              if (eventId == @event || eventId == 1)
              {
                break;
              }

              observer = (vtkObserver*)(*(int*)((byte*)observer + 12));
              if (observer == null)
              {
                return 0;
              }
            }

            return 1;
          }

          return 0;
        }

        internal static unsafe void mpj(std.nl* self)
        {
          mpy((std.nm *)self);
        }

        /// <summary>
        /// Returns the tag of the first observer whose command equals cmd, or 0 if there is none; a
        /// stored tag of 0 therefore reads the same as no match.
        /// </summary>
        internal static unsafe uint VtkSubjectHelperGetTag(vtkSubjectHelper* self, vtkCommand* cmd)
        {
          vtkObserver* observer = (vtkObserver*)(*(int*)((byte*)self + 12));
          if (observer != null)
          {
            while ((vtkCommand*)(nint)(uint)(*(int*)observer) != cmd)
            {
              observer = (vtkObserver*)(*(int*)((byte*)observer + 12));
              if (observer == null)
              {
                return 0u;
              }
            }

            return (uint)(*(int*)((byte*)observer + 8));
          }

          return 0u;
        }

        /// <summary>
        /// The helper at offset 20 is created on first use, so an object that never gets an
        /// observer never allocates one.
        /// </summary>
        internal static unsafe uint VtkObjectAddObserver(vtkObject* self, 
                                        uint @event, 
                                        vtkCommand* cmd, 
                                        float priority)
        {
          if (*(int*)((byte*)self + 20) == 0)
          {
            // 20 bytes from @new are set up by VtkSubjectHelperConstructor. completed is true on both normal paths, so delete
            // runs only when VtkSubjectHelperConstructor throws.
            vtkSubjectHelper* memory = (vtkSubjectHelper*)@new(20u);
            bool completed = false;
            vtkSubjectHelper* helper;
            try
            {
              if (memory != null)
              {
                helper = VtkSubjectHelperConstructor(memory);
                completed = true;
              }
              else
              {
                helper = null;
                completed = true;
              }
            }
            finally
            {
              if (!completed)
              {
                delete(memory);
              }
            }

            *(int*)((byte*)self + 20) = (int)helper;
          }

          // vtkSubjectHelperAddObserver inserts the observer with event, command and priority, and its return value is
          // passed back as the result.
          return vtkSubjectHelperAddObserver((vtkSubjectHelper*)(*(int*)((byte*)self + 20)), @event, cmd, priority);
        }

        /// <summary>
        /// <para>Description: Removes the observer registered under the given tag.</para>
        /// </summary>
        /// <param name="self"></param>
        /// <param name="tag"></param>
        internal static unsafe void VtkObjectRemoveObserver(vtkObject* self, uint tag)
        {
          uint helper = (uint)(*(int*)((byte*)self + 20));
          // Without a helper there is nothing to remove, so the call does nothing.
          if (helper != 0)
          {
            VtkSubjectHelperRemoveObserver((vtkSubjectHelper*)helper, tag);
          }
        }

        /// <summary>
        /// <para>Description: Removes every observer that uses the given command.</para>
        /// </summary>
        /// <param name="self"></param>
        /// <param name="cmd"></param>
        internal static unsafe void VtkObjectRemoveObserver(vtkObject* self, vtkCommand* cmd)
        {
          uint helper = (uint)(*(int*)((byte*)self + 20));
          if (helper != 0)
          {
            // Repeats find-then-remove until VtkSubjectHelperGetTag finds no more observers for cmd. Each VtkSubjectHelperRemoveObserver call
            // removes every observer with the found tag, including the one VtkSubjectHelperGetTag found, so the list
            // shrinks and the loop ends.
            uint tag = VtkSubjectHelperGetTag((vtkSubjectHelper*)helper, cmd);
            if (tag != 0)
            {
              while (true)
              {
                VtkSubjectHelperRemoveObserver((vtkSubjectHelper*)helper, tag);
                // The helper pointer is read again from offset 20 before each search.
                helper = (uint)(*(int*)((byte*)self + 20));
                tag = VtkSubjectHelperGetTag((vtkSubjectHelper*)helper, cmd);
                if (tag == 0)
                {
                  break;
                }
              }
            }
          }
        }

        internal static unsafe void VtkObjectRemoveObservers(vtkObject* self, 
                                        uint @event, 
                                        vtkCommand* cmd)
        {
          uint helper = (uint)(*(int*)((byte*)self + 20));
          if (helper != 0)
          {
            VtkSubjectHelperRemoveObservers((vtkSubjectHelper*)helper, @event, cmd);
          }
        }

        /// <summary>
        /// <para>Description: Removes all observers.</para>
        /// </summary>
        internal static unsafe void VtkObjectRemoveAllObservers(vtkObject* self)
        {
          // VtkSubjectHelperRemoveAllObservers frees the observers, but the helper itself stays attached at offset 20.
          uint helper = (uint)(*(int*)((byte*)self + 20));
          if (helper != 0)
          {
            VtkSubjectHelperRemoveAllObservers((vtkSubjectHelper*)helper);
          }
        }

        internal static unsafe int VtkObjectInvokeEvent(vtkObject* self, uint @event, void* callData)
        {
          // An object without a helper has no observers, so nothing is invoked and 0 is returned;
          // otherwise vtkSubjectHelperInvokeEvent receives self as the caller.
          uint helper = (uint)(*(int*)((byte*)self + 20));
          if (helper == 0)
          {
            return 0;
          }
          return vtkSubjectHelperInvokeEvent((vtkSubjectHelper*)helper, @event, callData, self);
        }

        internal static unsafe int VtkObjectInvokeEvent(vtkObject* self, sbyte* @event, void* callData)
        {
          // vtkCommandGetEventIdFromString turns the event name into an id, and the numeric overload does the rest.
          return VtkObjectInvokeEvent(self, vtkCommandGetEventIdFromString(@event), callData);
        }

        internal static unsafe int VtkObjectHasObserver(vtkObject* self, uint @event)
        {
          // Reports whether any observer would fire for event; without a helper the answer is 0.
          uint helper = (uint)(*(int*)((byte*)self + 20));
          if (helper == 0)
          {
            return 0;
          }

          return VtkSubjectHelperHasObserver((vtkSubjectHelper*)helper, @event);
        }

        internal static unsafe int VtkObjectHasObserver(vtkObject* self, sbyte* @event)
        {
          // The name is converted with vtkCommandGetEventIdFromString, as in the string overload of VtkObjectInvokeEvent.
          return VtkObjectHasObserver(self, vtkCommandGetEventIdFromString(@event));
        }
    
        /// <summary>The value that VtkObjectSetGlobalWarningDisplay keeps and VtkObjectGetGlobalWarningDisplay gives back.</summary>
        internal static int fgm;

        static unsafe AfxVtbl* xyPlotVtbl, xyGraphVtbl, xyTextVtbl;
        static unsafe AFX_MSGMAP* xyPlotMap, xyTextMap;

        /// <summary>
        /// The value of channel chan at sample sampleIdx of the session at block; 0 when the
        /// session holds no such sample.
        /// </summary>
        internal static unsafe float GetSessionSampleValue(int block, int sampleIdx, int chan)
        {
          if (block == 0 || chan < 0 || chan >= 64 || sampleIdx < 0 || sampleIdx >= *(int*)(block + 24))
          {
            return 0f;
          }
          int buffer = *(int*)(block + 116 + chan * 4);
          return buffer == 0 ? 0f : ((short*)buffer)[sampleIdx];
        }

        /// <summary>
        /// The graph is drawn again, its axes as they now stand.
        /// </summary>
        internal static unsafe void XYGraphRedraw(CXYGraphWnd* self)
        {
          InvalidateRect(self->m_hWnd, null, 1);
        }

        /// <summary>
        /// Paints the graph: white, then a 3 by 3 black mark at each visible sample's (x, y),
        /// each axis scaled from its value range to the window.
        /// </summary>
        internal static unsafe void XYGraphOnPaint(CXYGraphWnd* self)
        {
          tagRECT client;
          GetClientRect(self->m_hWnd, &client);
          HDC__* hdc = GetDC(self->m_hWnd);
          HBRUSH__* white = CreateSolidBrush(0xFFFFFFu);
          HBRUSH__* black = CreateSolidBrush(0u);
          FillRect(hdc, &client, white);
          float xspan = self->XChan.axisMaxValue - self->XChan.axisMinValue;
          float yspan = self->YChan.axisMaxValue - self->YChan.axisMinValue;
          for (int i = self->RangeMin; i <= self->RangeMax && xspan != 0f && yspan != 0f; i++)
          {
            float x = (GetSessionSampleValue(self->GetBlockOffset(), i, self->XChan.channel) - self->XChan.axisMinValue) / xspan;
            float y = (GetSessionSampleValue(self->GetBlockOffset(), i, self->YChan.channel) - self->YChan.axisMinValue) / yspan;
            tagRECT mark;
            mark.left = (int)(x * (client.right - 3));
            mark.top = (int)((1f - y) * (client.bottom - 3));
            mark.right = mark.left + 3;
            mark.bottom = mark.top + 3;
            FillRect(hdc, &mark, black);
          }
          DeleteObject((void*)white);
          DeleteObject((void*)black);
          ReleaseDC(self->m_hWnd, hdc);
        }

        /// <summary>
        /// The XY graph of a session: all its samples visible, channel 0 across, 1 up, each axis
        /// on the middle half of its samples' values.
        /// </summary>
        internal static unsafe CXYGraphWnd* XYGraphConstructor(CXYGraphWnd* self, SESSIONREC* session)
        {
          if (xyGraphVtbl == null)
          {
            xyGraphVtbl = AfxNewVtbl("CXYGraphWnd", null);
            xyGraphVtbl->GetMessageMap = (delegate*<CXYGraphWnd*, AFX_MSGMAP*>)&XYGraphGetMessageMap;
          }
          *(int*)self = (int)xyGraphVtbl;
          self->Block = (int)session;
          self->RangeMax = session == null ? 0 : *(int*)((byte*)session + 24) - 1;
          self->YChan.channel = 1;
          XYGraphInitAxisRange(self, &self->XChan);
          XYGraphInitAxisRange(self, &self->YChan);
          return self;
        }

        /// <summary>
        /// The curve count's menu (Curves/Count): the item of the current count is checked.
        /// </summary>
        internal static unsafe void XYPlotInitCountMenu(XYPlot* self, CMenu* menu)
        {
          for (uint n = 1; n <= 4; n++)
          {
            CheckMenuItem(menu->m_hMenu, 37210u + n, self->m_nCurveCount == n ? 8u : 0u);
          }
        }

        /// <summary>
        /// The cursor menu (Curves/Cursor): the item of the current cursor mode is checked.
        /// </summary>
        internal static unsafe void XYPlotInitCursorMenu(XYPlot* self, CMenu* menu)
        {
          for (uint mode = 0; mode < 8; mode++)
          {
            CheckMenuItem(menu->m_hMenu, 37215u + mode, self->m_nModeSt == mode ? 8u : 0u);
          }
        }

        /// <summary>
        /// The three drawing modes: broken lines, unbroken lines, normal.
        /// </summary>
        internal static unsafe void XYPlotOnBrokenLines(XYPlot* self)
        {
          self->m_bNormalModeFlag = 0;
          self->m_bBrokenModeFlag = 1;
          XYPlotRefreshCurves(self);
        }

        internal static unsafe void XYPlotOnUnbrokenLines(XYPlot* self)
        {
          self->m_bNormalModeFlag = 0;
          self->m_bBrokenModeFlag = 0;
          XYPlotRefreshCurves(self);
        }

        internal static unsafe void XYPlotOnNormalMode(XYPlot* self)
        {
          self->m_bNormalModeFlag = 1;
          XYPlotRefreshCurves(self);
        }

        /// <summary>
        /// A reverse run needs data behind the current node.
        /// </summary>
        internal static unsafe int XYPlotCanReverseRun(XYPlot* self) => self->m_NodeDataBack != 0 ? 1 : 0;

        /// <summary>
        /// Shows the values window whose handle is given.
        /// </summary>
        internal static unsafe void ShowValuesWindow(uint handle)
        {
          ShowWindow((HWND__*)handle, 5);
        }

        /// <summary>
        /// The curves are drawn again with the new count, after the layout.
        /// </summary>
        internal static unsafe void XYPlotRefreshCurves(XYPlot* self)
        {
          XYPlotLayoutGraph(self);
          if (self->m_hDlgCurve != null)
          {
            XYGraphRedraw(self->m_hDlgCurve);
          }
        }

        /// <summary>
        /// The graph fills the window under the 28-pixel toolbar.
        /// </summary>
        internal static unsafe void XYPlotLayoutGraph(XYPlot* self)
        {
          tagRECT client;
          GetClientRect(self->m_hWnd, &client);
          if (self->m_hDlgCurve != null)
          {
            MoveWindow(self->m_hDlgCurve->m_hWnd, 0, 28, client.right, client.bottom - 28, 1);
          }
        }

        /// <summary>
        /// The number of 14-pixel text lines that fit the values window, at +132.
        /// </summary>
        internal static unsafe void XYTextCountLines(CXYTextWnd* self)
        {
          *(int*)((byte*)self + 132) = (*(int*)((byte*)self + 128) - *(int*)((byte*)self + 120)) / 14;
        }

        internal static unsafe void XYTextRedraw(CXYTextWnd* self)
        {
          InvalidateRect(self->m_hWnd, null, 1);
        }

        internal static unsafe AFX_MSGMAP* XYTextGetThisMessageMap() =>
          xyTextMap != null ? xyTextMap : (xyTextMap = AfxMessageMap(null,
            new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<CXYTextWnd*, uint, int, int, void>)&XYTextOnSize }));

        internal static unsafe CXYTextWnd* XYTextConstructor(CXYTextWnd* self)
        {
          if (xyTextVtbl == null)
          {
            xyTextVtbl = AfxNewVtbl("CXYTextWnd", null);
            xyTextVtbl->GetMessageMap = (delegate*<CXYTextWnd*, AFX_MSGMAP*>)&XYTextGetMessageMap;
          }
          *(int*)self = (int)xyTextVtbl;
          return self;
        }

        internal static unsafe void XYPlotOnCurves(XYPlot* self, uint id) => XYPlotSetCurveCount(self, (int)(id - 37210u));

        /// <summary>
        /// A cursor mode from the Curves/Cursor menu, shown as that mode's cursor.
        /// </summary>
        internal static unsafe void XYPlotOnMode(XYPlot* self, uint id)
        {
          self->m_nModeSt = (int)(id - 37215u);
          XYPlotSetModeCursor(self, self->m_nModeSt, 0);
        }

        internal static unsafe AFX_MSGMAP* XYPlotGetThisMessageMap()
        {
          if (xyPlotMap == null)
          {
            xyPlotMap = AfxMessageMap(&AfxDialogMessageMap,
              new AFX_MSGMAP_ENTRY { nMessage = 0x5, nSig = (nint)AfxSig.AfxSig_vwii, pfn = (delegate*<XYPlot*, uint, int, int, void>)&XYPlotOnSize },
              new AFX_MSGMAP_ENTRY { nMessage = 0x214, nSig = (nint)AfxSig.AfxSig_vwSIZING, pfn = (delegate*<XYPlot*, uint, tagRECT*, void>)&XYPlotOnSizing },
              new AFX_MSGMAP_ENTRY { nMessage = 0x117, nSig = (nint)AfxSig.AfxSig_vMwb, pfn = (delegate*<XYPlot*, CMenu*, uint, int, void>)&XYPlotOnInitMenuPopup },
              new AFX_MSGMAP_ENTRY { nMessage = 0x201, nSig = (nint)AfxSig.AfxSig_vwp, pfn = (delegate*<XYPlot*, uint, CPoint, void>)&XYPlotOnLButtonDown },
              new AFX_MSGMAP_ENTRY { nMessage = WM_NOTIFY, nCode = 0xFFFFFDF8, nID = 0, nLastID = 0xFFFF, nSig = (nint)AfxSig.AfxSig_bwNMHDR, pfn = (delegate*<XYPlot*, uint, tagNMHDR*, int*, int>)&XYPlotOnToolTipNotify },
              CommandEntry(37202, (delegate*<XYPlot*, void>)&XYPlotOnBrokenLines),
              CommandEntry(37203, (delegate*<XYPlot*, void>)&XYPlotOnUnbrokenLines),
              CommandEntry(37204, (delegate*<XYPlot*, void>)&XYPlotOnNormalMode),
              CommandEntry(37206, (delegate*<XYPlot*, void>)&XYPlotOnForwardRun),
              CommandEntry(37224, (delegate*<XYPlot*, void>)&XYPlotOnValuesWindow),
              RangeEntry(37211, 37214, (delegate*<XYPlot*, uint, void>)&XYPlotOnCurves),
              RangeEntry(37215, 37222, (delegate*<XYPlot*, uint, void>)&XYPlotOnMode));
          }
          return xyPlotMap;
        }

        /// <summary>
        /// XYPlot::OnInitDialog: its menu (resource 130), its toolbar, the graph of the session
        /// and the values window (hidden until asked for).
        /// </summary>
        internal static unsafe int XYPlotOnInitDialog(XYPlot* self)
        {
          DialogOnInitDialog((CDialog*)self);
          self->m_hMenu = LoadMenuA(null, (sbyte*)130);
          SetMenu((int)self->m_hWnd, self->m_hMenu);
          CreateToolBar(self->m_hWnd, 320, 1051, 1056, 1057, 1097, 1115, 1116, 1387, 37224);
          tagRECT rect = default;
          rect.right = 320;
          rect.bottom = 200;
          CWndCreate((CWnd*)self->m_hDlgCurve, null, &rect, (CWnd*)self, 1500u);
          var valuesWnd = XYTextConstructor((CXYTextWnd*)@new((uint)sizeof(CXYTextWnd)));
          CWndCreate((CWnd*)valuesWnd, null, &rect, (CWnd*)self, 1501u);
          ShowWindow(valuesWnd->m_hWnd, 0);
          *(int*)((byte*)self + 33584) = (int)valuesWnd->m_hWnd;
          XYPlotLayoutGraph(self);
          return 1;
        }

        /// <summary>
        /// The XY plot of a session, for a log window (its cursors): one curve, normal mode.
        /// </summary>
        internal static unsafe XYPlot* XYPlotConstructor(XYPlot* self, ClogDialg* logWindow, SESSIONREC* session)
        {
          ToolDialog(self, ref xyPlotVtbl, "XYPlot", XYPlot.IDD, (delegate*<XYPlot*, AFX_MSGMAP*>)&XYPlotGetMessageMap, (delegate*<XYPlot*, CDataExchange*, void>)&XYPlotDoDataExchange, (delegate*<XYPlot*, int>)&XYPlotOnInitDialog);
          xyPlotVtbl->PreTranslateMessage = (delegate*<XYPlot*, tagMSG*, int>)&XYPlotPreTranslateMessage;
          self->m_dlgWindow = logWindow;
          self->m_hDlgCurve = XYGraphConstructor((CXYGraphWnd*)@new((uint)sizeof(CXYGraphWnd)), session);
          self->m_nCurveCount = 1;
          self->m_bNormalModeFlag = 1;
          return self;
        }
    
    /// <summary>The XY plot hides with its log window, shows again with it, and redraws when the log changes.</summary>
    internal static unsafe void XYPlotHideWindow(uint plot) => ShowWindow(*(HWND__**)((nint)plot + 32), 0);

    internal static unsafe void XYPlotShowWindow(uint plot) => ShowWindow(*(HWND__**)((nint)plot + 32), 5);

    internal static unsafe void XYPlotRedrawGraph(uint plot)
    {
        var graph = ((XYPlot*)plot)->m_hDlgCurve;
        if (graph != null)
        {
            InvalidateRect(graph->m_hWnd, 0, 1);
        }
    }
}
