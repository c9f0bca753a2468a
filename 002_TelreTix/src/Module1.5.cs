internal partial class Module1
{
	/// <summary>
	/// Handler for check box 1402. It queries the box with message 240 (BM_GETCHECK) and stores the
	/// inverse at offset 224: a checked box (result 1) stores 0, and any other result stores 1.
	/// When the box is not checked, controls 1001 and 1437 are always passed to eit with 0.
	/// </summary>
	internal static unsafe void dlh(SC1CommonBoost* e)
	{
		dla(e, 1);
		if (SendMessageA(*(int*)((nint)eis((CWnd*)e, 1402) + 32), 240u, 0u, 0) == 1)
		{
			*(sbyte*)((nint)e + 224) = 0;
			// When the byte at 345 is zero, a checked box leaves 1001 and 1437 untouched instead
			// of passing 1 to eit.
			if (*(byte*)((nint)e + 345) != 0)
			{
				eit(eis((CWnd*)e, 1001), 1);
				eit(eis((CWnd*)e, 1437), 1);
			}
		}
		else
		{
			*(sbyte*)((nint)e + 224) = 1;
			eit(eis((CWnd*)e, 1001), 0);
			eit(eis((CWnd*)e, 1437), 0);
		}
	}

	/// <summary>
	/// Stores the selection index of combo 1408 (message 327, CB_GETCURSEL) at offset 323 and then
	/// calls dlb. The sbyte cast keeps only the low byte, so a result of -1 for no selection is
	/// stored as -1.
	/// </summary>
	internal static unsafe void dli(SC1CommonBoost* e)
	{
		dla(e, 1);
		*(sbyte*)((nint)e + 323) = (sbyte)eiw((CWnd*)e, 1408, 327u, 0u, 0);
		dlb(e);
	}

	/// <summary>
	/// Same as dli, but for combo 1491 into offset 324, and without the follow-up dlb call.
	/// </summary>
	internal static unsafe void dlj(SC1CommonBoost* e)
	{
		dla(e, 1);
		*(sbyte*)((nint)e + 324) = (sbyte)eiw((CWnd*)e, 1491, 327u, 0u, 0);
	}

	/// <summary>
	/// The handlers from here to dmc only make the dla(e, 1) call that the SC1CommonBoost handlers
	/// above also make first.
	/// </summary>
	internal static unsafe void dlk(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dlm(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dlo(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dlq(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dls(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dlu(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dlw(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dly(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dma(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	internal static unsafe void dmc(SC1CommonBoost* e)
	{
		dla(e, 1);
	}

	/// <summary>
	/// Ctrl+Up or Ctrl+Down steps each selected value by one; a TPS axis value (TABLETYPE_DUTY_TPS,
	/// TABLE_GEARS_TPS) stays within its neighbours (dmz). The cells furthest in the step's
	/// direction go first, so a run of selected values moves together.
	/// </summary>
	internal static unsafe void dmr(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.KeyEventArgs e, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int step = e.KeyCode == System.Windows.Forms.Keys.Up ? 1 : -1;
		var cells = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewCell>();
		foreach (System.Windows.Forms.DataGridViewCell cell in dataGridViewSrc.SelectedCells) cells.Add(cell);
		cells.Sort((a, b) => step * (b.ColumnIndex - a.ColumnIndex));
		foreach (System.Windows.Forms.DataGridViewCell cell in cells)
			cell.Value = PasteBound(tableType, dataGridViewSrc, cell.RowIndex, cell.ColumnIndex, System.Convert.ToInt32(cell.Value) + step);
	}

	/// <summary>
	/// Chooses the copy path by how many grid cells are selected: exactly one goes to dmt, two or
	/// more go to dmu, and an empty selection does nothing.
	/// </summary>
	internal static void dms(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int num = dataGridViewSrc.SelectedCells.Count;
		if (num == 1)
		{
			dmt(boostType, tableType, dataGridViewSrc);
		}
		else if (1 < num)
		{
			dmu(boostType, tableType, dataGridViewSrc);
		}
	}

	/// <summary>
	/// Finds the top-left corner of the selection by taking the smallest row index and the smallest
	/// column index over all selected cells; the two need not come from the same cell. The search
	/// starts from 8 and 12, so those are the results when nothing is selected, and indices above
	/// them never raise the result. Example: cells at (row 3, col 5) and (row 2, col 7) give topRow
	/// 2 and topCol 5.
	/// </summary>
	internal static unsafe void dmv(int* topRow, int* topCol, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int num = 8;
		int num2 = 12;
		int num3 = dataGridViewSrc.SelectedCells.Count;
		int num4 = 0;
		if (0 < num3)
		{
			do
			{
				System.Windows.Forms.DataGridViewRow owningRow = dataGridViewSrc.SelectedCells[num4].OwningRow;
				if (num > owningRow.Index)
				{
					num = owningRow.Index;
				}
				System.Windows.Forms.DataGridViewColumn owningColumn = dataGridViewSrc.SelectedCells[num4].OwningColumn;
				if (num2 > owningColumn.Index)
				{
					num2 = owningColumn.Index;
				}
				num4++;
			}
			while (num4 < num3);
		}
		*topRow = num;
		*topCol = num2;
	}

	/// <summary>
	/// Computes the allowed range for the value at (row, col) from its horizontal neighbours,
	/// keeping it at least diffValue away from each. The maximum is the right neighbour minus
	/// diffValue, or 100 in the last column; the minimum is the left neighbour plus diffValue, or 0
	/// in the first column. Example: a row of 10, 20, 35 with col 1 and diffValue 1 gives tpsMin 11
	/// and tpsMax 34. Convert.ToInt32 turns a null cell value into 0.
	/// </summary>
	internal static unsafe void dmz(int row, int col, int diffValue, System.Windows.Forms.DataGridView dataGridViewSrc, int* tpsMin, int* tpsMax)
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
	/// Resets the std.ce at e to empty. When the word at 20 is 16 or more, the first word is a heap
	/// pointer and is passed to delete. Afterwards the word at 20 is set to 15, the count at 16
	/// (read by dnc) to 0 and the first byte to 0, so the data is held inline again.
	/// </summary>
	internal static unsafe void dna(std.ce* e)
	{
		if (16u <= (uint)(*(int*)((nint)e + 20)))
		{
			delete(*(int*)e);
		}
		*(int*)((nint)e + 20) = 15;
		*(int*)((nint)e + 16) = 0;
		*(sbyte*)e = 0;
	}

	/// <summary>
	/// Returns true when the count at offset 16 is zero; the word at 20 is not consulted.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool dnc(std.ce* e)
	{
		return (byte)((*(int*)((nint)e + 16) == 0) ? 1 : 0) != 0;
	}

	internal static unsafe void dnd(std.fy* e)
	{
		dng(e);
	}

	/// <summary>
	/// Releases the whole run of std.ce items. If the start word at 0 is nonzero, eld is called,
	/// every item from start up to the end word at 4 is reset with dno in 28-byte steps, and the
	/// block is then deleted. The words at 0, 4 and 8 are zeroed in every case, so a second call
	/// only finds a zero start and zeroes them again.
	/// </summary>
	internal static unsafe void dng(std.fy* e)
	{
		if (*(int*)e != 0)
		{
			eld((std._Container_base0*)e);
			std.ce* ptr = (std.ce*)(*(int*)((nint)e + 4));
			std.ce* ptr2 = (std.ce*)(*(int*)e);
			if ((nint)ptr2 != (nint)ptr)
			{
				std.fy* pdest = (std.fy*)((nint)e + 12);
				do
				{
					dno((std.fz*)pdest, ptr2);
					ptr2 = (std.ce*)((nint)ptr2 + 28);
				}
				while ((nint)ptr2 != (nint)ptr);
			}
			delete(*(int*)e);
		}
		*(int*)e = 0;
		*(int*)((nint)e + 4) = 0;
		*(int*)((nint)e + 8) = 0;
	}

	/// <summary>
	/// Resets each std.ce in [_First, _Last) with dno, stepping 28 bytes per item; an empty range
	/// does nothing, and the storage itself is not freed.
	/// </summary>
	internal static unsafe void dni(std.fy* e, std.ce* _First, std.ce* _Last)
	{
		std.ce* ptr = _First;
		if ((nint)_First != (nint)_Last)
		{
			std.fy* pdest = (std.fy*)((nint)e + 12);
			do
			{
				dno((std.fz*)pdest, ptr);
				ptr = (std.ce*)((nint)ptr + 28);
			}
			while ((nint)ptr != (nint)_Last);
		}
	}

	/// <summary>
	/// Frees the block at _Ptr with delete.
	/// </summary>
	internal static unsafe void dnj(std.fz* _Alval, std.ce* _Ptr, uint _Count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Tells whether _Ptr points into the bytes currently held by e. The base is the heap pointer
	/// in the first word when the word at 20 is 16 or more, and e itself otherwise; the result is
	/// true only for base &lt;= _Ptr &lt; base + count at 16. A null _Ptr, or one just past the
	/// last byte, gives false. Example: base 0x1000 with count 5 accepts 0x1000 through 0x1004.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool dnk(std.ce* e, sbyte* _Ptr)
	{
		if (_Ptr != null)
		{
			uint num = (uint)(*(int*)((nint)e + 20));
			sbyte* ptr;
			sbyte* ptr2;
			if (16u <= num)
			{
				ptr = (sbyte*)(*(int*)e);
			}
			else
			{
				ptr = (sbyte*)e;
			}
			if ((nuint)(nint)_Ptr >= (nuint)(nint)ptr)
			{
				if (16u <= num)
				{
					ptr2 = (sbyte*)(*(int*)e);
				}
				else
				{
					ptr2 = (sbyte*)e;
				}
				if ((nuint)(*(int*)((nint)e + 16) + (nint)ptr2) > (nuint)(nint)_Ptr)
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same reset as dna applied to _Pdest; dng and dni call it once per 28-byte item.
	/// </summary>
	internal static unsafe void dno(std.fz* _Alval, std.ce* _Pdest)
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
	/// Registers dox with _atexit_m so that it runs at exit.
	/// </summary>
	internal static unsafe void dow()
	{
		_atexit_m((delegate*<void>)(&dox));
	}

	/// <summary>
	/// Creation function for SC1General: allocates 384 bytes and runs dpb on them. If dpb throws,
	/// flag is still false, and the finally block hands the block to ___CxxCallUnwindDelDtor with
	/// cey for cleanup; on success nothing is freed. A null allocation returns null without calling
	/// dpb. The size must cover offset 247, the highest one used below.
	/// </summary>
	internal static unsafe CObject* doy()
	{
		SC1General* ptr = (SC1General*)@new(384u);
		bool flag = false;
		SC1General* result;
		try
		{
			if (ptr != null)
			{
				result = dpb(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&cey), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* doz()
	{
		return eja();
	}

	/// <summary>
	/// The body is empty, so nothing moves through pDX; the handlers below copy each control's
	/// state into e themselves.
	/// </summary>
	internal static unsafe void dpe(SC1General* e, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* dpf(SC1General* e)
	{
		return dpg();
	}

	/// <summary>
	/// Tracks the unsaved-changes flag at 168. A changedState of 0 clears the flag and passes 1514
	/// to eit with 0 every time. A changedState of 1 sets the flag and passes 1 only on the first
	/// change, so repeated edits call eit once. Any other value does nothing.
	/// </summary>
	internal static unsafe void dph(SC1General* e, int changedState)
	{
		if (changedState != 0)
		{
			if (changedState == 1 && 1 != *(byte*)((nint)e + 168))
			{
				eit(eis((CWnd*)e, 1514), 1);
				*(sbyte*)((nint)e + 168) = 1;
			}
		}
		else
		{
			eit(eis((CWnd*)e, 1514), 0);
			*(sbyte*)((nint)e + 168) = 0;
		}
	}

	/// <summary>
	/// Pushes the stored fields between 205 and 247 into the controls, then decides which dependent
	/// controls eit receives with 1 or 0. Check boxes are set with message 241 (BM_SETCHECK) in
	/// mutually exclusive pairs or triples, and combos are set through cew with their stored index.
	/// </summary>
	internal static unsafe void dpi(SC1General* e)
	{
		if (*(byte*)((nint)e + 212) != 0)
		{
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1528) + 32), 241u, 1u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1527) + 32), 241u, 0u, 0);
		}
		else
		{
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1528) + 32), 241u, 0u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1527) + 32), 241u, 1u, 0);
		}
		if (*(byte*)((nint)e + 213) != 0)
		{
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1529) + 32), 241u, 1u, 0);
		}
		else
		{
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1529) + 32), 241u, 0u, 0);
		}
		// Three-way choice: 2 checks 1525, 1 checks 1526, and every other value, including 0,
		// checks 1524.
		byte b = *(byte*)((nint)e + 215);
		switch (b)
		{
		case 2:
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1524) + 32), 241u, 0u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1525) + 32), 241u, 1u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1526) + 32), 241u, 0u, 0);
			break;
		case 1:
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1524) + 32), 241u, 0u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1525) + 32), 241u, 0u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1526) + 32), 241u, 1u, 0);
			break;
		default:
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1524) + 32), 241u, 1u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1525) + 32), 241u, 0u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1526) + 32), 241u, 0u, 0);
			break;
		}
		if (*(byte*)((nint)e + 216) == 0)
		{
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1428) + 32), 241u, 1u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1426) + 32), 241u, 0u, 0);
		}
		else
		{
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1428) + 32), 241u, 0u, 0);
			SendMessageA(*(int*)((nint)eis((CWnd*)e, 1426) + 32), 241u, 1u, 0);
		}
		// Combo 1410 is selected directly with message 334 (CB_SETCURSEL), while the others go
		// through cew.
		SendMessageA(*(int*)((nint)eis((CWnd*)e, 1410) + 32), 334u, *(byte*)((nint)e + 218), 0);
		cew((CComboBox*)eis((CWnd*)e, 1411), *(byte*)((nint)e + 219));
		cew((CComboBox*)eis((CWnd*)e, 1413), *(byte*)((nint)e + 220));
		cew((CComboBox*)eis((CWnd*)e, 1414), *(byte*)((nint)e + 222));
		cew((CComboBox*)eis((CWnd*)e, 1412), *(byte*)((nint)e + 221));
		cew((CComboBox*)eis((CWnd*)e, 1415), *(byte*)((nint)e + 223));
		cew((CComboBox*)eis((CWnd*)e, 1416), *(byte*)((nint)e + 224));
		// Two fields are stored offset from the combo index and the offset is undone here: 225
		// holds index + 1 (written by dqb) and 247 holds index + 3 (written by dqf). Example: 247
		// = 5 selects item 2.
		cew((CComboBox*)eis((CWnd*)e, 1418), *(ushort*)((nint)e + 225) - 1);
		cew((CComboBox*)eis((CWnd*)e, 1534), *(byte*)((nint)e + 206));
		cew((CComboBox*)eis((CWnd*)e, 1535), *(byte*)((nint)e + 205));
		cew((CComboBox*)eis((CWnd*)e, 1409), *(byte*)((nint)e + 209));
		cew((CComboBox*)eis((CWnd*)e, 1417), *(byte*)((nint)e + 247) - 3);
		// Control 1418 gets 1 from eit only when 223 or 224 equals 1; dpz and dqa refuse to set
		// both of them to 1.
		if (1 != *(byte*)((nint)e + 223) && 1 != *(byte*)((nint)e + 224))
		{
			eit(eis((CWnd*)e, 1418), 0);
		}
		else
		{
			eit(eis((CWnd*)e, 1418), 1);
		}
		// Controls 1534 and 1535 get 1 only when 221 is 0 or 1.
		byte b2 = *(byte*)((nint)e + 221);
		if (0 != b2 && 1 != b2)
		{
			eit(eis((CWnd*)e, 1534), 0);
			eit(eis((CWnd*)e, 1535), 0);
		}
		else
		{
			eit(eis((CWnd*)e, 1534), 1);
			eit(eis((CWnd*)e, 1535), 1);
		}
		// For any value of 222 other than 0 or 1, the whole group, including 1263 to 1266, gets 0
		// and the method returns early, so the count switch below only runs when 222 is 0 or 1.
		byte b3 = *(byte*)((nint)e + 222);
		if (0 != b3 && 1 != b3)
		{
			eit(eis((CWnd*)e, 1409), 0);
			eit(eis((CWnd*)e, 1417), 0);
			eit(eis((CWnd*)e, 1536), 0);
			eit(eis((CWnd*)e, 1538), 0);
			eit(eis((CWnd*)e, 1248), 0);
			eit(eis((CWnd*)e, 1261), 0);
			eit(eis((CWnd*)e, 1262), 0);
			eit(eis((CWnd*)e, 1263), 0);
			eit(eis((CWnd*)e, 1264), 0);
			eit(eis((CWnd*)e, 1265), 0);
			eit(eis((CWnd*)e, 1266), 0);
			return;
		}
		eit(eis((CWnd*)e, 1409), 1);
		eit(eis((CWnd*)e, 1417), 1);
		eit(eis((CWnd*)e, 1536), 1);
		eit(eis((CWnd*)e, 1538), 1);
		eit(eis((CWnd*)e, 1248), 1);
		eit(eis((CWnd*)e, 1261), 1);
		eit(eis((CWnd*)e, 1262), 1);
		// The byte at 247 minus 3 gives how many of 1263 to 1266 get 1, counting from 1263.
		// Example: 247 = 6 gives 3, so 1263 to 1265 get 1 and 1266 gets 0. Values below 3 or above
		// 7 fall to the default, and none get 1.
		switch (*(byte*)((nint)e + 247) - 3)
		{
		case 0:
			eit(eis((CWnd*)e, 1263), 0);
			eit(eis((CWnd*)e, 1264), 0);
			eit(eis((CWnd*)e, 1265), 0);
			eit(eis((CWnd*)e, 1266), 0);
			break;
		case 1:
			eit(eis((CWnd*)e, 1263), 1);
			eit(eis((CWnd*)e, 1264), 0);
			eit(eis((CWnd*)e, 1265), 0);
			eit(eis((CWnd*)e, 1266), 0);
			break;
		case 2:
			eit(eis((CWnd*)e, 1263), 1);
			eit(eis((CWnd*)e, 1264), 1);
			eit(eis((CWnd*)e, 1265), 0);
			eit(eis((CWnd*)e, 1266), 0);
			break;
		case 3:
			eit(eis((CWnd*)e, 1263), 1);
			eit(eis((CWnd*)e, 1264), 1);
			eit(eis((CWnd*)e, 1265), 1);
			eit(eis((CWnd*)e, 1266), 0);
			break;
		case 4:
			eit(eis((CWnd*)e, 1263), 1);
			eit(eis((CWnd*)e, 1264), 1);
			eit(eis((CWnd*)e, 1265), 1);
			eit(eis((CWnd*)e, 1266), 1);
			break;
		default:
			eit(eis((CWnd*)e, 1263), 0);
			eit(eis((CWnd*)e, 1264), 0);
			eit(eis((CWnd*)e, 1265), 0);
			eit(eis((CWnd*)e, 1266), 0);
			break;
		}
	}

	/// <summary>
	/// Radio handlers for the 1527/1528 pair: each one marks the page changed, stores 0 or 1 at 212
	/// and redraws through dpi, so the check marks follow the field (0 checks 1527).
	/// </summary>
	internal static unsafe void dpm(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 212) = 0;
		dpi(e);
	}

	internal static unsafe void dpn(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 212) = 1;
		dpi(e);
	}

	/// <summary>
	/// Stores 1 at 213 only when BM_GETCHECK on 1529 returns exactly 1, and 0 otherwise.
	/// </summary>
	internal static unsafe void dpo(SC1General* e)
	{
		dph(e, 1);
		if (SendMessageA(*(int*)((nint)eis((CWnd*)e, 1529) + 32), 240u, 0u, 0) == 1)
		{
			*(sbyte*)((nint)e + 213) = 1;
		}
		else
		{
			*(sbyte*)((nint)e + 213) = 0;
		}
		dpi(e);
	}

	/// <summary>
	/// These three handlers store 0, 2 and 1 in that order; dpi maps 0 to 1524, 2 to 1525 and 1 to
	/// 1526.
	/// </summary>
	internal static unsafe void dpp(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 215) = 0;
		dpi(e);
	}

	internal static unsafe void dpq(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 215) = 2;
		dpi(e);
	}

	internal static unsafe void dpr(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 215) = 1;
		dpi(e);
	}

	/// <summary>
	/// Same pattern for 216, followed by dpj after the redraw.
	/// </summary>
	internal static unsafe void dps(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 216) = 0;
		dpi(e);
		dpj(e);
	}

	internal static unsafe void dpt(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 216) = 1;
		dpi(e);
		dpj(e);
	}

	/// <summary>
	/// dpu, dpv and dpw only store the selection, because 218, 219 and 220 drive no enable rule in
	/// dpi. dpx and dpy also call dpi, because 222 and 221 do drive one.
	/// </summary>
	internal static unsafe void dpu(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 218) = (sbyte)eiw((CWnd*)e, 1410, 327u, 0u, 0);
	}

	internal static unsafe void dpv(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 219) = (sbyte)eiw((CWnd*)e, 1411, 327u, 0u, 0);
	}

	internal static unsafe void dpw(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 220) = (sbyte)eiw((CWnd*)e, 1413, 327u, 0u, 0);
	}

	internal static unsafe void dpx(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 222) = (sbyte)eiw((CWnd*)e, 1414, 327u, 0u, 0);
		dpi(e);
	}

	internal static unsafe void dpy(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 221) = (sbyte)eiw((CWnd*)e, 1412, 327u, 0u, 0);
		dpi(e);
	}

	/// <summary>
	/// Stores the selection of 1415 at 223 for index 0 or 2, and for index 1 only when 224 is not
	/// already 1. Otherwise message box 102 is shown, the field keeps its old value, and dpi then
	/// puts that value back into the combo. Any other index, including -1 for no selection (255
	/// after the byte cast), changes nothing. The page is marked changed even when the choice is
	/// refused.
	/// </summary>
	internal static unsafe void dpz(SC1General* e)
	{
		dph(e, 1);
		int num = (byte)eiw((CWnd*)e, 1415, 327u, 0u, 0);
		switch (num)
		{
		case 0:
			*(sbyte*)((nint)e + 223) = 0;
			break;
		case 1:
			if (1 != *(byte*)((nint)e + 224))
			{
				*(sbyte*)((nint)e + 223) = 1;
			}
			else
			{
				AfxMessageBox(102u, 0u, uint.MaxValue);
			}
			break;
		default:
			if (num == 2)
			{
				*(sbyte*)((nint)e + 223) = 2;
			}
			break;
		}
		dpi(e);
	}

	/// <summary>
	/// Mirror of dpz for combo 1416 and field 224, checked against 223, so these handlers never
	/// leave both fields at 1.
	/// </summary>
	internal static unsafe void dqa(SC1General* e)
	{
		dph(e, 1);
		int num = (byte)eiw((CWnd*)e, 1416, 327u, 0u, 0);
		switch (num)
		{
		case 0:
			*(sbyte*)((nint)e + 224) = 0;
			break;
		case 1:
			if (1 != *(byte*)((nint)e + 223))
			{
				*(sbyte*)((nint)e + 224) = 1;
			}
			else
			{
				AfxMessageBox(102u, 0u, uint.MaxValue);
			}
			break;
		default:
			if (num == 2)
			{
				*(sbyte*)((nint)e + 224) = 2;
			}
			break;
		}
		dpi(e);
	}

	/// <summary>
	/// Stores the 1418 selection plus one as a 16-bit value at 225, so index 0 becomes 1. The byte
	/// cast turns no selection (-1) into 255, so 256 is stored.
	/// </summary>
	internal static unsafe void dqb(SC1General* e)
	{
		dph(e, 1);
		*(short*)((nint)e + 225) = (short)((byte)eiw((CWnd*)e, 1418, 327u, 0u, 0) + 1);
	}

	internal static unsafe void dqc(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 206) = (sbyte)eiw((CWnd*)e, 1534, 327u, 0u, 0);
	}

	internal static unsafe void dqd(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 205) = (sbyte)eiw((CWnd*)e, 1535, 327u, 0u, 0);
	}

	internal static unsafe void dqe(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 209) = (sbyte)eiw((CWnd*)e, 1409, 327u, 0u, 0);
	}

	/// <summary>
	/// Stores the 1417 selection plus three; dpi subtracts the 3 again and uses the result as the
	/// count for 1263 to 1266.
	/// </summary>
	internal static unsafe void dqf(SC1General* e)
	{
		dph(e, 1);
		*(sbyte*)((nint)e + 247) = (sbyte)((byte)eiw((CWnd*)e, 1417, 327u, 0u, 0) + 3);
		dpi(e);
	}

	/// <summary>
	/// dqg through dqw only mark the page changed.
	/// </summary>
	internal static unsafe void dqg(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqi(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqk(SC1General* e)
	{
		dph(e, 1);
	}

	/// <summary>
	/// dql through dqx each pass one of 1248 and 1261 to 1266 to drb; dpi switches this same group
	/// together.
	/// </summary>
	internal static unsafe void dql(SC1General* e)
	{
		drb(e, 1248);
	}

	internal static unsafe void dqm(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqn(SC1General* e)
	{
		drb(e, 1261);
	}

	internal static unsafe void dqo(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqp(SC1General* e)
	{
		drb(e, 1262);
	}

	internal static unsafe void dqq(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqr(SC1General* e)
	{
		drb(e, 1263);
	}

	internal static unsafe void dqs(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqt(SC1General* e)
	{
		drb(e, 1264);
	}

	internal static unsafe void dqu(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqv(SC1General* e)
	{
		drb(e, 1265);
	}

	internal static unsafe void dqw(SC1General* e)
	{
		dph(e, 1);
	}

	internal static unsafe void dqx(SC1General* e)
	{
		drb(e, 1266);
	}

	/// <summary>
	/// Same creation pattern as doy, for SC1Menu with 168 bytes and drf.
	/// </summary>
	internal static unsafe CObject* drc()
	{
		SC1Menu* ptr = (SC1Menu*)@new(168u);
		bool flag = false;
		SC1Menu* result;
		try
		{
			if (ptr != null)
			{
				result = drf(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&cey), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* drd()
	{
		return eja();
	}

	internal static unsafe void dri(SC1Menu* e, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* drj(SC1Menu* e)
	{
		return drk();
	}

	/// <summary>
	/// drl and drm forward to eiv and eiu on the CPropertyPage base.
	/// </summary>
	internal static unsafe int drl(SC1Menu* e)
	{
		return eiv((CPropertyPage*)e);
	}

	internal static unsafe int drm(SC1Menu* e)
	{
		return eiu((CPropertyPage*)e);
	}

	/// <summary>
	/// Same creation pattern as doy, for SC1Network with 264 bytes and drs.
	/// </summary>
	internal static unsafe CObject* drp()
	{
		SC1Network* ptr = (SC1Network*)@new(264u);
		bool flag = false;
		SC1Network* result;
		try
		{
			if (ptr != null)
			{
				result = drs(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&cey), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* drq()
	{
		return eja();
	}

	internal static unsafe void drv(SC1Network* e, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* drw(SC1Network* e)
	{
		return drx();
	}

	/// <summary>
	/// Same change tracking as dph, with the flag also at offset 168.
	/// </summary>
	internal static unsafe void dry(SC1Network* e, int changedState)
	{
		if (changedState != 0)
		{
			if (changedState == 1 && 1 != *(byte*)((nint)e + 168))
			{
				eit(eis((CWnd*)e, 1514), 1);
				*(sbyte*)((nint)e + 168) = 1;
			}
		}
		else
		{
			eit(eis((CWnd*)e, 1514), 0);
			*(sbyte*)((nint)e + 168) = 0;
		}
	}

	/// <summary>
	/// Passes control 1544, the combo that dsa and dsd use, to eit with 1.
	/// </summary>
	internal static unsafe void drz(SC1Network* e)
	{
		eit(eis((CWnd*)e, 1544), 1);
	}

	/// <summary>
	/// Loads the stored values into the controls. Combo 1544 gets the value at 223 minus 1, since
	/// dsd stores index + 1; if that value is 0, the subtraction wraps to 0xFFFFFFFF, which
	/// CB_SETCURSEL treats as -1 and so clears the selection. eii receives pointers to the buffers
	/// at 169, 185, 201, 225 and 241 for controls 1541 to 1553.
	/// </summary>
	internal static unsafe void dsa(SC1Network* e)
	{
		SendMessageA(*(int*)((nint)eis((CWnd*)e, 1544) + 32), 334u, *(ushort*)((nint)e + 223) - 1u, 0);
		eii((CWnd*)e, 1541, (sbyte*)((nint)e + 169));
		eii((CWnd*)e, 1543, (sbyte*)((nint)e + 185));
		eii((CWnd*)e, 1547, (sbyte*)((nint)e + 201));
		eii((CWnd*)e, 1549, (sbyte*)((nint)e + 225));
		eii((CWnd*)e, 1553, (sbyte*)((nint)e + 241));
	}

	/// <summary>
	/// Reverse of dsa's index mapping: the selection plus one is stored as 16 bits at 223.
	/// </summary>
	internal static unsafe void dsd(SC1Network* e)
	{
		dry(e, 1);
		*(short*)((nint)e + 223) = (short)((byte)eiw((CWnd*)e, 1544, 327u, 0u, 0) + 1);
	}

	/// <summary>
	/// Same creation pattern as doy, for SC1obdii with 240 bytes and dsk; the fields used below
	/// reach offset 237.
	/// </summary>
	internal static unsafe CObject* dsh()
	{
		SC1obdii* ptr = (SC1obdii*)@new(240u);
		bool flag = false;
		SC1obdii* result;
		try
		{
			if (ptr != null)
			{
				result = dsk(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&cey), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* dsi()
	{
		return eja();
	}

	internal static unsafe void dsn(SC1obdii* e, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* dso(SC1obdii* e)
	{
		return dsp();
	}

	/// <summary>
	/// Same change tracking as dph, with the flag at offset 237.
	/// </summary>
	internal static unsafe void dsq(SC1obdii* e, int changedState)
	{
		if (changedState != 0)
		{
			if (changedState == 1 && 1 != *(byte*)((nint)e + 237))
			{
				eit(eis((CWnd*)e, 1514), 1);
				*(sbyte*)((nint)e + 237) = 1;
			}
		}
		else
		{
			eit(eis((CWnd*)e, 1514), 0);
			*(sbyte*)((nint)e + 237) = 0;
		}
	}

	/// <summary>
	/// Stores the selection of 1377 unchanged at 202.
	/// </summary>
	internal static unsafe void dsv(SC1obdii* e)
	{
		dsq(e, 1);
		HWND__* hWnd = (HWND__*)(*(int*)((nint)eis((CWnd*)e, 1377) + 32));
		*(sbyte*)((nint)e + 202) = (sbyte)SendMessageA(hWnd, 327u, 0u, 0);
	}

	/// <summary>
	/// Stores the selection of 1378 plus one at 201, then calls dsr.
	/// </summary>
	internal static unsafe void dsw(SC1obdii* e)
	{
		dsq(e, 1);
		HWND__* hWnd = (HWND__*)(*(int*)((nint)eis((CWnd*)e, 1378) + 32));
		*(sbyte*)((nint)e + 201) = (sbyte)(SendMessageA(hWnd, 327u, 0u, 0) + 1);
		dsr(e);
	}

	/// <summary>
	/// dsx through dtm tie check boxes 1397 to 1412 to bits 1, 2, 4 up to 32768 of the mask at 235
	/// through duh, one bit per box, covering all 16 bits.
	/// </summary>
	internal static unsafe void dsx(SC1obdii* e)
	{
		duh(e, 1397u, 1);
	}

	internal static unsafe void dsy(SC1obdii* e)
	{
		duh(e, 1398u, 2);
	}

	internal static unsafe void dsz(SC1obdii* e)
	{
		duh(e, 1399u, 4);
	}

	internal static unsafe void dta(SC1obdii* e)
	{
		duh(e, 1400u, 8);
	}

	internal static unsafe void dtb(SC1obdii* e)
	{
		duh(e, 1401u, 16);
	}

	internal static unsafe void dtc(SC1obdii* e)
	{
		duh(e, 1402u, 32);
	}

	internal static unsafe void dtd(SC1obdii* e)
	{
		duh(e, 1403u, 64);
	}

	internal static unsafe void dte(SC1obdii* e)
	{
		duh(e, 1404u, 128);
	}

	internal static unsafe void dtf(SC1obdii* e)
	{
		duh(e, 1405u, 256);
	}

	internal static unsafe void dtg(SC1obdii* e)
	{
		duh(e, 1406u, 512);
	}

	internal static unsafe void dth(SC1obdii* e)
	{
		duh(e, 1407u, 1024);
	}

	internal static unsafe void dti(SC1obdii* e)
	{
		duh(e, 1408u, 2048);
	}

	internal static unsafe void dtj(SC1obdii* e)
	{
		duh(e, 1409u, 4096);
	}

	internal static unsafe void dtk(SC1obdii* e)
	{
		duh(e, 1410u, 8192);
	}

	internal static unsafe void dtl(SC1obdii* e)
	{
		duh(e, 1411u, 16384);
	}

	internal static unsafe void dtm(SC1obdii* e)
	{
		duh(e, 1412u, 32768);
	}

	/// <summary>
	/// dtn through duc tie combos 1381 to 1396 to channel slots 0 to 15 through dui.
	/// </summary>
	internal static unsafe void dtn(SC1obdii* e)
	{
		dui(e, 1381u, 0u);
	}

	internal static unsafe void dto(SC1obdii* e)
	{
		dui(e, 1382u, 1u);
	}

	internal static unsafe void dtp(SC1obdii* e)
	{
		dui(e, 1383u, 2u);
	}

	internal static unsafe void dtq(SC1obdii* e)
	{
		dui(e, 1384u, 3u);
	}

	internal static unsafe void dtr(SC1obdii* e)
	{
		dui(e, 1385u, 4u);
	}

	internal static unsafe void dts(SC1obdii* e)
	{
		dui(e, 1386u, 5u);
	}

	internal static unsafe void dtt(SC1obdii* e)
	{
		dui(e, 1387u, 6u);
	}

	internal static unsafe void dtu(SC1obdii* e)
	{
		dui(e, 1388u, 7u);
	}

	internal static unsafe void dtv(SC1obdii* e)
	{
		dui(e, 1389u, 8u);
	}

	internal static unsafe void dtw(SC1obdii* e)
	{
		dui(e, 1390u, 9u);
	}

	internal static unsafe void dtx(SC1obdii* e)
	{
		dui(e, 1391u, 10u);
	}

	internal static unsafe void dty(SC1obdii* e)
	{
		dui(e, 1392u, 11u);
	}

	internal static unsafe void dtz(SC1obdii* e)
	{
		dui(e, 1393u, 12u);
	}

	internal static unsafe void dua(SC1obdii* e)
	{
		dui(e, 1394u, 13u);
	}

	internal static unsafe void dub(SC1obdii* e)
	{
		dui(e, 1395u, 14u);
	}

	internal static unsafe void duc(SC1obdii* e)
	{
		dui(e, 1396u, 15u);
	}

	/// <summary>
	/// Tests bit pid of the 32-bit words at 169, numbered from 1 with the most significant bit
	/// first. After pid--, the word at 169 + 4 × (pid / 32) is masked with 0x80000000 shifted right
	/// by pid % 32; the result is 1 if the bit is set and 0 otherwise. Example: pid 1 tests the top
	/// bit of word 0, and pid 40 becomes 39, giving word 1 at 173 with mask 0x01000000. A pid of 0
	/// becomes -1, whose shift count wraps to 31, so it tests the lowest bit of word 0, the same
	/// bit as pid 32.
	/// </summary>
	internal static unsafe int dug(SC1obdii* e, int pid)
	{
		pid--;
		int result;
		if ((int.MinValue >>> (byte)(pid % 32) & *(int*)((byte)(pid / 32) * 4 + (nint)e + 169)) == 0)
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
	internal static unsafe void duh(SC1obdii* e, uint idc_lpCheck, ushort mask)
	{
		dsq(e, 1);
		if (SendMessageA(*(int*)((nint)eis((CWnd*)e, (int)idc_lpCheck) + 32), 240u, 0u, 0) == 1)
		{
			*(short*)((nint)e + 235) = (short)(mask | *(ushort*)((nint)e + 235));
		}
		else
		{
			*(short*)((nint)e + 235) = (short)(~mask & *(ushort*)((nint)e + 235));
		}
	}

	/// <summary>
	/// Reads the current selection of combo idc_chan, then that item's data (message 336,
	/// CB_GETITEMDATA), and stores the low 16 bits, not the index, in slot obdii_chan of the 16-bit
	/// array at 203. Slot 15 occupies 233 and 234, just below the mask at 235, so obdii_chan must
	/// stay within 0 to 15.
	/// </summary>
	internal static unsafe void dui(SC1obdii* e, uint idc_chan, uint obdii_chan)
	{
		dsq(e, 1);
		int msg = SendMessageA(*(int*)((nint)eis((CWnd*)e, (int)idc_chan) + 32), 327u, 0u, 0);
		HWND__* hWnd = (HWND__*)(*(int*)((nint)eis((CWnd*)e, (int)idc_chan) + 32));
		*(short*)((int)(obdii_chan * 2u) + (nint)e + 203) = (short)SendMessageA(hWnd, 336u, (uint)msg, 0);
	}

	/// <summary>
	/// Same creation pattern as doy, for SC1tps with 388 bytes and dum.
	/// </summary>
	internal static unsafe CObject* duj()
	{
		SC1tps* ptr = (SC1tps*)@new(388u);
		bool flag = false;
		SC1tps* result;
		try
		{
			if (ptr != null)
			{
				result = dum(ptr);
			}
			else
			{
				result = null;
			}
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				___CxxCallUnwindDelDtor((delegate*<void*, void>)(&cey), (void*)ptr);
			}
		}
		return (CObject*)result;
	}

	internal static unsafe CRuntimeClass* duk()
	{
		return eja();
	}

	/// <summary>
	/// Empty, as in the other pages, so pDX carries nothing.
	/// </summary>
	internal static unsafe void dup(SC1tps* e, CDataExchange* pDX)
	{
	}

	internal static unsafe AFX_MSGMAP* duq(SC1tps* e)
	{
		return dur();
	}

	/// <summary>CComboBox::SetCurSel (the name Module1.2 gives it).</summary>
	internal static unsafe int cew(CComboBox* combo, int nSelect) => ComboSetCurSel(combo, nSelect);

	/// <summary>
	/// Pastes the clipboard's text into the one selected cell; a TPS axis value (TABLETYPE_DUTY_TPS,
	/// TABLE_GEARS_TPS) is kept within its neighbours (dmz).
	/// </summary>
	internal static unsafe void dmt(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		System.Windows.Forms.DataGridViewCell cell = dataGridViewSrc.SelectedCells[0];
		string[] values = System.Windows.Forms.Clipboard.GetText().Split('\t', '\r', '\n');
		if (int.TryParse(values[0].Trim(), out int value)) dataGridViewSrc.Rows[cell.RowIndex].Cells[cell.ColumnIndex].Value = PasteBound(tableType, dataGridViewSrc, cell.RowIndex, cell.ColumnIndex, value);
	}

	/// <summary>
	/// Pastes the clipboard's block (tab-separated columns, one row a line) from the selection's
	/// top-left corner (dmv), as far as the grid reaches.
	/// </summary>
	internal static unsafe void dmu(boost_type_e boostType, table_type_e tableType, System.Windows.Forms.DataGridView dataGridViewSrc)
	{
		int topRow, topCol;
		dmv(&topRow, &topCol, dataGridViewSrc);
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
		dmz(row, col, 1, grid, &tpsMin, &tpsMax);
		return System.Math.Min(System.Math.Max(value, tpsMin), tpsMax);
	}

	/// <summary>The exit-time destructor that dow registers: these files make no global vector of strings for it to free (dnd would).</summary>
	internal static unsafe void dox()
	{
	}

	internal static unsafe SC1General* dpb(SC1General* e)
	{
		eiz((CPropertyPage*)e, SC1General.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1General", e, (delegate*<SC1General*, AFX_MSGMAP*>)&dpf, (delegate*<SC1General*, CDataExchange*, void>)&dpe);
		vt->OnInitDialog = (delegate*<SC1General*, int>)&SC1GeneralOnInitDialog;
		vt->OnApply = (delegate*<SC1General*, int>)&SC1GeneralOnApply;
		*(sbyte*)((nint)e + 168) = 0;
		return e;
	}

	internal static unsafe AFX_MSGMAP* dpg() => ClassMap("SC1General",
		CommandEntry(1527, (delegate*<SC1General*, void>)&dpm), CommandEntry(1528, (delegate*<SC1General*, void>)&dpn),
		CommandEntry(1529, (delegate*<SC1General*, void>)&dpo), CommandEntry(1524, (delegate*<SC1General*, void>)&dpp),
		CommandEntry(1525, (delegate*<SC1General*, void>)&dpq), CommandEntry(1526, (delegate*<SC1General*, void>)&dpr),
		CommandEntry(1428, (delegate*<SC1General*, void>)&dps), CommandEntry(1426, (delegate*<SC1General*, void>)&dpt),
		CommandEntry(1410, (delegate*<SC1General*, void>)&dpu, 1), CommandEntry(1411, (delegate*<SC1General*, void>)&dpv, 1),
		CommandEntry(1413, (delegate*<SC1General*, void>)&dpw, 1), CommandEntry(1414, (delegate*<SC1General*, void>)&dpx, 1),
		CommandEntry(1412, (delegate*<SC1General*, void>)&dpy, 1), CommandEntry(1415, (delegate*<SC1General*, void>)&dpz, 1),
		CommandEntry(1416, (delegate*<SC1General*, void>)&dqa, 1), CommandEntry(1418, (delegate*<SC1General*, void>)&dqb, 1),
		CommandEntry(1534, (delegate*<SC1General*, void>)&dqc, 1), CommandEntry(1535, (delegate*<SC1General*, void>)&dqd, 1),
		CommandEntry(1409, (delegate*<SC1General*, void>)&dqe, 1), CommandEntry(1417, (delegate*<SC1General*, void>)&dqf, 1),
		CommandEntry(1536, (delegate*<SC1General*, void>)&dqg, 0x300), CommandEntry(1538, (delegate*<SC1General*, void>)&dqi, 0x300),
		CommandEntry(1248, (delegate*<SC1General*, void>)&dqk, 0x300), CommandEntry(1248, (delegate*<SC1General*, void>)&dql, 0x200),
		CommandEntry(1261, (delegate*<SC1General*, void>)&dqm, 0x300), CommandEntry(1261, (delegate*<SC1General*, void>)&dqn, 0x200),
		CommandEntry(1262, (delegate*<SC1General*, void>)&dqo, 0x300), CommandEntry(1262, (delegate*<SC1General*, void>)&dqp, 0x200),
		CommandEntry(1263, (delegate*<SC1General*, void>)&dqq, 0x300), CommandEntry(1263, (delegate*<SC1General*, void>)&dqr, 0x200),
		CommandEntry(1264, (delegate*<SC1General*, void>)&dqs, 0x300), CommandEntry(1264, (delegate*<SC1General*, void>)&dqt, 0x200),
		CommandEntry(1265, (delegate*<SC1General*, void>)&dqu, 0x300), CommandEntry(1265, (delegate*<SC1General*, void>)&dqv, 0x200),
		CommandEntry(1266, (delegate*<SC1General*, void>)&dqw, 0x300), CommandEntry(1266, (delegate*<SC1General*, void>)&dqx, 0x200),
		CommandEntry(1514, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

	/// <summary>The unit's record (+205) in the controls (dpi, dpj); the page starts clean.</summary>
	internal static unsafe int SC1GeneralOnInitDialog(SC1General* e)
	{
		eim((CDialog*)e);
		UnitLoad((int)SC1General.CMD, (byte*)e + 205, SC1General.LENGTH);
		dpi(e);
		dpj(e);
		dph(e, 0);
		return 1;
	}

	/// <summary>The record to the unit; the page is clean.</summary>
	internal static unsafe int SC1GeneralOnApply(SC1General* e)
	{
		UnitSave((int)SC1General.CMD, (byte*)e + 205, SC1General.LENGTH);
		dph(e, 0);
		return eiu((CPropertyPage*)e);
	}

	/// <summary>Edits 1248 and 1261 to 1266 show their values (+227, a ushort each), once the units (+216) are chosen.</summary>
	internal static unsafe void dpj(SC1General* e)
	{
		for (int k = 0; k < 7; k++) DlgItemSetText((CWnd*)e, k == 0 ? 1248 : 1260 + k, (*(ushort*)((nint)e + 227 + 2 * k)).ToString());
	}

	/// <summary>Leaving edit 1248 or 1261 to 1266: its number becomes its value (+227).</summary>
	internal static unsafe void drb(SC1General* e, int ctrlId)
	{
		*(ushort*)((nint)e + 227 + 2 * (ctrlId == 1248 ? 0 : ctrlId - 1260)) = (ushort)DlgItemNumber((CWnd*)e, ctrlId);
	}

	internal static unsafe SC1Menu* drf(SC1Menu* e)
	{
		eiz((CPropertyPage*)e, SC1Menu.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1Menu", e, (delegate*<SC1Menu*, AFX_MSGMAP*>)&drj, (delegate*<SC1Menu*, CDataExchange*, void>)&dri);
		vt->OnKillActive = (delegate*<SC1Menu*, int>)&drl;
		vt->OnApply = (delegate*<SC1Menu*, int>)&drm;
		return e;
	}

	internal static unsafe AFX_MSGMAP* drk() => ClassMap("SC1Menu");

	internal static unsafe SC1Network* drs(SC1Network* e)
	{
		eiz((CPropertyPage*)e, SC1Network.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1Network", e, (delegate*<SC1Network*, AFX_MSGMAP*>)&drw, (delegate*<SC1Network*, CDataExchange*, void>)&drv);
		vt->OnInitDialog = (delegate*<SC1Network*, int>)&SC1NetworkOnInitDialog;
		vt->OnApply = (delegate*<SC1Network*, int>)&SC1NetworkOnApply;
		*(sbyte*)((nint)e + 168) = 0;
		return e;
	}

	internal static unsafe AFX_MSGMAP* drx() => ClassMap("SC1Network",
		CommandEntry(1544, (delegate*<SC1Network*, void>)&dsd, 1), RangeEntry(1541, 1553, (delegate*<SC1Network*, uint, void>)&SC1NetworkOnText, 0x300),
		CommandEntry(1514, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

	/// <summary>The unit's record (+169) in 1544 and the texts (dsa); the page starts clean.</summary>
	internal static unsafe int SC1NetworkOnInitDialog(SC1Network* e)
	{
		eim((CDialog*)e);
		UnitLoad((int)SC1Network.CMD, (byte*)e + 169, SC1Network.LENGTH);
		drz(e);
		dsa(e);
		dry(e, 0);
		return 1;
	}

	/// <summary>A text typed in 1541, 1543, 1547, 1549 or 1553 modifies the page.</summary>
	internal static unsafe void SC1NetworkOnText(SC1Network* e, uint id) => dry(e, 1);

	/// <summary>The texts back into the record (16 characters each), the record to the unit; the page is clean.</summary>
	internal static unsafe int SC1NetworkOnApply(SC1Network* e)
	{
		int[] ids = { 1541, 1543, 1547, 1549, 1553 }, offsets = { 169, 185, 201, 225, 241 };
		for (int k = 0; k < 5; k++) eir((CWnd*)e, ids[k], (sbyte*)((nint)e + offsets[k]), 16);
		UnitSave((int)SC1Network.CMD, (byte*)e + 169, SC1Network.LENGTH);
		dry(e, 0);
		return eiu((CPropertyPage*)e);
	}

	internal static unsafe SC1obdii* dsk(SC1obdii* e)
	{
		eiz((CPropertyPage*)e, SC1obdii.IDD, 0, 0);
		AfxVtbl* vt = ClassVtbl("SC1obdii", e, (delegate*<SC1obdii*, AFX_MSGMAP*>)&dso, (delegate*<SC1obdii*, CDataExchange*, void>)&dsn);
		vt->OnInitDialog = (delegate*<SC1obdii*, int>)&SC1obdiiOnInitDialog;
		vt->OnApply = (delegate*<SC1obdii*, int>)&SC1obdiiOnApply;
		*(sbyte*)((nint)e + 237) = 0;
		return e;
	}

	internal static unsafe AFX_MSGMAP* dsp() => ClassMap("SC1obdii",
		CommandEntry(1377, (delegate*<SC1obdii*, void>)&dsv, 1), CommandEntry(1378, (delegate*<SC1obdii*, void>)&dsw, 1),
		CommandEntry(1397, (delegate*<SC1obdii*, void>)&dsx), CommandEntry(1398, (delegate*<SC1obdii*, void>)&dsy),
		CommandEntry(1399, (delegate*<SC1obdii*, void>)&dsz), CommandEntry(1400, (delegate*<SC1obdii*, void>)&dta),
		CommandEntry(1401, (delegate*<SC1obdii*, void>)&dtb), CommandEntry(1402, (delegate*<SC1obdii*, void>)&dtc),
		CommandEntry(1403, (delegate*<SC1obdii*, void>)&dtd), CommandEntry(1404, (delegate*<SC1obdii*, void>)&dte),
		CommandEntry(1405, (delegate*<SC1obdii*, void>)&dtf), CommandEntry(1406, (delegate*<SC1obdii*, void>)&dtg),
		CommandEntry(1407, (delegate*<SC1obdii*, void>)&dth), CommandEntry(1408, (delegate*<SC1obdii*, void>)&dti),
		CommandEntry(1409, (delegate*<SC1obdii*, void>)&dtj), CommandEntry(1410, (delegate*<SC1obdii*, void>)&dtk),
		CommandEntry(1411, (delegate*<SC1obdii*, void>)&dtl), CommandEntry(1412, (delegate*<SC1obdii*, void>)&dtm),
		CommandEntry(1381, (delegate*<SC1obdii*, void>)&dtn, 1), CommandEntry(1382, (delegate*<SC1obdii*, void>)&dto, 1),
		CommandEntry(1383, (delegate*<SC1obdii*, void>)&dtp, 1), CommandEntry(1384, (delegate*<SC1obdii*, void>)&dtq, 1),
		CommandEntry(1385, (delegate*<SC1obdii*, void>)&dtr, 1), CommandEntry(1386, (delegate*<SC1obdii*, void>)&dts, 1),
		CommandEntry(1387, (delegate*<SC1obdii*, void>)&dtt, 1), CommandEntry(1388, (delegate*<SC1obdii*, void>)&dtu, 1),
		CommandEntry(1389, (delegate*<SC1obdii*, void>)&dtv, 1), CommandEntry(1390, (delegate*<SC1obdii*, void>)&dtw, 1),
		CommandEntry(1391, (delegate*<SC1obdii*, void>)&dtx, 1), CommandEntry(1392, (delegate*<SC1obdii*, void>)&dty, 1),
		CommandEntry(1393, (delegate*<SC1obdii*, void>)&dtz, 1), CommandEntry(1394, (delegate*<SC1obdii*, void>)&dua, 1),
		CommandEntry(1395, (delegate*<SC1obdii*, void>)&dub, 1), CommandEntry(1396, (delegate*<SC1obdii*, void>)&duc, 1),
		CommandEntry(1514, (delegate*<CWnd*, void>)&DevicePageOnApplyNow));

	/// <summary>The unit's record (+169): ECU, channel count, the supported PIDs in the channels' combos, the options.</summary>
	internal static unsafe int SC1obdiiOnInitDialog(SC1obdii* e)
	{
		eim((CDialog*)e);
		UnitLoad((int)SC1obdii.CMD, (byte*)e + 169, SC1obdii.LENGTH);
		eiw((CWnd*)e, 1377, 334u, *(byte*)((nint)e + 202), 0);
		eiw((CWnd*)e, 1378, 334u, *(byte*)((nint)e + 201) - 1u, 0);
		ObdChannelsShow((CWnd*)e, (delegate*<SC1obdii*, int, int>)&dug, (short*)((nint)e + 203), *(ushort*)((nint)e + 235));
		dsr(e);
		dsq(e, 0);
		return 1;
	}

	/// <summary>Only the first channels (+201 of them) can be set: their combos and option checks are enabled.</summary>
	internal static unsafe void dsr(SC1obdii* e)
	{
		for (int k = 0; k < 16; k++)
		{
			int enable = k < *(byte*)((nint)e + 201) ? 1 : 0;
			eit(eis((CWnd*)e, 1381 + k), enable);
			eit(eis((CWnd*)e, 1397 + k), enable);
		}
	}

	internal static unsafe int SC1obdiiOnApply(SC1obdii* e)
	{
		UnitSave((int)SC1obdii.CMD, (byte*)e + 169, SC1obdii.LENGTH);
		dsq(e, 0);
		return eiu((CPropertyPage*)e);
	}

	internal static unsafe SC1tps* dum(SC1tps* e)
	{
		eiz((CPropertyPage*)e, SC1tps.IDD, 0, 0);
		ClassVtbl("SC1tps", e, (delegate*<SC1tps*, AFX_MSGMAP*>)&duq, (delegate*<SC1tps*, CDataExchange*, void>)&dup);
		return e;
	}

	internal static unsafe AFX_MSGMAP* dur() => ClassMap("SC1tps");

	/// <summary>
	/// The configuration sheet's pages that Module1.4.cs and Module1.5.cs define, after the
	/// others: the device-setting pages, OBD-II, RPM and SC1, each made by its factory where the
	/// files hold one.
	/// </summary>
	internal static unsafe nint[] UnitPages() => new[]
	{
		(nint)MtsDeviceSetPageConstructor(NewDialog<mtsDeviceSetPage>()), (nint)MTSLinkSetPageConstructor(NewDialog<MTSLinkSetPage>()),
		(nint)CMTXABConstructor(NewDialog<CMTXAB>()), (nint)CMTXAEConstructor(NewDialog<CMTXAE>()), (nint)CMTXAPConstructor(NewDialog<CMTXAP>()),
		(nint)CMTXATConstructor(NewDialog<CMTXAT>()), (nint)CMTXBBoostConstructor(NewDialog<CMTXBBoost>()), (nint)CMTXBDispConstructor(NewDialog<CMTXBDisp>()),
		(nint)CMTXBRPMConstructor(NewDialog<CMTXBRPM>()), (nint)CMTXE_EGTConstructor(NewDialog<CMTXE_EGT>()), (nint)CMTXFTempConstructor(NewDialog<CMTXFTemp>()),
		(nint)CMTXFVoltsConstructor(NewDialog<CMTXFVolts>()), (nint)dcj(), (nint)CMTXODispPageConstructor(NewDialog<CMTXODispPage>()),
		(nint)CMTXPPressureDispConstructor(NewDialog<CMTXPPressureDisp>()), (nint)CMTXPTempDispConstructor(NewDialog<CMTXPTempDisp>()),
		(nint)dfv(), (nint)dgj(), (nint)dgz(), (nint)dja(), (nint)dkr(), (nint)doy(), (nint)drc(), (nint)drp(), (nint)dsh(), (nint)duj(),
	};
}
