internal partial class Module1
{
	/// <summary>
	/// Handler for check box 1402. It queries the box with message 240 (BM_GETCHECK) and stores the
	/// inverse at offset 224: a checked box (result 1) stores 0, and any other result stores 1.
	/// When the box is not checked, controls 1001 and 1437 are always passed to EnableWindow with 0.
	/// </summary>
	internal static unsafe void SC1CommonBoostOnCheck1402(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
		if (SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1402) + 32), BM_GETCHECK, 0u, 0) == 1)
		{
			*(sbyte*)((nint)self + 224) = 0;
			// When the byte at 345 is zero, a checked box leaves 1001 and 1437 untouched instead
			// of passing 1 to EnableWindow.
			if (*(byte*)((nint)self + 345) != 0)
			{
				EnableWindow(CWndGetDlgItem((CWnd*)self, 1001), 1);
				EnableWindow(CWndGetDlgItem((CWnd*)self, 1437), 1);
			}
		}
		else
		{
			*(sbyte*)((nint)self + 224) = 1;
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1001), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1437), 0);
		}
	}

	/// <summary>
	/// Stores the selection index of combo 1408 (message 327, CB_GETCURSEL) at offset 323 and then
	/// calls SC1CommonBoostUpdateControls. The sbyte cast keeps only the low byte, so a result of -1 for no selection is
	/// stored as -1.
	/// </summary>
	internal static unsafe void SC1CommonBoostOnSelchangeBoostType(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
		*(sbyte*)((nint)self + 323) = (sbyte)SendDlgItemMessage((CWnd*)self, 1408, 327u, 0u, 0);
		SC1CommonBoostUpdateControls(self);
	}

	/// <summary>
	/// Same as SC1CommonBoostOnSelchangeBoostType, but for combo 1491 into offset 324, and without the follow-up SC1CommonBoostUpdateControls call.
	/// </summary>
	internal static unsafe void SC1CommonBoostOnSelchange1491(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
		*(sbyte*)((nint)self + 324) = (sbyte)SendDlgItemMessage((CWnd*)self, 1491, 327u, 0u, 0);
	}

	/// <summary>
	/// The handlers from here to SC1CommonBoostOnEnChange1501 only make the SC1CommonBoostSetChanged(self, 1) call that the SC1CommonBoost handlers
	/// above also make first.
	/// </summary>
	internal static unsafe void SC1CommonBoostOnEnChange1492(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1493(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1494(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1495(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1496(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1497(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1498(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1499(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1500(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	internal static unsafe void SC1CommonBoostOnEnChange1501(SC1CommonBoost* self)
	{
		SC1CommonBoostSetChanged(self, 1);
	}

	/// <summary>
	/// Ctrl+Up or Ctrl+Down steps each selected value by one; a TPS axis value (TABLETYPE_DUTY_TPS,
	/// TABLE_GEARS_TPS) stays within its neighbours (BoostGridTpsLimits). The cells furthest in the step's
	/// direction go first, so a run of selected values moves together.
	/// </summary>
	internal static unsafe void BoostGridStepValues(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.KeyEventArgs e, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int step = e.KeyCode == System.Windows.Forms.Keys.Up ? 1 : -1;
		var cells = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell>();
		foreach (System.Windows.Forms.DataGridViewCell cell in dataGridViewSrc.SelectedCells) cells.Add(cell);
		cells.Sort((a, b) => step * (b.ColumnIndex - a.ColumnIndex));
		foreach (System.Windows.Forms.DataGridViewCell cell in cells)
			cell.Value = PasteBound(tableType, dataGridViewSrc, cell.RowIndex, cell.ColumnIndex, System.Convert.ToInt32(cell.Value) + step);
	}

	/// <summary>
	/// Chooses the copy path by how many grid cells are selected: exactly one goes to BoostGridPasteCell, two or
	/// more go to BoostGridPasteBlock, and an empty selection does nothing.
	/// </summary>
	internal static void BoostGridPaste(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int selectedCount = dataGridViewSrc.SelectedCells.Count;
		if (selectedCount == 1)
		{
			BoostGridPasteCell(boostType, tableType, dataGridViewSrc);
		}
		else if (1 < selectedCount)
		{
			BoostGridPasteBlock(boostType, tableType, dataGridViewSrc);
		}
	}

	/// <summary>
	/// Finds the top-left corner of the selection by taking the smallest row index and the smallest
	/// column index over all selected cells; the two need not come from the same cell. The search
	/// starts from 8 and 12, so those are the results when nothing is selected, and indices above
	/// them never raise the result. Example: cells at (row 3, col 5) and (row 2, col 7) give topRow
	/// 2 and topCol 5.
	/// </summary>
	internal static unsafe void BoostGridSelectionTopLeft(int* topRow, int* topCol, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int minRow = 8;
		int minCol = 12;
		int count = dataGridViewSrc.SelectedCells.Count;
		int index = 0;
		if (0 < count)
		{
			do
			{
				System.Windows.Forms.DataGridViewRow owningRow = dataGridViewSrc.SelectedCells[index].OwningRow;
				if (minRow > owningRow.Index)
				{
					minRow = owningRow.Index;
				}
				System.Windows.Forms.DataGridViewColumn owningColumn = dataGridViewSrc.SelectedCells[index].OwningColumn;
				if (minCol > owningColumn.Index)
				{
					minCol = owningColumn.Index;
				}
				index++;
			}
			while (index < count);
		}
		*topRow = minRow;
		*topCol = minCol;
	}

	/// <summary>
	/// Computes the allowed range for the value at (row, col) from its horizontal neighbours,
	/// keeping it at least diffValue away from each. The maximum is the right neighbour minus
	/// diffValue, or 100 in the last column; the minimum is the left neighbour plus diffValue, or 0
	/// in the first column. Example: a row of 10, 20, 35 with col 1 and diffValue 1 gives tpsMin 11
	/// and tpsMax 34. Convert.ToInt32 turns a null cell value into 0.
	/// </summary>
	internal static unsafe void BoostGridTpsLimits(int row, int col, int diffValue, System.Windows.Forms.DataGridView dataGridViewSrc, int* tpsMin, int* tpsMax)
	{
		System.Windows.Forms.DataGridViewRow dataGridViewRow = dataGridViewSrc.Rows[row];
		if (col != dataGridViewSrc.Columns.Count - 1)
		{
			*tpsMax = System.Convert.ToInt32(dataGridViewRow.Cells[col + 1].Value) - diffValue;
		}
		else
		{
			*tpsMax = 100;
		}
		if (col != 0)
		{
			*tpsMin = System.Convert.ToInt32(dataGridViewRow.Cells[col - 1].Value) + diffValue;
		}
		else
		{
			*tpsMin = 0;
		}
	}

	/// <summary>
	/// Resets the std.ce at self to empty. When the word at 20 is 16 or more, the first word is a heap
	/// pointer and is passed to delete. Afterwards the word at 20 is set to 15, the count at 16
	/// (read by StringEmpty) to 0 and the first byte to 0, so the data is held inline again.
	/// </summary>
	internal static unsafe void TidyString(std.ce* self)
	{
		if (16u <= (uint)(*(int*)((nint)self + 20)))
		{
			delete(*(int*)self);
		}
		*(int*)((nint)self + 20) = 15;
		*(int*)((nint)self + 16) = 0;
		*(sbyte*)self = 0;
	}

	/// <summary>
	/// Returns true when the count at offset 16 is zero; the word at 20 is not consulted.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool StringEmpty(std.ce* self)
	{
		return (byte)((*(int*)((nint)self + 16) == 0) ? 1 : 0) != 0;
	}

	internal static unsafe void StringVectorDestructor(std.fy* self)
	{
		StringVectorTidy(self);
	}

	/// <summary>
	/// Releases the whole run of std.ce items. If the start word at 0 is nonzero, _Orphan_all is called,
	/// every item from start up to the end word at 4 is reset with StringAllocatorDestroy in 28-byte steps, and the
	/// block is then deleted. The words at 0, 4 and 8 are zeroed in every case, so a second call
	/// only finds a zero start and zeroes them again.
	/// </summary>
	internal static unsafe void StringVectorTidy(std.fy* self)
	{
		if (*(int*)self != 0)
		{
			_Orphan_all((std._Container_base0*)self);
			std.ce* end = (std.ce*)(*(int*)((nint)self + 4));
			std.ce* item = (std.ce*)(*(int*)self);
			if ((nint)item != (nint)end)
			{
				std.fy* pdest = (std.fy*)((nint)self + 12);
				do
				{
					StringAllocatorDestroy((std.allocator*)pdest, item);
					item = (std.ce*)((nint)item + 28);
				}
				while ((nint)item != (nint)end);
			}
			delete(*(int*)self);
		}
		*(int*)self = 0;
		*(int*)((nint)self + 4) = 0;
		*(int*)((nint)self + 8) = 0;
	}

	/// <summary>
	/// Resets each std.ce in [_First, _Last) with StringAllocatorDestroy, stepping 28 bytes per item; an empty range
	/// does nothing, and the storage itself is not freed.
	/// </summary>
	internal static unsafe void StringVectorDestroyRange(std.fy* self, std.ce* _First, std.ce* _Last)
	{
		std.ce* item = _First;
		if ((nint)_First != (nint)_Last)
		{
			std.fy* pdest = (std.fy*)((nint)self + 12);
			do
			{
				StringAllocatorDestroy((std.allocator*)pdest, item);
				item = (std.ce*)((nint)item + 28);
			}
			while ((nint)item != (nint)_Last);
		}
	}

	/// <summary>
	/// Frees the block at _Ptr with delete.
	/// </summary>
	internal static unsafe void StringAllocatorDeallocate(std.allocator* _Alval, std.ce* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Tells whether _Ptr points into the bytes currently held by e. The base is the heap pointer
	/// in the first word when the word at 20 is 16 or more, and self itself otherwise; the result is
	/// true only for base &lt;= _Ptr &lt; base + count at 16. A null _Ptr, or one just past the
	/// last byte, gives false. Example: base 0x1000 with count 5 accepts 0x1000 through 0x1004.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool StringInside(std.ce* self, sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			uint capacity = (uint)(*(int*)((nint)self + 20));
			sbyte* start;
			sbyte* data;
			if (16u <= capacity)
			{
				start = (sbyte*)(*(int*)self);
			}
			else
			{
				start = (sbyte*)self;
			}
			if ((nuint)(nint)_Ptr >= (nuint)(nint)start)
			{
				if (16u <= capacity)
				{
					data = (sbyte*)(*(int*)self);
				}
				else
				{
					data = (sbyte*)self;
				}
				if ((nuint)(*(int*)((nint)self + 16) + (nint)data) > (nuint)(nint)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same reset as TidyString applied to _Pdest; StringVectorTidy and StringVectorDestroyRange call it once per 28-byte item.
	/// </summary>
	internal static unsafe void StringAllocatorDestroy(std.allocator* _Alval, std.ce* _Pdest)
	{
		if (16u <= (uint)(*(int*)((nint)_Pdest + 20)))
		{
			delete(*(int*)_Pdest);
		}
		*(int*)((nint)_Pdest + 20) = 15;
		*(int*)((nint)_Pdest + 16) = 0;
		*(sbyte*)_Pdest = 0;
	}

	/// <summary>
	/// Registers AtExitDestructor with _atexit_m so that it runs at exit.
	/// </summary>
	internal static unsafe void RegisterAtExitDestructor()
	{
		_atexit_m((delegate*<void>)(&AtExitDestructor));
	}

	/// <summary>
	/// Creation function for SC1General: allocates 384 bytes and runs SC1GeneralConstructor on them. If SC1GeneralConstructor throws,
	/// constructed is still false, and the finally block hands the block to ___CxxCallUnwindDelDtor with
	/// DeleteInstance for cleanup; on success nothing is freed. A null allocation returns null without calling
	/// SC1GeneralConstructor. The size must cover offset 247, the highest one used below.
	/// </summary>
	internal static unsafe CObject* SC1GeneralCreateObject()
	{
		SC1General* memory = (SC1General*)@new(384u);
		bool constructed = false;
		SC1General* result;
		try
		{
			if (memory != null)
			{
				result = SC1GeneralConstructor(memory);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&DeleteInstance, memory);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* SC1GeneralGetBaseClass()
	{
		return GetPropertyPageClass();
	}

	/// <summary>
	/// The body is empty, so nothing moves through pDX; the handlers below copy each control's
	/// state into the page themselves.
	/// </summary>
	internal static unsafe void SC1GeneralDoDataExchange(SC1General* self, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* SC1GeneralGetMessageMap(SC1General* self)
	{
		return SC1GeneralGetThisMessageMap();
	}

	/// <summary>
	/// Tracks the unsaved-changes flag at 168. A changedState of 0 clears the flag and passes 1514
	/// to EnableWindow with 0 every time. A changedState of 1 sets the flag and passes 1 only on the first
	/// change, so repeated edits call EnableWindow once. Any other value does nothing.
	/// </summary>
	internal static unsafe void SC1GeneralSetChanged(SC1General* self, int changedState)
	{
		if (changedState != 0)
		{
			if (changedState == 1 && 1 != *(byte*)((nint)self + 168))
			{
				EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 1);
				*(sbyte*)((nint)self + 168) = 1;
			}
		}
		else
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 0);
			*(sbyte*)((nint)self + 168) = 0;
		}
	}

	/// <summary>
	/// Pushes the stored fields between 205 and 247 into the controls, then decides which dependent
	/// controls EnableWindow receives with 1 or 0. Check boxes are set with message 241 (BM_SETCHECK) in
	/// mutually exclusive pairs or triples, and combos are set through ComboSetCurSel with their stored index.
	/// </summary>
	internal static unsafe void SC1GeneralUpdateControls(SC1General* self)
	{
		if (*(byte*)((nint)self + 212) != 0)
		{
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1528) + 32), BM_SETCHECK, 1u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1527) + 32), BM_SETCHECK, 0u, 0);
		}
		else
		{
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1528) + 32), BM_SETCHECK, 0u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1527) + 32), BM_SETCHECK, 1u, 0);
		}
		if (*(byte*)((nint)self + 213) != 0)
		{
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1529) + 32), BM_SETCHECK, 1u, 0);
		}
		else
		{
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1529) + 32), BM_SETCHECK, 0u, 0);
		}
		// Three-way choice: 2 checks 1525, 1 checks 1526, and every other value, including 0,
		// checks 1524.
		byte checkedRadio = *(byte*)((nint)self + 215);
		switch (checkedRadio)
		{
		case 2:
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1524) + 32), BM_SETCHECK, 0u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1525) + 32), BM_SETCHECK, 1u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1526) + 32), BM_SETCHECK, 0u, 0);
			break;
		case 1:
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1524) + 32), BM_SETCHECK, 0u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1525) + 32), BM_SETCHECK, 0u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1526) + 32), BM_SETCHECK, 1u, 0);
			break;
		default:
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1524) + 32), BM_SETCHECK, 1u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1525) + 32), BM_SETCHECK, 0u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1526) + 32), BM_SETCHECK, 0u, 0);
			break;
		}
		if (*(byte*)((nint)self + 216) == 0)
		{
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1428) + 32), BM_SETCHECK, 1u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1426) + 32), BM_SETCHECK, 0u, 0);
		}
		else
		{
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1428) + 32), BM_SETCHECK, 0u, 0);
			SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1426) + 32), BM_SETCHECK, 1u, 0);
		}
		// Combo 1410 is selected directly with message 334 (CB_SETCURSEL), while the others go
		// through ComboSetCurSel.
		SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1410) + 32), CB_SETCURSEL, *(byte*)((nint)self + 218), 0);
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1411), *(byte*)((nint)self + 219));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1413), *(byte*)((nint)self + 220));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1414), *(byte*)((nint)self + 222));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1412), *(byte*)((nint)self + 221));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1415), *(byte*)((nint)self + 223));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1416), *(byte*)((nint)self + 224));
		// Two fields are stored offset from the combo index and the offset is undone here: 225
		// holds index + 1 (written by SC1GeneralOnSelchange1418) and 247 holds index + 3 (written by SC1GeneralOnSelchange1417). Example: 247
		// = 5 selects item 2.
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1418), *(ushort*)((nint)self + 225) - 1);
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1534), *(byte*)((nint)self + 206));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1535), *(byte*)((nint)self + 205));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1409), *(byte*)((nint)self + 209));
		ComboSetCurSel((CComboBox*)CWndGetDlgItem((CWnd*)self, 1417), *(byte*)((nint)self + 247) - 3);
		// Control 1418 gets 1 from EnableWindow only when 223 or 224 equals 1; SC1GeneralOnSelchange1415 and SC1GeneralOnSelchange1416 refuse to set
		// both of them to 1.
		if (1 != *(byte*)((nint)self + 223) && 1 != *(byte*)((nint)self + 224))
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1418), 0);
		}
		else
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1418), 1);
		}
		// Controls 1534 and 1535 get 1 only when 221 is 0 or 1.
		byte sel1412 = *(byte*)((nint)self + 221);
		if (0 != sel1412 && 1 != sel1412)
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1534), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1535), 0);
		}
		else
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1534), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1535), 1);
		}
		// For any value of 222 other than 0 or 1, the whole group, including 1263 to 1266, gets 0
		// and the method returns early, so the count switch below only runs when 222 is 0 or 1.
		byte sel1414 = *(byte*)((nint)self + 222);
		if (0 != sel1414 && 1 != sel1414)
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1409), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1417), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1536), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1538), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1248), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1261), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1262), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1263), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1264), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1265), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1266), 0);
			return;
		}
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1409), 1);
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1417), 1);
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1536), 1);
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1538), 1);
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1248), 1);
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1261), 1);
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1262), 1);
		// The byte at 247 minus 3 gives how many of 1263 to 1266 get 1, counting from 1263.
		// Example: 247 = 6 gives 3, so 1263 to 1265 get 1 and 1266 gets 0. Values below 3 or above
		// 7 fall to the default, and none get 1.
		switch (*(byte*)((nint)self + 247) - 3)
		{
		case 0:
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1263), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1264), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1265), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1266), 0);
			break;
		case 1:
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1263), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1264), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1265), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1266), 0);
			break;
		case 2:
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1263), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1264), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1265), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1266), 0);
			break;
		case 3:
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1263), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1264), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1265), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1266), 0);
			break;
		case 4:
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1263), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1264), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1265), 1);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1266), 1);
			break;
		default:
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1263), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1264), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1265), 0);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1266), 0);
			break;
		}
	}

	/// <summary>
	/// Radio handlers for the 1527/1528 pair: each one marks the page changed, stores 0 or 1 at 212
	/// and redraws through SC1GeneralUpdateControls, so the check marks follow the field (0 checks 1527).
	/// </summary>
	internal static unsafe void SC1GeneralOnCheck1527(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 212) = 0;
		SC1GeneralUpdateControls(self);
	}

	internal static unsafe void SC1GeneralOnCheck1528(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 212) = 1;
		SC1GeneralUpdateControls(self);
	}

	/// <summary>
	/// Stores 1 at 213 only when BM_GETCHECK on 1529 returns exactly 1, and 0 otherwise.
	/// </summary>
	internal static unsafe void SC1GeneralOnCheck1529(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		if (SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1529) + 32), BM_GETCHECK, 0u, 0) == 1)
		{
			*(sbyte*)((nint)self + 213) = 1;
		}
		else
		{
			*(sbyte*)((nint)self + 213) = 0;
		}
		SC1GeneralUpdateControls(self);
	}

	/// <summary>
	/// These three handlers store 0, 2 and 1 in that order; SC1GeneralUpdateControls maps 0 to 1524, 2 to 1525 and 1 to
	/// 1526.
	/// </summary>
	internal static unsafe void SC1GeneralOnCheck1524(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 215) = 0;
		SC1GeneralUpdateControls(self);
	}

	internal static unsafe void SC1GeneralOnCheck1525(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 215) = 2;
		SC1GeneralUpdateControls(self);
	}

	internal static unsafe void SC1GeneralOnCheck1526(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 215) = 1;
		SC1GeneralUpdateControls(self);
	}

	/// <summary>
	/// Same pattern for 216, followed by SC1GeneralShowEditValues after the redraw.
	/// </summary>
	internal static unsafe void SC1GeneralOnCheck1428(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 216) = 0;
		SC1GeneralUpdateControls(self);
		SC1GeneralShowEditValues(self);
	}

	internal static unsafe void SC1GeneralOnCheck1426(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 216) = 1;
		SC1GeneralUpdateControls(self);
		SC1GeneralShowEditValues(self);
	}

	/// <summary>
	/// SC1GeneralOnSelchange1410, SC1GeneralOnSelchange1411 and SC1GeneralOnSelchange1413 only store the selection, because 218, 219 and 220 drive no enable rule in
	/// SC1GeneralUpdateControls. SC1GeneralOnSelchange1414 and SC1GeneralOnSelchange1412 also call SC1GeneralUpdateControls, because 222 and 221 do drive one.
	/// </summary>
	internal static unsafe void SC1GeneralOnSelchange1410(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 218) = (sbyte)SendDlgItemMessage((CWnd*)self, 1410, 327u, 0u, 0);
	}

	internal static unsafe void SC1GeneralOnSelchange1411(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 219) = (sbyte)SendDlgItemMessage((CWnd*)self, 1411, 327u, 0u, 0);
	}

	internal static unsafe void SC1GeneralOnSelchange1413(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 220) = (sbyte)SendDlgItemMessage((CWnd*)self, 1413, 327u, 0u, 0);
	}

	internal static unsafe void SC1GeneralOnSelchange1414(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 222) = (sbyte)SendDlgItemMessage((CWnd*)self, 1414, 327u, 0u, 0);
		SC1GeneralUpdateControls(self);
	}

	internal static unsafe void SC1GeneralOnSelchange1412(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 221) = (sbyte)SendDlgItemMessage((CWnd*)self, 1412, 327u, 0u, 0);
		SC1GeneralUpdateControls(self);
	}

	/// <summary>
	/// Stores the selection of 1415 at 223 for index 0 or 2, and for index 1 only when 224 is not
	/// already 1. Otherwise message box 102 is shown, the field keeps its old value, and SC1GeneralUpdateControls then
	/// puts that value back into the combo. Any other index, including -1 for no selection (255
	/// after the byte cast), changes nothing. The page is marked changed even when the choice is
	/// refused.
	/// </summary>
	internal static unsafe void SC1GeneralOnSelchange1415(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		int selection = (byte)SendDlgItemMessage((CWnd*)self, 1415, 327u, 0u, 0);
		switch (selection)
		{
		case 0:
			*(sbyte*)((nint)self + 223) = 0;
			break;
		case 1:
			if (1 != *(byte*)((nint)self + 224))
			{
				*(sbyte*)((nint)self + 223) = 1;
			}
			else
			{
				AfxMessageBox(102u, 0u, uint.MaxValue);
			}
			break;
		default:
			if (selection == 2)
			{
				*(sbyte*)((nint)self + 223) = 2;
			}
			break;
		}
		SC1GeneralUpdateControls(self);
	}

	/// <summary>
	/// Mirror of SC1GeneralOnSelchange1415 for combo 1416 and field 224, checked against 223, so these handlers never
	/// leave both fields at 1.
	/// </summary>
	internal static unsafe void SC1GeneralOnSelchange1416(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		int selection = (byte)SendDlgItemMessage((CWnd*)self, 1416, 327u, 0u, 0);
		switch (selection)
		{
		case 0:
			*(sbyte*)((nint)self + 224) = 0;
			break;
		case 1:
			if (1 != *(byte*)((nint)self + 223))
			{
				*(sbyte*)((nint)self + 224) = 1;
			}
			else
			{
				AfxMessageBox(102u, 0u, uint.MaxValue);
			}
			break;
		default:
			if (selection == 2)
			{
				*(sbyte*)((nint)self + 224) = 2;
			}
			break;
		}
		SC1GeneralUpdateControls(self);
	}

	/// <summary>
	/// Stores the 1418 selection plus one as a 16-bit value at 225, so index 0 becomes 1. The byte
	/// cast turns no selection (-1) into 255, so 256 is stored.
	/// </summary>
	internal static unsafe void SC1GeneralOnSelchange1418(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(short*)((nint)self + 225) = (short)((byte)SendDlgItemMessage((CWnd*)self, 1418, 327u, 0u, 0) + 1);
	}

	internal static unsafe void SC1GeneralOnSelchange1534(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 206) = (sbyte)SendDlgItemMessage((CWnd*)self, 1534, 327u, 0u, 0);
	}

	internal static unsafe void SC1GeneralOnSelchange1535(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 205) = (sbyte)SendDlgItemMessage((CWnd*)self, 1535, 327u, 0u, 0);
	}

	internal static unsafe void SC1GeneralOnSelchange1409(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 209) = (sbyte)SendDlgItemMessage((CWnd*)self, 1409, 327u, 0u, 0);
	}

	/// <summary>
	/// Stores the 1417 selection plus three; SC1GeneralUpdateControls subtracts the 3 again and uses the result as the
	/// count for 1263 to 1266.
	/// </summary>
	internal static unsafe void SC1GeneralOnSelchange1417(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
		*(sbyte*)((nint)self + 247) = (sbyte)((byte)SendDlgItemMessage((CWnd*)self, 1417, 327u, 0u, 0) + 3);
		SC1GeneralUpdateControls(self);
	}

	/// <summary>
	/// SC1GeneralOnEnChange1536 through SC1GeneralOnEnChange1266 only mark the page changed.
	/// </summary>
	internal static unsafe void SC1GeneralOnEnChange1536(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnChange1538(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnChange1248(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	/// <summary>
	/// SC1GeneralOnEnKillfocus1248 through SC1GeneralOnEnKillfocus1266 each pass one of 1248 and 1261 to 1266 to SC1GeneralReadEditValue; SC1GeneralUpdateControls switches this same group
	/// together.
	/// </summary>
	internal static unsafe void SC1GeneralOnEnKillfocus1248(SC1General* self)
	{
		SC1GeneralReadEditValue(self, 1248);
	}

	internal static unsafe void SC1GeneralOnEnChange1261(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnKillfocus1261(SC1General* self)
	{
		SC1GeneralReadEditValue(self, 1261);
	}

	internal static unsafe void SC1GeneralOnEnChange1262(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnKillfocus1262(SC1General* self)
	{
		SC1GeneralReadEditValue(self, 1262);
	}

	internal static unsafe void SC1GeneralOnEnChange1263(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnKillfocus1263(SC1General* self)
	{
		SC1GeneralReadEditValue(self, 1263);
	}

	internal static unsafe void SC1GeneralOnEnChange1264(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnKillfocus1264(SC1General* self)
	{
		SC1GeneralReadEditValue(self, 1264);
	}

	internal static unsafe void SC1GeneralOnEnChange1265(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnKillfocus1265(SC1General* self)
	{
		SC1GeneralReadEditValue(self, 1265);
	}

	internal static unsafe void SC1GeneralOnEnChange1266(SC1General* self)
	{
		SC1GeneralSetChanged(self, 1);
	}

	internal static unsafe void SC1GeneralOnEnKillfocus1266(SC1General* self)
	{
		SC1GeneralReadEditValue(self, 1266);
	}

	/// <summary>
	/// Same creation pattern as SC1GeneralCreateObject, for SC1Menu with 168 bytes and SC1MenuConstructor.
	/// </summary>
	internal static unsafe CObject* SC1MenuCreateObject()
	{
		SC1Menu* memory = (SC1Menu*)@new(168u);
		bool constructed = false;
		SC1Menu* result;
		try
		{
			if (memory != null)
			{
				result = SC1MenuConstructor(memory);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&DeleteInstance, memory);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* SC1MenuGetBaseClass()
	{
		return GetPropertyPageClass();
	}

	internal static unsafe void SC1MenuDoDataExchange(SC1Menu* self, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* SC1MenuGetMessageMap(SC1Menu* self)
	{
		return SC1MenuGetThisMessageMap();
	}

	/// <summary>
	/// SC1MenuOnKillActive and SC1MenuOnApply forward to PropertyPageOnKillActive and PropertyPageOnApply on the CPropertyPage base.
	/// </summary>
	internal static unsafe int SC1MenuOnKillActive(SC1Menu* self)
	{
		return PropertyPageOnKillActive((CPropertyPage*)self);
	}

	internal static unsafe int SC1MenuOnApply(SC1Menu* self)
	{
		return PropertyPageOnApply((CPropertyPage*)self);
	}

	/// <summary>
	/// Same creation pattern as SC1GeneralCreateObject, for SC1Network with 264 bytes and SC1NetworkConstructor.
	/// </summary>
	internal static unsafe CObject* SC1NetworkCreateObject()
	{
		SC1Network* memory = (SC1Network*)@new(264u);
		bool constructed = false;
		SC1Network* result;
		try
		{
			if (memory != null)
			{
				result = SC1NetworkConstructor(memory);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&DeleteInstance, memory);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* SC1NetworkGetBaseClass()
	{
		return GetPropertyPageClass();
	}

	internal static unsafe void SC1NetworkDoDataExchange(SC1Network* self, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* SC1NetworkGetMessageMap(SC1Network* self)
	{
		return SC1NetworkGetThisMessageMap();
	}

	/// <summary>
	/// Same change tracking as SC1GeneralSetChanged, with the flag also at offset 168.
	/// </summary>
	internal static unsafe void SC1NetworkSetChanged(SC1Network* self, int changedState)
	{
		if (changedState != 0)
		{
			if (changedState == 1 && 1 != *(byte*)((nint)self + 168))
			{
				EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 1);
				*(sbyte*)((nint)self + 168) = 1;
			}
		}
		else
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 0);
			*(sbyte*)((nint)self + 168) = 0;
		}
	}

	/// <summary>
	/// Passes control 1544, the combo that SC1NetworkUpdateControls and SC1NetworkOnSelchange1544 use, to EnableWindow with 1.
	/// </summary>
	internal static unsafe void SC1NetworkEnableControls(SC1Network* self)
	{
		EnableWindow(CWndGetDlgItem((CWnd*)self, 1544), 1);
	}

	/// <summary>
	/// Loads the stored values into the controls. Combo 1544 gets the value at 223 minus 1, since
	/// SC1NetworkOnSelchange1544 stores index + 1; if that value is 0, the subtraction wraps to 0xFFFFFFFF, which
	/// CB_SETCURSEL treats as -1 and so clears the selection. SetDlgItemText receives pointers to the buffers
	/// at 169, 185, 201, 225 and 241 for controls 1541 to 1553.
	/// </summary>
	internal static unsafe void SC1NetworkUpdateControls(SC1Network* self)
	{
		SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1544) + 32), CB_SETCURSEL, *(ushort*)((nint)self + 223) - 1u, 0);
		SetDlgItemText((CWnd*)self, 1541, (sbyte*)((nint)self + 169));
		SetDlgItemText((CWnd*)self, 1543, (sbyte*)((nint)self + 185));
		SetDlgItemText((CWnd*)self, 1547, (sbyte*)((nint)self + 201));
		SetDlgItemText((CWnd*)self, 1549, (sbyte*)((nint)self + 225));
		SetDlgItemText((CWnd*)self, 1553, (sbyte*)((nint)self + 241));
	}

	/// <summary>
	/// Reverse of SC1NetworkUpdateControls's index mapping: the selection plus one is stored as 16 bits at 223.
	/// </summary>
	internal static unsafe void SC1NetworkOnSelchange1544(SC1Network* self)
	{
		SC1NetworkSetChanged(self, 1);
		*(short*)((nint)self + 223) = (short)((byte)SendDlgItemMessage((CWnd*)self, 1544, 327u, 0u, 0) + 1);
	}

	/// <summary>
	/// Same creation pattern as SC1GeneralCreateObject, for SC1obdii with 240 bytes and SC1obdiiConstructor; the fields used below
	/// reach offset 237.
	/// </summary>
	internal static unsafe CObject* SC1obdiiCreateObject()
	{
		SC1obdii* memory = (SC1obdii*)@new(240u);
		bool constructed = false;
		SC1obdii* result;
		try
		{
			if (memory != null)
			{
				result = SC1obdiiConstructor(memory);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&DeleteInstance, memory);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* SC1obdiiGetBaseClass()
	{
		return GetPropertyPageClass();
	}

	internal static unsafe void SC1obdiiDoDataExchange(SC1obdii* self, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* SC1obdiiGetMessageMap(SC1obdii* self)
	{
		return SC1obdiiGetThisMessageMap();
	}

	/// <summary>
	/// Same change tracking as SC1GeneralSetChanged, with the flag at offset 237.
	/// </summary>
	internal static unsafe void SC1obdiiSetChanged(SC1obdii* self, int changedState)
	{
		if (changedState != 0)
		{
			if (changedState == 1 && 1 != *(byte*)((nint)self + 237))
			{
				EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 1);
				*(sbyte*)((nint)self + 237) = 1;
			}
		}
		else
		{
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1514), 0);
			*(sbyte*)((nint)self + 237) = 0;
		}
	}

	/// <summary>
	/// Stores the selection of 1377 unchanged at 202.
	/// </summary>
	internal static unsafe void SC1obdiiOnSelchangeEcu(SC1obdii* self)
	{
		SC1obdiiSetChanged(self, 1);
		HWND__* hWnd = (HWND__*)(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1377) + 32));
		*(sbyte*)((nint)self + 202) = (sbyte)SendMessageA(hWnd, CB_GETCURSEL, 0u, 0);
	}

	/// <summary>
	/// Stores the selection of 1378 plus one at 201, then calls SC1obdiiEnableChannels.
	/// </summary>
	internal static unsafe void SC1obdiiOnSelchange1378(SC1obdii* self)
	{
		SC1obdiiSetChanged(self, 1);
		HWND__* hWnd = (HWND__*)(*(int*)((nint)CWndGetDlgItem((CWnd*)self, 1378) + 32));
		*(sbyte*)((nint)self + 201) = (sbyte)(SendMessageA(hWnd, CB_GETCURSEL, 0u, 0) + 1);
		SC1obdiiEnableChannels(self);
	}

	/// <summary>
	/// SC1obdiiOnCheck1397 through SC1obdiiOnCheck1412 tie check boxes 1397 to 1412 to bits 1, 2, 4 up to 32768 of the mask at 235
	/// through SC1obdiiUpdateCheckMask, one bit per box, covering all 16 bits.
	/// </summary>
	internal static unsafe void SC1obdiiOnCheck1397(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1397u, 1);
	}

	internal static unsafe void SC1obdiiOnCheck1398(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1398u, 2);
	}

	internal static unsafe void SC1obdiiOnCheck1399(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1399u, 4);
	}

	internal static unsafe void SC1obdiiOnCheck1400(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1400u, 8);
	}

	internal static unsafe void SC1obdiiOnCheck1401(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1401u, 16);
	}

	internal static unsafe void SC1obdiiOnCheck1402(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1402u, 32);
	}

	internal static unsafe void SC1obdiiOnCheck1403(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1403u, 64);
	}

	internal static unsafe void SC1obdiiOnCheck1404(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1404u, 128);
	}

	internal static unsafe void SC1obdiiOnCheck1405(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1405u, 256);
	}

	internal static unsafe void SC1obdiiOnCheck1406(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1406u, 512);
	}

	internal static unsafe void SC1obdiiOnCheck1407(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1407u, 1024);
	}

	internal static unsafe void SC1obdiiOnCheck1408(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1408u, 2048);
	}

	internal static unsafe void SC1obdiiOnCheck1409(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1409u, 4096);
	}

	internal static unsafe void SC1obdiiOnCheck1410(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1410u, 8192);
	}

	internal static unsafe void SC1obdiiOnCheck1411(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1411u, 16384);
	}

	internal static unsafe void SC1obdiiOnCheck1412(SC1obdii* self)
	{
		SC1obdiiUpdateCheckMask(self, 1412u, 32768);
	}

	/// <summary>
	/// SC1obdiiOnSelchangeChannel0 through SC1obdiiOnSelchangeChannel15 tie combos 1381 to 1396 to channel slots 0 to 15 through SC1obdiiUpdateChannelPid.
	/// </summary>
	internal static unsafe void SC1obdiiOnSelchangeChannel0(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1381u, 0u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel1(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1382u, 1u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel2(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1383u, 2u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel3(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1384u, 3u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel4(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1385u, 4u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel5(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1386u, 5u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel6(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1387u, 6u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel7(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1388u, 7u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel8(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1389u, 8u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel9(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1390u, 9u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel10(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1391u, 10u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel11(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1392u, 11u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel12(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1393u, 12u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel13(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1394u, 13u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel14(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1395u, 14u);
	}

	internal static unsafe void SC1obdiiOnSelchangeChannel15(SC1obdii* self)
	{
		SC1obdiiUpdateChannelPid(self, 1396u, 15u);
	}

	/// <summary>
	/// Tests bit pid of the 32-bit words at 169, numbered from 1 with the most significant bit
	/// first. After pid--, the word at 169 + 4 × (pid / 32) is masked with 0x80000000 shifted right
	/// by pid % 32; the result is 1 if the bit is set and 0 otherwise. Example: pid 1 tests the top
	/// bit of word 0, and pid 40 becomes 39, giving word 1 at 173 with mask 0x01000000. A pid of 0
	/// becomes -1, whose shift count wraps to 31, so it tests the lowest bit of word 0, the same
	/// bit as pid 32.
	/// </summary>
	internal static unsafe int SC1obdiiIsPidSupported(SC1obdii* self, int pid)
	{
		pid--;
		int result;
		if ((int.MinValue >>> (byte)(pid % 32) & *(int*)((byte)(pid / 32) * 4 + (nint)self + 169)) == 0)
		{
			result = 0;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Sets mask in the word at 235 when the box reports exactly 1, and clears it with ~mask
	/// otherwise; all other bits are kept. Example: with word 0x0003 and mask 4, checked gives
	/// 0x0007 and unchecked leaves 0x0003.
	/// </summary>
	internal static unsafe void SC1obdiiUpdateCheckMask(SC1obdii* self, uint idc_lpCheck, ushort mask)
	{
		SC1obdiiSetChanged(self, 1);
		if (SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, (int)idc_lpCheck) + 32), BM_GETCHECK, 0u, 0) == 1)
		{
			*(short*)((nint)self + 235) = (short)(mask | *(ushort*)((nint)self + 235));
		}
		else
		{
			*(short*)((nint)self + 235) = (short)(~mask & *(ushort*)((nint)self + 235));
		}
	}

	/// <summary>
	/// Reads the current selection of combo idc_chan, then that item's data (message 336,
	/// CB_GETITEMDATA), and stores the low 16 bits, not the index, in slot obdii_chan of the 16-bit
	/// array at 203. Slot 15 occupies 233 and 234, just below the mask at 235, so obdii_chan must
	/// stay within 0 to 15.
	/// </summary>
	internal static unsafe void SC1obdiiUpdateChannelPid(SC1obdii* self, uint idc_chan, uint obdii_chan)
	{
		SC1obdiiSetChanged(self, 1);
		int selection = SendMessageA(*(int*)((nint)CWndGetDlgItem((CWnd*)self, (int)idc_chan) + 32), CB_GETCURSEL, 0u, 0);
		HWND__* hWnd = (HWND__*)(*(int*)((nint)CWndGetDlgItem((CWnd*)self, (int)idc_chan) + 32));
		*(short*)((int)(obdii_chan * 2u) + (nint)self + 203) = (short)SendMessageA(hWnd, CB_GETITEMDATA, (uint)selection, 0);
	}

	/// <summary>
	/// Same creation pattern as SC1GeneralCreateObject, for SC1tps with 388 bytes and SC1tpsConstructor.
	/// </summary>
	internal static unsafe CObject* SC1tpsCreateObject()
	{
		SC1tps* memory = (SC1tps*)@new(388u);
		bool constructed = false;
		SC1tps* result;
		try
		{
			if (memory != null)
			{
				result = SC1tpsConstructor(memory);
			}
			else
			{
				result = null;
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				___CxxCallUnwindDelDtor(&DeleteInstance, memory);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* SC1tpsGetBaseClass()
	{
		return GetPropertyPageClass();
	}

	/// <summary>
	/// Empty, as in the other pages, so pDX carries nothing.
	/// </summary>
	internal static unsafe void SC1tpsDoDataExchange(SC1tps* self, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* SC1tpsGetMessageMap(SC1tps* self)
	{
		return SC1tpsGetThisMessageMap();
	}


	/// <summary>
	/// Pastes the clipboard's text into the one selected cell; a TPS axis value (TABLETYPE_DUTY_TPS,
	/// TABLE_GEARS_TPS) is kept within its neighbours (BoostGridTpsLimits).
	/// </summary>
	internal static unsafe void BoostGridPasteCell(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		System.Windows.Forms.DataGridViewCell cell = dataGridViewSrc.SelectedCells[0];
		string[] values = System.Windows.Forms.Clipboard.GetText().Split('\t', '\r', '\n');
		if (int.TryParse(values[0].Trim(), out int value)) dataGridViewSrc.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value = PasteBound(tableType, dataGridViewSrc, cell.RowIndex, cell.ColumnIndex, value);
	}

	/// <summary>
	/// Pastes the clipboard's block (tab-separated columns, one row a line) from the selection's
	/// top-left corner (BoostGridSelectionTopLeft), as far as the grid reaches.
	/// </summary>
	internal static unsafe void BoostGridPasteBlock(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int topRow, topCol;
		BoostGridSelectionTopLeft(&topRow, &topCol, dataGridViewSrc);
		string[] lines = System.Windows.Forms.Clipboard.GetText().Replace("\r", "").Split('\n');
		for (int r = 0; r < lines.Length && topRow + r < dataGridViewSrc.Rows.Count; r++)
		{
			string[] values = lines[r].Split('\t');
			for (int c = 0; c < values.Length && topCol + c < dataGridViewSrc.Columns.Count; c++)
				if (int.TryParse(values[c].Trim(), out int value))
					dataGridViewSrc.Rows[topRow + r].Cells[topCol + c].Value = PasteBound(tableType, dataGridViewSrc, topRow + r, topCol + c, value);
		}
	}

	static unsafe int PasteBound(table_type_e tableType, System.Windows.Forms.DataGridView grid, int row, int col, int value)
	{
		if (tableType != table_type_e.TABLETYPE_DUTY_TPS && tableType != table_type_e.TABLE_GEARS_TPS) return value;
		int tpsMin, tpsMax;
		BoostGridTpsLimits(row, col, 1, grid, &tpsMin, &tpsMax);
		return System.Math.Min(System.Math.Max(value, tpsMin), tpsMax);
	}

	/// <summary>The exit-time destructor that RegisterAtExitDestructor registers: these files make no global vector of strings for it to free (StringVectorDestructor would).</summary>
	internal static unsafe void AtExitDestructor()
	{
	}

	internal static unsafe SC1General* SC1GeneralConstructor(SC1General* self)
	{
		PropertyPageConstructor((CPropertyPage*)self, SC1General.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1General", self, (delegate*<SC1General*, AFX_MSGMAP*>)&SC1GeneralGetMessageMap, (delegate*<SC1General*, CDataExchange*, void>)&SC1GeneralDoDataExchange);
		vt->OnInitDialog = (delegate*<SC1General*, int>)&SC1GeneralOnInitDialog;
		vt->OnApply = (delegate*<SC1General*, int>)&SC1GeneralOnApply;
		*(sbyte*)((nint)self + 168) = 0;
		return self;
	}

	internal static unsafe AFX_MSGMAP* SC1GeneralGetThisMessageMap() => ClassMap("SC1General",
		CommandEntry(1527, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1527), CommandEntry(1528, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1528),
		CommandEntry(1529, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1529), CommandEntry(1524, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1524),
		CommandEntry(1525, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1525), CommandEntry(1526, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1526),
		CommandEntry(1428, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1428), CommandEntry(1426, (delegate*<SC1General*, void>)&SC1GeneralOnCheck1426),
		CommandEntry(1410, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1410, 1), CommandEntry(1411, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1411, 1),
		CommandEntry(1413, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1413, 1), CommandEntry(1414, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1414, 1),
		CommandEntry(1412, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1412, 1), CommandEntry(1415, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1415, 1),
		CommandEntry(1416, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1416, 1), CommandEntry(1418, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1418, 1),
		CommandEntry(1534, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1534, 1), CommandEntry(1535, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1535, 1),
		CommandEntry(1409, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1409, 1), CommandEntry(1417, (delegate*<SC1General*, void>)&SC1GeneralOnSelchange1417, 1),
		CommandEntry(1536, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1536, 0x300), CommandEntry(1538, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1538, 0x300),
		CommandEntry(1248, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1248, 0x300), CommandEntry(1248, (delegate*<SC1General*, void>)&SC1GeneralOnEnKillfocus1248, 0x200),
		CommandEntry(1261, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1261, 0x300), CommandEntry(1261, (delegate*<SC1General*, void>)&SC1GeneralOnEnKillfocus1261, 0x200),
		CommandEntry(1262, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1262, 0x300), CommandEntry(1262, (delegate*<SC1General*, void>)&SC1GeneralOnEnKillfocus1262, 0x200),
		CommandEntry(1263, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1263, 0x300), CommandEntry(1263, (delegate*<SC1General*, void>)&SC1GeneralOnEnKillfocus1263, 0x200),
		CommandEntry(1264, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1264, 0x300), CommandEntry(1264, (delegate*<SC1General*, void>)&SC1GeneralOnEnKillfocus1264, 0x200),
		CommandEntry(1265, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1265, 0x300), CommandEntry(1265, (delegate*<SC1General*, void>)&SC1GeneralOnEnKillfocus1265, 0x200),
		CommandEntry(1266, (delegate*<SC1General*, void>)&SC1GeneralOnEnChange1266, 0x300), CommandEntry(1266, (delegate*<SC1General*, void>)&SC1GeneralOnEnKillfocus1266, 0x200),
		CommandEntry(1514, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

	/// <summary>The unit's record (+205) in the controls (SC1GeneralUpdateControls, SC1GeneralShowEditValues); the page starts clean.</summary>
	internal static unsafe int SC1GeneralOnInitDialog(SC1General* self)
	{
		DialogOnInitDialog((CDialog*)self);
		UnitLoad((int)SC1General.CMD, (byte*)self + 205, SC1General.LENGTH);
		SC1GeneralUpdateControls(self);
		SC1GeneralShowEditValues(self);
		SC1GeneralSetChanged(self, 0);
		return 1;
	}

	/// <summary>The record to the unit; the page is clean.</summary>
	internal static unsafe int SC1GeneralOnApply(SC1General* self)
	{
		UnitSave((int)SC1General.CMD, (byte*)self + 205, SC1General.LENGTH);
		SC1GeneralSetChanged(self, 0);
		return PropertyPageOnApply((CPropertyPage*)self);
	}

	/// <summary>Edits 1248 and 1261 to 1266 show their values (+227, a ushort each), once the units (+216) are chosen.</summary>
	internal static unsafe void SC1GeneralShowEditValues(SC1General* self)
	{
		for (int k = 0; k < 7; k++) DlgItemSetText((CWnd*)self, k == 0 ? 1248 : 1260 + k, (*(ushort*)((nint)self + 227 + 2 * k)).ToString());
	}

	/// <summary>Leaving edit 1248 or 1261 to 1266: its number becomes its value (+227).</summary>
	internal static unsafe void SC1GeneralReadEditValue(SC1General* self, int ctrlId)
	{
		*(ushort*)((nint)self + 227 + 2 * (ctrlId == 1248 ? 0 : ctrlId - 1260)) = (ushort)DlgItemNumber((CWnd*)self, ctrlId);
	}

	internal static unsafe SC1Menu* SC1MenuConstructor(SC1Menu* self)
	{
		PropertyPageConstructor((CPropertyPage*)self, SC1Menu.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1Menu", self, (delegate*<SC1Menu*, AFX_MSGMAP*>)&SC1MenuGetMessageMap, (delegate*<SC1Menu*, CDataExchange*, void>)&SC1MenuDoDataExchange);
		vt->OnKillActive = (delegate*<SC1Menu*, int>)&SC1MenuOnKillActive;
		vt->OnApply = (delegate*<SC1Menu*, int>)&SC1MenuOnApply;
		return self;
	}

	internal static unsafe AFX_MSGMAP* SC1MenuGetThisMessageMap() => ClassMap("SC1Menu");

	internal static unsafe SC1Network* SC1NetworkConstructor(SC1Network* self)
	{
		PropertyPageConstructor((CPropertyPage*)self, SC1Network.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1Network", self, (delegate*<SC1Network*, AFX_MSGMAP*>)&SC1NetworkGetMessageMap, (delegate*<SC1Network*, CDataExchange*, void>)&SC1NetworkDoDataExchange);
		vt->OnInitDialog = (delegate*<SC1Network*, int>)&SC1NetworkOnInitDialog;
		vt->OnApply = (delegate*<SC1Network*, int>)&SC1NetworkOnApply;
		*(sbyte*)((nint)self + 168) = 0;
		return self;
	}

	internal static unsafe AFX_MSGMAP* SC1NetworkGetThisMessageMap() => ClassMap("SC1Network",
		CommandEntry(1544, (delegate*<SC1Network*, void>)&SC1NetworkOnSelchange1544, 1), RangeEntry(1541, 1553, (delegate*<SC1Network*, uint, void>)&SC1NetworkOnText, 0x300),
		CommandEntry(1514, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

	/// <summary>The unit's record (+169) in 1544 and the texts (SC1NetworkUpdateControls); the page starts clean.</summary>
	internal static unsafe int SC1NetworkOnInitDialog(SC1Network* self)
	{
		DialogOnInitDialog((CDialog*)self);
		UnitLoad((int)SC1Network.CMD, (byte*)self + 169, SC1Network.LENGTH);
		SC1NetworkEnableControls(self);
		SC1NetworkUpdateControls(self);
		SC1NetworkSetChanged(self, 0);
		return 1;
	}

	/// <summary>A text typed in 1541, 1543, 1547, 1549 or 1553 modifies the page.</summary>
	internal static unsafe void SC1NetworkOnText(SC1Network* self, uint id) => SC1NetworkSetChanged(self, 1);

	/// <summary>The texts back into the record (16 characters each), the record to the unit; the page is clean.</summary>
	internal static unsafe int SC1NetworkOnApply(SC1Network* self)
	{
		int[] ids = { 1541, 1543, 1547, 1549, 1553 }, offsets = { 169, 185, 201, 225, 241 };
		for (int k = 0; k < 5; k++) GetDlgItemText((CWnd*)self, ids[k], (sbyte*)((nint)self + offsets[k]), 16);
		UnitSave((int)SC1Network.CMD, (byte*)self + 169, SC1Network.LENGTH);
		SC1NetworkSetChanged(self, 0);
		return PropertyPageOnApply((CPropertyPage*)self);
	}

	internal static unsafe SC1obdii* SC1obdiiConstructor(SC1obdii* self)
	{
		PropertyPageConstructor((CPropertyPage*)self, SC1obdii.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1obdii", self, (delegate*<SC1obdii*, AFX_MSGMAP*>)&SC1obdiiGetMessageMap, (delegate*<SC1obdii*, CDataExchange*, void>)&SC1obdiiDoDataExchange);
		vt->OnInitDialog = (delegate*<SC1obdii*, int>)&SC1obdiiOnInitDialog;
		vt->OnApply = (delegate*<SC1obdii*, int>)&SC1obdiiOnApply;
		*(sbyte*)((nint)self + 237) = 0;
		return self;
	}

	internal static unsafe AFX_MSGMAP* SC1obdiiGetThisMessageMap() => ClassMap("SC1obdii",
		CommandEntry(1377, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeEcu, 1), CommandEntry(1378, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchange1378, 1),
		CommandEntry(1397, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1397), CommandEntry(1398, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1398),
		CommandEntry(1399, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1399), CommandEntry(1400, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1400),
		CommandEntry(1401, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1401), CommandEntry(1402, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1402),
		CommandEntry(1403, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1403), CommandEntry(1404, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1404),
		CommandEntry(1405, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1405), CommandEntry(1406, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1406),
		CommandEntry(1407, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1407), CommandEntry(1408, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1408),
		CommandEntry(1409, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1409), CommandEntry(1410, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1410),
		CommandEntry(1411, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1411), CommandEntry(1412, (delegate*<SC1obdii*, void>)&SC1obdiiOnCheck1412),
		CommandEntry(1381, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel0, 1), CommandEntry(1382, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel1, 1),
		CommandEntry(1383, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel2, 1), CommandEntry(1384, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel3, 1),
		CommandEntry(1385, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel4, 1), CommandEntry(1386, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel5, 1),
		CommandEntry(1387, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel6, 1), CommandEntry(1388, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel7, 1),
		CommandEntry(1389, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel8, 1), CommandEntry(1390, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel9, 1),
		CommandEntry(1391, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel10, 1), CommandEntry(1392, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel11, 1),
		CommandEntry(1393, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel12, 1), CommandEntry(1394, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel13, 1),
		CommandEntry(1395, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel14, 1), CommandEntry(1396, (delegate*<SC1obdii*, void>)&SC1obdiiOnSelchangeChannel15, 1),
		CommandEntry(1514, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

	/// <summary>The unit's record (+169): ECU, channel count, the supported PIDs in the channels' combos, the options.</summary>
	internal static unsafe int SC1obdiiOnInitDialog(SC1obdii* self)
	{
		DialogOnInitDialog((CDialog*)self);
		UnitLoad((int)SC1obdii.CMD, (byte*)self + 169, SC1obdii.LENGTH);
		SendDlgItemMessage((CWnd*)self, 1377, 334u, *(byte*)((nint)self + 202), 0);
		SendDlgItemMessage((CWnd*)self, 1378, 334u, *(byte*)((nint)self + 201) - 1u, 0);
		ObdChannelsShow((CWnd*)self, (delegate*<SC1obdii*, int, int>)&SC1obdiiIsPidSupported, (short*)((nint)self + 203), *(ushort*)((nint)self + 235));
		SC1obdiiEnableChannels(self);
		SC1obdiiSetChanged(self, 0);
		return 1;
	}

	/// <summary>Only the first channels (+201 of them) can be set: their combos and option checks are enabled.</summary>
	internal static unsafe void SC1obdiiEnableChannels(SC1obdii* self)
	{
		for (int k = 0; k < 16; k++)
		{
			int enable = k < *(byte*)((nint)self + 201) ? 1 : 0;
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1381 + k), enable);
			EnableWindow(CWndGetDlgItem((CWnd*)self, 1397 + k), enable);
		}
	}

	internal static unsafe int SC1obdiiOnApply(SC1obdii* self)
	{
		UnitSave((int)SC1obdii.CMD, (byte*)self + 169, SC1obdii.LENGTH);
		SC1obdiiSetChanged(self, 0);
		return PropertyPageOnApply((CPropertyPage*)self);
	}

	internal static unsafe SC1tps* SC1tpsConstructor(SC1tps* self)
	{
		PropertyPageConstructor((CPropertyPage*)self, SC1tps.IDD, 0, 0);
		ClassVtbl("SC1tps", self, (delegate*<SC1tps*, AFX_MSGMAP*>)&SC1tpsGetMessageMap, (delegate*<SC1tps*, CDataExchange*, void>)&SC1tpsDoDataExchange);
		return self;
	}

	internal static unsafe AFX_MSGMAP* SC1tpsGetThisMessageMap() => ClassMap("SC1tps");

	/// <summary>
	/// The configuration sheet's pages that Module1.MTXDisplayObdAndRpmPages.cs and Module1.SC1Pages.cs define, after the
	/// others: the device-setting pages, OBD-II, RPM and SC1, each made by its factory where the
	/// files hold one.
	/// </summary>
	internal static unsafe nint[] UnitPages() => new[]
	{
		(nint)MtsDeviceSetPageConstructor(NewDialog<mtsDeviceSetPage>()), (nint)MTSLinkSetPageConstructor(NewDialog<MTSLinkSetPage>()),
		(nint)CMTXABConstructor(NewDialog<CMTXAB>()), (nint)CMTXAEConstructor(NewDialog<CMTXAE>()), (nint)CMTXAPConstructor(NewDialog<CMTXAP>()),
		(nint)CMTXATConstructor(NewDialog<CMTXAT>()), (nint)CMTXBBoostConstructor(NewDialog<CMTXBBoost>()), (nint)CMTXBDispConstructor(NewDialog<CMTXBDisp>()),
		(nint)CMTXBRPMConstructor(NewDialog<CMTXBRPM>()), (nint)CMTXE_EGTConstructor(NewDialog<CMTXE_EGT>()), (nint)CMTXFTempConstructor(NewDialog<CMTXFTemp>()),
		(nint)CMTXFVoltsConstructor(NewDialog<CMTXFVolts>()), (nint)CMTXLDisplPageCreateObject(), (nint)CMTXODispPageConstructor(NewDialog<CMTXODispPage>()),
		(nint)CMTXPPressureDispConstructor(NewDialog<CMTXPPressureDisp>()), (nint)CMTXPTempDispConstructor(NewDialog<CMTXPTempDisp>()),
		(nint)COT1DTCPageCreateObject(), (nint)COT1EcuPageCreateObject(), (nint)COT1InputsPageCreateObject(), (nint)RPMCONVCreateObject(), (nint)SC1CommonBoostCreateObject(), (nint)SC1GeneralCreateObject(), (nint)SC1MenuCreateObject(), (nint)SC1NetworkCreateObject(), (nint)SC1obdiiCreateObject(), (nint)SC1tpsCreateObject(),
	};
}
