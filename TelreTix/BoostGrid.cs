/*
 * What the five boost-table editors share: a grid takes the shape of its table in the block
 * (COLS columns of whole numbers, one row, or a row a gear), shows the table's values and the
 * axis as column headers, and takes an edit back into the table when the value lies in the range
 * that the grid's unit label names. The block goes to and comes from the unit under the boost
 * type's commands.
 */
using System;
using System.Windows.Forms;

namespace TelreTix
{
	internal static unsafe class BoostGrid
	{
		internal static void Shape(DataGridView grid, int rows)
		{
			grid.ColumnCount = boost_gears_rpm_s.COLS;
			foreach (DataGridViewColumn column in grid.Columns)
			{
				column.ValueType = typeof(int);
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				column.Width = 49;
			}
			grid.RowCount = rows;
		}

		/// <summary>A single row is headed by the name, more rows by the name and their number ("Gear 1").</summary>
		internal static void RowHeaders(DataGridView grid, string name)
		{
			foreach (DataGridViewRow row in grid.Rows)
				row.HeaderCell.Value = grid.RowCount == 1 ? name : name + " " + (row.Index + 1);
		}

		/// <summary>Value i of a table of bytes (size 1) or words (size 2).</summary>
		static int Get(void* table, int size, int i) => size == 1 ? ((byte*)table)[i] : ((ushort*)table)[i];

		/// <summary>The cells from the table, a row of COLS values after another.</summary>
		internal static void Fill(DataGridView grid, void* table, int size)
		{
			foreach (DataGridViewRow row in grid.Rows)
				for (int col = 0; col < grid.ColumnCount; col++)
					row.Cells[col].Value = Get(table, size, row.Index * grid.ColumnCount + col);
		}

		/// <summary>Column k of each grid is headed by the axis's value k.</summary>
		internal static void ColumnHeaders(ushort* axis, params DataGridView[] grids)
		{
			foreach (DataGridView grid in grids)
				foreach (DataGridViewColumn column in grid.Columns)
					column.HeaderText = Convert.ToString(axis[column.Index]);
		}

		/// <summary>
		/// An edited cell goes into the table when it is valid and within the range of the unit
		/// label ("(1 - 10230)", "(0 - 100)%"; a label without one, "(kPa)", leaves the range of the
		/// value's size) and passes the grid's own check, which runs only for a real cell; else the
		/// cell gets the table's value back. True when the table changed.
		/// </summary>
		internal static bool Take(DataGridView grid, DataGridViewCellEventArgs e, Label unit, void* table, int size, Func<bool> check = null)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return false;
			bool valid = check == null || check();
			DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
			int i = e.RowIndex * grid.ColumnCount + e.ColumnIndex, value = Convert.ToInt32(cell.Value);
			if (value == Get(table, size, i)) return false;
			int min = 0, max = size == 1 ? byte.MaxValue : ushort.MaxValue;
			string[] range = unit.Text.Trim('(', ')', '%').Split('-');
			if (range.Length == 2)
			{
				min = int.Parse(range[0]);
				max = int.Parse(range[1]);
			}
			if (!valid || value < min || max < value)
			{
				cell.Value = Get(table, size, i);
				return false;
			}
			if (size == 1) ((byte*)table)[i] = (byte)value;
			else ((ushort*)table)[i] = (ushort)value;
			return true;
		}

		/// <summary>Text that is no whole number is refused: the cell keeps its value.</summary>
		internal static void Refuse(DataGridView grid, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
			grid.CancelEdit();
		}

		/// <summary>Program: the block to the unit under the boost type's tables command.</summary>
		internal static void Program(boost_type_e type, void* block, int size) =>
			Module1.UnitSave(SC1CommonBoost.TABLES_CMD + (int)type, block, size);

		/// <summary>Factory Defaults: the unit's factory tables of the boost type into the block.</summary>
		internal static void Factory(boost_type_e type, void* block, int size) =>
			Module1.UnitLoad(SC1CommonBoost.FACTORY_CMD + (int)type, block, size);
	}
}
